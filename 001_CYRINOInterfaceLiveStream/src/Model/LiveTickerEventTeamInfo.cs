/*
 * Holds one team's name, id, logos and ARGB colour; ToLTReceiverEvent copies each field into a
 * receiver team info, with the logos going to LogoLargeByte and LogoSmallByte.
 */
using System.Runtime.Serialization;

namespace CYRINO.Interface.LiveStream.Model
{
    [DataContract]
    public sealed class LiveTickerEventTeamInfo
    {

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ShortName { get; set; }
        [DataMember]
        public int TeamId { get; set; }
        [DataMember]
        public byte[] LogoLarge { get; set; }
        [DataMember]
        public byte[] LogoSmall { get; set; }
        [DataMember]
        public int ColorArgb { get; set; }
    }
}
