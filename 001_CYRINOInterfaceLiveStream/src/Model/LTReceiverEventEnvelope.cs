/*
 * Wraps LTReceiverEvent items under the JSON key events. The parameterless constructor starts with
 * an empty list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CYRINO.Interface.LiveStream.Model
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class LTReceiverEventEnvelope : ILTReceiverEvent
    {
        public LTReceiverEventEnvelope()
        {
            this.Events = new List<LTReceiverEvent>();
        }

        /// <summary>
        /// Keeps the caller's list reference; if it is null, Events is null and the events key is
        /// left out of the JSON.
        /// </summary>
        public LTReceiverEventEnvelope(List<LTReceiverEvent> LTEvents)
        {
            this.Events = LTEvents;
        }

        [JsonProperty("events")]
        public List<LTReceiverEvent> Events { get; set; }
    }
}
