/*
 * Sends live-ticker data to an HTTP JSON endpoint and records whether the last exchange worked.
 * The constructor or CheckConnection stores the endpoint definition in a static field. The lazily
 * built static HttpClient takes its timeout and headers from that definition, so every instance
 * shares both. SendEvents either sends each event on its own by POST or PUT, or hands a full
 * envelope to SendGameAndLineup, which posts header, lineups and actions as separate batches. Each
 * outcome is written to LastServiceStatusOnline, which raises OnConnectionStateChanged only when
 * the value flips.
 */
using CYRINO.Interface.LiveStream.Model;
using CYRINO.Interface.Model;
using LT.Library.Events;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CYRINO.Interface.LiveStream.Clients
{
    internal sealed class AsportClient : BaseClient, IInterfaceClient
    {
        static HttpClient _client;
        static AsportEndpointDefinition _EndpointDefinition;

        /// <summary>
        /// Built on first use and then reused. The timeout and both default headers come from the
        /// definition stored at that moment; a definition stored later changes only the URLs the
        /// methods build. Throws ArgumentException while no Asport definition is stored.
        /// </summary>
        internal static HttpClient Client
        {
            get
            {
                if (_EndpointDefinition == null) throw new System.ArgumentException("Class Must be inizialed first --> EndPointDefinition");
                if (_client == null)
                {
                    _client = new HttpClient();
                    _client.Timeout = TimeSpan.FromSeconds(_EndpointDefinition.TimeoutInSeconds);
                    _client.DefaultRequestHeaders.Add("Asport-User-Context-ID", _EndpointDefinition.UserContextId);
                    _client.DefaultRequestHeaders.Add("Authorization", _EndpointDefinition.Authorization);
                }
                return _client;
            }
        }

        private event Library.Events.WebServiceConnectionStateChangedEventHandler _OnConnectionStateChanged;
        /// <summary>
        /// Removing before adding means a handler subscribed twice is still called only once per
        /// change.
        /// </summary>
        public event Library.Events.WebServiceConnectionStateChangedEventHandler OnConnectionStateChanged
        {
            add
            {
                this._OnConnectionStateChanged -= value;
                this._OnConnectionStateChanged += value;
            }
            remove
            {
                this._OnConnectionStateChanged -= value;
            }
        }

        /// <summary>
        /// The definition is static, so a new instance replaces it for all instances. A definition
        /// of another type stores null; posts then return false and reads of Client throw.
        /// </summary>
        public AsportClient(IEndpointDefinition EndpointDefinition)
        {
            _EndpointDefinition = EndpointDefinition as AsportEndpointDefinition;
        }

        /// <summary>
        /// TestConnection
        /// </summary>
        /// <param name="EndpointDefinition"></param>
        /// <returns>Null == OK</returns>
        public Exception CheckConnection(IEndpointDefinition EndpointDefinition)
        {
            try
            {
                ConnectionTestSucceeded = false;
                // The definition is stored before the check runs, so it stays in force even when
                // the check fails.
                _EndpointDefinition = EndpointDefinition as AsportEndpointDefinition;
                // The status URL is the stored URL with "/shv/" replaced by "/status", e.g.
                // ".../api/shv/" becomes ".../api/status". A URL without "/shv/" is queried
                // unchanged.
                string reqUri = LivestreamWebHelper.GetUri(EndpointDefinition.Url.Replace("/shv/","/status"));
                // Blocks until the GET ends. SendAsync returns error text instead of throwing when
                // the request fails, so output is either the response body or that text.
                var output = Task.Run(() => SendAsync(reqUri)).Result;
                Exception _Ex = null;
                try
                {
                    // Error text that is not status JSON makes this throw, and the catch below
                    // turns the text into the returned exception. Valid JSON with a status other
                    // than "ok" yields the exception above.
                    var apiStatus = JsonConvert.DeserializeObject<Model.Asport.AsportApiStatus>(output);
                    if(apiStatus.Status != "ok")
                    {
                        _Ex = new Exception($"API Status is not ok: [{apiStatus.Status}]");
                    }
                }
                catch (Exception ex)
                {
                    _Ex = new Exception(output);
                }




                ConnectionTestSucceeded = _Ex == null;
                return _Ex;
            }
            catch (Exception ex)
            {
                // Failures outside the parse, such as the missing-URL exception from SendAsync
                // surfacing through Result, end up here and leave ConnectionTestSucceeded false.
                return ex;
            }
        }

        public bool ConnectionTestSucceeded { get; private set; }

        public void SendTime(int ElapsedSeconds)
        {
        }
        public void DeleteEvent(long EntryId, int GameId)
        {
            try
            {
                // For GameId 12 and EntryId 345 the route is "game/12/tag/345", joined to the
                // stored URL with a slash.
                string route = string.Format("game/{0}/tag/{1}", GameId, EntryId);
                if (writeRequestToFile)
                {
                    // The request is logged before it is sent, so the log records attempts whether
                    // or not they succeed.
                    LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.asport, null, "DeleteEvent", $"DELETE:{route}", GameId, "");
                }
                string url = LivestreamWebHelper.GetUri(_EndpointDefinition.Url + "/" + route);
                // SendAsync returns text both on success and on failure, so the delete is sent
                // directly and its status code decides.
                var response = Task.Run(() => Client.DeleteAsync(url)).Result;
                LastServiceStatusOnline = response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                // Any exception, including a timeout of the shared client, marks the service
                // offline.
                LastServiceStatusOnline = false;
            }
        }

        public void SendEvents(LiveTickerEventModel Envelope)
        {
            try
            {
                string route = string.Format("game/{0}", Envelope.GameId);
                // Unless the whole game is to be sent, each event goes out in its own request, in
                // InternalSortId order.
                if (Envelope.SendAll == false)
                {
                    foreach (ILiveTickerEvent x in Envelope.Events.OrderBy(y => y.InternalSortId))
                    {
                        try
                        {
                            // The extension supplies both the body and the subRoute appended to
                            // "game/{GameId}".
                            string jsonString = x.ToAsportLivestreamJsonString(Envelope.GameId, out string subRoute);
                            Task<bool> t;
                            // DoReplace picks PUT over POST for every event in the envelope.
                            if (Envelope.DoReplace)
                                t = this.PutAsnyc(jsonString, route + subRoute);
                            else
                                t = this.PostAsync(jsonString, route + subRoute);
                            // Waits at most the timeout; for example, 10 seconds gives 10000 ms. A
                            // request still running after that counts as offline, and t.Result is
                            // not read.
                            if (t.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                            {
                                // The status is overwritten per event, so after the loop it
                                // reflects the last event, while each flip in between still raises
                                // the change event.
                                LastServiceStatusOnline = t.Result;
                            }
                            else
                            {
                                LastServiceStatusOnline = false;
                            }

                            if (writeRequestToFile)
                            {
                                // Logging follows the send so that the result can be included; the
                                // logged route omits subRoute.
                                LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.asport, x, string.Empty, (Envelope.DoReplace ? "PUT:" : "POST:") + route, Envelope.GameId, jsonString + Environment.NewLine + "Result: " + _LastServiceStatusOnline.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catching per event lets the remaining events still be sent after one
                            // of them fails.
                            LastServiceStatusOnline = false;
                        }
                    }
                }
                else
                {
                    // A full send groups the events by kind into batched posts instead of one
                    // request per event.
                    this.SendGameAndLineup(Envelope);
                }
            }
            catch (Exception ex)
            {
                LastServiceStatusOnline = false;
            }
        }

        public void SendGameAndLineup(LiveTickerEventModel Envelope)
        {
            try
            {
                // Stays null until a post has run; each post then keeps it only when it succeeds.
                bool? _success = null;

                string route = string.Format("game/{0}", Envelope.GameId);
                // Matches the exact type, so subclasses of LiveTickerEventHeader are not taken;
                // only the first header is sent.
                var _headers = Envelope.Events.Where(y => y.GetType() == typeof(LiveTickerEventHeader)).FirstOrDefault();
                if (_headers != null)
                {
                    string jsonString = _headers.ToAsportLivestreamJsonString(Envelope.GameId, out string subRoute);
                    // The header goes to "game" plus subRoute, not under the game id as the two
                    // posts below do.
                    route = "game";
                    var t = PostAsync(jsonString, route + subRoute);

                    // Completion within the timeout and the bool result of the post both count.
                    _success = t.Wait(_EndpointDefinition.TimeoutInSeconds * 1000) && t.Result;
                    if (writeRequestToFile)
                    {
                        LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.asport, _headers, string.Empty, "POST:" + route + subRoute, Envelope.GameId, jsonString + Environment.NewLine + "Result: " + _success.ToString());
                    }
                }


                // All lineup events are serialized into one body and posted once to
                // "game/{GameId}" plus subRoute.
                var _lineUps = Envelope.Events.Where(y => y.GetType() == typeof(LiveTickerEventLineUp)).ToList(); 
                if(_lineUps != null && _lineUps.Count>0)
                {
                    route = string.Format("game/{0}", Envelope.GameId);
                    string jsonString = _lineUps.ToAsportLivestreamJsonString(Envelope.GameId, out string subRoute);
                           
                    var t = PostAsync(jsonString, route + subRoute);

                    // Lineup and action posts keep success only when they succeed too; without a
                    // header the first of them sets it.
                    _success = t.Wait(_EndpointDefinition.TimeoutInSeconds * 1000) && t.Result && _success != false;
                    if (writeRequestToFile)
                    {
                        LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.asport, null, "Event: LineUp", "POST:" + route + subRoute, Envelope.GameId, jsonString + Environment.NewLine + "Result: " + _success.ToString());
                    }
                }

                // Actions are sorted by InternalSortId and sent as one batch to
                // "game/{GameId}/tags"; the subRoute from serializing is discarded.
                var _actions = Envelope.Events.Where(y => y.GetType() == typeof(LiveTickerEventAction)).OrderBy(y => y.InternalSortId).ToList();
                if (_actions != null && _actions.Count > 0)
                {
                    route = string.Format("game/{0}/tags", Envelope.GameId);
                    string jsonString = _actions.ToAsportLivestreamJsonString(Envelope.GameId, out _);

                    var t = PostAsync(jsonString, route);

                    // Example: header true, lineup false, actions true gives true && true &&
                    // false, so an earlier failure is kept.
                    _success = t.Wait(_EndpointDefinition.TimeoutInSeconds * 1000) && t.Result && _success != false;
                    if (writeRequestToFile)
                    {
                        LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.asport, null, "Event: Actions", "POST:" + route, Envelope.GameId, jsonString + Environment.NewLine + "Result: " + _success.ToString());
                    }
                }


                // An envelope with none of the three kinds leaves _success null, which reports
                // offline.
                LastServiceStatusOnline = _success == true;

            }
            catch (Exception ex)
            {
                LastServiceStatusOnline = false;
            }
        }

        public bool LastServiceStatusOnline
        {
            get
            {
                return _LastServiceStatusOnline;
            }
            set
            {
                // Comparing the old and new values makes the event fire only on a change, so
                // repeated failures raise it once.
                bool _oldValue = _LastServiceStatusOnline;
                _LastServiceStatusOnline = value;

                if (_oldValue != _LastServiceStatusOnline)
                    _OnConnectionStateChanged?.Invoke(value);
            }
        }

        #region HttpClient
        public async Task<string> SendAsync(string Uri, HttpMethod method = null)
        {
            // This check is outside the try, so a missing URL faults the returned task instead of
            // producing text.
            if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) throw new System.Exception("Endpoint-Url not defined");
            // Without a method the request is a GET.
            method = method ?? HttpMethod.Get;
            var request = new HttpRequestMessage()
            {
                Method = method,
                RequestUri = new System.Uri(Uri)
            };
            try
            {
                HttpResponseMessage response = await Client.SendAsync(request);
                // A non-success status becomes an exception so that the catch returns its message,
                // and callers get either the body or error text as a string.
                response.EnsureSuccessStatusCode();
                var message = await response.Content.ReadAsStringAsync();
                return message;
            }
            catch (Exception e)
            {
                return e.GetMessageWithInnerException();
            }
        }


        public async Task<bool> PostAsync(string jsonString, string route)
        {
            bool success = false;
            HttpResponseMessage response = null;
            try
            {
                // Inside the try, so a missing URL yields false instead of an exception.
                if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) throw new System.Exception("Endpoint-Url not defined");
                StringContent httpContent = new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json");
                // Replaces the header set by StringContent, dropping its charset parameter; the
                // body stays UTF-8 encoded.
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // The route is joined to the stored URL with a slash, e.g. ".../game/12/tags".
                string uri = LivestreamWebHelper.GetUri(_EndpointDefinition.Url + "/" + route);

                response = await Client.PostAsync(uri, httpContent);
                // Only a success status reaches success = true; errors and timeouts return false.
                response.EnsureSuccessStatusCode();
                string responseMessage = await response.Content.ReadAsStringAsync();
                success = true;
            }
            catch (Exception ex)
            {
                return false;
            }
            return success;
        }

        /// <summary>
        /// Like PostAsync, a non-success status code counts as failure.
        /// </summary>
        public async Task<bool> PutAsnyc(string jsonString, string route)
        {
            bool success = false;
            HttpResponseMessage response = null;
            try
            {
                if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) throw new System.Exception("Endpoint-Url not defined");
                // StringContent without an encoding uses UTF-8; its default media type is replaced
                // on the next line.
                var httpContent = new StringContent(jsonString);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                string uri = LivestreamWebHelper.GetUri(_EndpointDefinition.Url + "/" + route);

                response = await Client.PutAsync(uri, httpContent);
                response.EnsureSuccessStatusCode();
                string responseMessage = await response.Content.ReadAsStringAsync();
                success = true;
            }
            catch (Exception ex)
            {
                return false;
            }
            return success;
        }

        

        #endregion
    }
}
