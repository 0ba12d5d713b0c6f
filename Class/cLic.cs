/*
 * Returns the DecryptSHA1 result of a file's raw bytes taken as Base64.
 */
using System.IO.Compression;

namespace ZaldeVel.Class
{
    class cLic
    {
        internal static string Read(string file)
        {
            string text = mDanePodstawowe.DecryptSHA1(cPlik.ReadFileToBase64(file));
            return text;
        }
    }
}
