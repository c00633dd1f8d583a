/*
 * Sends game time, events and deletions for one tenant through a single LTReceiverApiClient built
 * from an endpoint definition. The constructor takes the tenant id from the definition and
 * subscribes to the client's connection-state event. Each change is cached in
 * _LastServiceStatusOnline and raised again with the tenant id attached. SendEvents and
 * DeleteEvent swallow every exception, so their callers get no failure signal. CheckConnection, by
 * contrast, hands the client's exception back as a return value.
 */
using CYRINO.Interface.LiveStream.Clients;
using CYRINO.Interface.LiveStream.Model;
using LT.Library.Events;
using System;

namespace CYRINO.Interface.LiveStream
{
    public class ClientFactory
    {
        public event LivestreamInterfaceConnectionStateChangedEventHandler OnConnectionStateChanged;

        object _timeRunning = null;
        object _eventRunning = null;
        object _eventDeleting = null;
        const int c_minColNumber = 12;
        bool _LastServiceStatusOnline = false;
        LTReceiverApiClient _eventClient = null;

        public int TenantId { get; private set; }

        public ClientFactory(IEndpointDefinition Definition, bool LogAPIRequestAndResponse)
        {
            // Tentant is an enum on the definition, and this cast makes its numeric value the
            // tenant id sent with every connection-state change.
            this.TenantId = (int)Definition.Tentant;
            this._eventClient = new LTReceiverApiClient(Definition, LogAPIRequestAndResponse);
            this._eventClient.OnConnectionStateChanged += _eventClient_OnConnectionStateChanged;
        }

        public void SetDoDetailLog(bool DoLog)
        {
            this._eventClient.LogAPIRequestAndResponse = DoLog;
        }

        private void _eventClient_OnConnectionStateChanged(bool Connected)
        {
            _LastServiceStatusOnline = Connected;
            if (OnConnectionStateChanged != null)
                this.OnConnectionStateChanged(this.TenantId, Connected);
        }

        /// <summary>
        /// Passes the given definition straight to the client and returns its result as is; it can
        /// differ from the definition the client was built with.
        /// </summary>
        public Exception CheckConnection(IEndpointDefinition EndpointDefinition)
        {
            return this._eventClient.CheckConnection(EndpointDefinition);
        }

        public void SendTime(int GameId, DateTime GameStart, int ElapsedSeconds, bool FromTick)
        {
            // Skips the send entirely if a time send is already marked as running, instead of
            // queueing it. A dropped tick is not retried here; the mark is cleared even when the
            // send throws.
            if (_timeRunning == null)
            {
                _timeRunning = "running";
                try
                {
                    lock (_timeRunning)
                    {
                        // The client takes elapsed seconds first, ahead of the game id, which is a
                        // different order from this method's parameters.
                        this._eventClient.SendGameTime(ElapsedSeconds, GameId, GameStart);
                    }
                }
                finally { _timeRunning = null; }
            }
        }

        public void DeleteEvent(long EntryId, int GameId, DateTime GameStart)
        {
            try
            {
                this._eventClient.DeleteEvent(EntryId, GameId, GameStart);
            }
            catch (Exception)
            {
            }
        }

        public void SendEvents(LiveTickerEventModel Envelope)
        {
            try
            {
                this._eventClient.SendEvents(Envelope);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each read asks the client for its current status and caches it, so the field also tracks
        /// changes that did not arrive through the event.
        /// </summary>
        public bool LastServiceStatusOnline
        {
            get
            {
                _LastServiceStatusOnline = this._eventClient.LastServiceStatusOnline;
                return _LastServiceStatusOnline;
            }
        }
    }
}
