using System.Drawing;
using QRCoder;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // Draws the QR code a visitor's e-mail carries, through the QRCoder package.
    public static class QRCoderService
    {
        public static Bitmap GenerateQRCode(string payload)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q))
            using (QRCode code = new QRCode(data))
            {
                return code.GetGraphic(20);
            }
        }
    }
}
