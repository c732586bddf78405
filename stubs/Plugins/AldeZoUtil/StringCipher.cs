// Stand-in for the AldeZoUtil utility library's StringCipher (passphrase-based string encryption).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AldeZoUtil
{
    /// <summary>
    /// AES-256 in CBC mode, key and IV derived from the passphrase alone, so the same text and
    /// passphrase always give the same cipher text (callers use it as a lookup key).
    /// </summary>
    public static class StringCipher
    {
        private const int KeySize = 32;
        private const int BlockSize = 16;
        private const int Iterations = 1000;
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("AldeZoUtil.StringCipher");

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            using (Aes aes = CreateAes(passPhrase))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(Transform(encryptor, plainBytes));
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes(passPhrase))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(Transform(decryptor, cipherBytes));
            }
        }

        private static Aes CreateAes(string passPhrase)
        {
            byte[] material = Rfc2898DeriveBytes.Pbkdf2(passPhrase, Salt, Iterations, HashAlgorithmName.SHA256, KeySize + BlockSize);
            byte[] key = new byte[KeySize];
            byte[] iv = new byte[BlockSize];
            Buffer.BlockCopy(material, 0, key, 0, KeySize);
            Buffer.BlockCopy(material, KeySize, iv, 0, BlockSize);

            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] input)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
                {
                    crypto.Write(input, 0, input.Length);
                    crypto.FlushFinalBlock();
                }
                return output.ToArray();
            }
        }
    }
}
