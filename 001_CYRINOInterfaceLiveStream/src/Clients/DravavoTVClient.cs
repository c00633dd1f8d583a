/*
 * Forwards live-ticker events, deletions and game time to a WCF service over net.tcp and records
 * whether the last call worked. The proxy and endpoint definition are static and shared by all
 * instances, while _EndPoint only names the current address for logging. The constructor builds
 * the proxy, and CheckConnection probes an address with a throwaway proxy, switching over only on
 * success. A send that throws aborts and rebuilds the proxy so the next call runs on a fresh
 * channel. Each outcome goes to LastServiceStatusOnline, which raises OnConnectionStateChanged
 * only on a change.
 */
using CYRINO.Interface.LiveStream.LivestreamTickerEvent;
using CYRINO.Interface.LiveStream.Model;
using CYRINO.Interface.Model;
using LT.Library.Events;
using System;
using System.ServiceModel;

namespace CYRINO.Interface.LiveStream.Clients
{
    internal sealed class DravavoTVClient : BaseClient, IInterfaceClient
    {
        static TickerEventReceiverClient _eventClient = null;
        string _EndPoint;
        static DravavoTVEndpointDefinition _EndpointDefinition;
        
        #region IInterfaceClient
        private event Library.Events.WebServiceConnectionStateChangedEventHandler _OnConnectionStateChanged;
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
       
        
        public DravavoTVClient(IEndpointDefinition EndpointDefinition)
        {
            // Static, so this replaces the definition and the proxy for every instance.
            _EndpointDefinition = EndpointDefinition as DravavoTVEndpointDefinition;
            // Throws if the definition is not a DravavoTVEndpointDefinition, because the cast gives
            // null.
            _eventClient = getEventService(_EndpointDefinition.ServerAddress, _EndpointDefinition.Port);
        }

        /// <param name="EndpointDefinition"></param>
        /// <returns>Null == OK</returns>
        public Exception CheckConnection(IEndpointDefinition EndpointDefinition)
        {
            ConnectionTestSucceeded = false;
            var definition = EndpointDefinition as DravavoTVEndpointDefinition;
            // getEventService inside the check overwrites _EndPoint with the probed address, so
            // the old value is kept here to restore it on failure.
            string endPoint = _EndPoint;
            // The probe's binding reads its timeouts from the previously stored definition, not
            // from the one being checked. A definition of another type is null here, and the call
            // throws instead of returning.
            Exception checkResult = checkServiceEnabled(definition.ServerAddress, definition.Port);
            if (checkResult == null)
            {
                // The new definition and a fresh proxy for its address are taken only after the
                // check passed; otherwise the old definition, proxy and log endpoint stay.
                _EndpointDefinition = definition;
                _eventClient = getEventService(_EndpointDefinition.ServerAddress, _EndpointDefinition.Port);
                ConnectionTestSucceeded = true;
            }
            else { _EndPoint = endPoint; }
            return checkResult;
        }

        public bool ConnectionTestSucceeded
        {
            get;
            private set;
        }

