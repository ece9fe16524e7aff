/*
 * Stand-in for the platform's System.Security.Cryptography.ProtectedMemory (DPAPI), which Mono
 * does not provide on Linux. It is compiled into the library in namespace MemoryUtilities, so
 * ProtectMemory uses it in place of the platform class. Like the SameProcess scope, it encrypts
 * the buffer in place with a key that lives only in this process; buffers are multiples of 16.
 */
using System;
using System.Security.Cryptography;

namespace MemoryUtilities
{
    internal static class ProtectedMemory
    {
        private static readonly Aes s_aes = CreateAes();

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.None;
            aes.GenerateKey();
            aes.GenerateIV();
            return aes;
        }

        public static void Protect(byte[] userData, MemoryProtectionScope scope)
        {
            Transform(userData, s_aes.CreateEncryptor());
        }

        public static void Unprotect(byte[] encryptedData, MemoryProtectionScope scope)
        {
            Transform(encryptedData, s_aes.CreateDecryptor());
        }

        private static void Transform(byte[] data, ICryptoTransform transform)
        {
            if (data == null || data.Length % 16 != 0)
                throw new CryptographicException("The data length must be a multiple of 16 bytes.");
            using (transform)
            {
                byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                Buffer.BlockCopy(result, 0, data, 0, data.Length);
            }
        }
    }
}
