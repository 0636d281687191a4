/*
 * Sends an image to an OCR web service as a multipart/form-data POST and turns the JSON reply into
 * an OcrSpaceResponse. ExtractText runs the whole path on a pool thread: it checks the bytes, size
 * and language, decodes a Bitmap and calls the instance DoOcr, which re-encodes the image as PNG.
 * The private DoOcr builds the form fields and calls SendRequestFile. SendRequestFile assembles
 * the body from the Make* helpers, gets a request from PrepareWebRequest, writes the parts in
 * order and reads the reply with ResponseToString. Request and JSON failures come back as errored
 * responses from DoOcr, and ExtractText turns those and its own checks into message tuples.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using VelriNia.Common.Types;

namespace VelriNia.OCR
{
    public class OcrSpaceManager
    {
        /// <summary>
        /// Names of form fields sent with every request; DoOcr adds one part for each.
        /// </summary>
        private const string ApiKeyParameterName = "apikey";
        private const string LanguageParameterName = "language";
        private const string IsOverlayRequiredParameterName = "isOverlayRequired";
        private const string UrlParameterName = "url";
        private const string FileFormName = "file";
        private const string HeaderLocationName = "Location";
        private const string HeaderAcceptName = "Accept";
        private const string HeaderContentLength = "Content-Length";
        private const string APIURLUSA = "https://apipro1.ocr.space/parse/image";
        private const string APIURLEurope = "https://apipro2.ocr.space/parse/image";
        private const string APIURLAsia = "https://apipro3.ocr.space/parse/image";
        private const string APIURLFree = "https://api.ocr.space/parse/image";
        private const string OCRSpaceAPIKey = "YOUR_OCRSPACE_API_KEY";
        private const string ContentTypeMultipartFormData = "multipart/form-data";
        private const string ContentTypeJSON = "application/json";
        private const string ContentTypeURLEncoded = "application/x-www-form-urlencoded";
        private const string ContentTypeOctetStream = "application/octet-stream";
        /// <summary>
        /// Set as the User-Agent of every request by PrepareWebRequest.
        /// </summary>
        private const string UserAgent = "VelriNia";
        /// <summary>
        /// File name given in the file part's Content-Disposition for images sent through
        /// DoOcr(Bitmap). MimeTypes.GetMimeType also receives it to choose the part's Content-Type.
        /// </summary>
        private const string ImageName = "screenshot.png";
        /// <summary>
        /// The endpoint DoOcr posts to: the appSettings value "OcrSpaceApiUrl" of the running
        /// program's config, else APIURLUSA. A run or test may point it at a local stand-in.
        /// </summary>
        public static string ApiUrl { get; set; } = ConfigurationManager.AppSettings["OcrSpaceApiUrl"] ?? APIURLUSA;
        /// <summary>
        /// Sent as the isOverlayRequired field in bool.ToString form, "True" or "False".
        /// ExtractText always builds managers with it false.
        /// </summary>
        private bool Overlay { get; set; }
        /// <summary>
        /// Upper bound on each chunk that SendRequestFile copies from the image stream to the
        /// request.
        /// </summary>
        private int BufferSize { get; set; } = 8192;
        private OcrSpaceLanguages Language { get; set; } = OcrSpaceLanguages.eng;

        /// <summary>
        /// The defaults give English with no overlay. Both values are fixed for the manager's life,
        /// since only the constructor and initializers set them.
        /// </summary>
        public OcrSpaceManager(OcrSpaceLanguages language = OcrSpaceLanguages.eng, bool overlay = false)
        {
            Language = language;
            Overlay = overlay;
        }
        /// <summary>
        /// Encodes the bitmap as PNG into memory, which leaves the stream at its end;
        /// SendRequestFile rewinds seekable streams before sending.
        /// </summary>
        public OcrSpaceResponse DoOcr(Bitmap image)
        {
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            return DoOcr(stream, ImageName);
        }

        /// <summary>
        /// The largest image the service accepts, 1 MB.
        /// </summary>
        private const int MaxFileSizeInBytes = 1024 * 1024;

        /// <summary>
        /// Reads the text of an image clip (its file bytes) in the background, through DoOcr.
        /// Item1 is true when the service read the image, and Item2 then holds the text (empty
        /// when none was found); otherwise Item2 is the message saying why. expectedLanguage is an
        /// OcrSpaceLanguages name ("eng") or a program language code ("en").
        /// </summary>
        public static Task<Tuple<bool, string>> ExtractText(EntryType entryType, byte[] bytes, string expectedLanguage)
        {
            // Everything below, including the StringsManager reads, runs on a pool thread.
            // Messages therefore use the culture current when each line runs, and the blocking
            // HTTP call stays off the caller's thread.
            return Task.Run(() =>
            {
                // Non-image entries, null arrays and empty arrays all give the same failure text,
                // before any size or language check.
                if (entryType != EntryType.Image || bytes == null || bytes.Length == 0)
                {
                    return Tuple.Create(false, StringsManager.ExtractingTextHasBeenFailed);
                }

                // The limit of 1,048,576 applies to the bytes as given: an array of exactly that
                // length passes, and one byte more is refused.
                if (bytes.Length > MaxFileSizeInBytes)
                {
                    return Tuple.Create(false, StringsManager.FileSizeIsLimited1Mb);
                }

                OcrSpaceLanguages language;
                // Blank or whitespace-only input is refused before parsing, so Trim below never
                // sees null.
                if (string.IsNullOrWhiteSpace(expectedLanguage))
                {
                    return Tuple.Create(false, StringsManager.SelectExpectedLanguage);
                }

                // First tries an OCR service name, ignoring case, so "ENG" gives eng; IsDefined
                // then refuses number strings with no member, such as "99". Failing that, a
                // program code is tried: "de" matches no OCR member, parses as
                // VelriNiaLanguages.de and maps to ger.
                if (!Enum.TryParse(expectedLanguage.Trim(), true, out language) || !Enum.IsDefined(typeof(OcrSpaceLanguages), language))
                {
                    if (!Enum.TryParse(expectedLanguage.Trim(), true, out VelriNiaLanguages uiLanguage) || !Enum.IsDefined(typeof(VelriNiaLanguages), uiLanguage))
                    {
                        return Tuple.Create(false, StringsManager.SelectExpectedLanguage);
                    }

                    language = GetOcrSpaceLanguage(uiLanguage);
                }

                OcrSpaceResponse response;
                try
                {
                    using (var stream = new MemoryStream(bytes))
                    using (var image = new Bitmap(stream))
                    {
                        // The stream and bitmap are disposed once DoOcr returns. DoOcr turns
                        // network and JSON failures into an errored response, so those never reach
                        // the catch below.
                        response = new OcrSpaceManager(language).DoOcr(image);
                    }
                }
                catch (ArgumentException)
                {
                    // The bytes are no image.
                    return Tuple.Create(false, StringsManager.ExtractingTextHasBeenFailed);
                }

                // DoOcr gives null only when the reply deserializes to null, such as a JSON null
                // body.
                if (response == null)
                {
                    return Tuple.Create(false, StringsManager.WebServiceReturnedNull);
                }

                // A service message is appended after a space. With "Timed out", the English
                // result is "The response contains an error. Timed out"; a blank message gives the
                // prefix alone.
                if (response.IsErroredOnProcessing)
                {
                    return Tuple.Create(false, string.IsNullOrWhiteSpace(response.ErrorMessage)
                        ? StringsManager.ResponseContainsError
                        : $"{StringsManager.ResponseContainsError} {response.ErrorMessage}");
                }

                // Only the first parsed result's text is returned. A null or empty ParsedResults
                // list, or a null ParsedText, counts as success with empty text.
                return Tuple.Create(true, response.ParsedResults?.FirstOrDefault()?.ParsedText ?? string.Empty);
            });
        }

        /// <summary>
        /// Maps program codes to OCR service codes; uk maps to rus, as OcrSpaceLanguages has no
        /// Ukrainian member.
        /// </summary>
        public static OcrSpaceLanguages GetOcrSpaceLanguage(VelriNiaLanguages currentUILanguage)
        {
            switch (currentUILanguage)
            {
                case VelriNiaLanguages.de: return OcrSpaceLanguages.ger;
                case VelriNiaLanguages.es: return OcrSpaceLanguages.spa;
                case VelriNiaLanguages.fr: return OcrSpaceLanguages.fre;
                case VelriNiaLanguages.nl: return OcrSpaceLanguages.dut;
                case VelriNiaLanguages.pt: return OcrSpaceLanguages.por;
                case VelriNiaLanguages.en: return OcrSpaceLanguages.eng;
                case VelriNiaLanguages.ru: return OcrSpaceLanguages.rus;
                case VelriNiaLanguages.uk: return OcrSpaceLanguages.rus;
            }
            // Reached only for values outside the eight named members, such as an integer cast to
            // the enum.
            return OcrSpaceLanguages.eng;
        }

        /// <summary>
        /// The stream may be at any position; SendRequestFile rewinds it when seekable and sends it
        /// whole.
        /// </summary>
        private OcrSpaceResponse DoOcr(Stream stream, string fileName)
        {
            OcrSpaceResponse response = null;
            try
            {
                var fieldsParams = new Dictionary<string, string>();
                fieldsParams.Add(ApiKeyParameterName, OCRSpaceAPIKey);
                // Sent as the enum name, so OcrSpaceLanguages.ger becomes "ger".
                fieldsParams.Add(LanguageParameterName, Language.ToString());
                fieldsParams.Add(IsOverlayRequiredParameterName, Overlay.ToString());

                // Always the configured endpoint (APIURLUSA unless set), with no extra headers,
                // cookies or metadata.
                var result = SendRequestFile(ApiUrl, stream, fileName, FileFormName, fieldsParams, null, null, OcrSpaceResponseType.Text, OcrSpaceHttpMethod.POST, ContentTypeMultipartFormData, null);
                // Newtonsoft matches JSON property names to OcrSpaceResponse and its nested types
                // and by default ignores keys that have no matching property.
                response = JsonConvert.DeserializeObject<OcrSpaceResponse>(result);
            }
            catch (Exception ex)
            {
                // Any failure becomes an errored response carrying only the exception message, so
                // callers never get an exception from this method. Examples are a WebException
                // from GetResponse on an error status, or a JSON parse error.
                response = new OcrSpaceResponse()
                {
                    IsErroredOnProcessing = true,
                    ErrorMessage = ex.Message
                };
            }
            return response;
        }

        /// <summary>
        /// Disposes the response and returns one thing read from it, chosen by responseType; null
        /// input gives null.
        /// </summary>
        private string ResponseToString(WebResponse response, OcrSpaceResponseType responseType = OcrSpaceResponseType.Text)
        {
            if (response != null)
            {
                using (response)
                {
                    switch (responseType)
                    {
                        case OcrSpaceResponseType.Text:
                            // Reads the whole body as UTF-8, whatever charset the response
                            // declares.
                            using (var responseStream = response.GetResponseStream())
                            using (var memoryStream = new StreamReader(responseStream, Encoding.UTF8))
                            {
                                return memoryStream.ReadToEnd();
                            }
                        case OcrSpaceResponseType.RedirectionURL:
                            // The URI that answered, which differs from the requested one after
                            // redirects.
                            return response.ResponseUri.OriginalString;
                        case OcrSpaceResponseType.Headers:
                            var sbHeaders = new StringBuilder();
                            // Each header becomes one line such as Server: "x", and Trim drops the
                            // final newline.
                            foreach (var key in response.Headers.AllKeys)
                            {
                                var value = response.Headers[key];
                                sbHeaders.AppendFormat("{0}: \"{1}\"{2}", key, value, Environment.NewLine);
                            }
                            return sbHeaders.ToString().Trim();
                        case OcrSpaceResponseType.LocationHeader:
                            // Null when the reply has no Location header.
                            var location = response.Headers[HeaderLocationName];
                            return location;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a request but does not write the body. Accept and Content-Length are applied,
        /// then removed from the caller's own collection, since WebHeaderCollection refuses them as
        /// restricted headers.
        /// </summary>
        private HttpWebRequest PrepareWebRequest(OcrSpaceHttpMethod method, string url, NameValueCollection headers = null, CookieCollection cookies = null,
            string contentType = null, long contentLength = 0)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.ToString();
            if (headers != null)
            {
                if (headers[HeaderAcceptName] != null)
                {
                    request.Accept = headers[HeaderAcceptName];
                    headers.Remove(HeaderAcceptName);
                }
                if (headers[HeaderContentLength] != null)
                {
                    // A Content-Length header overrides the contentLength argument. An unparsable
                    // one is dropped, and TryParse leaves contentLength at 0, so the request takes
                    // the KeepAlive-false path below.
                    if (long.TryParse(headers[HeaderContentLength], out contentLength))
                    {
                        request.ContentLength = contentLength;
                    }
                    headers.Remove(HeaderContentLength);
                }
                request.Headers.Add(headers);
            }
            // A fresh container per request, so cookies never carry over between calls.
            request.CookieContainer = new CookieContainer();
            if (cookies != null)
            {
                request.CookieContainer.Add(cookies);
            }
            request.UserAgent = UserAgent;
            request.ContentType = contentType;
            // When a body is declared, a GET gets a no-cache policy and pipelining is turned off.
            // A Timeout of -1 makes the request wait without limit.
            if (contentLength > 0)
            {
                if (method == OcrSpaceHttpMethod.GET)
                {
                    request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                }
                request.ContentLength = contentLength;
                request.Pipelined = false;
                request.Timeout = -1;
            }
            else
            {
                // With no body length, the connection closes after the reply instead of being kept
                // alive.
                request.KeepAlive = false;
            }
            return request;
        }

        /// <summary>
        /// Writes one multipart body in order: the form fields, the file part header (preceded by a
        /// JSON metadata part when metadata is given), the file bytes and the closing boundary. The
        /// declared Content-Length must equal the bytes written, or HttpWebRequest raises an
        /// exception.
        /// </summary>
        private string SendRequestFile(string url, Stream data, string fileName, string fileFormName = FileFormName,
            Dictionary<string, string> args = null, NameValueCollection headers = null, CookieCollection cookies = null,
            OcrSpaceResponseType responseType = OcrSpaceResponseType.Text, OcrSpaceHttpMethod method = OcrSpaceHttpMethod.POST,
            string contentType = ContentTypeMultipartFormData, string metadata = null)
        {
            string response = null;
            string boundary = CreateBoundary();
            // The same boundary must appear in the Content-Type header and in every part. The
            // default becomes "multipart/form-data; boundary=" followed by twenty dashes and the
            // tick count in hex.
            contentType = contentType + "; boundary=" + boundary;
            // isFinal is false because the file part still follows, so the field parts must not
            // close the body.
            byte[] postHeaderBytes = MakeInputContent(boundary, args, false);
            byte[] boundaryBytesMetadata = new byte[0];
            byte[] boundaryBytes;
            if (metadata != null)
            {
                boundaryBytes = MakeFileInputContentOpen(boundary, fileFormName, fileName, metadata);
                boundaryBytesMetadata = MakeFileInputContentOpen(boundary, fileFormName, fileName, null);
            }
            else
            {
                boundaryBytes = MakeFileInputContentOpen(boundary, fileFormName, fileName);
            }
            byte[] trailer = MakeFileInputContentClose(boundary);
            // Example: 300 bytes of fields, a 120-byte file header, a 5,000-byte image and a
            // 50-byte trailer declare 5,470 bytes. data.Length counts the whole stream, which
            // matches the rewind below.
            long contentLength = postHeaderBytes.Length + boundaryBytes.Length + boundaryBytesMetadata.Length + data.Length + trailer.Length;

            var request = PrepareWebRequest(method, url, headers, cookies, contentType, contentLength);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
                stream.Write(boundaryBytes, 0, boundaryBytes.Length); stream.Write(boundaryBytesMetadata, 0, boundaryBytesMetadata.Length);
                // Without the rewind, a stream left at its end, as after Bitmap.Save, would send
                // no image bytes while Content-Length still counted them.
                if (data.CanSeek)
                {
                    data.Position = 0;
                }
                int bytesRead = 0;
                // A 3,000-byte image uses a single 3,000-byte buffer, while larger images are read
                // in 8,192-byte chunks. An empty stream gives a zero-size buffer, and Read returns
                // 0 at once.
                int bufferSize = (int)Math.Min(BufferSize, data.Length);
                var buffer = new byte[bufferSize];
                while ((bytesRead = data.Read(buffer, 0, bufferSize)) > 0)
                {
                    stream.Write(buffer, 0, bytesRead);
                }
                stream.Write(trailer, 0, trailer.Length);
            }
            using (var webResponse = request.GetResponse())
            {
                response = ResponseToString(webResponse, responseType);
            }
            return response;
        }

        /// <summary>
        /// Writes one part for each field whose key and value are both non-empty and skips the
        /// rest. A null dictionary gives an empty array, with no final boundary even when isFinal
        /// is true.
        /// </summary>
        private static byte[] MakeInputContent(string boundary, Dictionary<string, string> contents, bool isFinal = true)
        {
            using (var stream = new MemoryStream())
            {
                if (string.IsNullOrWhiteSpace(boundary))
                {
                    boundary = CreateBoundary();
                }
                if (contents != null)
                {
                    byte[] buffer;
                    foreach (KeyValuePair<string, string> item in contents)
                    {
                        if (!string.IsNullOrEmpty(item.Key) && !string.IsNullOrEmpty(item.Value))
                        {
                            buffer = MakeInputContent(boundary, item.Key, item.Value);
                            stream.Write(buffer, 0, buffer.Length);
                        }
                    }
                    // Ends the body with the closing --boundary-- line, after which no part may
                    // follow.
                    if (isFinal)
                    {
                        buffer = MakeFinalBoundary(boundary);
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Twenty dashes followed by DateTime.Now.Ticks in lowercase hex; two calls within the same
        /// tick give the same boundary.
        /// </summary>
        private static string CreateBoundary()
        {
            return new string('-', 20) + DateTime.Now.Ticks.ToString("x");
        }

        /// <summary>
        /// The leading CRLF ends the file bytes, which carry no line break of their own, before the
        /// closing --boundary-- line.
        /// </summary>
        private static byte[] MakeFileInputContentClose(string boundary)
        {
            return Encoding.UTF8.GetBytes(string.Format("\r\n--{0}--\r\n", boundary));
        }

        /// <summary>
        /// No leading CRLF here, since each field part from MakeInputContent already ends with one.
        /// </summary>
        private static byte[] MakeFinalBoundary(string boundary)
        {
            return Encoding.UTF8.GetBytes(string.Format("--{0}--\r\n", boundary));
        }

        /// <summary>
        /// With metadata, this builds a JSON part whose body is the metadata text followed by a
        /// blank line. Without metadata, it is only a --boundary line and a Content-Type from
        /// MimeTypes.GetMimeType(fileName).
        /// </summary>
        private static byte[] MakeFileInputContentOpen(string boundary, string fileFormName, string fileName, string metadata)
        {
            string header = metadata == null
                ? string.Format("--{0}\r\nContent-Type: {1}\r\n\r\n", boundary, MimeTypes.GetMimeType(fileName))
                : string.Format("--{0}\r\nContent-Type: {1}; charset=UTF-8\r\n\r\n{2}\r\n\r\n", boundary, ContentTypeJSON, metadata);
            return Encoding.UTF8.GetBytes(header);
        }

        /// <summary>
        /// Header of the file part: the form field name, the file name and a Content-Type from
        /// MimeTypes.GetMimeType(fileName), then a blank line after which the raw bytes follow.
        /// </summary>
        private static byte[] MakeFileInputContentOpen(string boundary, string fileFormName, string fileName)
        {
            var header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n", boundary, fileFormName, fileName, MimeTypes.GetMimeType(fileName));
            return Encoding.UTF8.GetBytes(header);
        }

        /// <summary>
        /// One text field: --boundary, its Content-Disposition with the name, a blank line, then
        /// the value and a CRLF.
        /// </summary>
        private static byte[] MakeInputContent(string boundary, string name, string value)
        {
            var template = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, name, value);
            return Encoding.UTF8.GetBytes(template);
        }
    }
}
