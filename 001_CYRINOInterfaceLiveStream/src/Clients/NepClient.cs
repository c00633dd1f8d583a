/*
 * Posts live-ticker events to a remote HTTP endpoint. Each LiveTickerEventModel is turned into a
 * NepEnvelope by the delegate passed to the constructor. The envelope's event is serialized to
 * JSON and posted to the route the event names, with the api key as a query parameter. The result
 * of each send updates LastServiceStatusOnline, which raises the connection-state event only when
 * the value changes. The endpoint definition and the HttpClient are static, so all instances share
 * them; the definition must be set by the constructor or CheckConnection before Client is first
 * read.
 */
using CYRINO.Interface.LiveStream.Model;
using CYRINO.Interface.LiveStream.Model.Nep;
using CYRINO.Interface.Model;
using LT.Library.Events;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CYRINO.Interface.LiveStream.Clients
{
    internal sealed class NepClient : BaseClient, IInterfaceClient
    {
        /// <summary>
        /// Created lazily on first use of Client and then reused, so its timeout comes from
        /// whichever endpoint definition was current at creation; later definitions do not change
        /// it.
        /// </summary>
        private static HttpClient _client;
        private bool _IsInSend;
        private Func<LiveTickerEventModel, NepEnvelope> _NepDataAction;
        /// <summary>
        /// Static, so every constructor or CheckConnection call replaces it for all instances; a
        /// definition of another type becomes null through the as cast.
        /// </summary>
        private static NepEndpointDefinition _EndpointDefinition;

        internal static HttpClient Client
        {
            get
            {
                if (_EndpointDefinition == null) throw new ArgumentException("Class Must be inizialed first --> EndPointDefinition");
                if (_client == null)
                {
                    _client = new HttpClient();
                    _client.Timeout = TimeSpan.FromSeconds(_EndpointDefinition.TimeoutInSeconds);
                }
                return _client;
            }
        }
        private event WebServiceConnectionStateChangedEventHandler _OnConnectionStateChanged;
        public event WebServiceConnectionStateChangedEventHandler OnConnectionStateChanged
        {
            add
            {
                // Removing first keeps the same handler from being subscribed twice.
                _OnConnectionStateChanged -= value;
                _OnConnectionStateChanged += value;
            }
            remove
            {
                _OnConnectionStateChanged -= value;
            }
        }

        public NepClient(IEndpointDefinition EndpointDefinition, Func<LiveTickerEventModel, NepEnvelope> NepDataAction)
        {
            _EndpointDefinition = EndpointDefinition as NepEndpointDefinition;
            _NepDataAction = NepDataAction;
        }

        /// <summary>
        /// Returns null when the status call succeeds and a heartbeat is present; otherwise returns
        /// the exception describing the failure. ConnectionTestSucceeded is set to match.
        /// </summary>
        public Exception CheckConnection(IEndpointDefinition EndpointDefinition)
        {
            try
            {
                ConnectionTestSucceeded = false;
                _EndpointDefinition = EndpointDefinition as NepEndpointDefinition;
                string reqUri = LivestreamWebHelper.GetUri(EndpointDefinition.Url + "/getstatus") + $"?apikey={_EndpointDefinition.ApiKey}";
                // The call runs on the thread pool and blocks here until SendAsync completes.
                var result = Task.Run(() => SendAsync(reqUri, HttpMethod.Post)).Result;
                Exception ex = null;
                try
                {
                    // On failure Item2 holds error text, not JSON, so the parse below usually
                    // throws and the catch replaces ex with that text.
                    if (result.Item1 != HttpStatusCode.OK)
                    {
                        ex = new Exception($"API Status is not ok: [{result.Item1.ToString()}] : Message: {result.Item2}");
                    }
                    var adapterStamp = JsonConvert.DeserializeObject<NepApiStatus>(result.Item2);
                    // Heartbeat is read from the JSON property "Endpoint Heartbeat".
                    if (String.IsNullOrEmpty(adapterStamp.Heartbeat))
                    {
                        ex = new Exception($"API Status is not ok: Heartbeat missing");
                    }
                }
                catch (Exception)
                {
                    // Also reached when deserialization yields null, because reading Heartbeat
                    // then throws.
                    ex = new Exception(result.Item2);
                }
                ConnectionTestSucceeded = ex == null;
                return ex;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public bool ConnectionTestSucceeded { get; private set; }

        public void SendTime(int ElapsedSeconds)
        {
        }

        public void DeleteEvent(long EntryId, int GameId)
        {
            // Only GameId is passed on; the delegate decides which event this model produces.
            SendEvents(new LiveTickerEventModel(GameId, false, false, null));
        }

        public void SendEvents(LiveTickerEventModel Envelope)
        {
            try
            {
                SendEnvelope(Envelope);
            }
            catch (Exception)
            {
                // Failures are swallowed; the caller sees them only through
                // LastServiceStatusOnline and its event.
                LastServiceStatusOnline = false;
            }
        }

        public void SendGameAndLineup(LiveTickerEventModel Envelope)
        {
            try
            {
                SendEnvelope(Envelope);
            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }

        /// <summary>
        /// Returns true when the post finished within the timeout, whether or not the endpoint
        /// answered "ok"; that answer is only logged.
        /// </summary>
        private bool SendEnvelope(LiveTickerEventModel Envelope)
        {
            var sendDone = false;
            var success = false;
            try
            {
                var nepEnvelope = GetNepEventEnvelope(Envelope);
                var nepEvent = nepEnvelope.Event;
                var route = nepEnvelope.Route;
                if (nepEvent != null)
                {
                    var dataAsJson = JsonConvert.SerializeObject(nepEvent);
                    var posting = PostAsync(dataAsJson, route);
                    // Waits TimeoutInSeconds * 1000 ms, e.g. 10 s becomes 10000 ms. On timeout
                    // sendDone stays false and the post keeps running in the background.
                    if (posting.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                    {
                        sendDone = true;
                        success = posting.Result;
                    }
                    if (writeRequestToFile) LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.nep, null, "Event: Envelope", "POST:" + route, nepEnvelope.GameId, String.Join(Environment.NewLine
                                    , dataAsJson
                                    , $"Result: [sendDone: {sendDone} | nep-ok: {success}]"));
                }
                else
                {
                    // The delegate failed or gave no event, so Route is null here because it is
                    // derived from Event.
                    LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.nep, null, "Get Envelope", "POST:" + route, nepEnvelope.GameId, $"Error: {nepEnvelope.ErrorMessage}");
                }
            }
            catch (Exception)
            {
                sendDone = false;
            }
            // A missing event or a timeout also counts as offline.
            LastServiceStatusOnline = sendDone;
            _IsInSend = false;
            return sendDone;
        }

        private NepEnvelope GetNepEventEnvelope(LiveTickerEventModel Envelope)
        {
            try
            {
                // Exceptions from the delegate become an envelope with ErrorMessage set, so
                // SendEnvelope logs them instead of throwing.
                var events = _NepDataAction(Envelope);
                return events;
            }
            catch (Exception ex)
            {
                // For an outer message "A" with inner message "B" this gives "A - B".
                var errMsg = ex.Message + (ex.InnerException != null ? " - " + ex.InnerException.Message : "");
                return new NepEnvelope()
                {
                    ErrorMessage = errMsg,
                    Event = null
                };

            }
        }

        public bool LastServiceStatusOnline
        {
            get { return _LastServiceStatusOnline; }
            set
            {
                var currentwebServiceState = _LastServiceStatusOnline;
                _LastServiceStatusOnline = value;
                // The event fires only on a change, e.g. true then false fires once and a second
                // false fires nothing.
                if (currentwebServiceState != _LastServiceStatusOnline) _OnConnectionStateChanged?.Invoke(value);
            }
        }
        /// <summary>
        /// Any non-2xx status makes EnsureSuccessStatusCode throw, so callers get BadRequest with
        /// the exception text rather than the real status code.
        /// </summary>
        public async Task<Tuple<HttpStatusCode, string>> SendAsync(string Uri, HttpMethod method = null)
        {
            if (String.IsNullOrEmpty(_EndpointDefinition?.Url)) throw new Exception("Endpoint-Url not defined");
            method = method ?? HttpMethod.Get;
            var request = new HttpRequestMessage
            {
                Method = method,
                RequestUri = new Uri(Uri)
            };
            try
            {
                var response = await Client.SendAsync(request);

                response.EnsureSuccessStatusCode();

                var message = await response.Content.ReadAsStringAsync();

                return Tuple.Create(response.StatusCode, message);

            }
            catch (Exception ex)
            {
                return Tuple.Create(System.Net.HttpStatusCode.BadRequest, ex.GetMessageWithInnerException());
            }
        }

        /// <summary>
        /// True only when the endpoint answers 2xx with a body whose status is "ok" in any casing.
        /// An empty body, an error status or any exception gives false.
        /// </summary>
        public async Task<bool> PostAsync(string jsonString, string route)
        {
            try
            {
                if (String.IsNullOrEmpty(_EndpointDefinition?.Url)) throw new Exception("Endpoint-Url not defined");

                var httpContent = new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json");
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // The URL is Url + "/" + route with the api key appended, e.g. route "pushclock"
                // for clock events.
                var response = await Client.PostAsync(LivestreamWebHelper.GetUri(_EndpointDefinition.Url + "/" + route) + $"?apikey={_EndpointDefinition.ApiKey}", httpContent);
                response.EnsureSuccessStatusCode();
                var message = await response.Content.ReadAsStringAsync();
                if (String.IsNullOrEmpty(message)) return false;
                var NepStatus = JsonConvert.DeserializeObject<NepApiStatus>(message);
                // A missing status makes Equals throw, which the catch turns into false.
                return NepStatus.Status.Equals("ok", StringComparison.InvariantCultureIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
