using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
/// api status model
/// </summary>
public sealed class AsportApiStatus
    {
        /// <summary>
        /// api status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
