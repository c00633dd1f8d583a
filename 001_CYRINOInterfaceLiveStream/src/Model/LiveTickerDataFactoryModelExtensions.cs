/*
 * Turns live-ticker events into receiver events and JSON. ToLTReceiverEvent is the single mapping
 * point: it picks a receiver shape by the event's exact runtime type and copies fields across. The
 * list and JSON helpers pass each event through it before Json.NET serializes the result. Any
 * unmatched type, such as a line-up event, maps to null, so lists and JSON arrays built here can
 * hold null entries.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model
{
    public static class LiveTickerDataFactoryModelExtensions
    {

        /// <summary>
        /// Builds the same list as ToLTReceiverEvents and serializes it as one JSON array, so an
        /// empty input gives "[]".
        /// </summary>
        public static string ToLTReceiverJsonString(this IEnumerable<ILiveTickerEvent> inEvents)
        {
            List<ILTReceiverEvent> aEvents = new List<ILTReceiverEvent>();


            inEvents.ForEach(y =>
            {

                aEvents.Add(y.ToLTReceiverEvent());
            }, true);


            return JsonConvert.SerializeObject(aEvents);
        }

        /// <summary>
        /// An unmatched event type yields null, which Json.NET writes as the text "null".
        /// </summary>
        public static string ToLTReceiverJsonString(this ILiveTickerEvent inEvent)
        {
            ILTReceiverEvent aEvent = inEvent.ToLTReceiverEvent();


            return JsonConvert.SerializeObject(aEvent);
        }

        public static List<ILTReceiverEvent> ToLTReceiverEvents(this IEnumerable<ILiveTickerEvent> inEvents)
        {
            List<ILTReceiverEvent> aEvents = new List<ILTReceiverEvent>();


            inEvents.ForEach(y =>
            {

                aEvents.Add(y.ToLTReceiverEvent());
            }, true);


            return aEvents;
        }


        /// <summary>
        /// Types are matched with GetType() equality, so only exact types match; the shown event
        /// classes are sealed, so no subclass can slip past.
        /// </summary>
        public static ILTReceiverEvent ToLTReceiverEvent(this ILiveTickerEvent inEvent)
        {
            if (inEvent.GetType() == typeof(LiveTickerEventHeader))
            {
                LiveTickerEventHeader aEvent = (LiveTickerEventHeader)(object)inEvent;

                LTReceiverGamInfoEntry aActionEntry = new LTReceiverGamInfoEntry
                {
                    EventTimeUTC = DateTime.UtcNow,
                    GameDateTime = aEvent.GameDateTime.ToUniversalTime(),
                    GameInfo = aEvent.GameInfo ?? "",
                    GameNr = aEvent.GameNr,
                    LigaCupLong = aEvent.LigaCupLong,
                    LigaCupShort = aEvent.LigaCupShort,
                    Referee1Name = aEvent.Referee1Name,
                    Referee2Name = aEvent.Referee2Name,
                    SegmentDurationInSeconds = aEvent.SegmentDurationInSeconds,
                    SegmentQty = aEvent.SegmentQty,
                    TeamInfoAway = new LTReceiverTeamInfo
                    {
                        ColorArgb = aEvent.TeamInfoAway.ColorArgb,
                        LogoLargeByte = aEvent.TeamInfoAway.LogoLarge,
                        LogoSmallByte = aEvent.TeamInfoAway.LogoSmall,
                        Name = aEvent.TeamInfoAway.Name,
                        ShortName = aEvent.TeamInfoAway.ShortName,
                        TeamId = aEvent.TeamInfoAway.TeamId
                    },
                    TeamInfoHome = new LTReceiverTeamInfo
                    {
                        ColorArgb = aEvent.TeamInfoHome.ColorArgb,
                        LogoLargeByte = aEvent.TeamInfoHome.LogoLarge,
                        LogoSmallByte = aEvent.TeamInfoHome.LogoSmall,
                        Name = aEvent.TeamInfoHome.Name,
                        ShortName = aEvent.TeamInfoHome.ShortName,
                        TeamId = aEvent.TeamInfoHome.TeamId

                    },
                    VenueName = aEvent.VenueName,
                };
                return aActionEntry;

            }


            if (inEvent.GetType() == typeof(LiveTickerEventClock))
            {

                LiveTickerEventClock aEvent = (LiveTickerEventClock)(object)inEvent;


                LTReceiverGameClockEvent aActionEntry = new LTReceiverGameClockEvent
                {
                    EventTimeUTC = aEvent.EventTimeUTC,
                    ModeEnum = (GameClockModeEnum) aEvent.Mode,
                    GameTime = aEvent.Seconds,
                    Phase = aEvent.Phase,
                    Segment = aEvent.Segment,
                    ScoreAway = aEvent.ScoreAway,
                    ScoreHome = aEvent.ScoreHome
                };

                return aActionEntry; 
            }



            if (inEvent.GetType() == typeof(LiveTickerEventAction))
            {

                LiveTickerEventAction aEvent = (LiveTickerEventAction)(object)inEvent;




                LTReceiverEvent aActionEntry = new LTReceiverEvent
                {
                    ActionCode = aEvent.ActionCode,
                    EntryId = aEvent.EntryId,
                    EventTimeUTC = aEvent.EventTimeUTC,
                    GoalKeeperId = aEvent.GoalKeeperId,
                    GoalKeeperTeamId = aEvent.GoalKeeperTeamId,
                    PlayerId = aEvent.PlayerOrStaffId < 10000000 ? aEvent.PlayerOrStaffId : null,
                    StaffId = aEvent.PlayerOrStaffId < 10000000 ? null : aEvent.PlayerOrStaffId,
                    ScoreAway = aEvent.ScoreAway,
                    ScoreHome = aEvent.ScoreHome,
                    Seconds = aEvent.Seconds,
                    TeamId = aEvent.TeamId,

                    EventType = "ActionEvent",
                    PlayerOrStaffId = aEvent.PlayerOrStaffId,
                    InternalSortId = aEvent.InternalSortId

                };
                return aActionEntry;

            }

            if (inEvent.GetType() == typeof(LiveTickerEventMTORemainingAttacks))
            {
                LiveTickerEventMTORemainingAttacks aEvent = (LiveTickerEventMTORemainingAttacks)(object)inEvent;




                // Unlike action events, the id always goes to PlayerId with no threshold split,
                // and the goalkeeper fields keep their defaults.
                LTReceiverEvent aMTORestAngriffeEntry = new LTReceiverEvent
                {
                    ActionCode = aEvent.ActionCode,
                    EntryId = aEvent.EntryId,
                    PlayerId = aEvent.PlayerOrStaffId,
                    StaffId = null,
                    ScoreAway = aEvent.ScoreAway,
                    ScoreHome = aEvent.ScoreHome,
                    Seconds = aEvent.Seconds,
                    TeamId = aEvent.TeamId,
                    RemainingAttacks = aEvent.RemainingAttacks,
                    EventTimeUTC = aEvent.EventTimeUTC,
                    EventType = "MTORemainingAttacksEvent",
                    PlayerOrStaffId = aEvent.PlayerOrStaffId,
                    InternalSortId = aEvent.InternalSortId
                };


                return aMTORestAngriffeEntry;
            }




            // Reached for any other type, including LiveTickerEventLineUp; a null inEvent never
            // gets here because GetType() throws NullReferenceException first.
            return null; 
        }

    }
}
