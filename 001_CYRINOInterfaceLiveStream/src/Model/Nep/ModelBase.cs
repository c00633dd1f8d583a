using System;

namespace CYRINO.Interface.LiveStream.Model.Nep
{
    /// <summary>
    /// The interface player base class
    /// </summary>
    public class PlayerBase
    {
        /// <summary>
        /// player id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// team id
        /// </summary>
        public int teamId { get; set; }
        /// <summary>
        /// player last name
        /// </summary>
        public string name { get;  set; }
        /// <summary>
        /// first name
        /// </summary>
        public string givenName { get;  set; }
        /// <summary>
        /// birth date
        /// </summary>
        public DateTime? birthDate { get;  set; }
        /// <summary>
        /// dess nr
        /// </summary>
        public int? dressNr { get;  set; }
    }

    /// <summary>
    /// player class
    /// </summary>
    public sealed class Player : PlayerBase
    {
        /// <summary>
        /// is top scorer
        /// </summary>
        public bool isTopScorer { get;  set; }

        /// <summary>
        /// total yellow cards
        /// </summary>
        public int totalYellowCards { get; set; }
        /// <summary>
        /// total 2min
        /// </summary>
        public int total2Min { get; set; }
        /// <summary>
        /// total disqualifcations
        /// </summary>
        public int totalDisqualification { get; set; }
        /// <summary>
        /// total scored goals
        /// </summary>
        public int totalScoreField { get; set; }
        /// <summary>
        /// total score 7m
        /// </summary>
        public int totalScore7m { get; set; }
        /// <summary>
        /// total misses
        /// </summary>
        public int totalTF { get; set; }
        /// <summary>
        /// total throws
        /// </summary>
        public int totalThrowsField { get; set; }
        /// <summary>
        /// total 7m tws
        /// </summary>
        public int totalThrows7m { get; set; }

        /// <summary>
        /// score effiency
        /// </summary>
        public double scoreEfficiency => totalThrows7m + totalThrowsField > 0 ? Convert.ToDouble(totalScoreField + totalScore7m) / Convert.ToDouble((totalThrows7m + totalThrowsField) / 100d) : 0;
    }

    /// <summary>
    /// a goalkeeper
    /// </summary>
    public sealed class GoalKeeper : PlayerBase
    {
        /// <summary>
        /// total received goals
        /// </summary>
        public int totalScoreReceivedField { get; set; }
        /// <summary>
        /// total 7m goals
        /// </summary>
        public int totalScoreReceived7m { get; set; }
        /// <summary>
        /// total received throws
        /// </summary>
        public int totalThrowsReceivedField { get;  set; }
        /// <summary>
        /// total 7m throws
        /// </summary>
        public int totalThrowsReceived7m { get; set; }

        /// <summary>
        /// keeper efficiency
        /// </summary>
        public double keeperEfficiency { get; set; }
        /// <summary>
        /// save efficiency
        /// </summary>
        public double saveEfficiency => totalThrowsReceivedField + totalThrowsReceived7m > 0 ? Convert.ToDouble((totalThrowsReceivedField + totalThrowsReceived7m) - totalScoreReceivedField - totalScoreReceived7m) / Convert.ToDouble((totalThrowsReceivedField + totalThrowsReceived7m) / 100d) : 0;
    }

    /// <summary>
/// staff class
/// </summary>
public sealed class Staff
    {
        /// <summary>
        /// id
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// team id
        /// </summary>
        public int teamId { get; set; }
        /// <summary>
        /// name
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// staff rank
        /// </summary>
        public string rank { get; set; }

        /// <summary>
        /// total yellow cards
        /// </summary>
        public int totalYellowCards { get; set; }
        /// <summary>
        /// total 2min
        /// </summary>
        public int total2Min { get; set; }
        /// <summary>
        /// total disqualifcations
        /// </summary>
        public int totalDisqualification { get; set; }

    }


