/*
 * Turns strings into gzip-compressed UTF-8 packed as Base64 text, and back. Both directions
 * swallow every exception and return their input unchanged. DeKompresja therefore passes plain
 * text that is not Base64 gzip straight through, and callers cannot tell a failed call from a
 * successful one by its result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace ZaldeVel.Class
{
    class cKompresja
    {
        /// <summary>
        /// Szybka kompresja danych
        /// </summary>
        /// <param name="dane">Dane wymagające skompresowania</param>
        /// <returns>Dane skompresowane i zapisane w formacie base64</returns>
        internal static string Kompresja(string dane)
        {
            string fastCompresion;
            try
            {
                // Kompresja
                using (var outFile = new MemoryStream())
                {
                    // leaveOpen true keeps outFile usable after the gzip stream is disposed.
                    // Disposing first flushes the gzip trailer, which is why ToArray comes after
                    // the inner using.
                    using (var Compress = new GZipStream(outFile,
                                                        CompressionMode.Compress, true))
                    {
                        // Kompresja na tym obiekcie
                        byte[] inputByte = Encoding.UTF8.GetBytes(dane);
                        Compress.Write(inputByte, 0, inputByte.Length);
                    }
                    fastCompresion = Convert.ToBase64String(outFile.ToArray());
                }
            }
            catch
            {
                fastCompresion = dane;
            }
            return fastCompresion;
        }

        /// <summary>
        /// Rozkompresowanie danych
        /// </summary>
        /// <param name="daneSkompresowane">Dane wymagające rozkompresowania</param>
        /// <returns>Dane zwykłe</returns>
        internal static string DeKompresja(string daneSkompresowane)
        {
            string deKompresja;
            try
            {
                // Dekompresja
                using (var inFile = new MemoryStream())
                {
                    byte[] deKompresjaByte = Convert.FromBase64String(daneSkompresowane);
                    inFile.Write(deKompresjaByte, 0, deKompresjaByte.Length);
                    // Writing left the position at the end, so it is rewound before the gzip
                    // stream reads.
                    inFile.Position = 0;
                    using (var gZip = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        using (var reader = new StreamReader(gZip))
                        {
                            // StreamReader decodes as UTF-8 by default, matching the encoding
                            // Kompresja used.
                            deKompresja = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                deKompresja = daneSkompresowane;
            }
            return deKompresja;
        }
    }
}
