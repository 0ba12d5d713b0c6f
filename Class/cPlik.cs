/*
 * Thin wrappers over File that read or write a whole file as bytes. ReadFileToBase64 returns a
 * file's bytes as Base64, the form cLic passes to decryption.
 */
using System;
using System.IO;

namespace ZaldeVel.Class
{
    class cPlik
    {
        internal static byte[] ReadFile(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }

        internal static void WriteFile(string filePath, byte[] fileBytes)
        {
            File.WriteAllBytes(filePath, fileBytes);
        }

        internal static string ReadFileToBase64(string filePath)
        {
            return Convert.ToBase64String(ReadFile(filePath));
        }
    }
}
