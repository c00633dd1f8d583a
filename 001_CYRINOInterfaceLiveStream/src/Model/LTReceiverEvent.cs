/*
 * A receiver event serialized with Newtonsoft.Json under camelCase keys. The class-level null
 * handling leaves out null properties, so an unset nullable id is absent from the JSON.
 */
using Newtonsoft.Json;
using System;

namespace CYRINO.Interface.LiveStream.Model
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverEvent : ILTReceiverBase, ILTReceiverEvent
    {
        public LTReceiverEvent()
        { }

        [JsonProperty("entryId")]
        public long EntryId { get; set; }

        [JsonProperty("eventType")]
        public string EventType { get; set; }

        [JsonProperty("seconds")]
        public int Seconds { get; set; }

        [JsonProperty("actionCode")]
        public string ActionCode { get; set; }

        [JsonProperty("scoreHome")]
        public int ScoreHome { get; set; }

        [JsonProperty("scoreAway")]
        public int ScoreAway { get; set; }

        [JsonProperty("internalSortId")]
        public int InternalSortId { get; set; }

        /// <summary>
        /// Written as given. Its DateTimeKind decides the JSON date form, and nothing here converts
        /// the value to UTC.
        /// </summary>
        [JsonProperty("eventTimeUTC")]
        public DateTime EventTimeUTC { get; set; }

        /// <summary>
        /// The player, staff and goalkeeper ids are nullable, so an unset one is dropped. TeamId,
        /// the scores, Seconds and InternalSortId are always written, with 0 when unset.
        /// </summary>
        [JsonProperty("playerOrStaffId")]
        public int? PlayerOrStaffId { get; set; }

        [JsonProperty("playerId")]
        public int? PlayerId { get; set; }

        [JsonProperty("staffId")]
        public int? StaffId { get; set; }

        [JsonProperty("teamId")]
        public int TeamId { get; set; }

        [JsonProperty("goalKeeperId")]
        public int? GoalKeeperId { get; set; }

        [JsonProperty("goalKeeperTeamId")]
        public int? GoalKeeperTeamId { get; set; }

        [JsonProperty("remainingAttacks")]
        public int? RemainingAttacks { get; set; }
    }
}
