/*
 * Draws text into a bitmap, sends it through OcrSpaceManager to an in-process WebServicesServer
 * hosting OcrSpaceRoute, and checks the parsed response. StartServer also points the static
 * OcrSpaceManager.ApiUrl at the server's parse/image path, so the managers built afterwards in
 * each test post there.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using VelriNia.OCR;
using VelriNia.WebServices;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// OCR through OcrSpaceManager as the program calls it, against the OCR.space stand-in (tesseract)
    /// started in-process on a free port.
    /// </summary>
    public class OcrTests
    {
        private static WebServicesServer StartServer(OcrSpaceRoute route)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new WebServicesServer(port, route);
            // ApiUrl is static and is not reset when the server is disposed.
            OcrSpaceManager.ApiUrl = server.BaseUrl + "parse/image";
            return server;
        }

        private static Bitmap DrawText(string text)
        {
            // 48-pixel bold black text is drawn anti-aliased at (30, 40) on a 640×160 canvas,
            // leaving margins around it. The canvas is cleared to white first so the background is
            // opaque.
            var image = new Bitmap(640, 160);
            using (var graphics = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 48, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                graphics.Clear(Color.White);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.DrawString(text, font, Brushes.Black, 30, 40);
            }
            return image;
        }

        [Fact]
        public void TextOfADrawnImageComesBack()
        {
            using (StartServer(new OcrSpaceRoute()))
            using (var image = DrawText("HELLO 42"))
            {
                var language = OcrSpaceManager.GetOcrSpaceLanguage(VelriNiaLanguages.en);
                // new Bitmap(image) hands the manager a separate bitmap, while the drawn image is
                // disposed by the using block.
                var response = new OcrSpaceManager(language).DoOcr(new Bitmap(image));

                Assert.False(response.IsErroredOnProcessing, response.ErrorMessage);
                // A successful parse reports exit code 1.
                Assert.Equal(1, response.OCRExitCode);
                // Trim drops the whitespace and line breaks around the parsed text.
                Assert.Equal("HELLO 42", response.ParsedResults.Single().ParsedText.Trim());
            }
        }

        [Fact]
        public void RefusedApiKeyIsReportedAsProcessingError()
        {
            // The stand-in expects another key than the one OcrSpaceManager sends.
            using (StartServer(new OcrSpaceRoute("another-key")))
            using (var image = DrawText("HELLO 42"))
            {
                // This call uses the parameterless constructor, with no language passed.
                var response = new OcrSpaceManager().DoOcr(image);

                Assert.True(response.IsErroredOnProcessing);
                Assert.Contains("API key", response.ErrorMessage);
                // On a processing error, ParsedResults is null rather than empty.
                Assert.Null(response.ParsedResults);
            }
        }
    }
}
