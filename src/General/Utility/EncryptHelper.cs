/*
 * Encrypts UTF-8 text to Base64 with AES in CBC mode and PKCS7 padding, and decrypts it back. Both
 * directions build their cipher through CreateAes with the same static key and IV, so only text
 * made by AESEncrypt round-trips. Decryption turns every bad input into an empty string instead of
 * throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace General.Utility
{
    /// <summary>AES 加解密（AES-256-CBC，PKCS7 填充，程序固定密钥），密文为 Base64 文本。</summary>
    public class EncryptHelper
    {
        // 本程序自己的固定密钥（32 字节）与初始向量（16 字节）。
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("EIP#Ledger-2f7Qm9Xc4Vb1Nk8Rz3Tw5");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("iv@EIP-6h2Ld9Sp0");

        /// <summary>加密 UTF-8 文本，返回 Base64 密文。</summary>
        public string AESEncrypt(string plainText)
        {
            // A null input encrypts like an empty string: one full padding block of 16 bytes,
            // which is a 24-character Base64 result.
            byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
            using (Aes aes = CreateAes())
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>解密 Base64 密文；不是 Base64、填充不对或为空时返回 ""。</summary>
        public string AESDecrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            try
            {
                byte[] data = Convert.FromBase64String(cipherText);
                // CBC ciphertext is whole 16-byte blocks, so for example 20 decoded bytes are
                // turned away before the decryptor sees them.
                if (data.Length == 0 || data.Length % 16 != 0)
                    return string.Empty;
                using (Aes aes = CreateAes())
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each call returns a new Aes object, which the caller disposes.
        /// </summary>
        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Key;
            aes.IV = IV;
            return aes;
        }
    }
}
