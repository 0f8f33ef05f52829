// Stand-in for Manco.Licensing (Manco .NET Licensing System): the licence provider, licence and
// key provider interface that DorvoTia's main window and licence view use. The stand-in holds no
// keys and no signing secrets: every licence it gives is unlicensed and expired, every unlock key
// is refused, and no setting of the key provider changes that. It makes no keys.
using System;
using System.ComponentModel;
using System.Reflection;

namespace Manco.Licensing
{
    /// <summary>
    /// The licence settings a licensed class gives its provider.
    /// </summary>
    public interface ILicenseKeyProvider
    {
        string LicenseParameters { get; }
        string LicenseKey { get; }
        string LicenseFileName { get; }
        bool BypassExpirationCheck { get; }
        bool UseMachineKeyStore { get; }
        bool EmbeddedOnly { get; }
        bool BypassSignatureForEmbedded { get; }
        int ServiceIndex { get; }
        int ProtectedStorage { get; }
        bool UseMachineProtectedStorage { get; }
        Assembly EmbeddedLicenseAssembly { get; }
        bool DoLoadLicense { get; }
    }

    /// <summary>
    /// The licence of a licensed class. It is never valid: it is always expired with no days
    /// left, and an unlock key given to it is kept but not accepted.
    /// </summary>
    public class License : System.ComponentModel.License
    {
        private readonly ILicenseKeyProvider _keyProvider;

        public License(ILicenseKeyProvider keyProvider)
        {
            _keyProvider = keyProvider;
        }

        public override string LicenseKey
        {
            get { return _keyProvider == null ? string.Empty : _keyProvider.LicenseKey; }
        }

        public Assembly CallingAssembly { get; set; }
        public Assembly LicensedAssembly { get; set; }
        public string UnlockKey { get; set; }

        public bool IsValid
        {
            get { return false; }
        }

        public bool IsExpired
        {
            get { return true; }
        }

        public TimeSpan DaysLeft
        {
            get { return TimeSpan.Zero; }
        }

        public void ClearUnlockKeys()
        {
            UnlockKey = null;
        }

        public override void Dispose()
        {
        }
    }

    /// <summary>
    /// Gives a licensed class its licence; the licence it gives is always refused.
    /// </summary>
    public class LicenseProvider : System.ComponentModel.LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new License(instance as ILicenseKeyProvider);
        }
    }
}
