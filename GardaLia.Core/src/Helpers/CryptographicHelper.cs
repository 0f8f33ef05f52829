/*
 * Turns connection-profile text into Base64 cipher text and back with AES. Both directions build
 * the same key and IV from KeyAndIv, so Decrypt reverses only what Encrypt produced.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GardaLia.Core.Helpers
{
    /// <summary>
    /// Two-way cipher (AES, Base64 text) for the user and password kept in a connection profile.
    /// </summary>
    public static class CryptographicHelper
    {
        private const string Passphrase = "GardaLia-UserConnections";

        /// <summary>
        /// Key (32 bytes) and IV (16 bytes), derived once from the passphrase.
        /// </summary>
        private static readonly byte[] KeyAndIv = Rfc2898DeriveBytes.Pbkdf2(
            Passphrase, Encoding.UTF8.GetBytes("GardaLia.Core.Connection"), 10000, HashAlgorithmName.SHA256, 48);

        public static string Encrypt(string plainText)
        {
            // Null and empty text come back unchanged, so an empty field stays empty.
            if (string.IsNullOrEmpty(plainText)) return plainText;
            using (var aes = CreateAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            using (var aes = CreateAes())
            using (var decryptor = aes.CreateDecryptor())
            {
                // Input that is not Base64 throws a FormatException here, before any decryption.
                var bytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            // The first 32 of the 48 derived bytes form the 256-bit key, and the last 16 form the
            // IV.
            aes.Key = KeyAndIv[..32];
            aes.IV = KeyAndIv[32..];
            return aes;
        }
    }
}
