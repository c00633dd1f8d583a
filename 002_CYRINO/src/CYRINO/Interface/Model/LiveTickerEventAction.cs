using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for game actions (goals, cards, substitutions, etc.).
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventAction : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the database entry identifier.
        /// </summary>
        [DataMember]
        public long EntryId { get; set; }

        /// <summary>
        /// Gets or sets the entry date and time from the database.
        /// </summary>
        public DateTime? EntryDateTime { get; set; }

        /// <summary>
        /// Gets or sets the player or staff identifier.
        /// </summary>
        [DataMember]
        public int? PlayerOrStaffId { get; set; }

        /// <summary>
        /// Gets or sets the team identifier.
        /// </summary>
        [DataMember]
        public int TeamId { get; set; }

        /// <summary>
        /// Gets or sets the goal keeper identifier (nullable).
        /// </summary>
        [DataMember]
        public int? GoalKeeperId { get; set; }

        /// <summary>
        /// Gets or sets the goal keeper team identifier
        /// </summary>
        [DataMember]
        public int GoalKeeperTeamId { get; set; }
    }
}
