using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CYRINO.Interface.LiveStream.Model.Nep
{
    /// <summary>
/// starten bzw stoppen der Spieluhr
/// </summary>
public sealed class NepClockStartStopEvent : INepEvent
    {
        /// <summary>
        /// Route
        /// </summary>
        [JsonIgnore]
        public string route { get { return "pushclock"; } }
        /// <summary>
        /// game-id
        /// </summary>
        public int gameId { get;  set; }

        /// <summary>
        /// game time mm:ss
        /// </summary>
        public string gameTime
        {
            // Computed from elapsedSeconds on every read, so it always matches the seconds sent
            // and is serialized alongside them.
            get
            {
                // Integer division drops the remainder before the cast, so 754 seconds gives
                // "12:34". Minutes are padded to at least two digits and never wrapped, so 6000
                // seconds gives "100:00".
                return string.Format("{0}:{1}", Convert.ToInt32(elapsedSeconds / 60).ToString().PadLeft(2, '0'), (elapsedSeconds % 60).ToString().PadLeft(2, '0'));
            }
        }

        /// <summary>
        /// elapsed seconds
        /// </summary>
        public int elapsedSeconds { get; set;}
        /// <summary>
        /// phase1 = 1
        /// </summary>
        public int phaseId { get; set;}
        /// <summary>
        /// first half = 1
        /// </summary>
        public int segmentId { get; set; }

        /// <summary>
        /// segment name
        /// </summary>
        public string segmentName { get; set; }
        /// <summary>
        /// phase name
        /// </summary>
        public string phaseName { get; set; }
        /// <summary>
        /// result
        /// </summary>
        public string result => string.Format("{0}:{1}", scoreHome, scoreAway);
        /// <summary>
        /// home score
        /// </summary>
        public int scoreHome { get; set;}
        /// <summary>
        /// away score
        /// </summary>
        public int scoreAway { get; set; }

        /// <summary>
        /// start or stop clock event
        /// </summary>
        public string clockEvent { get; set; }
        /// <summary>
        /// last event
        /// </summary>
        public string phaseEvent { get; set; }

        /// <summary>
        /// gameevent : r|abg
        /// </summary>
        public string gameEvent { get; set;}

        /// <summary>
        /// local click date time
        /// </summary>
        public DateTime clickDateTime { get;  set; }

    }

    /// <summary>
/// nep header event
/// </summary>
public sealed class NepGameHeaderEvent : INepEvent
    {
        /// <summary>
        /// Route
        /// </summary>
        [JsonIgnore]
        public string route { get { return "pushdata"; } }
        /// <summary>
        /// game id
        /// </summary>
        public int gameId { get; set; }
        /// <summary>
        /// game date time
        /// </summary>
        public DateTime dateTime { get; set; }
        /// <summary>
        /// halle
        /// </summary>
        public string venueName { get; set; }
        /// <summary>
        /// spiel
        /// </summary>
        public int gameNumber { get; set; }
        /// <summary>
        /// desscription = saison + runde
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// liga - pokal name
        /// </summary>
        public string leagueCupLong { get; set; }

        /// <summary>
        /// liga -pokal kurz
        /// </summary>
        public string leagueCupShort { get; set; }

        /// <summary>
        /// elapsed zeiten
        /// </summary>
        public int elapsedSeconds { get; set; }
        /// <summary>
        /// zuschauer
        /// </summary>
        public int spectators { get; set; }

        /// <summary>
        /// game time mm:ss
        /// </summary>
        public string gameTime
        {
            // Same mm:ss rule as the clock event, derived from elapsedSeconds rather than stored.
            get
            {
                // Example: 65 seconds gives "01:05". A negative elapsedSeconds would put a minus
                // sign inside both parts.
                return string.Format("{0}:{1}", Convert.ToInt32(elapsedSeconds / 60).ToString().PadLeft(2, '0'), (elapsedSeconds % 60).ToString().PadLeft(2, '0'));
            }
        }
        /// <summary>
        /// game status : clock|prog|abg
        /// </summary>
        public string gameStatus { get; set; }

        /// <summary>
        /// result
        /// </summary>
        public string result => string.Format("{0}:{1}", scoreHome, scoreAway);

        /// <summary>
        /// phase id
        /// </summary>
        public int phaseId { get; set; }
        /// <summary>
        /// first half = 1
        /// </summary>
        public int segmentId { get; set; }


        /// <summary>
        /// segment name
        /// </summary>
        public string segmentName { get; set; }
        /// <summary>
        /// phase name
        /// </summary>
        public string phaseName { get; set; }

        /// <summary>
        /// home team id
        /// </summary>
        public int teamHomeId { get; set; }
        /// <summary>
        /// away team id
        /// </summary>
        public int teamAwayId { get; set; }

        /// <summary>
        /// teams
        /// </summary>
        public List<Team> teams { get; set; }
        /// <summary>
        /// officials
        /// </summary>
        public List<Officials> officials { get; set; }
        /// <summary>
        /// match stats
        /// </summary>
        public MatchStats matchStats { get; set; }
        /// <summary>
        /// events
        /// </summary>
        public List<Event> events { get; set; }
        /// <summary>
        /// player
        /// </summary>
        public List<Player> players { get; set; }
        /// <summary>
        /// goalkeeper
        /// </summary>
        public List<GoalKeeper> goalKeepers { get; set; }
        /// <summary>
        /// staff
        /// </summary>
        public List<Staff> staff { get; set; }
        /// <summary>
        /// home score
        /// </summary>
        public int scoreHome { get; set; }
        /// <summary>
        /// away score
        /// </summary>
        public int scoreAway { get; set; }

    }

}
