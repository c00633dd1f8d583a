using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    public sealed class LiveTickerEventAction : LiveTickerEventBase, ILiveTickerEventType
    {
        [DataMember]
        public long EntryId { get; set; }

        /// <summary>
        /// Not a data member, so it is lost on serialization.
        /// </summary>
        public DateTime? EntryDateTime { get; set; }

        /// <summary>
        /// Values of 10000000 and above are treated as staff ids during conversion.
        /// </summary>
        [DataMember]
        public int? PlayerOrStaffId { get; set; }


        [DataMember]
        public int TeamId { get; set; }
        [DataMember]
        public int? GoalKeeperId { get; set; }
        [DataMember]
        public int GoalKeeperTeamId { get; set; }


        /// <summary>
        /// Fixed per class so filters can select these events by kind; the empty setter
        /// lets the data contract serializer read the member back.
        /// </summary>
        [DataMember]
        public LiveTickerEventType EventType { get { return LiveTickerEventType.Action; } private set { } }




    }
}
