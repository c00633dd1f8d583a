namespace CYRINO.Library.Events
{
    /// <summary>
    /// Raised by a web service client when its online state changes.
    /// </summary>
    public delegate void WebServiceConnectionStateChangedEventHandler(bool Connected);
}
