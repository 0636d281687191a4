// Stand-in for OCR.space's POST /parse/image, answering the multipart form VelriNia.OCR.OcrSpaceManager
// sends (apikey, language, isOverlayRequired, file) in OCR.space's JSON shape (the fields OcrSpaceResponse
// reads). The text is computed from the uploaded image by Debian's tesseract (apt: tesseract-ocr plus
// tesseract-ocr-<lang>, e.g. tesseract-ocr-eng). A wrong or missing key, a bad language or a file that is
// no image is answered as OCR.space reports errors: IsErroredOnProcessing true and an ErrorMessage string.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace VelriNia.WebServices
{
    public sealed class OcrSpaceRoute : IRoute
    {
        /// <summary>The key the program ships with; the stand-in accepts it unless told another.</summary>
        public const string DefaultApiKey = "YOUR_OCRSPACE_API_KEY";

        /// <summary>OCR.space language codes (the program's OcrSpaceLanguages names) to tesseract's.</summary>
        private static readonly Dictionary<string, string> TesseractLanguages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["ara"] = "ara", ["bul"] = "bul", ["chs"] = "chi_sim", ["cht"] = "chi_tra", ["hrv"] = "hrv",
            ["cze"] = "ces", ["dan"] = "dan", ["dut"] = "nld", ["eng"] = "eng", ["fin"] = "fin",
            ["fre"] = "fra", ["ger"] = "deu", ["gre"] = "ell", ["hun"] = "hun", ["kor"] = "kor",
            ["ita"] = "ita", ["jpn"] = "jpn", ["nor"] = "nor", ["pol"] = "pol", ["por"] = "por",
            ["rus"] = "rus", ["slv"] = "slv", ["spa"] = "spa", ["swe"] = "swe", ["tur"] = "tur",
        };

        private readonly string _apiKey;

        public OcrSpaceRoute(string apiKey = DefaultApiKey)
        {
            _apiKey = apiKey;
        }

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "POST" && string.Equals(request.Url.AbsolutePath.TrimEnd('/'), "/parse/image", StringComparison.OrdinalIgnoreCase);

        public void Handle(HttpListenerContext context)
        {
            var watch = Stopwatch.StartNew();
            var parts = ReadMultipart(context.Request);
            string Field(string name) => parts.TryGetValue(name, out var part) ? Encoding.UTF8.GetString(part.Data) : null;

            object answer;
            var language = Field("language") ?? "eng";
            // The key is read from the form only. OCR.space also accepts it in an apikey request
            // header, which this stub ignores.
            if (string.IsNullOrEmpty(Field("apikey")) || Field("apikey") != _apiKey)
                answer = Error(4, "The API key is invalid or not found.", watch);
            else if (!TesseractLanguages.TryGetValue(language, out var tesseractLanguage))
                answer = Error(4, $"Value for parameter 'language' is invalid: {language}", watch);
            else if (!parts.TryGetValue("file", out var file) || file.Data.Length == 0)
                answer = Error(4, "No file was uploaded in the 'file' field.", watch);
            else if (!IsImage(file.Data))
                answer = Error(3, $"Unable to recognize the file type of '{file.FileName}'.", watch);
            else
                answer = Recognize(file, tesseractLanguage, string.Equals(Field("isOverlayRequired"), "true", StringComparison.OrdinalIgnoreCase), watch);

            WebServicesServer.Reply(context, 200, JsonConvert.SerializeObject(answer), "application/json");
        }

        private static object Error(int ocrExitCode, string message, Stopwatch watch, string details = null) => new
        {
            ParsedResults = (object)null,
            OCRExitCode = ocrExitCode,
            IsErroredOnProcessing = true,
            ErrorMessage = message,
            ErrorDetails = details,
            ProcessingTimeInMilliseconds = watch.ElapsedMilliseconds.ToString(CultureInfo.InvariantCulture),
        };

        private static object Recognize(Part file, string tesseractLanguage, bool overlay, Stopwatch watch)
        {
            var folder = Path.Combine(Path.GetTempPath(), "ocrspace-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var image = Path.Combine(folder, "image");
                var output = Path.Combine(folder, "out");
                File.WriteAllBytes(image, file.Data);
                var start = new ProcessStartInfo("tesseract", $"\"{image}\" \"{output}\" -l {tesseractLanguage} txt tsv")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                };
                string errors;
                int exitCode;
                try
                {
                    using (var process = Process.Start(start))
                    {
                        var stdout = process.StandardOutput.ReadToEndAsync();
                        errors = process.StandardError.ReadToEnd();
                        stdout.Wait();
                        process.WaitForExit();
                        exitCode = process.ExitCode;
                    }
                }
                catch (Win32Exception ex)
                {
                    return Error(4, "The OCR engine (tesseract) is not installed on the stand-in.", watch, ex.Message);
                }
                if (errors.Contains("Failed loading language"))
                    return Error(4, $"The OCR engine has no data for language '{tesseractLanguage}' (apt: tesseract-ocr-{tesseractLanguage.Replace('_', '-')}).", watch, errors.Trim());
                if (exitCode != 0 || !File.Exists(output + ".txt"))
                    return Error(3, "The OCR engine could not read the image.", watch, errors.Trim());

                // OCR.space ends every line with CRLF; tesseract writes LF and a form feed after the page.
                var lines = File.ReadAllText(output + ".txt").Replace("\f", "").Replace("\r\n", "\n").Split('\n')
                    .Select(l => l.TrimEnd()).ToList();
                while (lines.Count > 0 && lines[lines.Count - 1].Length == 0)
                    lines.RemoveAt(lines.Count - 1);
                var text = string.Concat(lines.Select(l => l + "\r\n"));
                var overlayLines = overlay ? ReadOverlayLines(output + ".tsv") : new List<object>();

                return new
                {
                    ParsedResults = new[]
                    {
                        new
                        {
                            TextOverlay = new
                            {
                                Lines = overlayLines,
                                HasOverlay = overlay,
                                Message = overlay ? "Total lines: " + overlayLines.Count : "Text overlay is not provided as it is not requested",
                            },
                            FileParseExitCode = 1,
                            ParsedText = text,
                            ErrorMessage = "",
                            ErrorDetails = "",
                        },
                    },
                    OCRExitCode = 1,
                    IsErroredOnProcessing = false,
                    ErrorMessage = (string)null,
                    ErrorDetails = (string)null,
                    ProcessingTimeInMilliseconds = watch.ElapsedMilliseconds.ToString(CultureInfo.InvariantCulture),
                };
            }
            finally
            {
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// tesseract's TSV has one row per word (level 5): block, paragraph and line numbers, then left, top,
        /// width, height, confidence and text. Words of one line become one OCR.space line.
        /// </summary>
        private static List<object> ReadOverlayLines(string tsvPath)
        {
            return File.ReadAllLines(tsvPath).Skip(1)
                .Select(row => row.Split('\t'))
                .Where(c => c.Length >= 12 && c[0] == "5" && c[11].Trim().Length > 0)
                .GroupBy(c => (c[2], c[3], c[4]))
                .Select(line => (object)new
                {
                    Words = line.Select(c => new
                    {
                        WordText = c[11],
                        Left = int.Parse(c[6], CultureInfo.InvariantCulture),
                        Top = int.Parse(c[7], CultureInfo.InvariantCulture),
                        Height = int.Parse(c[9], CultureInfo.InvariantCulture),
                        Width = int.Parse(c[8], CultureInfo.InvariantCulture),
                    }).ToList(),
                    MaxHeight = line.Max(c => int.Parse(c[9], CultureInfo.InvariantCulture)),
                    MinTop = line.Min(c => int.Parse(c[7], CultureInfo.InvariantCulture)),
                })
                .ToList();
        }

        /// <summary>PNG, JPEG, GIF, BMP or TIFF by their first bytes, as OCR.space accepts images.</summary>
        private static bool IsImage(byte[] data)
        {
            bool StartsWith(params byte[] magic) => data.Length >= magic.Length && magic.Select((b, i) => data[i] == b).All(x => x);
            // PDF files, which OCR.space accepts, match none of these signatures and are rejected
            // here as an unrecognized file type.
            return StartsWith(0x89, 0x50, 0x4E, 0x47) || StartsWith(0xFF, 0xD8, 0xFF) || StartsWith(0x47, 0x49, 0x46, 0x38)
                || StartsWith(0x42, 0x4D) || StartsWith(0x49, 0x49, 0x2A, 0x00) || StartsWith(0x4D, 0x4D, 0x00, 0x2A);
        }

        private sealed class Part
        {
            public string FileName;
            public byte[] Data;
        }

        /// <summary>
        /// Splits a multipart/form-data body on "\r\n--boundary" (the body gets a leading CRLF so the first
        /// delimiter matches too); each part is its headers, a blank line, then its bytes. Parts are keyed
        /// by their Content-Disposition name.
        /// </summary>
        private static Dictionary<string, Part> ReadMultipart(HttpListenerRequest request)
        {
            var parts = new Dictionary<string, Part>(StringComparer.OrdinalIgnoreCase);
            var contentType = request.ContentType ?? "";
            var boundary = contentType.Split(';').Select(p => p.Trim())
                .Where(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Substring("boundary=".Length).Trim('"')).FirstOrDefault();
            if (!contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(boundary))
                return parts;

            byte[] body;
            using (var memory = new MemoryStream())
            {
                memory.WriteByte((byte)'\r');
                memory.WriteByte((byte)'\n');
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var delimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            var position = IndexOf(body, delimiter, 0);
            while (position >= 0)
            {
                var start = position + delimiter.Length;
                if (start + 2 > body.Length || (body[start] == '-' && body[start + 1] == '-'))
                    break;
                var next = IndexOf(body, delimiter, start);
                if (next < 0)
                    break;
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headerEnd >= 0 && headerEnd < next)
                {
                    var headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
                    var disposition = headers.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                        .FirstOrDefault(h => h.StartsWith("Content-Disposition:", StringComparison.OrdinalIgnoreCase)) ?? "";
                    var name = DispositionValue(disposition, "name");
                    if (name != null)
                    {
                        var dataStart = headerEnd + 4;
                        var data = new byte[next - dataStart];
                        Buffer.BlockCopy(body, dataStart, data, 0, data.Length);
                        parts[name] = new Part { FileName = DispositionValue(disposition, "filename"), Data = data };
                    }
                }
                position = next;
            }
            return parts;
        }

        private static string DispositionValue(string disposition, string key)
        {
            foreach (var item in disposition.Split(';').Select(p => p.Trim()))
            {
                if (item.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
                    return item.Substring(key.Length + 1).Trim('"');
            }
            return null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (var i = start; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
