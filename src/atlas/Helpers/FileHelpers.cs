using System.Security.Cryptography;
using System.Text;

namespace atlas.Helpers
{
    /// <summary>
    /// Hashes of stored files (hex, lower case) and the id of an uploaded file. A hash reads the
    /// whole stream from its start and leaves it at the start again, so the stream can be stored
    /// afterwards.
    /// </summary>
    public static class FileHelpers
    {
        public static string GetMD5HashFile(Stream stream) => Hash(stream, MD5.HashData);

        public static string GetSHA256HashFile(Stream stream) => Hash(stream, SHA256.HashData);

        /// <summary>
        /// The same name always gives the same id: the SHA-256 of the name, in hex.
        /// </summary>
        public static string CreateFileId(string name) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(name)));

        private static string Hash(Stream stream, Func<Stream, byte[]> hash)
        {
            stream.Position = 0;
            var hex = Convert.ToHexStringLower(hash(stream));
            stream.Position = 0;
            return hex;
        }
    }
}
