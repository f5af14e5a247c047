/*
 * Byte-array encryption and decryption in try-pattern style: a boolean reports success, output
 * comes through an out parameter.
 */
namespace Atlas.ServiceContracts;

public interface ICryptoStrategy
{
    bool Encrypt(byte[] inData, out byte[] encryptedData);
    bool Decrypt(byte[] inData, out byte[] decryptedData);
}
