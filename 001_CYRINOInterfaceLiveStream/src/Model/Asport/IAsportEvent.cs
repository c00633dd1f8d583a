namespace CYRINO.Interface.LiveStream.Model.Asport
{
    /// <summary>
    /// Common type of the asport models.
    /// </summary>
    public interface IAsportEvent
    {
    }
}
