/*
 * Encrypts a string to Base64 and decrypts it back, using AES with 128-bit blocks, ECB mode and
 * PKCS7 padding. The key is the UTF-8 bytes of the key string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CloudFax.Quamevel.Framework
{
    /// <summary>
    /// AES (ECB, PKCS7) with a UTF-8 key, as RequestAPI.AESEncrypt does; Base64 text out.
    /// </summary>
    public class ClsAES
    {
        public static string Encrypt(string strInput, string strKey)
        {
            using (ICryptoTransform transform = Create(strKey).CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(strInput);
                // The output grows to the next whole 16-byte block. For example, 20 UTF-8 bytes
                // pad to 32, and exactly 16 bytes gain a full pad block, also giving 32.
                return Convert.ToBase64String(transform.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string strInput, string strKey)
        {
            using (ICryptoTransform transform = Create(strKey).CreateDecryptor())
            {
                // Text that is not valid Base64 throws FormatException here, before any decryption
                // runs.
                byte[] cipher = Convert.FromBase64String(strInput);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>
        /// The UTF-8 key must be 16, 24 or 32 bytes, which selects AES-128, -192 or -256. Any other
        /// length makes the Key setter throw. For example, 16 ASCII characters give AES-128.
        /// </summary>
        private static RijndaelManaged Create(string strKey)
        {
            return new RijndaelManaged
            {
                BlockSize = 128,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7,
                Key = Encoding.UTF8.GetBytes(strKey),
                IV = new byte[16]
            };
        }
    }
}
