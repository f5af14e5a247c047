// Stand-in for Google.Authenticator.TwoFactorAuthenticator (package GoogleAuthenticator, not served by
// the package registry here): the two calls of Services/MultiFactorAuthenticationService. The time-based
// codes (RFC 6238: 6 digits, 30-second steps, HMAC-SHA1) come from Otp.NET; the QR code image that an
// authenticator app scans comes from QRCoder.
using System;
using System.Text;
using OtpNet;
using QRCoder;

namespace Google.Authenticator
{
    public class TwoFactorAuthenticator
    {
        /// <summary>
        /// The setup for an authenticator app: the otpauth URI of the account as a PNG QR code (data URI)
        /// and the Base32 key to type in by hand.
        /// </summary>
        public SetupCode GenerateSetupCode(string issuer, string accountTitleNoSpaces, string accountSecretKey,
            bool secretIsBase32, int qrPixelsPerModule)
        {
            var manualKey = Base32Encoding.ToString(KeyBytes(accountSecretKey, secretIsBase32)).TrimEnd('=');
            var label = Uri.EscapeDataString(issuer) + ":" + Uri.EscapeDataString(accountTitleNoSpaces);
            var uri = $"otpauth://totp/{label}?secret={manualKey}&issuer={Uri.EscapeDataString(issuer)}";

            using var generator = new QRCodeGenerator();
            using var data = generator.CreateQrCode(uri, QRCodeGenerator.ECCLevel.Q);
            var png = new PngByteQRCode(data).GetGraphic(qrPixelsPerModule);

            return new SetupCode
            {
                Account = accountTitleNoSpaces,
                ManualEntryKey = manualKey,
                QrCodeSetupImageUrl = "data:image/png;base64," + Convert.ToBase64String(png)
            };
        }

        /// <summary>The code an authenticator app shows now for this key.</summary>
        public string GetCurrentPIN(string accountSecretKey, bool secretIsBase32)
        {
            return new Totp(KeyBytes(accountSecretKey, secretIsBase32)).ComputeTotp(DateTime.UtcNow);
        }

        private static byte[] KeyBytes(string secret, bool secretIsBase32)
        {
            return secretIsBase32 ? Base32Encoding.ToBytes(secret) : Encoding.UTF8.GetBytes(secret);
        }
    }
}
