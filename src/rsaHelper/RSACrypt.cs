/*
 * Decrypts Base64 RSA ciphertext with a Base64 PKCS#8 private key, using Portable.BouncyCastle
 * through an extern alias. The ciphertext is cut into key-sized blocks, and each block is
 * decrypted with its PKCS#1 padding removed. The pieces are joined and decoded with the caller's
 * charset, and any failure returns an empty string.
 */
extern alias PortableBouncyCastle;

using System;
using System.IO;
using System.Text;
using PortableBouncyCastle::Org.BouncyCastle.Crypto;
using PortableBouncyCastle::Org.BouncyCastle.Crypto.Encodings;
using PortableBouncyCastle::Org.BouncyCastle.Crypto.Engines;
using PortableBouncyCastle::Org.BouncyCastle.Security;

namespace rsaHelper
{
    /// <summary>RSA 解密（Portable.BouncyCastle；NPOI 带来的 BouncyCastle.Cryptography 有同名类型，故用别名引用）。</summary>
    public class RSACrypt
    {
        /// <summary>
        /// 用 Base64 编码的 PKCS#8 私钥解密 Base64 密文（按密钥长度分块，PKCS#1 填充），
        /// 明文按 charset 解码。任何失败都返回 ""。
        /// </summary>
        public static string decryptData(string data, string key, string charset)
        {
            try
            {
                if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(key))
                    return string.Empty;
                AsymmetricKeyParameter privateKey = PrivateKeyFactory.CreateKey(Convert.FromBase64String(key));
                // A public key also parses, but it cannot decrypt here, so it is turned away.
                if (!privateKey.IsPrivate)
                    return string.Empty;

                var cipher = new Pkcs1Encoding(new RsaEngine());
                cipher.Init(false, privateKey);
                // When decrypting, the block size is the modulus length, for example 128 bytes for
                // a 1024-bit key.
                int blockSize = cipher.GetInputBlockSize();

                byte[] input = Convert.FromBase64String(data);
                // With a 1024-bit key, 256 bytes make two blocks, while 200 bytes are rejected.
                if (input.Length == 0 || input.Length % blockSize != 0)
                    return string.Empty;

                using (var output = new MemoryStream())
                {
                    for (int offset = 0; offset < input.Length; offset += blockSize)
                    {
                        byte[] block = cipher.ProcessBlock(input, offset, blockSize);
                        output.Write(block, 0, block.Length);
                    }
                    // An unknown charset name throws here, and that also ends in an empty string.
                    return Encoding.GetEncoding(charset).GetString(output.ToArray());
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
