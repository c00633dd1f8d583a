/*
 * Pushes live-ticker data for a game to a receiver REST API through one lazily built HttpClient
 * and tracks whether the latest call got through. SendEvents is the main path: after a start-time
 * gate it sends game info, lineups, action events and clock events in that order. Each sender
 * blocks on a JsonApiClientHelper call for at most the endpoint timeout. Each send writes
 * LastServiceStatusOnline, whose setter raises OnConnectionStateChanged only when the value flips,
 * so subscribers see the state of the most recent call. CheckConnection, SendGameTime and
 * DeleteEvent are separate entry points, and the send methods catch exceptions and record them as
 * offline instead of throwing.
 */
using CYRINO.Interface.LiveStream.Model;
using CYRINO.Library.Extensions;
using CYRINO.Library.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;

namespace CYRINO.Interface.LiveStream.Clients
{
    /// <summary>
    /// One instance serves one endpoint definition, fixed in the constructor. It must not be null,
    /// since Client throws on first use otherwise, and the cached HttpClient is never rebuilt.
    /// </summary>
    internal sealed class LTReceiverApiClient
    {
        private HttpClient _client;
        /// <summary>
        /// Created on first access and reused for every request, so the timeout and auth headers
        /// are read from the endpoint once; later changes to its credentials or timeout do not
        /// reach this client.
        /// </summary>
        internal HttpClient Client
        {
            get
            {
                if (_EndpointDefinition == null) { throw new ArgumentException("Class Must be inizialed first --> EndPointDefinition"); }

                if (_client == null)
                {
                    _client = new HttpClient();
                    // For example TimeoutInSeconds 30 cancels a request after 30 s; the helpers
                    // catch that cancellation and return a failed result.
                    _client.Timeout = TimeSpan.FromSeconds(_EndpointDefinition.TimeoutInSeconds);
                    switch (_EndpointDefinition.AuthMethod)
                    {
                        case AuthenticationMethod.Basic:
                            // Basic sends the base64 of the UTF-8 text username:password; for
                            // example username a and password b give the header value Basic YTpi.
                            _client.DefaultRequestHeaders.Add(
                                "Authorization",
                                "Basic " + Convert.ToBase64String(ASCIIEncoding.UTF8.GetBytes(_EndpointDefinition.AuthUsername.ConvertSecureStringToString() + ":" + _EndpointDefinition.AuthPassword.ConvertSecureStringToString())));
                            break;

                        case AuthenticationMethod.HeaderToken:
                            // HeaderToken puts the value of AuthUsername under the header name
                            // taken from config key authHeader; None and SessionToken add no
                            // header at all.
                            _client.DefaultRequestHeaders.Add(_EndpointDefinition.GetConfigValue("authHeader"), _EndpointDefinition.AuthUsername.ConvertSecureStringToString());
                            break;
                    }
                }
                return _client;
            }
        }
        /// <summary>
        /// Assigning this field directly skips the change event; go through LastServiceStatusOnline
        /// so that subscribers are notified.
        /// </summary>
        internal bool _LastServiceStatusOnline;

        private IEndpointDefinition _EndpointDefinition;
        /// <summary>
        /// Turns true after the first successful game-time post and is never reset, which limits
        /// success logging for game time to once per instance.
        /// </summary>
        private bool _GameTimeOneTimeSent=false;
        public bool LogAPIRequestAndResponse { get; set; }
        #region Events
        private event global::CYRINO.Library.Events.WebServiceConnectionStateChangedEventHandler _OnConnectionStateChanged;
        /// <summary>
        /// Removing before adding means subscribing the same handler twice still leaves one
        /// subscription, so it runs once per status change.
        /// </summary>
        public event global::CYRINO.Library.Events.WebServiceConnectionStateChangedEventHandler OnConnectionStateChanged
        {
            add
            {
                _OnConnectionStateChanged -= value;
                _OnConnectionStateChanged += value;
            }
            remove
            {
                _OnConnectionStateChanged -= value;
            }
        }
        #endregion

