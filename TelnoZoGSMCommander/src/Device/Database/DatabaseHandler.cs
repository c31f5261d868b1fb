/*
 * Stores a GSMDeviceDatabase in one file, either serialized with BinaryFormatter and passed
 * through Crypt, or written as plain XML. Configure sets the static directory, file name and mode,
 * and the getters fall back to defaults when these are null or empty. The parameterless Load and
 * Save build the path Dir/DB_Filename.ext from that state and hand it to the overloads that take
 * an explicit path and mode. Load reports results as Errors codes, with 1 meaning success. Save
 * returns codes only for null data and directory failures, and rethrows serialization and file
 * errors.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using TelnoZo.GSMCommCore.Device.Database;
using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommander.Device.Database
{
	/// <summary>
	/// Handler pro ukládání a načítání databází
	/// </summary>
	public class DatabaseHandler
	{
		/// <summary>
		/// Režimy DatabaseStore handleru
		/// </summary>
		public enum DatabaseMode
		{
			/// <summary>
			/// Binální serializace a RIJNDAEL šifrování
			/// </summary>
			Binary,
			/// <summary>
			/// XML serializace BEZ šifrování
			/// </summary>
			XML
		}

        private const string EXT_BIN = "bdb";
        private const string EXT_XML = "xml";

		/// <summary>
		/// Adresář pro uložení souborů
		/// </summary>
		public static string Dir
		{
			get
			{
				// The default is resolved lazily on first read, and Configure with an empty
				// directory brings it back on the next read.
				if(dir == null || dir == "")
					dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
						+ Path.DirectorySeparatorChar + "TelnoZo" + Path.DirectorySeparatorChar + "GSMCommander";
				return dir;
			}
		}
		private static string dir;

		/// <summary>
		/// Název databáze
		/// </summary>
		public static string DB_Filename
		{
			get
			{
				if(db_filename == null || db_filename == "")
					db_filename = "GSMDB";
				return db_filename;
			}
		}
		private static string db_filename;

		/// <summary>
		/// Režim databáze
		/// </summary>
		private static DatabaseMode Mode = DatabaseMode.XML;

		/// <summary>
		/// Přípona databáze záleží na vybraném režimu
		/// </summary>
		public static string Ext
		{
			get
			{
				// The extension follows whatever Mode is current, so it changes right after
				// Configure.
				if(Mode == DatabaseMode.XML)
					return EXT_XML;
				else
					return EXT_BIN;
			}
		}

		/// <summary>
		/// Nastavení parametrů pro DatabaseStore
		/// </summary>
		/// <param name="directory">Disková cesta k databázi</param>
		/// <param name="dbFn">Název databáze</param>
		/// <param name="mode">Režim</param>
		public static void Configure(string directory, string dbFn, string mode)
		{
			DatabaseMode dbMode;
			// Any string other than exactly "XML", including null or "xml", selects Binary.
			if(mode == "XML")
				dbMode = DatabaseMode.XML;
			else
				dbMode = DatabaseMode.Binary;
			Configure(directory, dbFn, dbMode);
		}

		/// <summary>
		/// Nastavení parametrů pro DatabaseStore
		/// </summary>
		/// <param name="directory">Disková cesta k databázi</param>
		/// <param name="dbFn">Název databáze</param>
		/// <param name="mode">Režim</param>
		public static void Configure(string directory, string dbFn, DatabaseMode mode)
		{
			// Nothing is validated here; null or empty values only take effect as the defaults in
			// the getters.
			dir = directory;
			db_filename = dbFn;
            Mode = mode;
		}

		/// <summary>
		/// Načtou se data z databáze
		/// </summary>
		/// <param name="outDB">Do této proměnné se uloží databáze</param>
		/// <returns>1=OK;-20=IOError;-22=NotFoundError;-24=CorruptError</returns>
		public static int Load(out GSMDeviceDatabase outDB)
		{
			// A missing directory is created here; if that fails, the method returns DB_FILE_IO
			// with outDB null and reads no file.
			if(!Directory.Exists(Dir))
			{
				try
				{
					Directory.CreateDirectory(Dir);
				}
				catch(Exception)
				{
					outDB = null;
					return Errors.DB_FILE_IO;
				}
			}
			// With the defaults in XML mode, this gives <Dir>/GSMDB.xml.
			string filename = Dir + Path.DirectorySeparatorChar + DB_Filename + ".";
            if (Mode == DatabaseMode.Binary) filename += EXT_BIN;
            else filename += EXT_XML;
			return Load(out outDB, filename, Mode);
		}

		/// <summary>
		/// Načtou se data z databáze
		/// </summary>
		/// <param name="outDB">Do této proměnné se uloží databáze</param>
		/// <param name="filename">plná cesta k databázovému souboru</param>
		/// <param name="mode">režim databáze</param>
		/// <returns>1=OK;-20=IOError;-22=NotFoundError;-24=CorruptError</returns>
		public static int Load(out GSMDeviceDatabase outDB, string filename, DatabaseMode mode)
		{
			FileStream fs = null;
			// outDB is assigned before the try block, so every error return leaves it null.
			outDB = null;
			try
			{
				if (mode == DatabaseMode.Binary)
				{
					fs = File.OpenRead(filename);

					BinaryFormatter bf = new BinaryFormatter();

                    // The cast needs Decrypt to return a MemoryStream; any other stream type
                    // raises InvalidCastException, which the general catch reports as DB_FILE_IO.
                    MemoryStream ms = (MemoryStream)Crypt.Decrypt(fs);

                    outDB = (GSMDeviceDatabase)bf.Deserialize(ms);
				}
				if(mode == DatabaseMode.XML) 
				{
					fs = File.OpenRead(filename);

					// The extra types let XmlSerializer handle derived events held through
					// EventBase references; this list must match the one in Save, or the files
					// will not read back.
					XmlSerializer xmlSer = new XmlSerializer(typeof(GSMDeviceDatabase),	new Type[] 
                        { typeof(EventBase), typeof(OrdinaryEvent), typeof(TimeStampEvent), typeof(AppEvent) });
						
					outDB = (GSMDeviceDatabase)xmlSer.Deserialize(fs);
				}
			}
			catch(FileNotFoundException) 
			{
				// A missing file gets its own code, kept apart from other I/O failures. A missing
				// directory falls through to the general catch instead.
				return Errors.DB_FILE_NOT_FOUND;
			}
			catch (SerializationException)
			{
				return Errors.DB_FILE_XML;
			}
			catch (Exception e) 
			{
				// XmlSerializer wraps malformed XML in another exception, so the inner exception
				// is checked to report a corrupt file rather than an I/O error.
				if (e.InnerException != null && e.InnerException.GetType() == typeof(System.Xml.XmlException))
				{
					return Errors.DB_FILE_XML;
				}
				else 
				{
					return Errors.DB_FILE_IO;
				}
			}
			finally 
			{
				// The finally block also runs on the returns inside the catch blocks, so the file
				// is closed on every path.
				if(fs != null)
					fs.Close();
			}

			// A stored array shorter than COUNT_PHONES is grown to that length. For example, 50
			// stored items are copied to indexes 0..49 and the remaining slots stay null. A longer
			// array is kept as it is.
			if (outDB.PhoneItems.Length < Memory.PhoneItems.COUNT_PHONES) 
			{
				PhoneDataItem[] phoneItems = new PhoneDataItem[Memory.PhoneItems.COUNT_PHONES];
				for (int i = 0; i < outDB.PhoneItems.Length; i++) 
				{
					phoneItems[i] = outDB.PhoneItems[i];
				}
				outDB.PhoneItems = null;
				outDB.PhoneItems = phoneItems;
			}

            return 1;
		}

		/// <summary>
		/// Uložení do databáze
		/// </summary>
		/// <param name="data">data k uložení</param>
		/// <returns>1=OK;-20=IOError;-28=NullError</returns>
		public static int Save(GSMDeviceDatabase data)
		{
			if(!Directory.Exists(Dir))
			{
				try
				{
					Directory.CreateDirectory(Dir);
				}
				catch(Exception)
				{
					// As in Load, failing to create the directory is reported as DB_FILE_IO.
					return Errors.DB_FILE_IO;
				}
			}
			string filename = Dir + Path.DirectorySeparatorChar + DB_Filename + ".";
            if(Mode == DatabaseMode.Binary) filename += EXT_BIN;
            else filename += EXT_XML;
			return Save(data, filename, Mode);
		}

		/// <summary>
		/// Uložení do databáze
		/// </summary>
		/// <param name="data">data k uložení</param>
		/// <param name="filename">plná cesta k databázi</param>
		/// <param name="mode">režim databáze</param>
		/// <returns>1=OK;-28=NullError</returns>
		public static int Save(GSMDeviceDatabase data, string filename, DatabaseMode mode)
		{
			FileStream fs = null;
			// Null data returns before any file is opened, so the existing file stays as it is.
			if(data == null)
				return Errors.DB_NO_DATA;

			// The data is serialized in memory first, so a failure leaves the existing file whole.
			try
			{
				if(mode == DatabaseMode.Binary)
				{
					MemoryStream ms = new MemoryStream();

					BinaryFormatter bf = new BinaryFormatter();
					bf.Serialize(ms, data);

                    byte[] encrypted = ((MemoryStream) Crypt.Encrypt(ms)).ToArray();
					// File.Create truncates the existing file only after encryption has succeeded.
					fs = File.Create(filename);
                    fs.Write(encrypted, 0, encrypted.Length);
				}

				if(mode == DatabaseMode.XML) 
				{
					MemoryStream ms = new MemoryStream();
					XmlSerializer xmlSer = new XmlSerializer(typeof(GSMDeviceDatabase),	new Type[] 
                        { typeof(EventBase), typeof(OrdinaryEvent), typeof(TimeStampEvent), typeof(AppEvent) });
					xmlSer.Serialize(ms, data);
					fs = File.Create(filename);
					// WriteTo copies the whole buffer whatever the stream's Position is, so no
					// rewind is needed after serializing.
					ms.WriteTo(fs);
				}
			}
			catch(Exception e) 
			{
				// Failures here are not turned into error codes: the exception reaches the caller
				// after the finally block closes the file.
				throw e;
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
			return 1;
		}
	}
}
