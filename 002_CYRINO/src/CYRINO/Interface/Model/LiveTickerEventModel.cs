using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace CYRINO.Interface.Model
{
    [DataContract]
    [KnownType(typeof(LiveTickerEventAction))]
    [KnownType(typeof(LiveTickerEventBase))]
    [KnownType(typeof(LiveTickerEventClock))]
    [KnownType(typeof(LiveTickerEventGame))]
    [KnownType(typeof(LiveTickerEventHeader))]
    [KnownType(typeof(LiveTickerEventLineUp))]
    [KnownType(typeof(LiveTickerEventMTORemainingAttacks))]
    [KnownType(typeof(LiveTickerEventTeamInfo))]
    public sealed class LiveTickerEventModel
    {
        [DataMember]
        [XmlIgnore] // XmlSerializer has no direct interface serialization support
        public List<ILiveTickerEvent> Events { get => _Events.OrderBy(x => x.Seconds).ThenBy(x => x.InternalSortId).ToList(); private set => _Events = new ConcurrentBag<ILiveTickerEvent>(value); }
        /// <summary>
        /// The bag lets several threads add without a lock but keeps no order. The data contract
        /// serializer skips this initializer and fills the bag through the Events setter.
        /// </summary>
        private ConcurrentBag<ILiveTickerEvent> _Events = new ConcurrentBag<ILiveTickerEvent>();
        [DataMember] public int GameId { get; set; }
        [DataMember] public bool DoReplace { get; set; }
        [XmlIgnore] public bool SendAll { get; private set; }

        /// <summary>
        /// For XmlSerializer (SerializeModel), which needs a parameterless constructor.
        /// </summary>
        private LiveTickerEventModel() { }
        public LiveTickerEventModel(int GameId, bool DoReplace = false, bool SendAll = false, IEnumerable<ILiveTickerEvent> Events = null)
        {
            this.GameId = GameId;
            this.DoReplace = DoReplace;
            this.SendAll = SendAll;
            if (Events != null && Events.Count() > 0) AddEvents(Events);
        }
        public void AddEvent(ILiveTickerEvent eventToAdd)
        {
            _Events.Add(eventToAdd);
        }
        public void AddEvents(IEnumerable<ILiveTickerEvent> events)
        {
            // Items land in no fixed order, and only the Events getter restores it.
            Parallel.ForEach(events, x => _Events.Add(x));
        }
    }

    [DataContract]
    public abstract class LiveTickerEventBase : ILiveTickerEvent
    {
        static int _LastSortId;
        public LiveTickerEventBase()
        {
            // A running number in creation order, so events with equal game seconds keep the order
            // they were built in, also across midnight.
            InternalSortId = System.Threading.Interlocked.Increment(ref _LastSortId);
        }
        [DataMember] public int InternalSortId { get; set; }

        [DataMember] public int Seconds { get; set; }
        [DataMember] public string ActionCode { get; set; }
        [DataMember] public int ScoreHome { get; set; }
        [DataMember] public int ScoreAway { get; set; }

        public string GetSecondsAsTimeString()
        {
            // Integer minutes and seconds, each padded to at least two digits: 125 gives 02:05,
            // 6000 gives 100:00.
            return $"{Convert.ToInt32(Seconds / 60).ToString().PadLeft(2, '0')}:{(Seconds % 60).ToString().PadLeft(2, '0')}";
        }
        public string GetScoreAsString()
        {
            return $"{ScoreHome}:{ScoreAway}";
        }
    }
}
