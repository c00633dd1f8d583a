using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    /// <summary>
    /// Line-up entry for one player or staff member of a team; it has no receiver conversion and
    /// converts to null.
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventLineUp : LiveTickerEventBase, ILiveTickerEventType
    {

        [DataMember]
        public int? PlayerOrStaffId { get; set; }
        [DataMember]
        public int TeamId { get; set; }
        [DataMember]
        public string TeamName { get; set; }
        [DataMember]
        public string TeamShortName { get; set; }
        [DataMember]
        public string PlayerStaffName { get; set; }
        [DataMember]
        public string PlayerStaffGivenName { get; set; }
        /// <summary>
        /// Kept as a string so it can hold either a dress number or another descriptor.
        /// </summary>
        [DataMember]
        public string DressNrOrDescriptor { get; set; }

        [DataMember]
        public bool IsPlayer { get; set; }
        [DataMember]
        public bool IsGoalKeeper { get; set; }
        [DataMember]
        public bool IsTopScorer { get; set; }

        /// <summary>
        /// Fixed per class so filters can select these events by kind; the empty setter
        /// lets the data contract serializer read the member back.
        /// </summary>
        [DataMember]
        public LiveTickerEventType EventType { get { return LiveTickerEventType.LineUp; } private set { } }
    }
}