        public void SendTime(int ElapsedSeconds)
        {
            try
            {
                if (writeRequestToFile)
                {
                    // Game time carries no game id, so -1 is logged in its place.
                    LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.wackertv, null, "SendTime", $"{_EndPoint}/ReceiveGameTime", -1, ElapsedSeconds.ToString());
                }
                _eventClient.ReceiveGameTime(ElapsedSeconds);
                LastServiceStatusOnline = true;
            }
            catch (Exception ex)
            {
                // A faulted WCF channel cannot be reused, so the proxy is rebuilt for the next
                // call before the status is set.
                this.reInitClient(ex);
                LastServiceStatusOnline = false;
            }
        }
        public void DeleteEvent(long EntryId, int GameId)
        {
            try
            {
                if (writeRequestToFile)
                {
                    LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.wackertv, null, "DeleteEvent", $"{_EndPoint}/DeleteEvent", GameId, EntryId.ToString());
                }
                _eventClient.DeleteEvent(EntryId, GameId);
                LastServiceStatusOnline = true;
            }
            catch (Exception ex)
            {
                this.reInitClient(ex);
                LastServiceStatusOnline = false;
            }
        }

        public void SendEvents(Interface.Model.LiveTickerEventModel Envelope)
        {
            try
            {
                if (writeRequestToFile)
                {
                    LiveStreamServiceOutputLogger.Instance.LogInterface(InterfaceTenant.wackertv, null, "AddEvents", $"{_EndPoint}/AddEvents", Envelope.GameId, $"Details: [{ Envelope?.Events?.Count}] Events included");
                }
                // The envelope is converted to the service's own data-contract model before it is
                // sent.
                _eventClient.AddEvents(Envelope.ToDravavoTVLivestreamEnvelope());
                LastServiceStatusOnline = true;
            }
            catch (Exception ex)
            {
                this.reInitClient(ex);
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
                bool _oldValue = _LastServiceStatusOnline;
                _LastServiceStatusOnline = value;

                if (_oldValue != _LastServiceStatusOnline)
                    _OnConnectionStateChanged?.Invoke(value);

            }
        }
        #endregion

        #region Private Helper-Functions
        private TickerEventReceiverClient getEventService(string EndpointAddress, int Port)
        {
            EndpointAddress endp = new EndpointAddress(string.Format("net.tcp://{0}:{1}/TickerEvent", EndpointAddress, Port));
            _EndPoint = $"{ EndpointAddress }:{ Port}";
            var x = new TickerEventReceiverClient(getNetTCPBinding(), endp);
            return x;
        }

        private NetTcpBinding getNetTCPBinding()
        {

            // Messages above 100000 bytes exceed these limits and fail. The send and receive
            // timeouts come from the stored definition's TimeoutInSeconds.
            NetTcpBinding _NetTCPBinding = new NetTcpBinding()
            {
                MaxBufferSize = 100000,
                MaxReceivedMessageSize = 100000L,
                SendTimeout = TimeSpan.FromSeconds(_EndpointDefinition.TimeoutInSeconds),
                ReceiveTimeout  = TimeSpan.FromSeconds(_EndpointDefinition.TimeoutInSeconds),
                Security = new NetTcpSecurity
                {
                    Mode = SecurityMode.None
                }
            };
            return _NetTCPBinding;
        }

        private Exception checkServiceEnabled(string EndpointAddress, int Port)
        {
            var x = getEventService(EndpointAddress, Port);
            try
            {
                // Only versions above 1.0 pass: 2.1 passes, while 1.0 falls to the empty exception
                // below, which is returned as the failure.
                if (x.GetVersion() > new Version(1, 0))
                {
                    // Setting the status during the check can raise the change event before
                    // CheckConnection returns.
                    LastServiceStatusOnline = true;
                    return null;
                }
                else
                {
                    throw new Exception("");
                }
            }
            catch (Exception e)
            {
                // A service whose GetVersion throws NotImplementedException's default message
                // still counts as reachable, since it answered.
                if (e.Message == "The method or operation is not implemented.")
                {
                    LastServiceStatusOnline = true;
                    return null;
                }
                else
                {
                    LastServiceStatusOnline = false;
                    return e;
                }
            }
            finally
            {
                // The check proxy is only for this call.
                x.Abort();
            }
        }
        
        private void reInitClient(Exception e)
        {
            // Serializes rebuilding the proxy; the lock is per instance while the proxy field is
            // static. The faulted proxy is aborted before it is replaced.
            lock(this)
            {
                try
                {
                    _eventClient?.Abort();
                    _eventClient = getEventService(_EndpointDefinition.ServerAddress, _EndpointDefinition.Port);
                }
                catch (Exception ex)
                {
                    // Errors while rebuilding are swallowed so that the caller's status update
                    // still runs.
                    string _msg = ex.Message;
                }
            }            
        }
        #endregion
    }
}
