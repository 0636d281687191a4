using System.Globalization;
using System.Threading;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Settings of the calling thread.
    /// </summary>
    public static class ThreadManager
    {
        /// <summary>
        /// Sets both the culture (formats) and the UI culture (which the localized strings are read
        /// with) of the current thread to exactly the given language code, for example "en" or
        /// "de", so CurrentCulture.Name equals the stored code afterwards.
        /// </summary>
        public static void SetCultureInfoForCurrentThread(string languageCode)
        {
            var cultureInfo = new CultureInfo(languageCode);

            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }
    }
}
