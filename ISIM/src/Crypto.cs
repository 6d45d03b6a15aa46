/*
 * Encrypts the lines of login.dat. Each line becomes Base64 of a random IV followed by the AES
 * cipher text, so it holds no line break and the same text never gives the same line twice.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ISIM
{
    public static class Crypto
    {
        private static byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("ISIM messenger login"));

        public static string QuickEncrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string QuickDecrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = data.Take(16).ToArray();
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
