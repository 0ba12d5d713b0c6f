using System;
using System.Security.Cryptography;
using System.Text;

namespace ZaldeVel.Class.Ksef
{
    /// <summary>
    /// Skrót SHA-256 dokumentu w postaci, jakiej używa KSeF (base64 skrótu bajtów UTF-8).
    /// </summary>
    internal static class cHashSHA
    {
        internal static string Digest(string tekst)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tekst)));
            }
        }
    }
}
