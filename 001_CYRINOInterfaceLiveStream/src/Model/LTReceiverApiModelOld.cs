// Older versions of the receiver models, kept out of the build (see README): the current ones are
// LTReceiverEvent.cs, LTReceiverEventEnvelope.cs and LTReceiverLineUpEnvelope.cs.
using CYRINO.Library.Extensions;
using CYRINO.Library.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;

namespace CYRINO.Interface.LiveStream.Model
{
    #region Internal Models
    /// <summary>
    /// A flat receiver event in which every member is a plain auto-property, so nothing here checks
    /// ranges or ties the score fields to Team; whoever builds the object fills them.
    /// </summary>
    internal class LTReceiverEvent : ILTReceiverEvent
    {
        #region Interface
        public DateTime EventTimeUTC { get; set; }
        public int ClockTimeSeconds { get; set; }
        /// <summary>
        /// Interface Specific: GameClockMode
        /// </summary>
        public LiveTickerClockGameMode ClockState { get; set; }
        public string ActionCode { get; set; }
        public string ActionText { get; set; }
        /// <summary>
        /// Nullable, so an event can carry no team at all, and null stays distinct from either team
        /// value.
        /// </summary>
        public LiveTickerTeamTypeEnum? Team { get; set; }
        public int ScoreHome { get; set; }
        public int ScoreAway { get; set; }
        public long EntryId { get; set; }
        public int InternalSortId { get; set; }
        #endregion
    }
    /// <summary>
    /// Adds no members of its own; the constructor only hands the list to the generic base
    /// envelope.
    /// </summary>
    internal class LTReceiverEventEnvelope : LTReceiverEventEnvelope<LTReceiverEvent>
    {
        public LTReceiverEventEnvelope(List<LTReceiverEvent> Events) : base(Events) { }
    }
    //#########################################################################

    internal class LTReceiverLineUpEnvelope
    {
        public List<LTReceiverLineUpEvent> Lineups { get; private set; }
        public LTReceiverLineUpEnvelope(IEnumerable<LiveTickerEventLineUp> Events)
        {
            // ToList throws ArgumentNullException when Events is null. The explicit cast in Select
            // throws InvalidCastException for any non-null converted element that is not an
            // LTReceiverLineUpEvent, so the converter has to yield exactly that type.
            Lineups = Events.ToList().ToLTReceiverEvents<LTReceiverLineUpEvent>().Select(y => (LTReceiverLineUpEvent)y).ToList();
        }
    }

    /// <summary>
    /// Implements the same ILTReceiverEvent as LTReceiverEvent and carries the same action members
    /// next to its lineup fields; those action members stay null or 0 unless set.
    /// </summary>
    internal class LTReceiverLineUpEvent : ILTReceiverEvent
    {
        #region Interface
        public DateTime EventTimeUTC { get; set; }
        public int ClockTimeSeconds { get; set; }
        public LiveTickerTeamTypeEnum? Team { get; set; }
        public LiveTickerLineUpTypeEnum LineupType { get; set; }
        /// <summary>
        /// Starts as an empty string, not null, so an event built without lineup text still has a
        /// value here.
        /// </summary>
        public string LineupInfo { get; set; } = "";
        public long EntryId { get; set; }
        public int InternalSortId { get; set; }

        /// <summary>
        /// Interface Specific: GameClockMode
        /// </summary>
        public LiveTickerClockGameMode ClockState { get; set; }
        public string ActionCode { get; set; }
        public string ActionText { get; set; }
        public int ScoreHome { get; set; }
        public int ScoreAway { get; set; }
        #endregion
    }

    //#########################################################################
    internal class LTReceiverGameInfo : ILTReceiverBase
    {
        /// <summary>
        /// With a null header the constructor sets nothing: strings stay null, GameId stays 0 and
        /// EventTimeUTC stays default(DateTime). With a header, each missing team, name or coach
        /// falls back to "", slots 03 to 06 are always "", and EventTimeUTC records the moment of
        /// construction, not a game time.
        /// </summary>
        public LTReceiverGameInfo(LiveTickerEventHeader GameHeader)
        {
            if (GameHeader != null)
            {
                HostTeamInfo00 = GameHeader?.TeamHome?.Name ?? "";
                HostTeamInfo01 = GameHeader?.TeamHome?.Coach1 ?? "";
                HostTeamInfo02 = GameHeader?.TeamHome?.Coach2 ?? "";
                HostTeamInfo03 = "";
                HostTeamInfo04 = "";
                HostTeamInfo05 = "";
                HostTeamInfo06 = "";
                VisitTeamInfo00 = GameHeader?.TeamAway?.Name ?? "";
                VisitTeamInfo01 = GameHeader?.TeamAway?.Coach1 ?? "";
                VisitTeamInfo02 = GameHeader?.TeamAway?.Coach2 ?? "";
                VisitTeamInfo03 = "";
                VisitTeamInfo04 = "";
                VisitTeamInfo05 = "";
                VisitTeamInfo06 = "";
                GameId = GameHeader.GameId;
                EventTimeUTC = DateTime.UtcNow;
            }
        }
        public DateTime EventTimeUTC { get; set; }
        public string HostTeamInfo00 { get; set; }
        public string HostTeamInfo01 { get; set; }
        public string HostTeamInfo02 { get; set; }
        public string HostTeamInfo03 { get; set; }
        public string HostTeamInfo04 { get; set; }
        public string HostTeamInfo05 { get; set; }
        public string HostTeamInfo06 { get; set; }
        public string VisitTeamInfo00 { get; set; }
        public string VisitTeamInfo01 { get; set; }
        public string VisitTeamInfo02 { get; set; }
        public string VisitTeamInfo03 { get; set; }
        public string VisitTeamInfo04 { get; set; }
        public string VisitTeamInfo05 { get; set; }
        public string VisitTeamInfo06 { get; set; }
        public int GameId { get; set; }

    }
    #endregion

}
