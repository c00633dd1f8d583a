using CYRINO.Library.Extensions;
using CYRINO.Library.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;

namespace CYRINO.Interface.LiveStream.Model
{
    #region Internal Models
    public interface ILTReceiverBase
    {
        DateTime EventTimeUTC { get; }
    }
    /// <summary>
    /// Common type of everything converted for the receiver; the shapes share no member.
    /// </summary>
    public interface ILTReceiverEvent
    {
    }
    /// <summary>
    /// Serialized as an object with an "Events" array holding the given events in their given
    /// order.
    /// </summary>
    internal class LTReceiverEventEnvelope<T> where T : ILTReceiverEvent
    {
        public List<T> Events { get; private set; }
        public LTReceiverEventEnvelope(IEnumerable<T> Events)
        {
            this.Events = Events.ToList();
        }
    }
    #endregion

}
