/*
 * Builds the lineup message by converting live-ticker lineup items into LTReceiverLineUp entries,
 * sorting them, and stamping the build time in UTC. The result is serialized under the keys lineup
 * and eventTimeUTC.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRINO.Interface.LiveStream.Model
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverLineUpEnvelope : ILTReceiverEvent
    {
        public LTReceiverLineUpEnvelope()
        {
            this.Lineups = new List<LTReceiverLineUp>();
            this.EventTimeUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so EventTimeUTC is set; its empty list is then
        /// replaced. A null input list throws in Where.
        /// </summary>
        public LTReceiverLineUpEnvelope(List<LiveTickerEventLineUp> LiveTickerLineups) : this()
        {
            // Null items are dropped. PlayerId is set only for players, and StaffId only for
            // entries that are neither player nor goalkeeper, so a goalkeeper not flagged as a
            // player gets neither. Example: IsPlayer false, IsGoalKeeper false and id 17 give
            // StaffId 17 and PlayerId null. A null given name becomes an empty string. Entries are
            // then sorted by TeamId, then PlayerStaffName, then given name.
            this.Lineups = LiveTickerLineups.Where(y => y != null).Select(y =>
                                                    new LTReceiverLineUp()
                                                    {
                                                        DressNrOrDescriptor = y.DressNrOrDescriptor,
                                                        IsGoalKeeper = y.IsGoalKeeper,
                                                        IsPlayer = y.IsPlayer,
                                                        IsTopScorer = y.IsTopScorer,
                                                        PlayerId = y.IsPlayer ? y.PlayerOrStaffId : (int?)null,
                                                        PlayerOrStaffId = y.PlayerOrStaffId,
                                                        StaffId = !y.IsPlayer && !y.IsGoalKeeper ? y.PlayerOrStaffId : (int?)null,
                                                        PlayerStaffName = y.PlayerStaffName,
                                                        PlayerStaffGivenName = y.PlayerStaffGivenName ?? "",
                                                        TeamId = y.TeamId,
                                                        TeamName = y.TeamName,
                                                        TeamShortName = y.TeamShortName
                                                    })
                                                     .OrderBy(y => y.TeamId)
                                                     .ThenBy(y => y.PlayerStaffName)
                                                     .ThenBy(y => y.PlayerStaffGivenName).ToList();
        }

        [JsonProperty("lineup")]
        public List<LTReceiverLineUp> Lineups { get; set; }

        /// <summary>
        /// Holds DateTime.UtcNow from construction, which is the time the envelope was built, not
        /// the time of any event.
        /// </summary>
        [JsonProperty("eventTimeUTC")]
        public DateTime EventTimeUTC { get; set; }
    }
}
