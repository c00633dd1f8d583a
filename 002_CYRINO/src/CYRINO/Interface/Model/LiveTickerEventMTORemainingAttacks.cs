using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for MTO remaining attacks mode.
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventMTORemainingAttacks : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the player or staff identifier.
        /// </summary>
        [DataMember]
        public int PlayerOrStaffId { get; set; }

        /// <summary>
        /// Gets or sets the team identifier.
        /// </summary>
        [DataMember]
        public int TeamId { get; set; }

        /// <summary>
        /// Gets or sets the remaining attacks count.
        /// </summary>
        [DataMember]
        public int RemainingAttacks { get; set; }

        /// <summary>
        /// Gets or sets the database entry identifier.
        /// </summary>
        [DataMember]
        public long EntryId { get; set; }
    }
}
