/*
 * Generates a QR code URI for an account's secret key, and validates two-factor pins against that
 * key.
 */
namespace Atlas.ServiceContracts;

public interface IMultiFactorAuthenticationService
{
    string GenerateQrCodeUri(string strAccount, string secretKey, string strPrefix);
    bool ValidateTwoFactorPin(string secretKey, string twoFactorCode);
}
