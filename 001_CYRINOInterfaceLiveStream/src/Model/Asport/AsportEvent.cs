using Newtonsoft.Json;
using System;

namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
    /// asport event entry
    /// </summary>
    public sealed class AsportEvent : IAsportEvent
    {
        /// <summary>
        /// {ctor}
        /// </summary>
        public AsportEvent()
        {
            // Local machine time, not UTC, is set when the entry is built, so "dateTime" carries
            // the clock of the sending host unless a caller overwrites it.
            EntryDateTime = DateTime.Now;
        }

        /// <summary>
        /// action code
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string ActionCode { get; set; }

        /// <summary>
        /// GameTime
        /// </summary>
        [JsonProperty(PropertyName = "gameTime")]
        public int Seconds { get; set; }

        /// <summary>
        /// Result Home
        /// </summary>
        [JsonProperty(PropertyName = "scoreHome")]
        public int ScoreHome { get; set; }

        /// <summary>
        /// Result Guest
        /// </summary>
        [JsonProperty(PropertyName = "scoreGuest")]
        public int ScoreAway { get; set; }

        /// <summary>
        /// Entry Id
        /// </summary>
        [JsonProperty(PropertyName = "tagId")]
        public long EntryId { get; set; }

        /// <summary>
        /// Entry-Time
        /// </summary>
        [JsonProperty(PropertyName = "dateTime")]
        public DateTime? EntryDateTime { get; set; }

        /// <summary>
        /// Player-Id
        /// </summary>
        [JsonProperty(PropertyName = "playerId")]
        public int? PlayerId { get;  set; }
        /// <summary>
        /// Staff-id
        /// </summary>
        [JsonProperty(PropertyName = "staffId")]
        public int? StaffId { get;  set; }

        /// <summary>
        /// TeamId
        /// </summary>
        [JsonProperty(PropertyName = "teamId")]
        public int TeamId { get; set; }

        /// <summary>
        /// Goalkeeper Id
        /// </summary>
        [JsonProperty(PropertyName = "playerIdGoalkeeper")]
        public int? GoalKeeperId { get;  set; }
        /// <summary>
        /// Goalkeepr TeamId
        /// </summary>
        [JsonProperty(PropertyName = "teamIdGoalkeeper")]
        public int GoalKeeperTeamId { get;  set; }

        /// <summary>
        /// remaining attacks
        /// </summary>
        [JsonProperty(PropertyName = "remainingAttacks")]
        public int RemainingAttacks { get;  set; }
    }
}
