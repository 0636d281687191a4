/*
 * Sends a SupportTicket to the helpdesk as a new conversation, using its REST API and, for
 * attachments, its socket relay. PostTicket creates the conversation and then, with the returned
 * session id, posts a title field, the message text, the nickname, email and segment metadata and
 * finally the attachments, in that order; exceptions that reach PostTicket are logged, not
 * rethrown. Each REST call goes through SendRequest, which adds credentials, tier and language
 * headers and returns the raw JSON body. Attachments first need the plugin id, fetched once and
 * cached in a static field. The client then authenticates on the relay, asks for a signed upload
 * URL per file, PUTs each file when its URL arrives, posts it as a file message, and disconnects
 * once no bucket ids remain.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Manager.Reporting.Core;
using H.Socket.IO;
using H.WebSockets.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using static System.Net.WebRequestMethods;

namespace VelriNia.Manager.Reporting.Crisp
{
    internal class CrispClient : Core.ISupportClient
    {
        /// <summary>
        /// Identifier and Key make up the Authorization value of every REST call and the relay
        /// credentials; WebSiteAPI is the website segment of each conversation URL.
        /// </summary>
        private const string Identifier = "YOUR_CRISP_PLUGIN_IDENTIFIER";
        private const string Key = "YOUR_CRISP_PLUGIN_KEY";
        private const string WebSiteAPI = "YOUR_CRISP_WEBSITE_ID";

        /// <summary>
        /// Created by Instance on first read; all other state of the class lives in static members,
        /// so it is shared by every caller.
        /// </summary>
        private static CrispClient _instance;
        /// <summary>
        /// The REST API's base URL: the appSettings value "CrispApiUrl" of the running program's
        /// config, else the helpdesk's own. A run or test may point it at a local stand-in.
        /// </summary>
        public static string ApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["CrispApiUrl"] ?? "https://api.crisp.chat/";
        /// <summary>
        /// The socket relay's URL: the appSettings value "CrispRelayUrl", else the helpdesk's own.
        /// </summary>
        public static string RelayUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["CrispRelayUrl"] ?? "https://app.relay.crisp.chat/";
        /// <summary>
        /// These URLs are computed on each read, so a change to ApiUrl or RelayUrl applies to the
        /// next call. For example, CreateMessageURLTemplate is ApiUrl + 'v1/website/' + the website
        /// id + '/conversation/{0}/message', and the callers format the session id into {0}.
        /// </summary>
        private static string CrispApiURL => ApiUrl + "v1/website/" + WebSiteAPI; 
        private static string CrispPluginInfoURL => ApiUrl + "v1/plugin/connect/account";
        private static string CreateConversationURL => CrispApiURL + "/conversation";
        private static string SearchPeopleURLTemplate => CrispApiURL + "/people/profiles?search_text={0}";
        private static string UpdateConversationMetaURLTemplate => CrispApiURL + "/conversation/{0}/meta";
        private static string CreateMessageURLTemplate => CrispApiURL + "/conversation/{0}/message";
        private static string CreateSegmentURLTemplate => CrispApiURL + "/conversation/{0}/session";

        private static string CreateGenerateBucketURL => ApiUrl + "v1/bucket/url/generate";
        private static string CreateRelayCrispChatURL => RelayUrl;

        /// <summary>
        /// Null until InitializePluginId reads a plugin id; once it is set, it is never fetched
        /// again.
        /// </summary>
        private static string _pluginId = null;

        /// <summary>
        /// Lowercase field names so they can stand directly as the keys of a field message's
        /// content object.
        /// </summary>
        public struct CrispContentField
        {
            public string explain;
            public string id;
            public string name;
            public string text;
            public string type;
            public string url;
            public string value;
        }

        /// <summary>
        /// Method strings come from ToString().ToUpper(), so Patch becomes 'PATCH'.
        /// </summary>
        public enum HttpWebRequestTypes
        {
            Get,
            Post,
            Patch,
            Put,
            Delete,
            Head,
            Opt
        }

        private CrispClient()
        {
        }

        public static CrispClient Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CrispClient();
                }
                return _instance;
            }
        }

        /// <summary>
        /// PostTicket sets this from the ticket and SendRequest reads it for Accept-Language.
        /// Because it is static, it applies to every later request until the next ticket replaces
        /// it.
        /// </summary>
        private static string VelriNiaUILanguage
        {
            get; set;
        }

        /// <summary>
        /// Only a response with a non-blank data.session_id leads to the follow-up calls; a null
        /// response, or one without a session id, ends the method without a log entry. Each REST
        /// step waits for its response. The attachment step returns once its relay connection has
        /// started, so uploads finish after PostTicket has returned.
        /// </summary>
        public void PostTicket(SupportTicket ticket)
        {
            string sessionId = null;
            try
            {
                VelriNiaUILanguage = ticket.ApplicationLanguageCode;

                // The conversation is created with no body, so SendRequest sends it with a zero
                // content length.
                var response = SendRequest(CreateConversationURL, null, null, CrispClient.HttpWebRequestTypes.Post.ToString().ToUpper());
                if (response !=null)
                {
                    JToken data = JObject.Parse(response)["data"];
                    string session_id = data?["session_id"]?.Value<string>();
                    if (!string.IsNullOrWhiteSpace(session_id))
                    {
                        sessionId = session_id;
                        // The title field carries the sender address as id, the problem type's
                        // string value as explain and the subject as value.
                        CrispContentField field = new CrispContentField
                        {
                            explain = ticket.Type.GetStringValue(),
                            id = ticket.From,
                            text = "Title",
                            type = "field",
                            value = ticket.Subject
                        };
                        AddFieldToConversation(sessionId, field);
                        AddMessageToConversation(sessionId, ticket);
                        UpdateMetaForConversation(sessionId, ticket);
                        AddAttachmentsToConversation(sessionId, ticket);
                    }
                }
            }
            catch (CrispException cre)
            {
                Log.Error("CrispClient.PostTicket(SupportTicket) => CrispException: " + cre.Message, null);
            }
            catch (Exception ex)
            {
                Log.Error("CrispClient.PostTicket(SupportTicket) => Exception: " + ex.Message, null);
            }
        }
        /// <summary>
        /// Returns true as soon as a plugin id is cached. Otherwise it asks the account endpoint
        /// and caches data.plugin_id, logging a warning when data or plugin_id is missing. A fetch
        /// that yields nothing leaves the field null, so the next call tries again; an exception
        /// from the request reaches the caller.
        /// </summary>
        private static bool InitializePluginId()

        {
            if (_pluginId == null)
            {
                string response = SendRequest(CrispPluginInfoURL, null, null, CrispClient.HttpWebRequestTypes.Get.ToString().ToUpper());
                if (!string.IsNullOrWhiteSpace(response))
                {
                    JToken data = JObject.Parse(response)["data"];
                    if (data != null)
                    {
                        JToken pluginId = data["plugin_id"];
                        if (pluginId != null)
                        {
                            _pluginId = pluginId.Value<string>();
                        }
                        else
                        {
                            Log.Warning("CrispClient.InitializePluginId() => The 'plugin_id' is null.", null);
                        }
                    }
                    else
                    {
                        Log.Warning("CrispClient.InitializePluginId() => The 'data' is null.", null);
                    }
                }
            }
            return _pluginId != null;
        }
        /// <summary>
        /// Does nothing unless a plugin id is known, the session id is non-blank and the ticket has
        /// at least one attachment. Credentials are sent on Connected, upload URLs are requested on
        /// 'authenticated', and each 'bucket:url:upload:generated' event uploads and posts one
        /// file. All handlers are registered before ConnectAsync, the call that starts the
        /// exchange.
        /// </summary>
        private static async void AddAttachmentsToConversation(string sessionId, SupportTicket ticket)
        {
            if (InitializePluginId() && !string.IsNullOrWhiteSpace(sessionId) && ticket != null && ticket.Attachments != null && ticket.Attachments.Count > 0)
            {
                var socketIoClient = new SocketIoClient();
                socketIoClient.Connected += async (sender, args) =>
                {
                    // Subscribes to four events in the plugin namespace, of which only
                    // 'bucket:url:upload:generated' gets a handler here.
                    var credentials = new
                    {
                        website_id = Identifier,
                        key = Key,
                        ns = "plugin",
                        events = new[]
                        {
                            "message:send",
                            "message:received",
                            "message:updated",
                            "bucket:url:upload:generated"
                        }
                    };
                    await socketIoClient.Emit("authentication", credentials).ConfigureAwait(false);
                };
                socketIoClient.ErrorReceived += (sender, args) =>
                {
                    Log.Error("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => Crisp RTM ErrorReceived. Namespace: " + args.Namespace + ", Value: " + args.Value, null);
                };
                socketIoClient.ExceptionOccurred += (sender, args) =>
                {
                    Log.Error("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => Crisp RTM ExceptionOccurred. Value: " + args.Value, null);
                };

                // Acts only when the payload reads 'true', compared without regard to case.
                // Attachments that are null, have a blank name or MIME type, or have empty content
                // are logged and skipped, so they get no bucket id and never enter BucketIds.
                socketIoClient.On("authenticated", message =>
                {
                    if ("true".Equals(message, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (TicketAttachment attachment in ticket.Attachments)
                        {
                            if (attachment == null)
                            {
                                Log.Warning("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => The 'attachment' value is null.", null);
                                continue;
                            }
                            else if (string.IsNullOrWhiteSpace(attachment.Name))
                            {
                                Log.Warning("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => The 'attachment.Name' value is null or empty.", null);
                                continue;
                            }
                            else if (string.IsNullOrWhiteSpace(attachment.MimeType))
                            {
                                Log.Warning("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => The 'attachment.MimeType' value is null or empty. The 'attachment.Name' is " + attachment.Name, null);
                                continue;
                            }
                            else if (attachment.Content.Length == 0)
                            {
                                Log.Warning("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => The 'attachment.Content.Length' value is 0. The 'attachment.Name' is " + attachment.Name, null);
                                continue;
                            }
                            // The id is stored on the attachment and in BucketIds before the
                            // request, so the later event can find its attachment by that id.
                            attachment.BucketId = Guid.NewGuid().ToString();
                            ticket.BucketIds.Add(attachment.BucketId);
                            try
                            {
                                var d2 = new
                                {
                                    action = "upload",
                                    ns = "plugin",
                                    plugin_id = _pluginId,
                                    id = attachment.BucketId,
                                    data = new
                                    {
                                        name = attachment.Name,
                                        type = attachment.MimeType
                                    }
                                };
                                attachment.Active = true;
                                var d4 = JsonHelpers.SerializeObject(d2);
                                // The upload URLs are not read from this reply; the handler below
                                // gets them from the socket event that carries the same id.
                                var res = SendRequest(CreateGenerateBucketURL, d4, null, HttpWebRequestTypes.Post.ToString().ToUpper());
                            }
                            catch (Exception e)
                            {
                                Log.Error("CrispClient.AddAttachmentsToConversation(string, SupportTicket) => Error message: " + e.Message, null);
                            }
                        }
                    }
                });

                // Each event carries one bucket id and a url object with 'resource' and 'signed'
                // entries. The id leaves BucketIds even when no attachment matches or a URL is
                // missing. Only when the attachment and both URLs are present is the file PUT to
                // the signed URL and posted with the resource URL.
                socketIoClient.On("bucket:url:upload:generated", async message =>
                {
                        TicketAttachment attachment = null;
                        string resourceUrl = null;
                        string signedUrl = null;

                        JObject o = JObject.Parse(message);
                        JToken id = o["id"];
                        if (id != null)
                        {
                            string bucketId = id.Value<string>();
                            // Attachments skipped above keep a null BucketId, so only those that
                            // started an upload can match.
                            attachment = ticket.Attachments.FirstOrDefault(a => a.BucketId == bucketId);
                            ticket.BucketIds.Remove(bucketId);
                        }
                        var url = o["url"];
                        if (url != null)
                        {
                            JToken resource = url["resource"];
                            if (resource != null)
                            {
                                resourceUrl = resource.Value<string>();
                            }
                            JToken signed = url["signed"];
                            if (signed != null)
                            {
                                signedUrl = signed.Value<string>();
                            }
                        }

                        if (attachment != null && !string.IsNullOrWhiteSpace(resourceUrl) && !string.IsNullOrWhiteSpace(signedUrl))
                        {
                            HttpUploadFile(signedUrl, attachment.Name, attachment.Content, attachment.MimeType);
                        AddFileToConversation(sessionId, attachment.Name, resourceUrl, attachment.MimeType);
                        attachment.Active = false;
                    }

                    // Closes the connection once the last awaited id is gone; while ids remain, it
                    // stays open for further events.
                    if(ticket.BucketIds.Count == 0)
                    {
                        await socketIoClient.DisconnectAsync();
                    }
                });

                await socketIoClient.ConnectAsync(new Uri(CreateRelayCrispChatURL));
            }
        }
        /// <summary>
        /// PUTs the raw bytes as the whole body, with the given MIME type as Content-Type and no
        /// form encoding. Failures while getting the response are logged, not thrown; failures
        /// while opening or writing the request stream reach the caller.
        /// </summary>
        private static void HttpUploadFile(string url, string fileName, byte[] bytes, string contentType)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = contentType;
            httpWebRequest.Method = HttpWebRequestTypes.Put.ToString().ToUpper();
            httpWebRequest.KeepAlive = true;
            httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

            httpWebRequest.Headers.Add("Content-Disposition", "attachment");

            Stream memStream = httpWebRequest.GetRequestStream();
            memStream.Write(bytes, 0, bytes.Length);
            memStream.Close();

            WebResponse webResponse = null;
            try
            {
                webResponse = httpWebRequest.GetResponse();
                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
            }
            catch (Exception ex)
            {
                Log.Error("CrispClient.HttpUploadFile(string, string, byte[], string) => Exception: " + ex.Message, null);
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
            }
            finally
            {
                httpWebRequest = null;
            }
        }
        /// <summary>
        /// Builds a multipart/form-data body by hand: a CRLF and the opening '--boundary' line, a
        /// part header naming field 'File' with fileName and the content type, the bytes, then the
        /// closing '--boundary--'. The boundary is a run of dashes followed by the current clock
        /// ticks in lowercase hex, so it changes from call to call.
        /// </summary>
        private static void HttpMultipartUploadFile(string url, string fileName, byte[] bytes, string contentType)
        {
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            httpWebRequest.Method = HttpWebRequestTypes.Put.ToString().ToUpper();
            httpWebRequest.KeepAlive = true;
            httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

            Stream memStream = httpWebRequest.GetRequestStream();

            string endBoundary = "\r\n--" + boundary + "\r\n";
            var endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes(endBoundary);
            memStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);

            string formdataTemplate = "Content-Disposition: form-data; name=\"File\"; filename=\"" + fileName + "\"";
            formdataTemplate += "\r\nContent-Type: " + contentType + "\r\n\r\n";
            var formDataBytes = System.Text.Encoding.UTF8.GetBytes(formdataTemplate);
            memStream.Write(formDataBytes, 0, formDataBytes.Length);

            memStream.Write(bytes, 0, bytes.Length);

            var endBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            memStream.Write(endBytes, 0, endBytes.Length);
            memStream.Close();

            WebResponse webResponse = null;
            try
            {
                webResponse = httpWebRequest.GetResponse();
                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
            }
            catch (Exception ex)
            {
                Log.Error("CrispClient.HttpUploadFile2(string, string, byte[], string) => Exception: " + ex.Message, null);
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
            }
            finally
            {
                httpWebRequest = null;
            }
        }
        /// <summary>
        /// Posts a 'field' message from the user with email origin. A blank session id throws
        /// ArgumentNullException before any request is made.
        /// </summary>
        private static void AddFieldToConversation(string sessionId, CrispContentField contentField)
        {
            if (string.IsNullOrWhiteSpace(sessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            var requestUriString = string.Format(CreateMessageURLTemplate, sessionId);
            object body = new
            {
                type = "field",
                from = "user",
                origin = "email",
                content = contentField
            };
            AddItemToConversation(requestUriString, JsonHelpers.SerializeObject(body));
        }
        /// <summary>
        /// fileUrl is the resource URL from the upload event, not the signed URL used for the PUT.
        /// </summary>
        private static void AddFileToConversation(string sessionId, string fileName, string fileUrl, string fileMimeType)
        {
            if (string.IsNullOrWhiteSpace(sessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            var d1 = string.Format(CreateMessageURLTemplate, sessionId);
            var d2 = new
            {
                type = "file",
                from = "user",
                origin = "email",
                content = new
                {
                    name = fileName,
                    url = fileUrl,
                    type = fileMimeType
                }
            };
            AddItemToConversation(d1, JsonHelpers.SerializeObject(d2));
        }
        /// <summary>
        /// Posts the ticket's Message as the conversation's text message, following the title field
        /// that PostTicket adds first.
        /// </summary>
        private static void AddMessageToConversation(string sessionId, SupportTicket ticket)
        {
            if (string.IsNullOrWhiteSpace(sessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            var requestUriString = string.Format(CreateMessageURLTemplate, sessionId);
            object body = new
            {
                type = "text",
                from = "user",
                origin = "email",
                content = ticket.Message
            };
            AddItemToConversation(requestUriString, JsonHelpers.SerializeObject(body));
        }

        /// <summary>
        /// Only CrispException is caught and logged here. Web and JSON exceptions from SendRequest
        /// reach the caller; on PostTicket's path they are logged there and the remaining steps are
        /// skipped.
        /// </summary>
        private static void AddItemToConversation(string requestUriString, string body)
        {
            try
            {
                SendRequest(requestUriString, body, null, HttpWebRequestTypes.Post.ToString().ToUpper());
            }
            catch (CrispException cex)
            {
                Log.Error("CrispClient.AddItemToConversation(string, string) => Error message: " + cex.Message + ", requestUriString: " + requestUriString, null);
            }
        }
        /// <summary>
        /// A method other than 'get' (in any case) is upper-cased, and null falls back to GET.
        /// Headers are cleared, then content type, an Authorization of 'BASIC ' plus the ToBase64
        /// form of 'Identifier:Key', the tier header and Accept-Language are set; caller headers
        /// come last and replace same-named ones. Returns the raw body, or null when the response
        /// has no stream. HTTP error statuses surface as WebException from GetResponse.
        /// </summary>
        private static string SendRequest(string requestUriString, string body, Dictionary<string, string> headers, string requestMethod)
        {
            var method = requestMethod != null && !requestMethod.ToLower().Equals(HttpWebRequestTypes.Get.ToString().ToLower()) ? requestMethod.ToUpper() : HttpWebRequestTypes.Get.ToString().ToUpper();
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUriString);
            httpWebRequest.Headers.Clear();
            httpWebRequest.Method = method;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Accept = "*/*";
            var authCredentials = $"{Identifier}:{Key}";
            httpWebRequest.Headers[HttpRequestHeader.Authorization] = "BASIC " + authCredentials.ToBase64();
            httpWebRequest.Headers["X-Crisp-Tier"] = "plugin";
            // A non-English UI language goes first and English follows at weight 0.8; for 'en' or
            // no language, only the English entry is sent. For example, 'de' gives 'de' and then
            // 'en;q=0.8'.
            if (!string.IsNullOrWhiteSpace(VelriNiaUILanguage) && !VelriNiaUILanguage.Equals("en"))
            {
                httpWebRequest.Headers.Add("Accept-Language", VelriNiaUILanguage);
            }
            httpWebRequest.Headers.Add("Accept-Language", "en;q=0.8");

            if (headers != null)
            {
                foreach (var headerKey in headers.Keys)
                {
                    httpWebRequest.Headers[headerKey] = headers[headerKey];
                }
            }
            // A body is written only for non-GET calls.
            if (!HttpWebRequestTypes.Get.ToString().Equals(requestMethod, StringComparison.OrdinalIgnoreCase))
            {
                if (body != null)
                {
                    using (var sw = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        sw.Write(body);
                    }
                }
                else
                {
                    // An empty POST states its length as .NET Framework does by itself; Mono
                    // would send none, and servers answer 411 Length Required.
                    httpWebRequest.ContentLength = 0;
                }
            }

            //https://developer.crisp.chat/rest-api/create/conversation/conversation/create_conversation/
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            string result = null;
            using (var stream = httpResponse.GetResponseStream())
            {
                if (stream != null)
                {
                    using (var streamReader = new StreamReader(stream))
                    {
                        result = streamReader.ReadToEnd();
                    }
                }
            }
            // The reply is parsed only for logging: when it has a data key and error is true with
            // a non-blank reason, that reason is logged. The result is returned either way, but a
            // non-JSON body makes JObject.Parse throw to the caller.
            if (!string.IsNullOrWhiteSpace(result))
            {
                JObject crispResult = JObject.Parse(result);
                JToken data = crispResult["data"];
                if (data !=null)
                {
                    string errorReason = null;
                    var error = crispResult["error"];
                    if (error !=null && error.Value<bool>())
                    {
                        JToken reason = crispResult["reason"];
                        if (reason != null)
                        {
                            errorReason = reason.Value<string>();
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(errorReason))
                    {
                        Log.Error("CrispClient.SendRequest(string, string, Dictionary<string, string>, string) => ErrorReason: " + errorReason, null);
                    }
                }
            }
            return result;
        }
        private static void UpdateMetaForConversation(string sessionId, SupportTicket ticket)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            if (ticket == null)
            {
                throw new ArgumentNullException("ticket");
            }

            if (string.IsNullOrWhiteSpace(ticket.From))
            {
                throw new ArgumentNullException("From");
            }

            string email = ticket.From;
            string validName = null;

            if (!string.IsNullOrWhiteSpace(ticket.UserName))
            {
                var userName = ticket.UserName.Trim();
                if (userName.Length >= 3 && userName.Length <= 50)
                {
                    validName = userName;
                }
            }
            var nickname = validName == null ? email.StartsWith(ticket.ApplicationFingerPrint) ? "Unknown user" : email.Split(CrispClient.EmailSeparator)[0] : validName;
            // Segments keep the order problem type, language name, product package, version, and a
            // null value stays in the list.
            var segments = new List<string> { ticket.Type.GetStringValue(), ticket.ApplicationLanguageName, ticket.ApplicationProductPackage, ticket.ApplicationProductVersion };
            var body = new
            {
                nickname,
                email,
                segments
            };

            try
            {
                var requestUriString = string.Format(UpdateConversationMetaURLTemplate, sessionId);
                var sdd = JsonHelpers.SerializeObject(body);
                SendRequest(requestUriString, sdd, null, HttpWebRequestTypes.Patch.ToString().ToUpper());
            }
            catch (CrispException cex)
            {
                Log.Error("CrispClient.UpdateMetaForConversation(string, SupportTicket) => CrispException: " + cex.Message, null);
            }
        }

        /// <summary>
        /// Split character used to take a nickname from the address; the constants below hold JSON
        /// key names as strings.
        /// </summary>
        private const char EmailSeparator = '@';
        private const string variableNameData = "data";
        private const string variableNameEmail = "email";
        private const string variableNamePeopleId = "people_id";
        private const string variableNameError = "error";
        private const string variableNamePerson = "person";
        private const string variableNameNickname = "nickname";
        private const string variableNameReason = "reason";
        private const string variableNameUrl = "url";
        private const string variableNameResource = "resource";
        private const string variableNameSigned = "signed";
    }

    /// <summary>
    /// Carries the reason as Message and the endpoint in CrispEndpoint. The base constructor runs
    /// first; then an empty or null endpoint, checked before reason, throws ArgumentException
    /// instead.
    /// </summary>
    public class CrispException : Exception
    {
        public CrispException(string reason, string endpoint): base(reason)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                throw new ArgumentException("endpoint");
            }

            if (string.IsNullOrEmpty(reason))
            {
                throw new ArgumentException("reason");
            }

            CrispEndpoint = endpoint;
        }

        public string CrispEndpoint
        {
            get; private set;
        }
    }
}
