/*
 * Holds the fields that every live-ticker event shares and stamps each new instance with
 * InternalSortId, which LiveTickerEventModel uses to order events within the same game second.
 */
using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    public abstract class LiveTickerEventBase : ILiveTickerEvent
    {

        [DataMember]
        public int Seconds { get; set; }
        [DataMember]
        public string ActionCode { get; set; }
        [DataMember]
        public int ScoreHome { get; set; }
        [DataMember]
        public int ScoreAway { get; set; }
        [DataMember]
        public DateTime EventTimeUTC { get; set; }






        public LiveTickerEventBase()
        {
            // Milliseconds since local midnight run from 0 to 86,399,999 and fit an int, and
            // Convert.ToInt32 rounds the double.
            InternalSortId = Convert.ToInt32(DateTime.Now.TimeOfDay.TotalMilliseconds);
        }



        public string GetSecondsAsTimeString()
        {
            // Integer division gives the minutes, so 125 gives "02:05"; PadLeft never truncates,
            // so 6000 gives "100:00".
            return $"{Convert.ToInt32(Seconds / 60).ToString().PadLeft(2, '0')}:{(Seconds % 60).ToString().PadLeft(2, '0')}";
        }

        public string GetScoreAsString()
        {
            return $"{ScoreHome}:{ScoreAway}";
        }

        [DataMember]
        public int InternalSortId { get; set; }
    }
}
