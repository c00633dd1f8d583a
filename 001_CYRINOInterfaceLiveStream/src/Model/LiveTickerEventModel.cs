/*
 * Collects one game's events in a ConcurrentBag, so AddEvent and AddEvents can run at the same
 * time, and hands out sorted copies through Events. The data contract serializer skips the
 * constructor and fills the bag through the Events setter. SendAll has no DataMember, so it comes
 * back false after such a round trip. GetEventsByTypes filters through the ILiveTickerEventType
 * interface that each event class implements.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using System.Threading.Tasks;
using System.Xml.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    [KnownType(typeof(LiveTickerEventAction))]
    [KnownType(typeof(LiveTickerEventBase))]
    [KnownType(typeof(LiveTickerEventClock))]
    [KnownType(typeof(LiveTickerEventHeader))]
    [KnownType(typeof(LiveTickerEventLineUp))]
    [KnownType(typeof(LiveTickerEventMTORemainingAttacks))]
    [KnownType(typeof(LiveTickerEventTeamInfo))]
    public sealed class LiveTickerEventModel
    {
        private ConcurrentBag<ILiveTickerEvent> _Events;
        /// <summary>
        /// Sorted by game seconds, then by InternalSortId for events in the same second; changes to
        /// the returned list do not affect the model. The data contract serializer, which skips the
        /// constructor, fills the bag through the private setter.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public List<ILiveTickerEvent> Events { get { return _Events.OrderBy(x => x.Seconds).ThenBy(x => x.InternalSortId).ToList(); } private set { _Events = new ConcurrentBag<ILiveTickerEvent>(value); } }


        [DataMember]
        public int GameId { get; set; }
        [DataMember]
        public DateTime GameStart { get; private set; }
        [DataMember]
        public bool DoReplace { get; set; }
        [XmlIgnore]
        public bool SendAll { get; private set; }


        public LiveTickerEventModel(
            int GameId
            , DateTime GameStart
            , bool DoReplace = false
            , bool SendAll = false
            , IEnumerable<ILiveTickerEvent> Events = null)
        {
            _Events = new ConcurrentBag<ILiveTickerEvent>();
            this.GameId = GameId;
            this.GameStart = GameStart;
            this.DoReplace = DoReplace;
            this.SendAll = SendAll;

            if (Events != null && Events.Count() > 0)
            {
                AddEvents(Events);
            }

        }




       public void AddEvent(ILiveTickerEvent eventToAdd)
        {

            _Events.Add(eventToAdd);
        }

        public void AddEvents(IEnumerable<ILiveTickerEvent> events)
        {

            // Parallel.ForEach adds the events in no fixed order, which does no harm because every
            // read goes through the sorting Events getter.
            Parallel.ForEach(events, x => _Events.Add(x));
        }


        public List<ILiveTickerEvent> GetEventsByType(LiveTickerEventType EventType)
        {
            return GetEventsByTypes(new List<LiveTickerEventType> { EventType });
        }

        /// <summary>
        /// The final OrderBy uses InternalSortId alone, so the game-seconds order of Events is
        /// lost: an event with Seconds 600 and sort id 5 comes before one with Seconds 10 and sort
        /// id 9. Every stored event must implement ILiveTickerEventType, or the as-cast yields null
        /// and this throws NullReferenceException.
        /// </summary>
        public List<ILiveTickerEvent> GetEventsByTypes(List<LiveTickerEventType> EventTypes)
        {
            return Events.Where(
                y => EventTypes.Contains((y as ILiveTickerEventType).EventType)
                ).OrderBy(y => y.InternalSortId).ToList();

        }



    }
}
