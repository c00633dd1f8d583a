using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
    /// Asport Team Model
    /// </summary>
    public sealed class AsportTeam : IAsportEvent
    {
        /// <summary>
        /// Unique ID of team
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
        /// <summary>
        /// Name of team
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// A short name of the team - max. 3 digits (optional)
        /// </summary>
        [JsonProperty("shortName")]
        public string ShortName { get; set; }
        /// <summary>
        /// Smaller team logo size (e.g. 50x50px - optional)
        /// </summary>
        [JsonProperty("logoSmall")]
        public byte[] LogoSmall { get; set; }
        /// <summary>
        /// Larger team logo size (e.g. 400x400px - optional)
        /// </summary>
        [JsonProperty("logoLarge")]
        public byte[] LogoLarge { get; set; }
    }
}
