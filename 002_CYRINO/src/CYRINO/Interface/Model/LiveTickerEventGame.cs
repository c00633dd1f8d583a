using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for game lifecycle (start/end/phase changes).
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventGame : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the game clock mode.
        /// </summary>
        [DataMember]
        public LiveTickerClockGameMode Mode { get; set; }

        /// <summary>
        /// Gets or sets the segment number.
        /// </summary>
        [DataMember]
        public int Segment { get; set; }

        /// <summary>
        /// Gets or sets the game phase identifier.
        /// </summary>
        [DataMember]
        public int Phase { get; set; }
    }
}
