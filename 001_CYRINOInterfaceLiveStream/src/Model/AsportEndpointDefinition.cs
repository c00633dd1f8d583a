using System.Linq;

namespace CYRINO.Interface.LiveStream.Model
{
	/// <summary>
	/// Definition of a Asport Endpoint Url with some basic parameters
	/// </summary>
	public class AsportEndpointDefinition : IEndpointDefinition
	{
        /// <summary>
        /// Base URL of the Endpoint, e.g. dc1.asport.at
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// AUTH Hash of the Endpoint
        /// </summary>
        public string Authorization { get; private set; }
        /// <summary>
        /// UserContextID for Asport Request
        /// </summary>
        public string UserContextId { get; private set; }

		/// <summary>
		/// Timeout for a single request using this definition
		/// </summary>
		public int TimeoutInSeconds => 2;

		/// <summary>
		/// Maximum Error duration until the error becomes true
		/// </summary>
		public int MaxErrorTimeoutInSeconds => 10;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Url">The Base URL of the Endpoint, e.g. dc1.asport.at</param>
		/// <param name="AuthToken">The auth token for asport</param>
		/// <param name="ContextId">The UserContextId from asport</param>
		public AsportEndpointDefinition(string Url, string AuthToken, string ContextId)
        {
            // Each null argument becomes an empty string, so Url, Authorization and UserContextId
            // never return null. The URL example has no scheme, e.g. "dc1.asport.at", unlike the
            // other definitions, so whoever builds requests from it must add one.
            this.Url = Url ?? "";
            // An empty auth token is kept as an empty string rather than rejected, so a missing
            // token only surfaces when the endpoint refuses the request.
            this.Authorization = AuthToken ?? "";
            this.UserContextId = ContextId ?? "";
        }
    }
}