        public LTReceiverApiClient(IEndpointDefinition EndpointDefinition, bool LogAPIRequestAndResponse)
        {
            _EndpointDefinition = EndpointDefinition;
            this.LogAPIRequestAndResponse = LogAPIRequestAndResponse;
        }
        //######################################################################################
        public global::System.Exception CheckConnection(IEndpointDefinition EndpointDefinition)
        {
            // Returns null when the check passes and an exception describing the failure
            // otherwise. Nothing is thrown to the caller, since the outer catch returns any
            // exception, including the AggregateException that Result raises.
            try
            {
                // Reset first so that a failed or throwing check never leaves a true from an
                // earlier run.
                ConnectionTestSucceeded = false;
                // The path uses the argument's Url, while the client headers and the helper's Url
                // check come from the definition given to the constructor.
                string reqUri = (EndpointDefinition.Url + "/connectiontest").GetUri();
                // Task.Run starts the async call on the thread pool, and Result blocks this thread
                // until it completes.
                var result = Task.Run(() => JsonApiClientHelper.SendAsync(Client, _EndpointDefinition, reqUri)).Result;
                
                Exception retval=null;
                try
                {
                    // A pass needs a 2xx status and a body that DateTime.TryParse accepts; a 200
                    // with any other text still fails.
                    if (result.IsSuccessStatusCode && DateTime.TryParse(result.Message, out _)) { ConnectionTestSucceeded = true; }
                    // For example a 503 yields Connection-Failed: StatusCode [503] not successful
                    // or Message not expected.
                    if (!ConnectionTestSucceeded) { retval = new Exception("Connection-Failed: StatusCode ["+((int)result.StatusCode).ToString()+ "] not successful or Message not expected."); }
                }
                catch (Exception)
                { retval = new Exception(result.Message); }

                // Keeps the property and the return value in step: the property is true exactly
                // when no exception is returned.
                ConnectionTestSucceeded = retval == null;
                return retval;
            }
            catch (Exception exp) { return exp; }
        }
        /// <summary>
        /// Holds the outcome of the last CheckConnection call and stays false until one passes.
        /// </summary>
        public bool ConnectionTestSucceeded { get; private set; } = false;
        //######################################################################################
        public void SendGameTime(int ElapsedSeconds, int GameId, DateTime? GameStart)
        {
            string jsonString;
            string route;
            try
            {
                // Nothing is posted before the start window opens; see IsInterfaceOpen.
                if (IsInterfaceOpen(GameStart))
                {
                    route = string.Format("{0}/gametime", GameId);

                    // This anonymous type is serialized with these camel-case names, and
                    // clientTimestamp is UTC at send time.
                    var gameTimeInfo = new { elapsedSeconds = ElapsedSeconds, clientTimestamp = DateTime.UtcNow };
                    jsonString = JsonConvert.SerializeObject(gameTimeInfo);
                    (_EndpointDefinition.Url + "/" + route).GetUri();

                    var result = Task.Run(() => JsonApiClientHelper.PostAsync(Client, _EndpointDefinition, jsonString, route)).Result;

                    if (LogAPIRequestAndResponse)
                    {
                        // Logs the first success and every failure, while later successes stay
                        // silent. Trace: a first post with 200 is logged and sets the flag, a
                        // second 200 is skipped, and a following 500 is logged again.
                        if (!_GameTimeOneTimeSent && result.IsSuccessStatusCode || !result.IsSuccessStatusCode)
                        {
                            // Equivalent to setting the flag on success while never clearing it.
                            _GameTimeOneTimeSent = (result.IsSuccessStatusCode && !_GameTimeOneTimeSent) || _GameTimeOneTimeSent;
                            LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "SendTime", "POST:" + route, GameId, string.Join(Environment.NewLine, new[] { jsonString, "Result: " + (result.IsSuccessStatusCode ? "SUCCESS: WILL ONLY BE SENT ONCE PER SESSION" : "ERROR: " + result.Message) }));
                        }
                    }
                    LastServiceStatusOnline = result.IsSuccessStatusCode;
                }
                else
                {
                    // This only logs, and only when LogAPIRequestAndResponse is on; the status is
                    // left unchanged.
                    LogInterfaceIsNotOpen("SendTime", GameId, GameStart);
                }
            }
            catch (Exception)
            {
                // Any exception, such as the one Client throws for a null endpoint, marks the
                // service offline.
                LastServiceStatusOnline = false;
            }
        }
        //######################################################################################
        public void DeleteEvent(long EntryId, int GameId, DateTime? GameStart)
        {
            try
            {
                // Deletion runs only when the endpoint config key delete passes ConfigIs;
                // otherwise nothing is sent and the status is unchanged.
                if (_EndpointDefinition.ConfigIs<bool>("delete", true, true))
                {
                    // For example game 7 and entry 42 give the route 7/event/42, which is sent as
                    // an HTTP DELETE.
                    string route = string.Format("{0}/event/{1}", GameId, EntryId);
                    string url = (_EndpointDefinition.Url + "/" + route).GetUri();
                    var result = Task.Run(() => JsonApiClientHelper.SendAsync(Client, _EndpointDefinition, url, HttpMethod.Delete)).Result;

                    if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "DeleteEvent", "DELETE:" + route, GameId, "Result: " + (result.IsSuccessStatusCode ? "SUCCESS" : "ERROR: " + result.Message)); }
                    LastServiceStatusOnline = result != null && result.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }
        //######################################################################################
        /// <summary>
        /// Send game lineups
        /// </summary>
        private void SendGameLineUp(List<LiveTickerEventLineUp> Events, int GameId)
        {
            try
            {
                //Create Json Data
                LTReceiverLineUpEnvelope LTRecEnvelope = new LTReceiverLineUpEnvelope(Events);
                //Check if there are any lineup information to send
                bool sendDone = false;
                string message = "n/a";
                // With no lineup entries in the envelope nothing is sent, and
                // LastServiceStatusOnline keeps its value.
                if (LTRecEnvelope.Lineups.Count > 0)
                {
                    string route = string.Format("{0}/lineup", GameId);
                    string jsonString = JsonConvert.SerializeObject(LTRecEnvelope);
                    var task = JsonApiClientHelper.PostAsync(Client, _EndpointDefinition, jsonString, route);
                    // Wait takes milliseconds, so TimeoutInSeconds 30 waits 30000 ms. On expiry
                    // the message notes the timeout, sendDone stays false, and the request task is
                    // left running.
                    if (task.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                    {
                        sendDone = task.Result.IsSuccessStatusCode;
                        message = task.Result.Message;
                    }
                    else { message = string.Format("[{0}s] Timeout reached", _EndpointDefinition.TimeoutInSeconds); }
                    if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "LineUp", "POST:" + route, GameId, string.Join(Environment.NewLine, new[] { jsonString, "Result: " + (sendDone ? "SUCCESS" : "ERROR: " + message) })); }
                    LastServiceStatusOnline = sendDone;
                }
            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }
        //######################################################################################
        private void SendGameInfo(LiveTickerEventHeader GameHeader, int GameId)
        {
            try
            {
                bool sendDone = false;
                string message = "n/a";
                // A null header sends nothing and leaves the status as it was.
                if (GameHeader != null)
                {
                    string route = string.Format("{0}/gameinfo", GameId);
                    string json = GameHeader.ToLTReceiverJsonString();
                    var task = JsonApiClientHelper.PostAsync(Client, _EndpointDefinition, json, route);
                    if (task.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                    {
                        sendDone = task.Result.IsSuccessStatusCode;
                        message = task.Result.Message;
                    }
                    else { message = string.Format("[{0}s] Timeout reached", _EndpointDefinition.TimeoutInSeconds); }
                    if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "GameInfo", "POST:" + route, GameId, string.Join(Environment.NewLine, new[] { json, "Result: " + (sendDone ? "SUCCESS" : "ERROR: " + message) })); }
                    LastServiceStatusOnline = sendDone;
                }
            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }
        //######################################################################################
        private void SendGameClock(List<LiveTickerEventClock> Events, int GameId)
        {
            bool sendDone;
            string message;
            global::System.Threading.Tasks.Task<JsonApiClientHelper.SendAsyncResult> T;
            string route;
            try
            {
                sendDone = false;
                message = "n/a";
                // A null or empty list sends nothing and leaves the status unchanged.
                if (Events != null && Events.Count > 0)
                {
                    route = string.Format("{0}/gameclock", GameId);
                    // Each clock event goes as its own POST, in list order; sendDone starts false
                    // for each, so its log entry shows its own result.
                    Events.ForEachTry(y =>
                    {
                        sendDone = false;
                        string jsonString = y.ToLTReceiverJsonString();

                        T = JsonApiClientHelper.PostAsync(Client, _EndpointDefinition, jsonString, route);
                        if (T.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                        {
                            sendDone = T.Result.IsSuccessStatusCode;
                            message = T.Result.Message;
                        }
                        else { message = string.Format("[{0}s] Timeout reached", _EndpointDefinition.TimeoutInSeconds); }
                        if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "Clock", "POST:" + route, GameId, string.Join(Environment.NewLine, new[] { jsonString, "Result: " + (sendDone ? "SUCCESS" : "ERROR: " + message) })); }
                    });
                    // Only the last clock event decides the status: with three events where the
                    // first two fail and the third succeeds, the service is reported online.
                    LastServiceStatusOnline = sendDone;
                }
            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }
        //######################################################################################
        private void SendActionEvents(List<ILiveTickerEvent> Events, int GameId, bool Replace = false)
        {
            bool sendDone;
            string jsonString;
            string message;
            string route;
            global::System.Threading.Tasks.Task<JsonApiClientHelper.SendAsyncResult> T;
            try
            {
                // A replace needs config key put to pass ConfigIs; if it does not, nothing is sent
                // and the status is unchanged. A send that is not a replace always goes ahead.
                if ((Replace && _EndpointDefinition.ConfigIs<bool>("put", true, true)) || !Replace)
                {
                    sendDone = false;
                    // Keeps events whose runtime type is exactly LiveTickerEventAction or
                    // LiveTickerEventMTORemainingAttacks, so subclasses are dropped. It orders
                    // them by InternalSortId, converts them, and casts each with as, which yields
                    // null for any result that is not an LTReceiverEvent.
                    var LTRecEnvelope = new LTReceiverEventEnvelope(Events.Where(y => y.GetType() == typeof(LiveTickerEventAction) || y.GetType() == typeof(LiveTickerEventMTORemainingAttacks)).OrderBy(y => y.InternalSortId).ToList().ToLTReceiverEvents().Select(y => y as LTReceiverEvent).ToList());
                    // If no event survives the filter, nothing is sent and the status is
                    // unchanged.
                    if (LTRecEnvelope.Events != null && LTRecEnvelope.Events.Count > 0)
                    {
                        route = string.Format("{0}/event", GameId);
                        jsonString = "";
                        message = "n/a";
                        if (Replace)
                        {
                            // A replace sends one PUT per event to the event route plus its
                            // EntryId, for example 7/event/42, in InternalSortId order, and each
                            // PUT gets its own log entry.
                            LTRecEnvelope.Events.OrderBy(y => y.InternalSortId).ForEachTry(y =>
                            {
                                jsonString = JsonConvert.SerializeObject(y);
                                message = "n/a";
                                sendDone = false;
                                string lRoute = string.Format("{0}/{1}", route, y.EntryId);
                                T = JsonApiClientHelper.PutAsnyc(Client, _EndpointDefinition, jsonString, lRoute);

                                if (T.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                                {
                                    sendDone = T.Result.IsSuccessStatusCode;
                                    message = T.Result.Message;
                                }
                                else { message = string.Format("[{0}s] Timeout reached", _EndpointDefinition.TimeoutInSeconds); }
                                if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "Event: ActionEvent", "PUT:" + lRoute, GameId, string.Join(Environment.NewLine, new[] { jsonString, "Result: " + (sendDone ? "SUCCESS" : "ERROR: " + message) })); }
                            });
                        }
                        else
                        {
                            // Otherwise the whole envelope goes out in a single POST to
                            // GameId/event.
                            jsonString = JsonConvert.SerializeObject(LTRecEnvelope);
                            T = JsonApiClientHelper.PostAsync(Client, _EndpointDefinition, jsonString, route);
                            if (T.Wait(_EndpointDefinition.TimeoutInSeconds * 1000))
                            {
                                sendDone = T.Result.IsSuccessStatusCode;
                                message = T.Result.Message;
                            }
                            else { message = string.Format("[{0}s] Timeout reached", _EndpointDefinition.TimeoutInSeconds); }
                            if (LogAPIRequestAndResponse) { LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, "Event: ActionEvent", "POST:" + route, GameId, string.Join(Environment.NewLine, new[] { jsonString, "Result: " + (sendDone ? "SUCCESS" : "ERROR: " + message) })); }
                        }
                        // For a replace this is the result of the last PUT only.
                        LastServiceStatusOnline = sendDone;
                    }
                }

            }
            catch (Exception)
            {
                LastServiceStatusOnline = false;
            }
        }

        public void SendEvents(LiveTickerEventModel Envelope)
        {
            try
            {
                // The gate applies once to the whole envelope, before any part of it is sent.
                if (IsInterfaceOpen(Envelope.GameStart))
                {
                    List<ILiveTickerEvent> events = Envelope.GetEventsByType(LiveTickerEventType.GameInfo);
                    // Game info is sent only when there is exactly one GameInfo event; none or
                    // several skip it.
                    if (events.Count == 1) { SendGameInfo(events.First() as LiveTickerEventHeader, Envelope.GameId); }

                    events = Envelope.GetEventsByType(LiveTickerEventType.LineUp);
                    if (events.Count > 0) { SendGameLineUp(events.Select(y => y as LiveTickerEventLineUp).ToList(), Envelope.GameId); }

                    events = Envelope.GetEventsByTypes(new List<LiveTickerEventType> { LiveTickerEventType.Action, LiveTickerEventType.MTOAttack });
                    // Action and MTOAttack events go out together, sorted in SendActionEvents, and
                    // DoReplace chooses one PUT per event over a single POST.
                    if (events.Count > 0) { SendActionEvents(events, Envelope.GameId, Envelope.DoReplace); }

                    events = Envelope.GetEventsByType(LiveTickerEventType.Clock);
                    // Clock events go last, so after a full envelope LastServiceStatusOnline
                    // reflects the clock send when there is one.
                    if (events.Count > 0) { SendGameClock(events.Select(y => y as LiveTickerEventClock).ToList(), Envelope.GameId); }
                }
                else
                {
                    LogInterfaceIsNotOpen("SendEvents", Envelope.GameId, Envelope.GameStart);
                }
            }
            catch (Exception)
            {
                // For example a null envelope throws here and marks the service offline.
                LastServiceStatusOnline = false;
            }
        }
        /// <summary>
        /// Returns false only when GameStart is set, config startOffsetSeconds is positive, and now
        /// is still before GameStart minus that offset. With a start of 20:00 and an offset of 3600
        /// the interface opens at 19:00, so a call at 18:30 is refused. Any exception counts as
        /// open.
        /// </summary>
        private bool IsInterfaceOpen(DateTime? GameStart)
        {
            try
            {
                var offset = _EndpointDefinition.GetConfigValue<int>("startOffsetSeconds");
                if ((GameStart != null) && (offset != null) && (offset > 0))
                {
                    // Compares against local DateTime.Now, so GameStart is treated as local time.
                    return GameStart.Value.AddSeconds(offset.Value * -1) <= DateTime.Now;
                }
            }
            catch { }
            // No start time, no offset, a zero or negative offset, or a config error all leave the
            // interface open.
            return true;
        }
        private void LogInterfaceIsNotOpen(string Action, int GameId, DateTime? GameStart)
        {
            if (LogAPIRequestAndResponse)
            {
                // Computes the opening time shown in the message; without a GameStart it uses now,
                // and a missing offset counts as 0.
                DateTime fromData = ((GameStart == null) ? DateTime.Now : GameStart.Value).AddSeconds(_EndpointDefinition.GetConfigValue<int>("startOffsetSeconds").GetValueOrDefault() * -1);
                LiveStreamServiceOutputLogger.Instance.LogInterface(_EndpointDefinition.Tentant, null, Action, "NOT OPEN", GameId, string.Join(Environment.NewLine, new[] { $"INTERFACE NOT OPEN YET: Will be open from [{fromData}]." }));
            }
        }

        /// <summary>
        /// Raises the change event only when the value differs from the stored one. The field
        /// starts false, so the first failure raises nothing and the first success raises true.
        /// </summary>
        public bool LastServiceStatusOnline
        {
            get
            {
                return _LastServiceStatusOnline;
            }
            set
            {
                bool statusChanged = _LastServiceStatusOnline != value;
                _LastServiceStatusOnline = value;
                if (statusChanged && _OnConnectionStateChanged != null)
                {
                    _OnConnectionStateChanged(value);
                }
            }
        }



    }
    /// <summary>
    /// Wraps HttpClient calls so that request failures come back as a SendAsyncResult rather than
    /// an exception, with the response body or error text in Message.
    /// </summary>
    internal static class JsonApiClientHelper
    {
        /// <summary>
        /// StatusCode holds the server's code, or InternalServerError when the request failed on
        /// the client side, such as a timeout or no connection; a 500 here therefore does not prove
        /// the server answered.
        /// </summary>
        public class SendAsyncResult
        {
            public string Message { get; set; }
            public bool IsSuccessStatusCode { get; set; }
            public System.Net.HttpStatusCode StatusCode { get; set; }
        }
        public async static Task<SendAsyncResult> SendAsync(HttpClient Client, IEndpointDefinition _EndpointDefinition, string Uri, HttpMethod method = null)
        {
            // This check and the Uri construction sit outside the try, so a missing Url or a
            // string that is not an absolute URI throws to the caller. The Url checks in PostAsync
            // and PutAsnyc instead return a failed result.
            if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) { throw new Exception("Endpoint-Url not defined"); }

            // A null method means GET, which CheckConnection relies on.
            method = method ?? HttpMethod.Get;
            HttpRequestMessage request = new HttpRequestMessage { Method = method, RequestUri = new global::System.Uri(Uri) };
            try
            {
                HttpResponseMessage response = await Client.SendAsync(request);
                var content = await response.Content.ReadAsStringAsync();
                return new SendAsyncResult { IsSuccessStatusCode = response.IsSuccessStatusCode, Message = content, StatusCode = response.StatusCode };
            }
            catch (Exception exp)
            {
                return new SendAsyncResult { IsSuccessStatusCode = false, Message = exp.GetMessageWithInnerException(), StatusCode = System.Net.HttpStatusCode.InternalServerError };
            }
        }
        public async static Task<SendAsyncResult> PostAsync(HttpClient Client, IEndpointDefinition _EndpointDefinition, string jsonString, string route)
        {
            try
            {
                if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) { throw new Exception("Endpoint-Url not defined"); }

                var httpContent = new StringContent(jsonString, Encoding.UTF8, "application/json");
                // Replacing the content type drops the charset parameter that StringContent added;
                // the body is still UTF-8.
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // The target is Url, a slash and the route, for example Url plus /7/lineup.
                HttpResponseMessage response = await Client.PostAsync((_EndpointDefinition.Url + "/" + route).GetUri(), httpContent);
                var content = await response.Content.ReadAsStringAsync();
                return new SendAsyncResult { IsSuccessStatusCode = response.IsSuccessStatusCode, Message = content, StatusCode = response.StatusCode };
            }
            catch (Exception exp)
            {
                return new SendAsyncResult { IsSuccessStatusCode = false, Message = exp.GetMessageWithInnerException(), StatusCode = System.Net.HttpStatusCode.InternalServerError };
            }
        }
        public async static Task<SendAsyncResult> PutAsnyc(HttpClient Client, IEndpointDefinition _EndpointDefinition, string jsonString, string route)
        {
            try
            {
                if (string.IsNullOrEmpty(_EndpointDefinition?.Url)) { throw new Exception("Endpoint-Url not defined"); }

                // StringContent with no encoding argument encodes UTF-8 as text/plain; the next
                // line resets the type to application/json.
                var httpContent = new StringContent(jsonString);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                var response = await Client.PutAsync((_EndpointDefinition.Url + "/" + route).GetUri(), httpContent);
                var content = await response.Content.ReadAsStringAsync();
                return new SendAsyncResult { IsSuccessStatusCode = response.IsSuccessStatusCode, Message = content, StatusCode = response.StatusCode };
            }
            catch (Exception exp)
            {
                return new SendAsyncResult { IsSuccessStatusCode = false, Message = exp.GetMessageWithInnerException(), StatusCode = System.Net.HttpStatusCode.InternalServerError };
            }
        }
    }
}
