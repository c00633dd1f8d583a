/*
 * Describes an endpoint's tenant, string config values and authentication, with credentials held
 * as SecureString; the client reads its Url, TimeoutInSeconds and config values through it.
 */
using System.Collections.Generic;
using System.Security;

namespace CYRINO.Interface.LiveStream.Model
{
    public partial interface IEndpointDefinition
    {
        CYRINO.Interface.LiveStream.InterfaceTenant Tentant { get; }
        Dictionary<string, string> ConfigValues { get; }

        AuthenticationMethod AuthMethod { get; }
        SecureString AuthUsername { get; }
        SecureString AuthPassword { get; }
    }
    public enum AuthenticationMethod
    {
        None,
        Basic,
        HeaderToken,
        SessionToken
    }

}
