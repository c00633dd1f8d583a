namespace CYRINO.Interface.LiveStream.Model.Nep
{
    /// <summary>
/// nep envelope
/// </summary>
public sealed class NepEnvelope
    {
        /// <summary>
        /// Event
        /// </summary>
        public INepEvent Event { get; set; }

        /// <summary>
        /// route
        /// </summary>
        public string Route => Event?.route;
        /// <summary>
        /// game id
        /// </summary>
        public int GameId => Event?.gameId ?? 0;

        /// <summary>
        /// evtl error message
        /// </summary>
        public string ErrorMessage { get; set;}
    }
}
