// Stand-in for ThoughtWorks.QRCode.Codec.QRCodeEncoder: text to a QR code bitmap, handed on to QRCoder.
namespace ThoughtWorks.QRCode.Codec
{
    using System.Drawing;
    using QRCoder;

    public class QRCodeEncoder
    {
        /// <summary>Pixels per module of the code.</summary>
        public int QRCodeScale { get; set; } = 4;

        public Bitmap Encode(string content)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCode(data))
            {
                return code.GetGraphic(QRCodeScale);
            }
        }
    }
}
