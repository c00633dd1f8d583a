/*
 * Declares the route and game id each Nep event exposes.
 */
using CYRINO.Interface.Model;

namespace CYRINO.Interface.LiveStream.Model.Nep
{
    public interface INepEvent
    {
        string route { get; }
        int gameId { get; }
    }
}
