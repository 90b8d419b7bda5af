using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace quaviVio.Managers
{
    /// <summary>
    /// AES encryption of the keychain's values with a key tied to this user on this machine. The
    /// result is Base64 text: a fresh IV followed by the cipher text. Text that is not such a result,
    /// the empty string among them, does not decrypt.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] salt = Encoding.UTF8.GetBytes("quaviVio.Keychain");

        // Derived once: the 10,000 rounds would otherwise run on every keychain read.
        private static readonly byte[] key = DeriveKey();

        private static byte[] DeriveKey()
        {
            using (var derive = new Rfc2898DeriveBytes(Environment.UserName + "@" + Environment.MachineName, salt, 10000))
            {
                return derive.GetBytes(32);
            }
        }

        public static string Encrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
