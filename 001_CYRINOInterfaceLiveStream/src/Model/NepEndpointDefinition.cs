namespace CYRINO.Interface.LiveStream.Model
{
	/// <summary>
	/// Definition of a Nep Endpoint Url with some basic parameters
	/// </summary>
	public class NepEndpointDefinition : IEndpointDefinition
	{
        /// <summary>
        /// Base URL of the Endpoint, e.g. http://192.168.0.123:58176
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// API Key of the Endpoint
        /// </summary>
        public string ApiKey { get; private set; }

		/// <summary>
		/// Timeout for a single request using this definition
		/// </summary>
		public int TimeoutInSeconds => 5;

		/// <summary>
		/// Maximum Error duration until the error becomes true
		/// </summary>
		public int MaxErrorTimeoutInSeconds => 10;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Url">The Base URL of the Endpoint, e.g. http://192.168.0.123:58176</param>
		/// <param name="ApiKey">The API Key to access this endpoint</param>
		public NepEndpointDefinition(string Url, string ApiKey)
        {
            // A null URL or API key becomes an empty string, so both properties never return null.
            // A missing value therefore does not fail here; it fails only when a request is built
            // from it, such as an empty base URL.
            this.Url = Url ?? "";
            this.ApiKey = ApiKey ?? "";
        }
    }
}
