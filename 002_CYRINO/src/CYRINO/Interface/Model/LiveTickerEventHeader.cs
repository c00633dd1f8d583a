using System;
using System.Runtime.Serialization;

namespace CYRINO.Interface.Model
{
    /// <summary>
    /// Specialized live ticker event for game information, teams and header.
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventHeader : LiveTickerEventBase
    {
        /// <summary>
        /// Gets or sets the game number.
        /// </summary>
        [DataMember]
        public int GameNr { get; set; }

        /// <summary>
        /// Gets or sets the game date and time.
        /// </summary>
        [DataMember]
        public DateTime GameDateTime { get; set; }

        /// <summary>
        /// Gets or sets the game info.
        /// </summary>
        [DataMember]
        public string GameInfo { get; set; }

        /// <summary>
        /// Gets or sets the home team info data.
        /// </summary>
        [DataMember]
        public LiveTickerEventTeamInfo TeamInfoHome { get; set; }

        /// <summary>
        /// Gets or sets the away team info data.
        /// </summary>
        [DataMember]
        public LiveTickerEventTeamInfo TeamInfoAway { get; set; }

        /// <summary>
        /// Gets or sets the venue name.
        /// </summary>
        [DataMember]
        public string VenueName { get; set; }

        /// <summary>
        /// Gets or sets the liga cup identifier.
        /// </summary>
        [DataMember]
        public int LigaCupId { get; set; }

        /// <summary>
        /// Gets or sets the liga cup short name.
        /// </summary>
        [DataMember]
        public string LigaCupShort { get; set; }

        /// <summary>
        /// Gets or sets the liga cup long name.
        /// </summary>
        [DataMember]
        public string LigaCupLong { get; set; }

        /// <summary>
        /// Gets or sets the name of referee 1.
        /// </summary>
        [DataMember]
        public string Referee1Name { get; set; }

        /// <summary>
        /// Gets or sets the name of referee 2.
        /// </summary>
        [DataMember]
        public string Referee2Name { get; set; }

        /// <summary>
        /// Gets or sets the count of periods.
        /// </summary>
        [DataMember]
        public int SegmentQty { get; set; }

        /// <summary>
        /// Not serialized, but used internally - period duration in seconds
        /// </summary>
        public int SegmentDurationInSeconds { get; set; }
    }

    /// <summary>
    /// Represents team information for a specific side (home or away).
    /// </summary>
    [DataContract]
    public sealed class LiveTickerEventTeamInfo
    {
        /// <summary>
        /// Gets or sets the team name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the team short name.
        /// </summary>
        [DataMember]
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or sets the team identifier.
        /// </summary>
        [DataMember]
        public int TeamId { get; set; }

        /// <summary>
        /// Gets or sets the team logo (large).
        /// </summary>
        [DataMember]
        public byte[] LogoLarge { get; set; }

        /// <summary>
        /// Gets or sets the team logo (small).
        /// </summary>
        [DataMember]
        public byte[] LogoSmall { get; set; }

        /// <summary>
        /// Gets or sets the team color.
        /// </summary>
        [DataMember]
        public int ColorArgb { get; set; }
    }
}
