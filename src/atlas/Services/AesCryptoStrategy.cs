/*
 * Encrypts and decrypts whole byte arrays with AES, using a key from the process environment and a
 * fixed IV, both set once per instance. Each call builds a fresh Aes object and streams the bytes
 * through a CryptoStream. Results come back through an out array, which is empty when a caught
 * error makes the method return false.
 */
using Atlas.Launcher;
using Atlas.ServiceContracts;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Channels;
using Microsoft.IO;
using Microsoft.Extensions.Logging;

namespace atlas.Services
{
    public sealed class AesCryptoStrategy : ICryptoStrategy
    {
        #region locals
        private readonly ILogger<AesCryptoStrategy> _logger;

        /// <summary>
        /// The key is read from the "EncryptionKey" environment variable when the instance is
        /// created, so later changes to the variable do not reach this instance.
        /// </summary>
        private readonly byte[] _key = new CoreSettings { EncryptionKey = Environment.GetEnvironmentVariable("EncryptionKey") }.GetBytesFromKey();
        /// <summary>
        /// Every Encrypt and Decrypt call uses this same IV, so both sides need it for data to
        /// round-trip.
        /// </summary>
        private readonly byte[] _iv = Encoding.UTF8.GetBytes("12345678poiuytre");

        #endregion

        public AesCryptoStrategy(ILogger<AesCryptoStrategy> logger, RecyclableMemoryStreamManager recyclableMemoryStreamManager)
        {
            _logger = logger;
        }

        #region functions
        public bool Encrypt(byte[] inData, out byte[] encryptedData)
        {
            try
            {
                using Aes aesAlg = Aes.Create();

                // With no padding, the length must be a multiple of the 16-byte block. For
                // example, 32 bytes in gives 32 bytes out, but 20 bytes makes FlushFinalBlock
                // throw a CryptographicException, which is caught below.
                aesAlg.Padding = PaddingMode.None; // To resolve decryption error "Padding is invalid and cannot be removed"

                var encryptor = aesAlg.CreateEncryptor(_key, _iv);

                var memoryStream = new MemoryStream();

                using (var csEncrypt = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        csEncrypt.Write(inData, 0, inData.Length);
                        swEncrypt.Flush();
                        // Pushes the last block through the transform before the buffer is copied
                        // out.
                        csEncrypt.FlushFinalBlock();
                    }

                    encryptedData = memoryStream.ToArray();
                }
                return true;
            }
            catch (AggregateException ex)
            {
                // Only AggregateException and CryptographicException are caught; any other
                // exception, such as one raised by null input, propagates to the caller.
                foreach (var innerException in ex.InnerExceptions)
                    _logger.LogError("{ExceptionMessage}", innerException.Message);
                encryptedData = Array.Empty<byte>();
                return false;
            }
            catch (CryptographicException ex)
            {
                _logger.LogError("{ExceptionMessage}", ex.Message);
                encryptedData = Array.Empty<byte>();
                return false;
            }
        }

        public bool Decrypt(byte[] inData, out byte[] decryptedData)
        {
            try
            {
                using Aes aesAlg = Aes.Create();

                aesAlg.Padding = PaddingMode.None; // To resolve decryption error "Padding is invalid and cannot be removed"

                var encryptor = aesAlg.CreateDecryptor(_key, _iv);
                using var memoryStream = new MemoryStream(inData); 

                memoryStream.Position = 0;

                using (var csEncrypt = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Read))
                {

                    var filestream = new MemoryStream();
                    // Decrypted bytes are copied in 1,048,576-byte (1 MiB) chunks until Read
                    // returns 0.
                    var bytes = new byte[1048576];
                    int bytesRead;
                    while ((bytesRead = csEncrypt.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        filestream.Write(bytes, 0, bytesRead);
                    }
                    filestream.Dispose();

                    // ToArray still returns the written bytes after Dispose, and without padding
                    // removal the output is exactly as long as the input.
                    decryptedData = filestream.ToArray();

                }
                return true;
            }
            catch (AggregateException ex)
            {
                foreach (var innerException in ex.InnerExceptions)
                    _logger.LogError("{ExceptionMessage}", innerException.Message);
                decryptedData = Array.Empty<byte>();
                return false;
            }
            catch (CryptographicException ex)
            {
                _logger.LogError("{ExceptionMessage}", ex.Message);
                decryptedData = Array.Empty<byte>();
                return false;
            }
        }
        #endregion
    }
}
