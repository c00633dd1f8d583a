using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    /// <summary>
    /// Carries a remaining-attacks count for a team, with PlayerOrStaffId as the associated id.
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventMTORemainingAttacks : LiveTickerEventBase, ILiveTickerEventType
    {
        [DataMember]
        public int PlayerOrStaffId { get; set; }

        [DataMember]
        public int TeamId { get; set; }
        [DataMember]
        public int RemainingAttacks { get; set; }



        [DataMember]
        public long EntryId { get; set; }

        /// <summary>
        /// Fixed per class so filters can select these events by kind; the empty setter
        /// lets the data contract serializer read the member back.
        /// </summary>
        [DataMember]
        public LiveTickerEventType EventType { get { return LiveTickerEventType.MTOAttack; } private set { } }
    }
}
