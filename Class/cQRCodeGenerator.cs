/*
 * Renders a string as a QR code with QRCoder, at error correction level Q and 20 pixels per
 * module, saved as PNG into a memory stream. Generuj returns that PNG as Base64 and disposes the
 * stream. Callers of GenerateQRCode own the stream it returns; its position is at the end after
 * Save, which ToArray does not depend on.
 */
using QRCoder;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace ZaldeVel.Class
{
    public class cQRCodeGenerator
    {
        internal static string Generuj(string ciagDoWygenerowania)
        {
            using (MemoryStream memoryStream = GenerateQRCode(ciagDoWygenerowania))
            {
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        internal static MemoryStream GenerateQRCode(string data)
        {
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(data, QRCodeGenerator.ECCLevel.Q))
            using (QRCode qrCode = new QRCode(qrCodeData))
            using (Bitmap bitmap = qrCode.GetGraphic(20))
            {
                MemoryStream memoryStream = new MemoryStream();
                bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                return memoryStream;
            }
        }
    }
}
