/*
 * Builds authenticator-app setup QR links and checks submitted one-time PINs from one secret key,
 * which callers must pass identically to both methods.
 */
using Google.Authenticator;
using Atlas.ServiceContracts;

namespace atlas.Services
{
    public class MultiFactorAuthenticationService : IMultiFactorAuthenticationService
    {
        public string GenerateQrCodeUri(string strAccount, string secretKey, string strPrefix)
        {
            TwoFactorAuthenticator tfa = new TwoFactorAuthenticator();
            // The issuer label is the fixed prefix plus strPrefix; false means the secret is not
            // Base32-encoded.
            SetupCode setupInfo = tfa.GenerateSetupCode("RenlaRen - " + strPrefix, strAccount, secretKey, false, 3);
            return setupInfo.QrCodeSetupImageUrl;
        }
        /// <summary>
        /// - ValidateTwoFactorPIN
        /// Verifies 6 digit OTP code
        /// </summary>
        public bool ValidateTwoFactorPin(string secretKey, string twoFactorCode)
        {
            TwoFactorAuthenticator tfa = new TwoFactorAuthenticator();
            // Only the current time-step PIN is computed, so a code from a neighbouring step, or a
            // null code, fails the exact comparison.
            string correctCode = tfa.GetCurrentPIN(secretKey, false);
            if (correctCode == twoFactorCode)
            {
                return true;
            }
            else
            {
                return false;

            }
        }
        

    }
}
