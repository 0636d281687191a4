// Stand-in for the TurboActivate class of wyDay's TurboActivate licensing library (the wrapper of
// the native TurboActivate.dll, which checks product keys and activations with the licensing
// server). It has the members the program calls and always refuses: IsGenuine answers NotGenuine,
// IsActivated false, and every call that needs an activated product key throws
// TurboActivateException, as the library does on a computer that was never activated.
using System;

namespace VelriNia.Manager.License.wyDay
{
    public class TurboActivate
    {
        private const string NotActivatedMessage = "The product is not activated.";

        public TurboActivate(string versionGuid)
        {
            VersionGuid = versionGuid;
        }

        public string VersionGuid { get; }

        public IsGenuineResult IsGenuine() => IsGenuineResult.NotGenuine;

        public bool IsActivated() => false;

        public string GetFeatureValue(string featureName) => throw new TurboActivateException(NotActivatedMessage);

        public string GetPKey() => throw new TurboActivateException("No product key is saved.");

        public bool CheckAndSavePKey(string productKey, TA_Flags flags) => throw new TurboActivateException("The product key is not valid.");

        public void Activate(string extraData) => throw new TurboActivateException("The product key is not valid.");

        public void Deactivate(bool eraseProductKey) => throw new TurboActivateException(NotActivatedMessage);
    }

    /// <summary>
    /// The error of every TurboActivate call that fails.
    /// </summary>
    public class TurboActivateException : Exception
    {
        public TurboActivateException(string message) : base(message)
        {
        }
    }
}
