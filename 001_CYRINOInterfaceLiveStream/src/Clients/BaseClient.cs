/*
 * Holds the online-status flag and the request-logging switch that the clients inherit.
 */
namespace CYRINO.Interface.LiveStream.Clients
{
    public abstract class BaseClient
    {
        internal bool _LastServiceStatusOnline = false;
        internal bool writeRequestToFile = false;
    }
}
