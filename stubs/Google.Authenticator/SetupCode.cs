// Stand-in for Google.Authenticator.SetupCode (package GoogleAuthenticator, not served here): what
// TwoFactorAuthenticator.GenerateSetupCode returns (see TwoFactorAuthenticator.cs).
namespace Google.Authenticator
{
    public class SetupCode
    {
        public string Account { get; set; }
        public string ManualEntryKey { get; set; }
        public string QrCodeSetupImageUrl { get; set; }
    }
}
