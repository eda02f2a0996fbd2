// Stand-in for ThoughtWorks.QRCode.Codec.QRCodeEncoder, which can't be had here: the encoding
// is done by the QRCoder package.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>The QR code of the text as a black-on-white bitmap about 200 pixels wide,
        /// so it fits the login window's picture box.</summary>
        public Image Encoder(string content)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(System.Math.Max(1, 200 / data.ModuleMatrix.Count));
            }
        }
    }
}
