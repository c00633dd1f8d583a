/*
 * Tenants an endpoint can belong to, each with a fixed numeric value.
 */
namespace CYRINO.Interface.LiveStream
{
    public enum InterfaceTenant
    {
        dravavoApi = 10,
        red = 99
    }
}
