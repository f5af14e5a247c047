/*
 * Encrypts and decrypts strings with AES using a key read from CoreSettings and a fixed
 * initialization vector, with the ciphertext carried as Base64. The constructor has to accept the
 * key before Encrypt or Decrypt is called. Both methods reuse the same key and vector, so text
 * encrypted here decrypts only with an instance built from the same key setting. Null or empty
 * input passes through both methods unchanged.
 */
using Atlas.Launcher;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace atlas.Helpers
{
    public class Encryptor
    {
        #region Private Members

        /// <summary>
        /// Stays null unless the constructor accepts the configured key.
        /// </summary>
        private byte[] key;
        /// <summary>
        /// Sixteen UTF-8 bytes, which matches the 16-byte AES block size that the vector must have.
        /// </summary>
        private byte[] iv = Encoding.UTF8.GetBytes(@"12345678poiuytre");

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor. The encryption key should be 32, 64, or 128 characters in length.
        /// </summary>
        /// <param name="coreSettings">The settings holding the encryption key.</param>
        public Encryptor(CoreSettings coreSettings)
        {
            if (coreSettings.EncryptionKey != null)
            {
                string strEncryptionKey = coreSettings.EncryptionKey;

                // The length is checked in characters on the string. On failure the constructor
                // returns early and the key field stays unset.
                if (strEncryptionKey.Length != 32 && strEncryptionKey.Length != 64 && strEncryptionKey.Length != 128)
                {
                    Console.WriteLine(@"The encryption key must be exactly 32, 64, or 128 characters in length. This key is " + strEncryptionKey.Length + " length.");
                    return;
                }

                this.key = coreSettings.GetBytesFromKey();
            }
            else
            {
                Console.WriteLine("No encryption key provided.");
            }
        }
        #endregion

        /// <summary>
        /// Encrypts a plain text string.
        /// </summary>
        /// <param name="strCipherText">The plain text string to encrypt.</param>
        /// <returns>An encrypted string.</returns>
        public string Encrypt(string strCipherText)
        {
            if (!string.IsNullOrEmpty(strCipherText))
            {
                // Aes.Create defaults to CBC mode with PKCS7 padding, so output is rounded up to
                // whole 16-byte blocks: a 5-character ASCII input becomes 16 bytes, or 24 Base64
                // characters.
                using (Aes aes = Aes.Create())
                {
                    using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                // Disposing the writer flushes it and closes the CryptoStream,
                                // which writes the final padded block, so the memory stream is
                                // read only after this block ends.
                                using (StreamWriter streamWriter = new StreamWriter((Stream)cryptoStream))
                                    streamWriter.Write(strCipherText);
                            }

                            // ToArray still works after the CryptoStream has closed the memory
                            // stream.
                            var array = memoryStream.ToArray();
                            return Convert.ToBase64String(array);
                        }
                    }
                }
            }
            else
            {
                return strCipherText;
            }
        }

        /// <summary>
        /// Decrypts an encrypted string.
        /// </summary>
        /// <param name="strCipherText">The encrypted string to decrypt.</param>
        /// <returns>A string in plain text.</returns>
        public string Decrypt(string strCipherText)
        {
            if (!string.IsNullOrEmpty(strCipherText))
            {
                // Throws FormatException if the input is not valid Base64.
                byte[] cipherText = Convert.FromBase64String(strCipherText);
                string plaintext = String.Empty;
                using (Aes aes = Aes.Create())
                {
                    using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
                    {
                        using (MemoryStream memoryStream = new MemoryStream(cipherText))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // A wrong key or damaged data usually shows up here as a
                                // CryptographicException when the padding is checked.
                                using (StreamReader streamReader = new StreamReader((Stream)cryptoStream))
                                    plaintext = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
                return plaintext;
            }
            else
            {
                return strCipherText;
            }
        }
    }
}
