/*
 * One lineup entry for JSON output. Null ids are omitted, so an entry carries only the id fields
 * that apply, while TeamId and the three flags are always written. LTReceiverLineUpEnvelope builds
 * these entries, deriving PlayerId and StaffId from PlayerOrStaffId.
 */
using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverLineUp
    {
        [JsonProperty("playerOrStaffId")]
        public int? PlayerOrStaffId { get; set; }

        [JsonProperty("playerId")]
        public int? PlayerId { get; set; }

        [JsonProperty("staffId")]
        public int? StaffId { get; set; }

        [JsonProperty("teamId")]
        public int TeamId { get; set; }

        [JsonProperty("teamName")]
        public string TeamName { get; set; }

        [JsonProperty("teamShortName")]
        public string TeamShortName { get; set; }

        [JsonProperty("playerStaffName")]
        public string PlayerStaffName { get; set; }

        [JsonProperty("playerStaffGivenName")]
        public string PlayerStaffGivenName { get; set; }

        [JsonProperty("dressNrOrDescriptor")]
        public string DressNrOrDescriptor { get; set; }

        [JsonProperty("isPlayer")]
        public bool IsPlayer { get; set; }

        [JsonProperty("isGoalKeeper")]
        public bool IsGoalKeeper { get; set; }

        /// <summary>
        /// The JSON key is isTopscorer, with a lowercase s, unlike the property name.
        /// </summary>
        [JsonProperty("isTopscorer")]
        public bool IsTopScorer { get; set; }
    }
}
