/*
 * Carries game metadata as a data-contract event: teams, venue, competition, referees and segment
 * layout. ToLTReceiverEvent copies it into a receiver game info entry, leaves GameId and LigaCupId
 * out, and needs both team infos to be non-null.
 */
using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    public sealed class LiveTickerEventHeader : LiveTickerEventBase, ILiveTickerEventType
    {

        /// <summary>
        /// GameNr is passed on to receivers, but GameId is not, so receivers cannot see GameId from
        /// a header.
        /// </summary>
        [DataMember]
        public int GameNr { get; set; }

        [DataMember]
        public int GameId { get; set; }

        [DataMember]
        public DateTime GameDateTime { get; set; }

        [DataMember]
        public string GameInfo { get; set; }

        [DataMember]
        public LiveTickerEventTeamInfo TeamInfoHome { get; set; }
        [DataMember]
        public LiveTickerEventTeamInfo TeamInfoAway { get; set; }

        [DataMember]
        public string VenueName { get; set; }

        [DataMember]
        public int LigaCupId { get; set; }
        [DataMember]
        public string LigaCupShort { get; set; }
        [DataMember]
        public string LigaCupLong { get; set; }

        [DataMember]
        public string Referee1Name { get; set; }
        [DataMember]
        public string Referee2Name { get; set; }


        [DataMember]
        public int SegmentQty { get; set; }
        [DataMember]
        public int SegmentDurationInSeconds { get; set; }

        /// <summary>
        /// Fixed per class so filters can select these events by kind; the empty setter
        /// lets the data contract serializer read the member back.
        /// </summary>
        [DataMember]
        public LiveTickerEventType EventType { get { return LiveTickerEventType.GameInfo; } private set { } }
    }
}
