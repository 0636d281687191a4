/*
 * Turns action source text, C# or JScript, into live performer objects. CreatePerformer compiles
 * the text with a CodeDom provider and loads the resulting assembly. It then creates the first
 * concrete class that implements ISourceExec. The generator methods fill that class from templates
 * and pass the text to CreatePerformer through CreateGeneratedPerformer. The text also goes back
 * out through sourceCode, so it can be shown or edited. RunSourceCode either compiles and then
 * runs code, or runs an action that was compiled earlier. One CompileScriptAction per language is
 * cached under CompilersLock until Dispose releases them. The service settings and OpenWebPage are
 * public statics because the generated code calls them at run time.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using VelriNia.Common.Log;
using VelriNia.Localization;
using VelriNia.Manager.Core.Actions;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Compiles the source code of copy-menu actions (the built-in performers generated here and the
    /// user's own scripts from the action editor) with the CodeDom providers. Compilation runs through
    /// one CompileScriptAction per language; the compiled performer is a class implementing
    /// ISourceExec.
    /// </summary>
    public static class CodeDomManager
    {
        /// <summary>
        /// The member names go through ToString() to CodeDomProvider.CreateProvider as language
        /// names, so renaming a member breaks the provider lookup.
        /// </summary>
        public enum CodeDomProviderLanguages
        {
            CSharp,
            JScript
        }

        /// <summary>
        /// Builds a performer and gives its source code through the out parameter.
        /// </summary>
        public delegate object SearchPerformerProvider(out string sourceCode);

        /// <summary>
        /// Where the Imgur action uploads: the appSettings value "ImgurApiUrl", else Imgur's API.
        /// </summary>
        public static string ImgurApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["ImgurApiUrl"] ?? "https://api.imgur.com/3/image";

        /// <summary>
        /// The Imgur performer reads this at upload time and sends it in its "Client-ID"
        /// Authorization header; it comes from appSettings "ImgurClientId", else a fixed default.
        /// </summary>
        public static string ImgurClientId { get; set; } = System.Configuration.ConfigurationManager.AppSettings["ImgurClientId"] ?? "YOUR_IMGUR_CLIENT_ID";

        /// <summary>
        /// Where the Rebrandly action creates links: the appSettings value "RebrandlyApiUrl", else
        /// Rebrandly's API.
        /// </summary>
        public static string RebrandlyApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["RebrandlyApiUrl"] ?? "https://api.rebrandly.com/v1/links";

        /// <summary>
        /// The Rebrandly performer reads this on each call and sends it as the "apikey" header; it
        /// comes from appSettings "RebrandlyApiKey", else a fixed default.
        /// </summary>
        public static string RebrandlyApiKey { get; set; } = System.Configuration.ConfigurationManager.AppSettings["RebrandlyApiKey"] ?? "YOUR_REBRANDLY_API_KEY";

        /// <summary>
        /// Opens a web page (search, translate, WHOIS and tweet actions); the default browser.
        /// </summary>
        public static Action<string> WebPageOpener { get; set; } = url => Process.Start(url);

        /// <summary>
        /// Guards Compilers, so each language's compiler is created only once and one compilation
        /// runs at a time.
        /// </summary>
        private static readonly object CompilersLock = new object();
        /// <summary>
        /// Filled lazily by CreatePerformer, one entry per language, and emptied by Dispose; the
        /// next compilation after that creates a fresh compiler.
        /// </summary>
        private static readonly Dictionary<CodeDomProviderLanguages, CompileScriptAction> Compilers = new Dictionary<CodeDomProviderLanguages, CompileScriptAction>();

        /// <summary>
        /// Called by the generated search performers.
        /// </summary>
        public static void OpenWebPage(string url)
        {
            // Public so that generated code, which sees only public members, can reach the
            // replaceable opener.
            WebPageOpener(url);
        }

        #region Compiling and running

        /// <summary>
        /// Compiles code and creates its performer; null (and the errors in message) when the code
        /// does not compile or holds no ISourceExec class.
        /// </summary>
        public static object CreatePerformer(string code, CodeDomProviderLanguages language, out string message)
        {
            try
            {
                CompilerResults results;
                lock (CompilersLock)
                {
                    // The first compilation in a language creates and stores its compiler; later
                    // calls reuse it.
                    if (!Compilers.TryGetValue(language, out var compiler))
                    {
                        compiler = new CompileScriptAction(CodeDomProvider.CreateProvider(language.ToString()));
                        Compilers[language] = compiler;
                    }
                    // Compiling inside the lock means concurrent calls wait for each other instead
                    // of sharing a compiler.
                    results = compiler.CompileScriptCode(code, GetReferences());
                }

                if (results.Errors.HasErrors)
                {
                    // Warnings are dropped; each error becomes one line such as "(12,5) code:
                    // text", with line and column from the compiler.
                    message = string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning)
                        .Select(e => string.Format("({0},{1}) {2}: {3}", e.Line, e.Column, e.ErrorNumber, e.ErrorText)));
                    return null;
                }

                // The assembly is read from its file, so the file can be deleted and the same
                // path reused by a later compilation.
                var assembly = Assembly.Load(File.ReadAllBytes(results.PathToAssembly));
                // Takes the first concrete type that implements ISourceExec; helper or abstract
                // classes in the same code are passed over.
                var performerType = assembly.GetTypes().FirstOrDefault(t => typeof(ISourceExec).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface);
                if (performerType == null)
                {
                    // The message names the missing interface, so the user sees what the code
                    // lacks.
                    message = string.Format("{0}: {1}", Strings.Error, typeof(ISourceExec).FullName);
                    return null;
                }

                message = Strings.SourceCodeHasBeenCompiled;
                // The performer needs a public parameterless constructor; otherwise Activator
                // throws and the catch below returns null.
                return Activator.CreateInstance(performerType);
            }
            catch (Exception ex)
            {
                // Any failure, in the provider, in file reading, in loading or in construction,
                // ends here, so callers only need to check for null.
                Log.Error(string.Format("CodeDomManager.CreatePerformer(String, {0}) ==> Error: {1}", language, ex.Message), ex);
                message = string.Format("{0}: {1}", Strings.Error, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Compiles code and runs it on input. outSource is the compiled performer, null when the
        /// code did not compile; the returned text tells what happened.
        /// </summary>
        public static string RunSourceCode(object input, string code, CodeDomProviderLanguages language, out object returnedValue, out object outSource)
        {
            returnedValue = null;
            // The compile message is kept, so a success is reported as the compile message
            // followed by the run result.
            outSource = CreatePerformer(code, language, out string message);
            if (outSource == null)
                return message;

            // On success Execute returns an empty string, so the text is then just the compile
            // message plus a line break.
            return message + Environment.NewLine + Execute(input, outSource, out returnedValue);
        }

        /// <summary>
        /// Runs the already compiled performer of an action on input.
        /// </summary>
        public static string RunSourceCode(object input, CopyMenuAction copyMenuAction, out object returnedValue)
        {
            returnedValue = null;
            // Compilation of an action happens elsewhere; a null Source means it never compiled,
            // and nothing is run.
            if (copyMenuAction?.Source == null)
                return Strings.TheSourceCodeWasNotCompiled;

            // The action itself is passed, not its Source, so Execute goes through
            // CopyMenuAction.Execute.
            return Execute(input, copyMenuAction, out returnedValue);
        }

        private static string Execute(object input, object performer, out object returnedValue)
        {
            returnedValue = null;
            try
            {
                // A performer that is neither a CopyMenuAction nor an ISourceExec makes the cast
                // throw, and the catch turns that into an error text.
                returnedValue = performer is CopyMenuAction action ? action.Execute(input) : ((ISourceExec)performer).Execute(input);
                // An empty string means success; the produced value travels only through
                // returnedValue.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred when there is one, else the
                // exception's own.
                return string.Format("{0}: {1}", Strings.Error, (ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// The assemblies every action's code may use: the framework's, the program's own (for
        /// ISourceExec and Pastebin) and Newtonsoft.Json.
        /// </summary>
        private static string[] GetReferences()
        {
            // Framework assemblies are given by file name; the program's, Pastebin's and
            // Newtonsoft.Json's are given by their loaded paths, so generated code that uses
            // ISourceExec, PastebinManager or JObject compiles.
            return new[]
            {
                "System.dll", "System.Core.dll", "System.Data.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Xml.dll", "System.Web.dll",
                typeof(ISourceExec).Assembly.Location,
                typeof(Pastebin.PastebinManager).Assembly.Location,
                typeof(Newtonsoft.Json.JsonConvert).Assembly.Location
            };
        }

        public static void Dispose()
        {
            lock (CompilersLock)
            {
                // Each compiler is disposed in its own try, so one failure is logged and the rest
                // are still released.
                foreach (var compiler in Compilers.Values)
                {
                    try
                    {
                        compiler.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("CodeDomManager.Dispose() ==> Error: " + ex.Message, ex);
                    }
                }
                // Clearing means a later CreatePerformer builds new compilers instead of using
                // disposed ones.
                Compilers.Clear();
            }
        }

        #endregion

        #region Performer generators

        private static string ClassName(string performerName)
        {
            // Each character that is not a letter or digit becomes '_', so "Text Search!" gives
            // "Text_Search_"; null falls back to "Performer".
            var name = new string((performerName ?? "Performer").Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
            // A class name must start with a letter: "2x" becomes "Performer2x", and an empty name
            // gives "Performer" because FirstOrDefault yields '\0'.
            return char.IsLetter(name.FirstOrDefault()) ? name : "Performer" + name;
        }

        /// <summary>
        /// Makes a C# verbatim literal in which quotes are doubled: a"b becomes @"a""b"; null
        /// becomes @"". The JScript templates embed it the same way.
        /// </summary>
        private static string Literal(string value) => "@\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";

        /// <summary>
        /// A C# performer class around the body of its Execute(object data) method.
        /// </summary>
        private static object CreateCSharpPerformer(out string sourceCode, string performerName, string executeBody, string helpers = "")
        {
            // The usings cover everything the C# templates name without qualification: Drawing2D
            // and Imaging for the image performers, Net for WebClient and WebUtility,
            // Globalization and Regex for the calculator.
            var code = new StringBuilder();
            code.AppendLine("using System;");
            code.AppendLine("using System.Drawing;");
            code.AppendLine("using System.Drawing.Drawing2D;");
            code.AppendLine("using System.Drawing.Imaging;");
            code.AppendLine("using System.Globalization;");
            code.AppendLine("using System.IO;");
            code.AppendLine("using System.Net;");
            code.AppendLine("using System.Text;");
            code.AppendLine("using System.Text.RegularExpressions;");
            code.AppendLine("using VelriNia.Manager.Core.Actions;");
            code.AppendLine("using VelriNia.Manager.Managers;");
            code.AppendLine();
            code.AppendLine("namespace VelriNia.Actions");
            code.AppendLine("{");
            code.AppendLine("    public class " + ClassName(performerName) + " : ISourceExec");
            code.AppendLine("    {");
            code.AppendLine("        public object Execute(object data)");
            code.AppendLine("        {");
            // The body is written as is inside Execute, so it must return on every path.
            code.AppendLine(executeBody);
            code.AppendLine("        }");
            if (!string.IsNullOrEmpty(helpers))
                code.AppendLine(helpers);
            code.AppendLine("    }");
            code.AppendLine("}");
            sourceCode = code.ToString();
            // The source is handed back even when compilation fails, so the caller can still show
            // it.
            return CreateGeneratedPerformer(sourceCode, CodeDomProviderLanguages.CSharp, performerName);
        }

        private static object CreateGeneratedPerformer(string sourceCode, CodeDomProviderLanguages language, string performerName)
        {
            var performer = CreatePerformer(sourceCode, language, out string message);
            // A failed generated performer is only logged; callers receive null and must handle
            // it.
            if (performer == null)
                Log.Warning(string.Format("CodeDomManager: the performer {0} was not created: {1}", performerName, message));
            return performer;
        }

        public static object CreateCSharpPerformerObjectTextHtmlEncodeDecode(out string sourceCode, bool encode, string performerName)
        {
            // The choice between HtmlEncode and HtmlDecode is made when the source is built, so
            // each performer does only one of them.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            string text = data as string;
            if (text == null)
                return null;
            return WebUtility." + (encode ? "HtmlEncode" : "HtmlDecode") + "(text);");
        }

        public static object CreateCSharpPerformerObjectTextCalculateMathematicalExpression(out string sourceCode, string performerName)
        {
            // The regex allows only digits, whitespace, dots, + - * / % and brackets, and at least
            // one digit is required; "2*(3+4)=" becomes "2*(3+4)" and yields "14".
            // DataTable.Compute evaluates it, and invariant formatting writes "1.5", not "1,5".
            // Any failure returns null.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            string text = data as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            // A simple equation only: numbers, + - * / %, brackets; a closing '=' is allowed.
            string expression = text.Trim().TrimEnd('=').Trim();
            if (!Regex.IsMatch(expression, @""^[0-9\s\.\+\-\*\/\%\(\)]+$"") || !Regex.IsMatch(expression, @""[0-9]""))
                return null;
            try
            {
                object value = new System.Data.DataTable().Compute(expression, null);
                if (value == null || value is DBNull)
                    return null;
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }");
        }

        /// <summary>
        /// A performer that opens url, a format string whose {0} receives the escaped text.
        /// </summary>
        public static object CreateCSharpPerformerObjectTextSearch(out string sourceCode, string url, string performerName)
        {
            // The URL is fixed into the source as a literal; its {0} receives the trimmed, escaped
            // text, so "a b" arrives as "a%20b".
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            string text = data as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            CodeDomManager.OpenWebPage(string.Format(" + Literal(url) + @", Uri.EscapeDataString(text.Trim())));
            return null;");
        }

        /// <summary>
        /// JScript source of a performer that opens the provider's search page with the text.
        /// </summary>
        public static object TextSearchJScriptPerformerCode(SearchProvider searchProvider, out string sourceCode)
        {
            // The class is named "TextSearch" plus the provider's name, passed through ClassName.
            return CreateJScriptPerformer(out sourceCode, "TextSearch" + searchProvider.Name,
@"        var text : String = String(data).Trim();
        if (text.Length == 0)
            return null;
        CodeDomManager.OpenWebPage(String.Format(" + Literal(searchProvider.Url) + @", Uri.EscapeDataString(text)));
        return null;");
        }

        public static object CreateJScriptPerformerObjectWhoisSearchDomaintools(out string sourceCode, string url, string performerName)
        {
            // Both WHOIS generators share one template; only the URL and the performer name
            // differ.
            return CreateJScriptWhoisPerformer(out sourceCode, url, performerName);
        }

        public static object CreateJScriptPerformerObjectWhoisSearchEpik(out string sourceCode, string url, string performerName)
        {
            return CreateJScriptWhoisPerformer(out sourceCode, url, performerName);
        }

        /// <summary>
        /// The WHOIS pages take a bare domain: scheme, "www.", path and port are cut from the text.
        /// </summary>
        private static object CreateJScriptWhoisPerformer(out string sourceCode, string url, string performerName)
        {
            return CreateJScriptPerformer(out sourceCode, performerName,
@"        var text : String = String(data).Trim().ToLower();
        text = Regex.Replace(text, ""^[a-z]+://"", """");
        text = Regex.Replace(text, ""^www\\."", """");
        text = Regex.Replace(text, ""[/:?#].*$"", """");
        if (text.Length == 0)
            return null;
        CodeDomManager.OpenWebPage(String.Format(" + Literal(url) + @", Uri.EscapeDataString(text)));
        return null;");
        }

        private static object CreateJScriptPerformer(out string sourceCode, string performerName, string executeBody)
        {
            // The wrapper returns null for null or non-string data before the body runs, so every
            // JScript body can assume a String.
            sourceCode =
@"import System;
import System.Text.RegularExpressions;
import VelriNia.Manager.Core.Actions;
import VelriNia.Manager.Managers;

package VelriNia.Actions
{
    class " + ClassName(performerName) + @" implements ISourceExec
    {
        function Execute(data : Object) : Object
        {
        if (data == null || !(data instanceof String))
            return null;
" + executeBody + @"
        }
    }
}
";
            return CreateGeneratedPerformer(sourceCode, CodeDomProviderLanguages.JScript, performerName);
        }

        public static object CreateCSharpPerformerObjectTextSendToImgurAnonymous(out string sourceCode, string performerName)
        {
            // The image is sent as base64 PNG, and the result is the "link" field under "data" in
            // the reply. A WebException returns "TryToRetry:" plus its message instead of
            // throwing.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            try
            {
                using (var stream = new MemoryStream())
                using (var client = new WebClient())
                {
                    image.Save(stream, ImageFormat.Png);
                    client.Headers.Add(""Authorization"", ""Client-ID "" + CodeDomManager.ImgurClientId);
                    var values = new System.Collections.Specialized.NameValueCollection
                    {
                        { ""image"", Convert.ToBase64String(stream.ToArray()) },
                        { ""type"", ""base64"" }
                    };
                    var response = Encoding.UTF8.GetString(client.UploadValues(CodeDomManager.ImgurApiUrl, values));
                    var json = Newtonsoft.Json.Linq.JObject.Parse(response);
                    return (string)json[""data""][""link""];
                }
            }
            catch (WebException ex)
            {
                return ""TryToRetry:"" + ex.Message;
            }");
        }

        public static object CreateCSharpPerformerObjectTextSendToPastebinAnonymous(out string sourceCode, string performerName)
        {
            // The paste uses C# syntax, is unlisted and expires after ten minutes; the performer
            // returns what CreateAnonymousPaste returns.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            string text = data as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            // The title is the first line of the text, at most 50 characters.
            string title = text.Trim().Split('\n')[0].Trim();
            if (title.Length > 50)
                title = title.Substring(0, 50);
            // Run on a pool thread, so a caller on the UI thread does not wait on itself.
            return System.Threading.Tasks.Task.Run(() => VelriNia.Pastebin.PastebinManager.CreateAnonymousPaste(title, text,
                VelriNia.Pastebin.Syntax.GetSyntaxByValue(""csharp""), VelriNia.Pastebin.Visibility.Unlisted, VelriNia.Pastebin.Expiration.TenMinutes)).GetAwaiter().GetResult();");
        }

        public static object CreateCSharpPerformerObjectTextCreateShortUrlRebrandly(out string sourceCode, string performerName)
        {
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            string text = data as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[""apikey""] = CodeDomManager.RebrandlyApiKey;
                    client.Headers[HttpRequestHeader.ContentType] = ""application/json"";
                    string body = Newtonsoft.Json.JsonConvert.SerializeObject(new { destination = text.Trim(), domain = new { fullName = ""rebrand.ly"" } });
                    var json = Newtonsoft.Json.Linq.JObject.Parse(client.UploadString(CodeDomManager.RebrandlyApiUrl, body));
                    string shortUrl = (string)json[""shortUrl""];
                    if (string.IsNullOrEmpty(shortUrl))
                        return null;
                    return shortUrl.StartsWith(""http"", StringComparison.OrdinalIgnoreCase) ? shortUrl : ""https://"" + shortUrl;
                }
            }
            catch (WebException ex)
            {
                return ""TryToRetry:"" + ex.Message;
            }");
        }

        public static object CreateCSharpPerformerObjectImageAffineTransformations(out string sourceCode, RotateFlipType rotateFlipType, string performerName)
        {
            // The enum member's name is written into the source, for example Rotate90FlipNone. The
            // input is copied first, so it is not changed.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            Bitmap result = new Bitmap(image);
            result.RotateFlip(RotateFlipType." + rotateFlipType + @");
            return result;");
        }

        /// <summary>
        /// Shared by the three resize generators. Math.Max keeps each side at least 1 pixel: a
        /// 1000x1 image resized to width 10 would otherwise get height 0.
        /// </summary>
        private const string ResizeHelper =
@"        private static Bitmap Resize(Image image, int width, int height)
        {
            Bitmap result = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }";

        public static object CreateCSharpPerformerObjectImageResize2Height(out string sourceCode, int height, string performerName)
        {
            // Keeps the aspect ratio: an 800x600 image with height 300 gets width
            // round(800*300/600) = 400.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            int height = " + height + @";
            return Resize(image, (int)Math.Round((double)image.Width * height / image.Height), height);", ResizeHelper);
        }

        public static object CreateCSharpPerformerObjectImageResize2Width(out string sourceCode, int width, string performerName)
        {
            // Keeps the aspect ratio: an 800x600 image with width 200 gets height
            // round(600*200/800) = 150.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            int width = " + width + @";
            return Resize(image, width, (int)Math.Round((double)image.Height * width / image.Width));", ResizeHelper);
        }

        public static object CreateCSharpPerformerObjectImageScale(out string sourceCode, int scaleRatio, string performerName)
        {
            // Both sides are scaled by the same percentage: 800x600 at 50 gives 400x300.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            int percent = " + scaleRatio + @";
            return Resize(image, (int)Math.Round(image.Width * percent / 100.0), (int)Math.Round(image.Height * percent / 100.0));", ResizeHelper);
        }

        /// <summary>
        /// Adds the margin on both sides of each axis and fills it with white; the original is
        /// drawn at its own size, offset by the margins.
        /// </summary>
        private const string MarginHelper =
@"        private static Bitmap AddMargins(Image image, int horizontal, int vertical)
        {
            Bitmap result = new Bitmap(image.Width + 2 * horizontal, image.Height + 2 * vertical);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.Clear(Color.White);
                graphics.DrawImage(image, horizontal, vertical, image.Width, image.Height);
            }
            return result;
        }";

        public static object CreateCSharpPerformerObjectImageResize2MarginPx(out string sourceCode, int marginPx, string performerName)
        {
            // The same pixel count is used on all four sides: a 100x50 image with a margin of 5
            // becomes 110x60.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            return AddMargins(image, " + marginPx + ", " + marginPx + ");", MarginHelper);
        }

        public static object CreateCSharpPerformerObjectImageResize2MarginPercent(out string sourceCode, int marginPercent, string performerName)
        {
            // The percentage is taken of each side separately: 800x600 at 10 gets 80 and 60 pixel
            // margins, so the result is 960x720.
            return CreateCSharpPerformer(out sourceCode, performerName,
@"            Image image = data as Image;
            if (image == null)
                return null;
            int percent = " + marginPercent + @";
            return AddMargins(image, (int)Math.Round(image.Width * percent / 100.0), (int)Math.Round(image.Height * percent / 100.0));", MarginHelper);
        }

        #endregion
    }
}
