/*
 * Checks that localized texts are usable: format templates accept their callers' arguments, the
 * save filter preselects the entry type's pattern, and Strings still yields text under a Ukrainian
 * UI culture.
 */
using System.Globalization;
using System.Threading;
using VelriNia.Common.Types;
using VelriNia.Localization;
using Xunit;

namespace VelriNia.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void FormatStringsTakeTheirCallersArguments()
        {
            // An unknown extension makes GetMenuItemTextByFileExtension throw ArgumentException
            // rather than return a default.
            Assert.Contains(".js", LocalizationManager.GetMenuItemTextByFileExtension(".js"));
            // The template must take at least two arguments, and the second one must appear in the
            // output.
            Assert.Contains("3", string.Format(Strings.WalkthroughCurrentStepTemplate, 2, 3));
            Assert.Throws<System.ArgumentException>(() => LocalizationManager.GetMenuItemTextByFileExtension(".unknown"));
        }

        [Fact]
        public void SaveFilterPreselectsTheEntryTypesOwnExtension()
        {
            // Passed by ref, the 1 is replaced with the one-based index of the entry type's
            // filter.
            int filterIndex = 1;
            var filter = LocalizationManager.GetSaveFileDialogFilter(EntryType.Text, ref filterIndex);
            // The filter alternates description|pattern, so the pattern of one-based entry n sits
            // at split position 2n − 1; for n = 1 that is position 1.
            Assert.Equal("*.txt", filter.Split('|')[filterIndex * 2 - 1]);
        }

        [Fact]
        public void OtherCulturesFallBackToTheEnglishTexts()
        {
            // The UI culture is saved and restored in finally, so the thread keeps its culture for
            // later tests even if an assert fails.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("uk");
                Assert.False(string.IsNullOrEmpty(Strings.SaveAs));
                Assert.Equal("Українська", new LanguageItem("uk").ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
