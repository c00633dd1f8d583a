using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Interface for live ticker events.
    /// </summary>
    public interface ILiveTickerEvent
    {
        /// <summary>
        /// Gets or sets the game elapsed time.
        /// </summary>
        int Seconds { get; set; }

        /// <summary>
        /// Gets or sets the action code identifying the event type.
        /// </summary>
        string ActionCode { get; set; }

        /// <summary>
        /// Gets or sets the home team score.
        /// </summary>
        int ScoreHome { get; set; }

        /// <summary>
        /// Gets or sets the away team score.
        /// </summary>
        int ScoreAway { get; set; }

        /// <summary>
        /// Gets or sets the internal sort ID for ordering events with identical timestamps.
        /// </summary>
        int InternalSortId { get; set; }
    }

    /// <summary>
    /// Game clock mode indicating the current state of the game timer.
    /// Defines the lifecycle of clock operations at segment and game level.
    /// </summary>
    [DataContract]
    public enum LiveTickerClockGameMode
    {
        /// <summary>
        /// None is 0, so a Mode that is never set reads as None. The other members take implicit
        /// values in declaration order, and EnumMember serializes them by name, so renaming one
        /// breaks clients.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        Clock_Start,
        [EnumMember]
        Segment_Start,
        [EnumMember]
        Clock_Stop,
        [EnumMember]
        Segment_End,
        [EnumMember]
        Game_End,
        /// <summary>
        /// Game_Start comes last, with value 6. Insert new members after it, because inserting
        /// earlier shifts the numbers of every member below.
        /// </summary>
        [EnumMember]
        Game_Start
    }
}
