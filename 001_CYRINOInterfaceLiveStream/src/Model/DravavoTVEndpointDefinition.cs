namespace CYRINO.Interface.LiveStream.Model
{
	/// <summary>
	/// Definition of a DravavoTV Endpoint Url with some basic parameters
	/// </summary>
	public class DravavoTVEndpointDefinition : IEndpointDefinition
	{
		/// <summary>
		/// Fixed DravavoTV Port to use
		/// </summary>
		private const int c_Port = 58176;


		/// <summary>
		/// Base URL of the Endpoint, e.g. http://192.168.0.123
		/// </summary>
		public string ServerAddress { get; private set; }

		/// <summary>
		/// Full URL of the Endpoint, e.g. http://192.168.0.123:58176
		/// </summary>
		public string Url => this.ServerAddress + ":" + DravavoTVEndpointDefinition.c_Port.ToString();

		/// <summary>
		/// Fixed Port used for DravavoTV
		/// </summary>
		public int Port => DravavoTVEndpointDefinition.c_Port;

		/// <summary>
		/// Timeout for a single request using this definition
		/// </summary>
		public int TimeoutInSeconds => 2;

		/// <summary>
		/// Maximum Error duration until the error becomes true
		/// </summary>
		public int MaxErrorTimeoutInSeconds => 5;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ServerAddress">The IP Address of the Server (e.g. 192.168.0.123)</param>
		public DravavoTVEndpointDefinition(string ServerAddress)
		{
			this.ServerAddress = ServerAddress;
		}
	}
}
