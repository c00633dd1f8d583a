namespace CYRINO.Interface.LiveStream.Model
{
    /// <summary>
    /// None is listed first, so an unset AuthenticMethod defaults to None.
    /// </summary>
    public enum AuthenticMethod
    {
        None,
        Basic,
        HeaderToken,
        SessionToken//결과중에 반환된값을 가지고 들어와야하는경우.
    }
}
