/*
 * Defines the event model that the live-stream client consumes: event kinds used to pick events
 * out of an envelope, clock modes, team sides, and the common event shape whose InternalSortId
 * sets the send order.
 */
using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    #region Interface
    public interface ILiveTickerEventType
    {
        LiveTickerEventType EventType { get; }
    }
    /// <summary>
    /// EnumMember without a Value makes DataContractSerializer write each member by its name.
    /// </summary>
    [DataContract]
    public enum LiveTickerClockGameMode
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Clock_Start = 1,
        [EnumMember]
        Segment_Start = 2,
        [EnumMember]
        Clock_Stop = 3,
        [EnumMember]
        Segment_End = 4,
        [EnumMember]
        Game_End = 5,
        [EnumMember]
        Game_Start = 6
    }
    /// <summary>
    /// Every name here has the same number as its counterpart in LiveTickerClockGameMode, for
    /// example ClockStop and Clock_Stop are both 3, so a cast between the two keeps the meaning.
    /// </summary>
    public enum GameClockModeEnum
    {
        none = 0,
        SegmentStart = 2,
        SegmentEnd = 4,
        GameEnd = 5,
        GameStart = 6,
        ClockStart = 1,
        ClockStop = 3
    }
    /// <summary>
    /// The client selects events by these kinds, and Action and MTOAttack are sent together as one
    /// group.
    /// </summary>
    [DataContract]
    public enum LiveTickerEventType
    {
        [EnumMember]
        Action = 0x01,
        [EnumMember]
        Clock = 0x02,
        [EnumMember]
        GameInfo = 0x03,
        [EnumMember]
        LineUp = 0x04,
        [EnumMember]
        MTOAttack = 0x05,
    }
    #endregion

    public interface ILiveTickerEvent
    {
        #region Internal Use Only Members
        int Seconds { get; set; }
        #endregion
        #region Interface Members
        string ActionCode { get; set; }
        int ScoreHome { get; set; }
        int ScoreAway { get; set; }
        #endregion
        #region Additional Members
        /// <summary>
        /// Action events are ordered by this value before they are sent.
        /// </summary>
        int InternalSortId { get; set; }
        DateTime EventTimeUTC { get; set; }
        #endregion
    }
    //#########################################################################
    #region Common
    [DataContract]
    public enum LiveTickerTeamTypeEnum
    {
        [EnumMember]
        None,
        /// <summary>
        /// Event-->TeamA: Team-Typ "Host"
        /// </summary>
        [EnumMember]
        TeamA,
        /// <summary>
        /// Event-->TeamB: Team-Typ "Visit"
        /// </summary>
        [EnumMember]
        TeamB,
        [EnumMember]
        NoTeam
    }
    #endregion

}
