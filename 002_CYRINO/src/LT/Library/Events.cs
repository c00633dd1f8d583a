namespace LT.Library.Events
{
    /// <summary>
    /// Raised by a live-stream interface when the online state of one tenant's receiver changes.
    /// </summary>
    public delegate void LivestreamInterfaceConnectionStateChangedEventHandler(int TenantId, bool Connected);
}
