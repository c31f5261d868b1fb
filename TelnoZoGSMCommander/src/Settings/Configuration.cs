/*
 * Keeps application settings in one static key-value table that is written to and read from an XML
 * file under the user's local application data folder. The static constructor sets the folder and
 * file paths and starts with an empty table. BuildDefaultConfig and Set fill the table, and the
 * typed getters convert stored values when they are read. Save and Load move the whole table
 * through XmlSerializer; they do not throw but return false and keep the error message in Fault.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander.Settings
{
	/// <summary>
	/// Application configuration stored as an XML file.
	/// </summary>
	public class Configuration
	{
		public static readonly String DATAFOLDER_PATH;
		public static readonly String CONFIGFILE_NAME;
        public static readonly String CONFIGFILE_FULLNAME;
        
        /// <summary>
        /// Every caller shares this table, and Load replaces the whole object, so keys that are
        /// missing from the file are gone after a successful load.
        /// </summary>
        private static XMLHashtable dataItems;
		private static string fault;

		/// <summary>
		/// Holds the message of the last failed Save or Load; a later success leaves it unchanged,
		/// so read it only right after a false return.
		/// </summary>
		public static string Fault
		{
			get {
				return fault;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Configuration()
		{
		}

		/// <summary>
		/// Finalizing any instance writes the shared static table to disk.
		/// </summary>
		~Configuration ()
		{
			Save();
		}

		/// <summary>
		/// Overwrites any existing values for these keys, so calling it after Load replaces the
		/// loaded settings with these defaults.
		/// </summary>
		public static void BuildDefaultConfig()
		{
			Set(GSMCommander.Settings.GSMConfigurationItems.App.ActiveLanguage, GSMCommander.Localization.Texts.Language.CULTURE_CZ);
			Set(GSMConfigurationItems.App.DefaultNumberPrefix, "+420");
			Set(GSMConfigurationItems.App.Database.Folder, DATAFOLDER_PATH);
			Set(GSMConfigurationItems.App.Database.Format, "BIN");
			Set(GSMConfigurationItems.App.Window.PositionX, 0);
			Set(GSMConfigurationItems.App.Window.PositionY, 0);
			Set(GSMConfigurationItems.App.Window.Width, 800);
			Set(GSMConfigurationItems.App.Window.Height, 600);
		}


		/// <summary>
		/// Returns true when the key already existed and its value was replaced, and false when the
		/// key was added.
		/// </summary>
		public static bool Set(string key, object val)
		{
			bool result = dataItems.ContainsKey(key);
			dataItems[key] = val;
			return result;
		}

		/// <summary>
		/// Values pass through Convert, so an int stored by BuildDefaultConfig such as 800 reads
		/// back as "800" here and as 800 through GetInt.
		/// </summary>
		public static string GetString(string key)
		{
			return Convert.ToString(dataItems[key]);
		}

		public static int GetInt(string key)
		{
			return Convert.ToInt32(dataItems[key]);
		}

		public static byte GetByte(string key)
		{
			return Convert.ToByte(dataItems[key]);
		}

		public static double GetDouble(string key)
		{
			return Convert.ToDouble(dataItems[key]);
		}
		
		public static bool GetBool(string key)
		{
			return Convert.ToBoolean(dataItems[key]);
		}

		/// <summary>
		/// Saves the config to the config file.
		/// </summary>
		public static bool Save()
		{
			XmlSerializer serial = null;
			FileStream fs = null;
			try {
				if (!Directory.Exists(DATAFOLDER_PATH)) {
					Directory.CreateDirectory(DATAFOLDER_PATH);
				}
				// FileMode.Create truncates an existing file, so the serialized table replaces the
				// previous contents in full.
				fs = new FileStream(CONFIGFILE_FULLNAME, FileMode.Create);
				serial = new XmlSerializer(dataItems.GetType());
				serial.Serialize(fs, dataItems);
			}
			catch (Exception ex) {
				fault = ex.Message;
				return false;
			}
			finally {
				if (fs != null) {
					fs.Close();
				}
			}
			return true;
		}

		/// <summary>
		/// Loads the config from the config file.
		/// </summary>
		public static bool Load()
		{
			XmlSerializer serial = null;
			FileStream fs = null;
			try {
				// A missing file counts as a failure and leaves the table as it was, so any
				// defaults set earlier stay in effect.
				if(!File.Exists(CONFIGFILE_FULLNAME)) {
					fault = CONFIGFILE_NAME + " not found!";
					return false;
				}
				fs = new FileStream(CONFIGFILE_FULLNAME, FileMode.Open);
				serial = new XmlSerializer(dataItems.GetType());
				dataItems = (XMLHashtable)serial.Deserialize(fs);
			}
			catch(Exception ex) {
				fault = ex.Message;
				return false;
			}
			finally {
				if (fs != null) {
					fs.Close();
				}
			}
			return true;
		}
		
		static Configuration()
		{
			DATAFOLDER_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "TelnoZo" + Path.DirectorySeparatorChar + "GSMCommander";
			CONFIGFILE_NAME = "GSMCommander.config";
            // For example: LocalApplicationData\TelnoZo\GSMCommander\GSMCommander.config.
            CONFIGFILE_FULLNAME = DATAFOLDER_PATH + Path.DirectorySeparatorChar + CONFIGFILE_NAME;
            dataItems = new XMLHashtable();
			fault = String.Empty;
		}
	}
}
