/*
 * Symmetric string encryption helpers. DESEncrypt and DESDecrypt use the key's UTF-8 bytes as both
 * key and IV and carry the ciphertext as uppercase hex. AESEncrypt and AESDecrypt use the first 32
 * characters of the key with the fixed AES_IV and carry the ciphertext as Base64. Each decrypt
 * method only reverses its matching encrypt method called with the same key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// 加密类
    /// </summary>
    public class Encrypt
    {
        private static readonly string AES_IV = "IV_PLACEHOLDER16";

        #region DES

        public static string DESEncrypt(string plainData, string desKey)
        {
            var DES = new DESCryptoServiceProvider();
            var inputByteArray = Encoding.UTF8.GetBytes(plainData);
            // DES needs an 8-byte key, so desKey must encode to exactly 8 UTF-8 bytes or this
            // assignment throws; the same bytes are used as the IV.
            DES.Key = Encoding.UTF8.GetBytes(desKey);
            DES.IV = Encoding.UTF8.GetBytes(desKey);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, DES.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the padded last block, so the output is always a multiple of 8 bytes: 5 input
            // bytes give 8 bytes, which is 16 hex characters.
            cs.FlushFinalBlock();
            var ret = new StringBuilder();
            foreach (var b in ms.ToArray())
            {
                // Two uppercase hex digits per byte, so the byte 10 becomes 0A.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="encryptedData">待解密的字符串</param>
        /// <param name="desKey">解密的Key</param>
        public static string DESDecrypt(string encryptedData, string desKey)
        {
            var DES = new DESCryptoServiceProvider();
            var inputByteArray = new byte[encryptedData.Length/2];
            for (var x = 0; x < encryptedData.Length/2; x++)
            {
                // Reads each pair of characters as one hex byte, so 0AFF gives 10 and 255; a
                // leftover final character is dropped by the integer division.
                var i = (Convert.ToInt32(encryptedData.Substring(x*2, 2), 16));
                inputByteArray[x] = (byte) i;
            }
            DES.Key = Encoding.UTF8.GetBytes(desKey);
            DES.IV = Encoding.UTF8.GetBytes(desKey);
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        #endregion

        public static string AESEncrypt(string text, string aesKey)
        {
            // Throws if aesKey has fewer than 32 characters. 32 ASCII characters give a 32-byte
            // AES-256 key, while non-ASCII characters give more bytes and an invalid key size.
            var Key = Encoding.UTF8.GetBytes(aesKey.Substring(0, 32));

            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = Key;
                // The IV is constant, so the same text and key always produce the same Base64
                // output.
                aesAlg.IV = Encoding.UTF8.GetBytes(AES_IV.Substring(0, 16));

                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // Leaving the using block disposes the writer and crypto stream, which
                        // flushes the final padded block; ToArray is read only after that, and a
                        // closed MemoryStream still allows ToArray.
                        swEncrypt.Write(text);
                    }

                    var encrypted = msEncrypt.ToArray();
                    return Convert.ToBase64String(encrypted);
                }
            }
        }

        public static string AESDecrypt(string text, string aesKey)
        {
            // The input must be valid Base64, or this throws before any decryption starts.
            var cipherText = Convert.FromBase64String(text);
            var Key = Encoding.UTF8.GetBytes(aesKey.Substring(0, 32));

            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = Key;
                aesAlg.IV = Encoding.UTF8.GetBytes(AES_IV.Substring(0, 16));

                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (var msDecrypt = new MemoryStream(cipherText))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    return srDecrypt.ReadToEnd();
                }
            }
        }
    }
}
