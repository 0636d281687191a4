// Stand-in for H.Socket.IO.SocketIoClient of the H.Socket.IO library (not served). It keeps the
// members the program calls: ConnectAsync, DisconnectAsync, Emit, On(name, Action<string>) and the
// Connected / ErrorReceived / ExceptionOccurred events. The real library talks Socket.IO over a
// WebSocket; this one talks the same Socket.IO packets over Engine.IO 4's HTTP long-polling
// transport (GET to receive, POST to send, packets separated by \x1e), which a plain HTTP server
// can answer.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using H.WebSockets.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace H.Socket.IO
{
    public class ErrorReceivedEventArgs : EventArgs
    {
        public ErrorReceivedEventArgs(string value, string @namespace)
        {
            Value = value;
            Namespace = @namespace;
        }

        public string Value { get; }

        public string Namespace { get; }
    }

    public class SocketIoClient : IDisposable
    {
        private const char RecordSeparator = '\x1e';

        private readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        private readonly Dictionary<string, List<Action<string>>> _handlers = new Dictionary<string, List<Action<string>>>();
        private CancellationTokenSource _cancellation;
        private string _pollingUrl;

        public event EventHandler<EventArgs> Connected;

        public event EventHandler<EventArgs> Disconnected;

        public event EventHandler<ErrorReceivedEventArgs> ErrorReceived;

        public event EventHandler<DataEventArgs<Exception>> ExceptionOccurred;

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Opens the Engine.IO session, asks for the default namespace and starts polling. Returns
        /// true when the session was opened; a failure is raised as ExceptionOccurred.
        /// </summary>
        public async Task<bool> ConnectAsync(Uri uri)
        {
            try
            {
                // Unlike the library, which opens a WebSocket, the session here is the Engine.IO 4
                // polling endpoint under /socket.io/ on the URI's path, and any query or fragment
                // of the given URI is dropped.
                var baseUrl = uri.GetLeftPart(UriPartial.Path).TrimEnd('/') + "/socket.io/?EIO=4&transport=polling";
                var open = await _httpClient.GetStringAsync(baseUrl).ConfigureAwait(false);
                if (!open.StartsWith("0"))
                {
                    throw new InvalidOperationException("Unexpected Engine.IO open packet: " + open);
                }
                var sid = JObject.Parse(open.Substring(1))["sid"]?.Value<string>();
                _pollingUrl = baseUrl + "&sid=" + Uri.EscapeDataString(sid);
                _cancellation = new CancellationTokenSource();
                // The "40" packet asks to connect to the default namespace, but Connected and
                // IsConnected follow only when the poll loop receives the server's own "40". So a
                // true result from ConnectAsync does not yet mean the client is connected.
                await SendPacketAsync("40").ConfigureAwait(false);
                var token = _cancellation.Token;
                _ = Task.Run(() => PollAsync(token));
                return true;
            }
            catch (Exception ex)
            {
                OnExceptionOccurred(ex);
                return false;
            }
        }

        public async Task DisconnectAsync()
        {
            if (_pollingUrl == null)
            {
                return;
            }
            try
            {
                await SendPacketAsync("41").ConfigureAwait(false);
                await SendPacketAsync("1").ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                OnExceptionOccurred(ex);
            }
            _cancellation?.Cancel();
            _pollingUrl = null;
            if (IsConnected)
            {
                IsConnected = false;
                Disconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        public Task Emit(string eventName, object value)
        {
            var packet = "42" + JsonConvert.SerializeObject(new JArray(eventName, value == null ? JValue.CreateNull() : JToken.FromObject(value)), Formatting.None);
            return SendPacketAsync(packet);
        }

        /// <summary>
        /// Calls the handler with each event of that name; the event's data is handed on as text
        /// (a string as it is, anything else as its JSON, true as "true").
        /// </summary>
        public void On(string eventName, Action<string> handler)
        {
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(eventName, out var list))
                {
                    _handlers[eventName] = list = new List<Action<string>>();
                }
                list.Add(handler);
            }
        }

        public void Dispose()
        {
            _cancellation?.Cancel();
            _httpClient.Dispose();
        }

        private async Task SendPacketAsync(string packet)
        {
            using (var content = new StringContent(packet, Encoding.UTF8, "text/plain"))
            using (var response = await _httpClient.PostAsync(_pollingUrl, content).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }

        private async Task PollAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                string payload;
                try
                {
                    payload = await _httpClient.GetStringAsync(_pollingUrl).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    if (!token.IsCancellationRequested)
                    {
                        OnExceptionOccurred(ex);
                    }
                    return;
                }
                // One GET can carry several packets. A packet that throws only raises
                // ExceptionOccurred, and the packets after it are still handled.
                foreach (var packet in payload.Split(RecordSeparator))
                {
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                    try
                    {
                        await HandlePacketAsync(packet).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        OnExceptionOccurred(ex);
                    }
                }
            }
        }

        private async Task HandlePacketAsync(string packet)
        {
            // Packets that match none of these tests, such as acknowledgements, are dropped
            // without notice.
            if (packet == "2")
            {
                await SendPacketAsync("3").ConfigureAwait(false);
            }
            else if (packet == "1")
            {
                _cancellation?.Cancel();
                IsConnected = false;
            }
            else if (packet.StartsWith("40"))
            {
                IsConnected = true;
                Connected?.Invoke(this, EventArgs.Empty);
            }
            else if (packet.StartsWith("44"))
            {
                ErrorReceived?.Invoke(this, new ErrorReceivedEventArgs(packet.Substring(2), "/"));
            }
            else if (packet.StartsWith("42"))
            {
                var array = JArray.Parse(packet.Substring(2));
                var name = array[0].Value<string>();
                var data = array.Count > 1 ? array[1] : null;
                var text = data == null || data.Type == JTokenType.Null ? null
                    : data.Type == JTokenType.String ? data.Value<string>()
                    : data.Type == JTokenType.Boolean ? (data.Value<bool>() ? "true" : "false")
                    : data.ToString(Formatting.None);
                Action<string>[] handlers;
                lock (_handlers)
                {
                    handlers = _handlers.TryGetValue(name, out var list) ? list.ToArray() : new Action<string>[0];
                }
                foreach (var handler in handlers)
                {
                    handler(text);
                }
            }
        }

        private void OnExceptionOccurred(Exception exception)
        {
            ExceptionOccurred?.Invoke(this, new DataEventArgs<Exception>(exception));
        }
    }
}
