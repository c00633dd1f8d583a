using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for clock operations (start/stop).
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventClock : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the game clock mode.
        /// </summary>
        [DataMember]
        public LiveTickerClockGameMode Mode { get; set; }
    }
}
