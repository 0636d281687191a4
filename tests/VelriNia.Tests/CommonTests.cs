/*
 * Sets the assembly-wide test rules: serial runs, with the Pastebin collection first. Then it
 * exercises the common services through their static entry points: placeholders, encryption,
 * number words, logging, the setup helper and document export. Some tests leave the process,
 * running a shell script after chmod and reading PDF text with pdftotext. The files they write go
 * under the system temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using VelriNia.Common.Converters;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using Xunit;
using Xunit.Abstractions;

// The tests share the program's static state (settings, log, encryption password), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("VelriNia.Tests.PastebinDialogFirst", "VelriNia.Tests")]

namespace VelriNia.Tests
{
    /// <summary>
    /// Runs the Pastebin tests first: the window they show writes through Mono's own clipboard,
    /// which hangs once the Windows host stand-in or a screen overlay of another test has used
    /// the display in this process.
    /// </summary>
    public class PastebinDialogFirst : ITestCollectionOrderer
    {
        /// <summary>
        /// OrderBy is a stable sort, so collections whose display name contains PastebinTests (key
        /// 0) move to the front and the rest keep the runner's order.
        /// </summary>
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(collection => collection.DisplayName.Contains(nameof(PastebinTests)) ? 0 : 1);
    }

    public class CommonTests
    {
        [Fact]
        public void PlaceholdersAreExtractedAndReplaced()
        {
            var text = "Hi [[name]], [[x]] [[   ]]";
            List<Placeholder> placeholders = PlaceholdersManager.ExtractPlaceholders(text);
            // Two of the three markers are found; the whitespace-only one is not counted.
            Assert.Equal(2, placeholders.Count);
            placeholders[0].Type = PlaceholderType.Text;
            placeholders[0].Data = "Bob";
            placeholders[1].Data = "left";
            // Only the first placeholder is given the Text type; the second gets data but keeps
            // its default type, and the expected result leaves [[x]] in place.
            Assert.Equal("Hi Bob, [[x]] [[   ]]", PlaceholdersManager.ReplacePlaceholders(text, placeholders));
            Assert.Empty(PlaceholdersManager.ExtractPlaceholders(""));
        }

        [Fact]
        public void TextRoundTripsThroughRijndaelAesAndDes()
        {
            // Sets the shared password that the calls without a password argument use.
            CryptographyManager.InitializerCryptors("secret password");
            var text = "Clip text ☺ with ünïcode";
            Assert.Equal(text, CryptographyManager.DecryptText(CryptographyManager.EncryptText(text)));
            Assert.Equal(text, CryptographyManager.AesDecryptText(CryptographyManager.AesEncryptText(text)));
            Assert.Equal(text, CryptographyManager.AesDecryptText(CryptographyManager.AesEncryptText(text), "secret password"));
            Assert.Equal(text, CryptographyManager.DesDecryptText(CryptographyManager.DesEncryptText(text)));
            Assert.Equal(text, CryptographyManager.DecryptBytesToString(CryptographyManager.EncryptStringToBytes(text)));
        }

        [Fact]
        public void WrongPasswordOrEmptyInputIsRefused()
        {
            CryptographyManager.InitializerCryptors("secret password");
            var cipherText = CryptographyManager.AesEncryptText("some text");
            // ThrowsAny also accepts subclasses of CryptographicException, whichever one the wrong
            // key produces.
            Assert.ThrowsAny<CryptographicException>(() => CryptographyManager.AesDecryptText(cipherText, "wrong password"));
            Assert.Throws<ArgumentNullException>(() => CryptographyManager.EncryptText(""));
            Assert.Throws<ArgumentNullException>(() => CryptographyManager.AesDecryptText(cipherText, " "));
            // Unlike the other refusals, bad DES input returns null rather than throwing.
            Assert.Null(CryptographyManager.DesDecryptText("not base64 *"));
        }

        [Fact]
        public void NumberIsWrittenInWords()
        {
            // The whole and fractional parts, 1234 and 56, are written separately and joined by "
            // . ".
            Assert.Equal("one thousand, two hundred thirty-four . fifty-six", NumberToTextConverter.ConvertNumber("1234.56"));
        }

        [Fact]
        public void LogLinesOfTheSetLevelsLandInTheFile()
        {
            var logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            // Debug is left out of the flags, so the Debug line below must not reach the file.
            Log.SetLogLevel(LogLevel.Info | LogLevel.Warning | LogLevel.Error);
            Log.AddFileTarget(logFile, true);
            Log.Error("disk is full", new IOException("no space"));
            Log.Debug("not at this level");
            var text = File.ReadAllText(logFile);
            Assert.Contains("[ERROR] disk is full", text);
            Assert.Contains("no space", text);
            Assert.DoesNotContain("not at this level", text);
        }

        [Theory]
        [InlineData(2, false)]
        [InlineData(0, true)]
        public void SetupHelperDeletesTheInstallerOnlyOnExitCodeTwo(int exitCode, bool kept)
        {
            var installer = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sh");
            File.WriteAllText(installer, "#!/bin/sh\nexit " + exitCode + "\n");
            // The script needs the execute bit for the helper to run it; WaitForExit makes sure
            // chmod is done first.
            Process.Start("chmod", "+x " + installer).WaitForExit();

            var main = Assembly.Load("VelriNiaSetupHelper").GetType("VelriNiaSetupHelper.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Main is non-public, so it is found by reflection; the string array is wrapped in an
            // object array as its single argument.
            main.Invoke(null, new object[] { new[] { installer } });

            Assert.Equal(kept, File.Exists(installer));
        }
    
        [Fact]
        public void PdfExportHoldsTheTextAndTheImage()
        {
            var textPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            PdfManager.CreatePdfDocument(textPdf, EntryType.Text, "Exported clip text");
            // pdftotext writes the extracted text to standard output when the output file is "-".
            var pdfToText = Process.Start(new ProcessStartInfo("pdftotext", textPdf + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Contains("Exported clip text", pdfToText.StandardOutput.ReadToEnd());

            var imagePdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            using (var image = new Bitmap(40, 30))
            {
                PdfManager.CreatePdfDocument(imagePdf, EntryType.Image, image);
            }
            var images = PdfManager.ExtractImagesFromPdfFile(imagePdf);
            Assert.Equal(new Size(40, 30), Assert.Single(images).Size);
            // Assert.Throws matches the exact type, so the File entry type must raise a plain
            // Exception.
            Assert.Throws<Exception>(() => PdfManager.CreatePdfDocument(textPdf, EntryType.File, "x"));
        }

        [Fact]
        public void OdtExportIsAZipHoldingTheText()
        {
            var odt = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".odt");
            OpenOfficeManager.CreateOpenOfficeDocument(odt, EntryType.Text, "Exported clip text");
            using (var zip = ZipFile.OpenRead(odt))
            using (var content = new StreamReader(zip.GetEntry("content.xml").Open()))
            {
                // OpenDocument requires mimetype as the first entry of the archive.
                Assert.Equal("mimetype", zip.Entries[0].FullName);
                Assert.Contains("Exported clip text", content.ReadToEnd());
            }
            Assert.Throws<ArgumentException>(() => OpenOfficeManager.CreateOpenOfficeDocument(odt, EntryType.Html, "<b>x</b>"));
        }
    }
}
