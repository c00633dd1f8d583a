/*
 * Looks up localized strings in file-based resources in a Resources folder beside the executable
 * and writes them into Windows Forms controls. The culture must be set on the thread before the
 * resource manager is built. GlobalizeApplication does both steps, and ResourceManger and GetText
 * do them lazily on first use. The culture comes from an explicit argument, else the client's
 * config file, else the installed UI culture.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace CYRINO.Updater
{
	public static class ResManager
	{
		private static string m_strResourcePath = AppDomain.CurrentDomain.BaseDirectory + "Resources";

		public static Language Language
		{
			get
			{
				return GetFromCulture(m_strCulture);
			}
		}
		/// <summary>
		/// Names that are not listed fall back to DE, so "fr-FR" gives DE while "fr-CH" gives FR.
		/// Before any culture is chosen m_strCulture is empty, which also gives DE.
		/// </summary>
		private static Language GetFromCulture(string Culture)
		{
			Language mReturn = Language.DE;
			switch (Culture)
			{
				case "de-CH":
					mReturn = Language.DE;
					break;
				case "fr-CH":
					mReturn = Language.FR;
					break;
				case "en-GB":
				case "en-CH":
					mReturn = Language.EN;
					break;
				case "it-CH":
				case "it-IT":
					mReturn = Language.IT;
					break;
			}
			return mReturn;
		}


		private static System.Resources.ResourceManager m_ResManager;
		public static System.Resources.ResourceManager ResourceManger
		{
			get
			{
				if (m_ResManager == null)
				{
					setCulture();
					setResrouce();
				}

				return m_ResManager;
			}
		}

		/// <summary>
		/// A null or empty argument keeps the stored culture. Either way the thread culture is
		/// applied again and the resource manager is rebuilt.
		/// </summary>
		public static void GlobalizeApplication(string Culture)
		{
			if ((Culture != null) & (Culture != string.Empty))
			{
				m_strCulture = Culture;
			}

			setCulture();
			setResrouce();
		}

		private static string m_strCulture = "";
		private static void setCulture()
		{
			System.Globalization.CultureInfo culture;
			// An empty culture means none was chosen yet, so it is taken from the client's config
			// file. If the file, its section or the key is missing, the installed UI culture is used
			// instead.
			if (m_strCulture == "")
			{
				//Config auslesen
				string strfPfad = AppDomain.CurrentDomain.BaseDirectory + "LT.Client.exe.config";

				try
				{
					var settings = getNameValueCollectionSection("userSettings/LT.Client.Properties.Settings", strfPfad);
					m_strCulture = settings["Language"] ?? System.Globalization.CultureInfo.InstalledUICulture.Name;
				}
				catch
				{
					m_strCulture = System.Globalization.CultureInfo.InstalledUICulture.Name;
				}
			}


			// Set culture info  
			culture = new System.Globalization.CultureInfo(m_strCulture);
			// Only the calling thread is changed; string lookups on other threads use their own UI
			// culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
		}

		/// <summary>
		/// Each child element of the section's root becomes one pair: its first attribute value is
		/// the key and its inner text is the value. If the section is missing, GetSection yields
		/// null and the raw-XML access throws into the caller's catch.
		/// </summary>
		private static System.Collections.Specialized.NameValueCollection getNameValueCollectionSection(string section, string filePath)
		{
			string file = filePath;
			// Map file
			System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
			map.ExeConfigFilename = file;
			// Open
			System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(map, System.Configuration.ConfigurationUserLevel.None);
			// Get section
			var sect = config.GetSection(section);
			// Get raw XML
			var rawXml = sect.SectionInformation.GetRawXml();
			System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
			// Output
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(rawXml);
			foreach (System.Xml.XmlNode node in doc.ChildNodes[0])
			{
				nvc.Add((node.Attributes[0].Value), node.InnerText);
			}
			return nvc;
		}

		private static void setResrouce()
		{
			m_ResManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("lan_LT", m_strResourcePath, null);
		}

		/// <summary>
		/// Any exception, such as missing resource files, returns an empty string. A key that is
		/// absent from the files yields null from GetString instead.
		/// </summary>
		public static string GetText(string Name)
		{
			try
			{
				if (m_ResManager == null)
				{
					setCulture();
					setResrouce();
				}

				return m_ResManager.GetString(Name);
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Children are visited whether or not the parent has a Tag. Only controls whose lowercased
		/// runtime type name is listed get the text, so a subclass with a different type name is
		/// skipped. A failing lookup leaves that control unchanged.
		/// </summary>
		public static void SetControlText(Control cParent)
		{
			foreach (Control c in cParent.Controls)
			{
				if (c.Tag != null)
				{
					try
					{
						switch (c.GetType().UnderlyingSystemType.Name.ToString().ToLower())
						{
							case "textbox":
							case "label":
							case "image":
							case "toolstripdropdownbutton":
							case "button":
								c.Text = GetText(c.Tag.ToString());
								break;
						}
					}
					catch { }
				}

				if (c.HasChildren)
				{
					SetControlText(c);
				}
			}
		}

		/// <summary>
		/// Matches the exact runtime type, so subclasses of ControlType are left alone.
		/// </summary>
		public static void SetControlText(Control cParent, Type ControlType)
		{
			foreach (Control c in cParent.Controls)
			{
				if (c.Tag != null)
				{
					if (c.GetType() == ControlType)
					{
						try
						{
							c.Text = GetText(c.Tag.ToString());
						}
						catch { }
					}
				}

				if (c.HasChildren)
				{
					SetControlText(c, ControlType);
				}
			}
		}
	}
}
