using Newtonsoft.Json;

namespace CYRINO.Interface.LiveStream.Model.Nep
{
    /// <summary>
/// api status model
/// </summary>
public sealed class NepApiStatus
    {
        /// <summary>
        /// api status
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Heartbeat status
        /// </summary>
        [JsonProperty(PropertyName = "Endpoint Heartbeat")]
        public string Heartbeat { get; set; }
    }
}