    /// <summary>
/// team class
/// </summary>
public sealed class Team
    {
        /// <summary>
        /// team id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// home team
        /// </summary>
        public bool isHome { get; set; }
        /// <summary>
        /// team name
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// short team name
        /// </summary>
        public string shortName { get; set; }
    }

    /// <summary>
/// statistics class
/// </summary>
public sealed class TeamStats
    {
        /// <summary>
        /// scored team goals
        /// </summary>
        public int scoreField { get; set; }
        /// <summary>
        /// scored 7m
        /// </summary>
        public int score7m { get; set; }
        /// <summary>
        /// yellowcards
        /// </summary>
        public int totalYellowCards { get; set; }
        /// <summary>
        /// total 2 mins
        /// </summary>
        public int total2Min { get; set; }
        /// <summary>
        /// disqualifications
        /// </summary>
        public int totalDisqualifications { get; set; }
        /// <summary>
        /// team timeouts
        /// </summary>
        public int timeOuts { get; set; }
    }
    /// <summary>
/// officials
/// </summary>
public sealed class Officials
    {
        /// <summary>
        /// official id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// official name
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// official given name
        /// </summary>
        public string givenName { get; set; }
        /// <summary>
        /// official type
        /// </summary>
        public string type { get; set; }
    }
    /// <summary>
/// match stats & events
/// </summary>
public sealed class MatchStats
    {
        /// <summary>
        /// Team-home
        /// </summary>
        public TeamStats teamHome { get; set; }
        /// <summary>
        /// team-away
        /// </summary>
        public TeamStats teamAway { get; set; }
    }

    /// <summary>
/// event class
/// </summary>
public sealed class Event
    {
        /// <summary>
        /// event id
        /// </summary>
        public long eventId { get; set; }
        /// <summary>
        /// player id
        /// </summary>
        public int? refObjectId { get; set; }
        /// <summary>
        /// player|staff name
        /// </summary>
        public string refObjectName { get; set; }
        /// <summary>
        /// player or staff
        /// </summary>
        public string refObjectType { get;  set; }
        /// <summary>
        /// dress nr or staff descriptor
        /// </summary>
        public string refObjectDescriptor { get;  set; }
        /// <summary>
        /// team id
        /// </summary>
        public int teamId { get; set; }
        /// <summary>
        /// goalkeeper id
        /// </summary>
        public int? goalKeeperId { get;  set;}
        /// <summary>
        /// goalkeeper team id
        /// </summary>
        public int? goalKeeperTeamId { get;  set; }
        /// <summary>
        /// goalkeeper name
        /// </summary>
        public string goalKeeperName { get; set; }
        /// <summary>
        /// goalkeeper dress nr
        /// </summary>
        public int? goalKeeperNr { get; set; }
        /// <summary>
        /// segment id
        /// </summary>
        public int segmentId { get; set; }
        /// <summary>
        /// phase id
        /// </summary>
        public int phaseId { get; set; }
        /// <summary>
        /// elapsed seconds
        /// </summary>
        public int elapsedSeconds { get; set; }
        /// <summary>
        /// readable game time
        /// </summary>
        public string gameTime => string.Format("{0}:{1}",Convert.ToInt32(elapsedSeconds / 60).ToString().PadLeft(2,'0'),(elapsedSeconds % 60).ToString().PadLeft(2,'0'));
            
        /// <summary>
        /// action code
        /// </summary>
        public string actionCode { get; set; }
        /// <summary>
        /// action
        /// </summary>
        public string actionTextLong { get; set; }
        /// <summary>
        /// home score
        /// </summary>
        public int scoreHome { get; set; }
        /// <summary>
        /// away score
        /// </summary>
        public int scoreAway { get; set; }

        /// <summary>
        /// interal sorting id 
        /// </summary>
        public int internalSortId { get; set; }
        /// <summary>
        /// click datetime
        /// </summary>
        public DateTime? clickDateTime { get; set; }
        
    }
}
