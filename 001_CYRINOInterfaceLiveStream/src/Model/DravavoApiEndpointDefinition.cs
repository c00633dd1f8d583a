/*
 * Describes the dravavoApi endpoint. The URL is a settings template filled with the server
 * address, the port and a protocol chosen from the port. Basic-auth credentials are copied from
 * the config values into SecureStrings. ConfigValues must be assigned before SetAuthUserPassword
 * runs, because that method reads it.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Security;

namespace CYRINO.Interface.LiveStream.Model
{
    /// <summary>
    /// Endpoint for the dravavoApi tenant: a 2 second request timeout and a 5 second error window.
    /// </summary>
    public class DravavoApiEndpointDefinition : IEndpointDefinition
    {
        public string Url { get; private set; }

        /// <summary>
        /// This class never assigns ServerIpAddress or ServerIpPort, so they stay null and 0. The
        /// constructor's address and port reach only Url.
        /// </summary>
        public string ServerIpAddress { get; private set; }

        public int ServerIpPort { get; private set; }

        public int TimeoutInSeconds { get { return 2; } }

        /// <summary>
        /// Anzahl Sekunde, die für einen Fejler kein Error geloggt wird.
        /// Fester Port sollte hier schneller greifen
        /// </summary>
        public int MaxErrorTimeoutInSeconds { get { return 5; } }

        public InterfaceTenant Tentant
        {
            get { return InterfaceTenant.dravavoApi; }
        }

        public Dictionary<string, string> ConfigValues { get; private set; }

        public AuthenticationMethod AuthMethod { get; private set; }

        public SecureString AuthUsername { get; private set; }

        public SecureString AuthPassword { get; private set; }

        public DravavoApiEndpointDefinition(string UrlFromSetting, string ServerIPAddress, string Port, Dictionary<string, string> ConfigValues)
        {
            dynamic urlValues = new ExpandoObject();
            urlValues.ServerIpAddress = ServerIPAddress;
            urlValues.Port = Port;
            // Only the exact text "443" selects https; any other string, such as "0443", gives
            // http.
            urlValues.HttpProtocol = Port == "443" ? "https" : "http";
            // The template is formatted with this object, which carries the ServerIpAddress, Port
            // and HttpProtocol members.
            this.Url = LivestreamWebHelper.GetFormattedString(UrlFromSetting, urlValues);
            this.ConfigValues = ConfigValues;
            SetAuthUserPassword();
        }

        private void SetAuthUserPassword()
        {
            // Both keys are required: with only one of them, AuthMethod is None and neither
            // credential is set. Each value is read back through GetConfigValue and copied
            // character by character with the ForEach extension, which by default swallows errors
            // on single items.
            if (ConfigValues.ContainsKey("authUser") && ConfigValues.ContainsKey("authPwd"))
            {
                this.AuthMethod = AuthenticationMethod.Basic;
                SecureString secUserName = new SecureString();
                LivestreamWebHelper.GetConfigValue(this, "authUser").ToCharArray().ForEach((c) => secUserName.AppendChar(c));
                this.AuthUsername = secUserName;

                // The variable is reused, but a fresh SecureString is created first, so the
                // username and the password are separate objects.
                secUserName = new SecureString();
                LivestreamWebHelper.GetConfigValue(this, "authPwd").ToCharArray().ForEach((c) => secUserName.AppendChar(c));
                this.AuthPassword = secUserName;
            }
            else
                this.AuthMethod = AuthenticationMethod.None;
        }
    }
}
