using CYRINO.Interface.LiveStream.Model;
using LT.Library.Events;
using System;

namespace CYRINO.Interface.LiveStream.Clients
{
    public interface IInterfaceClient
    {
        /// <summary>
        /// Setting it may raise OnConnectionStateChanged in the implementations shown.
        /// </summary>
        bool LastServiceStatusOnline { get; set; }

        /// <summary>
        /// Checks the connection to the interface Server
        /// </summary>
        /// <returns>Returns null if OK otherwise the Exception</returns>
        Exception CheckConnection(IEndpointDefinition EndpointDefinition);
     
        /// <summary>
        /// Set by the last CheckConnection; false until one succeeds.
        /// </summary>
        bool ConnectionTestSucceeded { get; }

        void SendTime(int ElapsedSeconds);
        

        void DeleteEvent(long EntryId, int GameId);

        void SendEvents(LiveTickerEventModel Envelope);

        event Library.Events.WebServiceConnectionStateChangedEventHandler OnConnectionStateChanged;
    }
}
