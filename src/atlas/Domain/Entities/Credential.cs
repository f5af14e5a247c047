namespace Atlas.Domain.Entities
{
    /// <summary>
    /// The sign-in body: user name and password, with the old password when changing it, the
    /// authenticator pin when the tenant forces multi-factor sign-in, and the QR code / access token
    /// of the authenticator and access-token calls.
    /// </summary>
    public class Credential
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string OldPassword { get; set; }
        public string MFAToken { get; set; }
        public string QrCode { get; set; }
        public string AccessToken { get; set; }
    }
}
