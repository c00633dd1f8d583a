using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
    /// asport line-up entry
    /// </summary>
    public sealed class AsportLineUp : IAsportEvent
    {
        /// <summary>
        /// Player-Id
        /// </summary>
        [JsonProperty(PropertyName = "playerId")]
        public int? PlayerId { get; set; }

        /// <summary>
        /// Staff-Id
        /// </summary>
        [JsonProperty(PropertyName = "staffId")]
        public int? StaffId { get; set; }

        /// <summary>
        /// TeamId
        /// </summary>
        [JsonProperty(PropertyName = "teamId")]
        public int TeamId { get; set; }

        /// <summary>
        /// Team-Name
        /// </summary>
        [JsonProperty(PropertyName = "teamName")]
        public string TeamName { get; set; }

        /// <summary>
        /// Teamshortname
        /// </summary>
        [JsonProperty(PropertyName = "teamShortName")]
        public string TeamShortName { get; set; }

        /// <summary>
        /// Playername (Lastname)
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string PlayerStaffName { get; set; }

        /// <summary>
        /// Player-firstname
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string PlayerStaffGivenName { get; set; }

        /// <summary>
        /// DressNr or Descriptor (C, BT, A, ...)
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string DressNrOrDescriptor { get; set;}
        /// <summary>
        /// isGoalkeeper
        /// </summary>
        [JsonProperty(PropertyName = "isGoalkeeper")]
        public bool IsGoalKeeper { get; set; }
        /// <summary>
        /// isTopScorer
        /// </summary>
        [JsonProperty(PropertyName = "isTopScorer")]
        public bool IsTopScorer { get; set;}
    }
}
