using Newtonsoft.Json;
using System;

namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
    /// Wrapper Class for Game Object of Asport
    /// </summary>
    public class AsportGame : IAsportEvent
    {
        /// <summary>
        /// Unique ID for game
        /// </summary>
        [JsonProperty("id")]
        public int GameId { get; set; }
        /// <summary>
        /// Automated number for game
        /// </summary>
        [JsonProperty("nr")]
        public int GameNr { get; set; }

        /// <summary>
        /// Game description
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Start time of the game
        /// </summary>
        [JsonProperty("start")]
        public DateTime GameDateTime { get; set; }

        /// <summary>
        /// Home team of the match
        /// </summary>
        [JsonProperty("teamHome")]
        public AsportTeam TeamHome { get; set; }

        /// <summary>
        /// Guest team of the match
        /// </summary>
        [JsonProperty("teamGuest")]
        public AsportTeam TeamAway { get; set; }

        /// <summary>
        /// Name of the match location
        /// </summary>
        [JsonProperty("venueName")]
        public string VenueName { get; set; }

        /// <summary>
        /// Abbreviated name of the league / championship (display as a short reference)
        /// </summary>
        [JsonProperty("ligaCupShort")]
        public string LigaCupShort { get; set; }

        /// <summary>
        /// long name of the league / championship (display as a long reference)
        /// </summary>
        [JsonProperty("ligaCupLong")]
        public string LigaCupLong { get; set; }

        /// <summary>
        /// The name of the first referee
        /// </summary>
        [JsonProperty("referee1Name")]
        public string Referee1Name { get; set; }

        /// <summary>
        /// The name of the second referee
        /// </summary>
        [JsonProperty("referee2Name")]
        public string Referee2Name { get; set; }
    }
}
