/*
 * Turns strings into Base64 AES ciphertext and back with a fixed key built from a constant, and
 * passes text through unchanged when CryptOff is set. Encyript writes UTF-8 bytes through an
 * encrypting CryptoStream, and Decrypt reverses this and strips the zero padding. Both take their
 * cipher settings from CreateAesSetting.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SAO.Utility
{
    public static class CryptUtility
    {
        private const string defaultKey = "YOUR_AES_KEY_16B";
        private static bool CryptOff = false;

        public static string Encyript(string text)
        {

            if (CryptOff)
            {
                return text;
            }
    
            using (var stream = new MemoryStream())
            using (var crypt = new CryptoStream(stream, CreateAesSetting().CreateEncryptor(), CryptoStreamMode.Write))
            {
                var byteData = System.Text.Encoding.UTF8.GetBytes(text);
                crypt.Write(byteData, 0, byteData.Length);
                // The final padded block is written only by this flush, so it must come before
                // stream.ToArray.
                crypt.FlushFinalBlock();
                return System.Convert.ToBase64String(stream.ToArray()).TrimEnd('\0');
            }
        }

        public static string Decrypt(string cryptText)
        {    

            if (CryptOff)
            {
                return cryptText;
            }

            var cryptBytes = Convert.FromBase64String(cryptText);
            var result = new byte[cryptBytes.Length];

            using (var stream = new MemoryStream(cryptBytes))
            using (var crypt = new CryptoStream(stream, CreateAesSetting().CreateDecryptor(), CryptoStreamMode.Read))
            {
                crypt.Read(result, 0, result.Length);
                var decrypt = System.Text.Encoding.UTF8.GetString(result);
                // Zero padding, plus a result buffer sized to the ciphertext, leaves trailing
                // NULs. For example, 5 text bytes decrypt into 16 bytes with 11 zeros. Trimming
                // them also drops any NULs the original text ended with.
                return decrypt.TrimEnd('\0');
            }
        }

        private static RijndaelManaged CreateAesSetting()
        {
            var aes = new RijndaelManaged();

            aes.BlockSize = 128; //Advanced Encryption Standardではブロック暗号のブロック長は128bit（16バイト）
            aes.KeySize = 128; //Advanced Encryption Standardでは128bit（AES-128)
            aes.Padding = PaddingMode.Zeros; //128bit未満のブロックの場合、0で埋めて調整
            aes.Mode = CipherMode.ECB;

            var defaultKeyByte = System.Text.Encoding.UTF8.GetBytes(defaultKey);
            // The key is the UTF-8 bytes of the constant and must be 16 bytes to match the 128-bit
            // key size; ECB mode uses no IV.
            aes.Key = defaultKeyByte;

            return aes;
        }
    }
}
