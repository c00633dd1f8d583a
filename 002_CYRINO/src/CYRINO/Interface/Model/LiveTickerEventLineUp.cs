using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for lineup player or staff changes.
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventLineUp : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the player or staff identifier (nullable).
        /// </summary>
        [DataMember]
        public int? PlayerOrStaffId { get; set; }

        /// <summary>
        /// Gets or sets the team identifier.
        /// </summary>
        [DataMember]
        public int TeamId { get; set; }

        /// <summary>
        /// Gets or sets the team name.
        /// </summary>
        [DataMember]
        public string TeamName { get; set; }

        /// <summary>
        /// Gets or sets the team short name.
        /// </summary>
        [DataMember]
        public string TeamShortName { get; set; }

        /// <summary>
        /// Gets or sets the player or staff name.
        /// </summary>
        [DataMember]
        public string PlayerStaffName { get; set; }

        /// <summary>
        /// Gets or sets the player or staff given name.
        /// </summary>
        [DataMember]
        public string PlayerStaffGivenName { get; set; }

        /// <summary>
        /// Gets or sets the player or staff dress number or descriptor.
        /// </summary>
        [DataMember]
        public string DressNrOrDescriptor { get; set; }

        /// <summary>
        /// Gets or sets whether this lineup item is a player.
        /// </summary>
        [DataMember]
        public bool IsPlayer { get; set; }

        /// <summary>
        /// Gets or sets whether this lineup item is a goal keeper.
        /// </summary>
        [DataMember]
        public bool IsGoalKeeper { get; set; }

        /// <summary>
        /// Gets or sets whether this lineup item is the top scorer of the team.
        /// </summary>
        [DataMember]
        public bool IsTopScorer { get; set; }
    }


}
