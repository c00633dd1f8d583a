using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    public sealed class LiveTickerEventClock : LiveTickerEventBase, ILiveTickerEventType
    {

        /// <summary>
        /// Converted to GameClockModeEnum by numeric cast.
        /// </summary>
        [DataMember]
        public LiveTickerClockGameMode Mode { get; set; }
        [DataMember]
        public int Segment { get; set; }
        [DataMember]
        public int Phase { get; set; }


        /// <summary>
        /// Fixed per class so filters can select these events by kind; the empty setter
        /// lets the data contract serializer read the member back.
        /// </summary>
        [DataMember]
        public LiveTickerEventType EventType { get { return LiveTickerEventType.Clock; } private set { } }
    }
}
