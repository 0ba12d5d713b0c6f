/*
 * EncryptStringAES and DecryptStringAES are inverses. Both derive the same 32-byte AES key from
 * the secret and the fixed salt, so text encrypted with one secret decrypts only with that secret.
 * Encryption puts a fresh random IV in front of the ciphertext, so the same text gives a different
 * output each time.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZaldeVel
{
    /// <summary>
    /// Szyfrowanie tekstu AES kluczem wyprowadzonym z hasła (Rfc2898DeriveBytes ze stałą solą).
    /// Wynik w Base64: 16 bajtów losowego wektora IV, a po nich szyfrogram.
    /// </summary>
    internal static class Crypto
    {
        private static readonly byte[] Sol = Encoding.ASCII.GetBytes("ZaldeVel.Crypto.Sol");

        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using (Aes aes = Aes.Create())
            using (Rfc2898DeriveBytes klucz = new Rfc2898DeriveBytes(sharedSecret, Sol))
            {
                // A 32-byte key selects AES-256. Aes.Create defaults to CBC mode with PKCS7
                // padding.
                aes.Key = klucz.GetBytes(32);
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // The CryptoStream must be disposed before ms.ToArray, because disposing it
                    // writes the final padded block.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] dane = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(dane, 0, dane.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            byte[] dane = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            using (Rfc2898DeriveBytes klucz = new Rfc2898DeriveBytes(sharedSecret, Sol))
            {
                aes.Key = klucz.GetBytes(32);
                // 16 bytes is the AES block size and matches the IV written by EncryptStringAES.
                // Input shorter than that makes Array.Copy throw.
                byte[] iv = new byte[16];
                Array.Copy(dane, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform szyfr = aes.CreateDecryptor())
                {
                    // With a wrong secret this usually fails on the padding check with a
                    // CryptographicException.
                    byte[] tekst = szyfr.TransformFinalBlock(dane, iv.Length, dane.Length - iv.Length);
                    return Encoding.UTF8.GetString(tekst);
                }
            }
        }
    }
}
