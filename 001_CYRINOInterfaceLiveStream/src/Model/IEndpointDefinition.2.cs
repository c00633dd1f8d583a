namespace CYRINO.Interface.LiveStream.Model
{
	/// <summary>
	/// Definition of a Endpoint Url with some parameters
	/// </summary>
	public partial interface IEndpointDefinition
	{
		/// <summary>
		/// Entire Endpoint Url (e.g. http://192.168.0.123:58176). In some cases this may also require a defined postfix...
		/// </summary>
		string Url { get; }

		/// <summary>
		/// Timeout for a single request using this definition
		/// </summary>
		int TimeoutInSeconds { get; }

		/// <summary>
		/// Maximum Error duration until the error becomes true
		/// </summary>
		int MaxErrorTimeoutInSeconds { get; }
	}
}
