/*
 * Describes the red tenant's endpoint, with a 5 second timeout and an 8 second error window. The
 * URL is a settings template filled with the server address only. A header token is taken from the
 * config values when both the authPwd and authHeader keys exist. ConfigValues is assigned before
 * SetAuthUserPassword, which reads it.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Security;

namespace CYRINO.Interface.LiveStream.Model
{
    public class RedApiEndpointDefinition : IEndpointDefinition
    {
        public string Url { get; private set; }

        /// <summary>
        /// This class never assigns it, so it stays null; the constructor's address reaches only
        /// Url.
        /// </summary>
        public string ServerIpAddress { get; private set; }

        public int TimeoutInSeconds { get { return 5; } }

        /// <summary>
        /// Maximale Anzahl Sekunden, die Interface zwischen verschiedenen Erfolgreichen aufrufen
        /// für einen Fejler betrachtet.
        /// </summary>
        public int MaxErrorTimeoutInSeconds { get { return 2 * 4; } }


        public InterfaceTenant Tentant
        {
            get { return InterfaceTenant.red; }
        }

        public Dictionary<string, string> ConfigValues { get; private set; }

        public AuthenticationMethod AuthMethod { get; private set; }

        public SecureString AuthUsername { get; private set; }

        public SecureString AuthPassword { get; private set; }

        public RedApiEndpointDefinition(string UrlFromSetting, string ServerIPAddress, Dictionary<string, string> ConfigValues)
        {
            dynamic urlValues = new ExpandoObject();
            urlValues.ServerIpAddress = ServerIPAddress;
            this.Url = LivestreamWebHelper.GetFormattedString(UrlFromSetting, urlValues);
            this.ConfigValues = ConfigValues;
            SetAuthUserPassword();
        }

        private void SetAuthUserPassword()
        {
            // The token comes from authPwd. authHeader must be present, but this class never reads
            // its value.
            if (ConfigValues.ContainsKey("authPwd") && ConfigValues.ContainsKey("authHeader"))
            {
                this.AuthMethod = AuthenticationMethod.HeaderToken;
                SecureString secToken = new SecureString();
                // The token is stored in AuthUsername, and AuthPassword stays null for this
                // tenant.
                LivestreamWebHelper.GetConfigValue(this, "authPwd").ToCharArray().ForEach((c) => secToken.AppendChar(c));
                this.AuthUsername = secToken;
            }
            else
                this.AuthMethod = AuthenticationMethod.None;
        }
    }
}
