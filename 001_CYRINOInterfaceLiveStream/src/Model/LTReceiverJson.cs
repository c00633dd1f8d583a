/*
 * Holds the JSON models sent to a live-stream receiver: game details with a home and away team,
 * game clock and game events, and an API status reply. Newtonsoft.Json serializes them under
 * camelCase names, and the JsonObject setting leaves out any property whose value is null. A few
 * values are not stored directly but computed at serialization time: the team logos as base64
 * text, and the clock event's type and mode as strings.
 */
namespace CYRINO.Interface.LiveStream.Model
{
    using Newtonsoft.Json;
    using System;
    using System.Linq;

    #region GameInfo

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverGamInfoEntry : ILTReceiverEvent
    {
        /// <summary>
        /// Value-type members such as this DateTime and the ints are never null, so they are always
        /// written; an unset one appears as its default value.
        /// </summary>
        [JsonProperty("eventTimeUTC")]
        public DateTime EventTimeUTC { get; set; }

        [JsonProperty("gameNr")]
        public int GameNr { get; set; }

        [JsonProperty("gameDateTime")]
        public DateTime GameDateTime { get; set; }

        [JsonProperty("gameInfo")]
        public string GameInfo { get; set; }

        [JsonProperty("teamInfoHome")]
        public LTReceiverTeamInfo TeamInfoHome { get; set; }

        [JsonProperty("teamInfoAway")]
        public LTReceiverTeamInfo TeamInfoAway { get; set; }

        [JsonProperty("venueName")]
        public string VenueName { get; set; }

        [JsonProperty("ligaCupShort")]
        public string LigaCupShort { get; set; }

        [JsonProperty("ligaCupLong")]
        public string LigaCupLong { get; set; }

        [JsonProperty("referee1Name")]
        public string Referee1Name { get; set; }

        [JsonProperty("referee2Name")]
        public string Referee2Name { get; set; }

        [JsonProperty("segmentQty")]
        public int SegmentQty { get; set; }

        [JsonProperty("segmentDurationInSeconds")]
        public int SegmentDurationInSeconds { get; set; }
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverTeamInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("shortName")]
        public string ShortName { get; set; }

        [JsonProperty("teamId")]
        public int TeamId { get; set; }

        /// <summary>
        /// Holds the raw logo bytes; only their base64 form from LogoLarge is written to JSON.
        /// </summary>
        [JsonIgnore]
        public byte[] LogoLargeByte { get; set; }

        [JsonProperty("logoLarge")]
        public string LogoLarge
        {
            // Returns an empty string, not null, when there are no bytes, so the null-skipping
            // rule never removes this key.
            get
            {
                if (this.LogoLargeByte != null)
                {
                    return Convert.ToBase64String(this.LogoLargeByte);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Holds the raw small-logo bytes, written to JSON only as base64 through LogoSmall.
        /// </summary>
        [JsonIgnore]
        public byte[] LogoSmallByte { get; set; }

        [JsonProperty("logoSmall")]
        public string LogoSmall
        {
            // As with LogoLarge, a missing logo becomes an empty string and the key is still
            // written.
            get
            {
                if (this.LogoSmallByte != null)
                {
                    return Convert.ToBase64String(this.LogoSmallByte);
                }
                else
                {
                    return "";
                }
            }
        }

        [JsonProperty("colorArgb")]
        public int ColorArgb { get; set; }
    }

    #endregion

    #region Event - GameClock

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverGameClockEvent : ILTReceiverEvent
    {
        [JsonProperty("eventType")]
        public string EventType
        {
            // Derives the category from ModeEnum: ClockStop or ClockStart give "ClockEvent", and
            // every other mode gives "GameEvent".
            get
            {
                if (new GameClockModeEnum[] { GameClockModeEnum.ClockStop, GameClockModeEnum.ClockStart }.Contains(this.ModeEnum)) { return "ClockEvent"; } else { return "GameEvent"; }
            }
        }

        [JsonIgnore]
        public GameClockModeEnum ModeEnum { get; set; }

        [JsonProperty("mode")]
        public string Mode 
        {
            // Writes the enum member's name; ModeEnum itself is ignored by the serializer.
            get { return this.ModeEnum.ToString(); } 
        }

        // Game - Segment
        [JsonProperty("segment")]
        public int Segment { get; set; }

        // Game - Phase
        [JsonProperty("phase")]
        public int Phase { get; set; }

        // Game Time
        [JsonProperty("gameTime")]
        public int GameTime { get; set; }

        [JsonProperty("scoreHome")]
        public int ScoreHome { get; set; }

        [JsonProperty("scoreAway")]
        public int ScoreAway { get; set; }

        [JsonProperty("eventTimeUTC")]
        public DateTime EventTimeUTC { get; set; }


    }

    #endregion

    #region Api Status

    /// <summary>
    /// Has no JsonObject null-handling setting, so a null Status is written as an explicit null.
    /// </summary>
    public sealed class LTReceiverApiStatus
    {
        [JsonProperty("status")]
        public string Status { get; set; }
    }

    #endregion
}
