using System;
using System.Security;
using System.Windows.Forms;
using CYRINO.Library.Security;

namespace CYRINO.Updater
{
	/// <summary>
	/// Started by the client as: CYRINO.Updater.exe title:"Live-Ticker" version:2.1.0 archive:update.zip [code:…] [bridge:true],
	/// the same key:value form the updater passes on to the version bridge.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// The update package's password is not part of this repository: a placeholder, held as
		/// LivestreamWebHelper holds its keys.
		/// </summary>
		const string c_ZipPWD = "<ZIP_PASSWORD>";

		public static string Title { get; private set; } = "";
		public static string NewVersionString { get; private set; } = "";
		public static string UpdateArchive { get; private set; } = "";
		public static bool IsBridgeVersion { get; private set; } = false;
		public static SecureString UpdateVerifyCode { get; private set; } = new SecureString();

		public static SecureString ZipPWD
		{
			get
			{
				var sec = new SecureString();
				foreach (char ch in c_ZipPWD) sec.AppendChar(ch);
				return sec;
			}
		}

		public static string ConvertSecureStringToString(SecureString Value)
		{
			return PasswordGenerator.ConvertSecureStringToString(Value);
		}

		[STAThread]
		static void Main(string[] args)
		{
			foreach (string arg in args)
			{
				int colon = arg.IndexOf(':');
				if (colon < 0) continue;
				string value = arg.Substring(colon + 1).Trim('"');
				switch (arg.Substring(0, colon).ToLower())
				{
					case "title": Title = value; break;
					case "version": NewVersionString = value; break;
					case "archive": UpdateArchive = value; break;
					case "code": foreach (char ch in value) UpdateVerifyCode.AppendChar(ch); break;
					case "bridge": IsBridgeVersion = value.ToLower() == "true"; break;
				}
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain6041());
		}
	}

	public enum UpdateMode
	{
		Initial,
		Copy,
		Done
	}

	public enum Language
	{
		DE,
		FR,
		EN,
		IT
	}
}
