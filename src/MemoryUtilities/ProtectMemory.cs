/*
 * Keeps one password encrypted in process memory with ProtectedMemory, which needs a buffer whose
 * length is a multiple of 16 bytes. The setter pads the UTF-8 bytes with zeros to that size and
 * records how many were added. The getter decrypts a copy, so the stored bytes stay encrypted, and
 * drops the padding.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MemoryUtilities
{
    internal class ProtectMemory
    {
        public ProtectMemory()
        {
        }

        /// <summary>
        /// Password kept encrypted in process memory; padded to a multiple of 16 bytes.
        /// </summary>
        public string UserPassword
        {
            get
            {
                string sPassword = string.Empty;
                if (m_UserPassword != null)
                {
                    byte[] decrypted = new byte[m_UserPassword.Length];
                    Buffer.BlockCopy(m_UserPassword, 0, decrypted, 0, m_UserPassword.Length);
                    ProtectedMemory.Unprotect(decrypted, MemoryProtectionScope.SameProcess);
                    // Example: a 5-byte password is stored as 16 bytes with 11 fill bytes, so 16 -
                    // 11 = 5 bytes are decoded. A 32-byte password has no fill array and is
                    // decoded whole.
                    int nLength = m_PassFillBytes == null ? m_UserPassword.Length : m_UserPassword.Length - m_PassFillBytes.Length;
                    sPassword = Encoding.UTF8.GetString(decrypted, 0, nLength);
                }
                return sPassword;
            }
            set
            {
                // A null or empty value is ignored, so the previous password stays.
                if (!string.IsNullOrEmpty(value))
                {
                    byte[] passwordBytes = Encoding.UTF8.GetBytes(value);
                    int nFill = passwordBytes.Length % 16;
                    m_PassFillBytes = null;
                    if (nFill > 0)
                    {
                        nFill = 16 - nFill;
                        m_PassFillBytes = new byte[nFill];
                    }
                    m_UserPassword = new byte[passwordBytes.Length + nFill];
                    Buffer.BlockCopy(passwordBytes, 0, m_UserPassword, 0, passwordBytes.Length);
                    if (m_PassFillBytes != null)
                    {
                        Buffer.BlockCopy(m_PassFillBytes, 0, m_UserPassword, passwordBytes.Length, m_PassFillBytes.Length);
                    }
                    ProtectedMemory.Protect(m_UserPassword, MemoryProtectionScope.SameProcess);
                }
            }
        }

        #region private members
        private byte[] m_PassFillBytes;
        private byte[] m_UserPassword;
        #endregion
    }
}
