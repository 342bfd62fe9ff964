/*
 * Encrypts and decrypts config text with AES in CBC mode with PKCS7 padding, using a 32-byte key
 * and a 16-byte IV taken from ASCII text. Transform builds a new encryptor or decryptor for each
 * call. Encrypt and Decrypt run one TransformFinalBlock over the whole UTF-8 payload and convert
 * to or from Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FendaRo.Library
{
    /// <summary>
    /// 加密解密：appconfig.ini 中保存的密码等文本。
    /// The same text always gives the same Base64 output, so stored values can be compared.
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// 32 ASCII bytes make a 256-bit key; the IV is exactly one 16-byte block, as CBC needs.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("FendaRo.PosIniKey.2024.AES256Key");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("FendaRo.Pos.IV16");

        private static ICryptoTransform Transform(bool encrypt)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                return encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
            }
        }

        /// <summary>加密，空文本得空文本</summary>
        public static string Encrypt(this string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (var t = Transform(true))
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>解密 Encrypt 的结果，空文本得空文本</summary>
        public static string Decrypt(this string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // Text that is not Base64 throws FormatException, and altered data or a different key
            // usually fails the padding check with CryptographicException.
            byte[] data = Convert.FromBase64String(text);
            using (var t = Transform(false))
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
