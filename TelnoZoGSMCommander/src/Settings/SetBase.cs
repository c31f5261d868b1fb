/*
 * Settings types for XML serialization. XMLHashtable implements IXmlSerializable by hand and
 * writes its entries as dictionary/item/key/value elements, reading them back as string pairs.
 * BOSettings is a plain object of public fields for XmlSerializer; only AutoEvLoadingInterval has
 * logic, keeping the interval at 1 or more.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace TelnoZo.GSMCommander.Settings 
{
	/// <summary>
	/// XML serializovatelný Hashtable.
	/// </summary>
	public class XMLHashtable : Hashtable, IXmlSerializable 
	{
		/// <summary>
		/// Schéma, nepoužito
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema() 
		{
			// Returning null is permitted by IXmlSerializable when no schema is supplied.
			return null;
		}

		/// <summary>
		/// Read - vnitřní funkce
		/// </summary>
		public void ReadXml (XmlReader reader) 
		{
			// These calls step from the wrapper element into its content, where the dictionary
			// element begins.
			reader.Read ();
			reader.MoveToContent ();
			// An empty table is written as <dictionary />, which has no end tag of its own.
			bool empty = reader.IsEmptyElement;
			reader.ReadStartElement ("dictionary");

			while (!empty && reader.NodeType != XmlNodeType.EndElement) 
			{
				reader.ReadStartElement ("item");
				string key = reader.ReadElementString ("key");
				string val = reader.ReadElementString ("value");
				reader.ReadEndElement ();

				reader.MoveToContent ();
				// Keys and values come back as strings whatever their type was before saving,
				// because WriteXml stores ToString(). A repeated key makes Add throw.
				this.Add (key, val);
			}

			if (!empty) reader.ReadEndElement ();
			// The wrapper's end tag is read too, so the members after this table are read in place.
			reader.ReadEndElement ();
		}

		/// <summary>
		/// Write - vnitřní funkce
		/// </summary>
		public void WriteXml (XmlWriter writer) 
		{
			writer.WriteStartElement ("dictionary");
			// Items are written in hashtable enumeration order, not in insertion order.
			foreach (object key in this.Keys) 
			{
				object value = this [key];

				writer.WriteStartElement ("item");
				writer.WriteElementString ("key", key.ToString ());
				writer.WriteElementString ("value", value.ToString ());
				writer.WriteEndElement ();
			}
			writer.WriteEndElement ();
		}
	}

	/// <summary>
	/// Základní objekt obsahující nastavení.
	/// </summary>
	public class BOSettings 
	{
		/// <summary>
		/// Obsahuje číslo jazyka
		/// </summary>
		public int Language;
		/// <summary>
		/// Jméno databázového soubour (bez přípony a adresáře)
		/// </summary>
		public string DB_Filename;
		/// <summary>
		/// Adresář, kde jsou ukládány databáze kontaktů (absolutní cesta bez lomítka na konci)
		/// </summary>
		public string Folder;
		/// <summary>
		/// Formát, který je pro uložení databáze používán
		/// </summary>
		public string Format;
		/// <summary>
		/// Hodnota standardní číselné předpony
		/// </summary>
		public string NumberPrefix;
		/// <summary>
		/// Jsou ToolTips zakázáný
		/// </summary>
		public bool ToolTipsDisabled;
		/// <summary>
		/// Kasovat aplikační události z paměti (vypalovat)
		/// </summary>
		public bool StoreAppEvents;

		/// <summary>
		/// Zapnout automatické stahování (pouze při online)
		/// </summary>
		public bool AutoEvLoadingEnabled;
		private int autoEvLoadingInterval;
		/// <summary>
		/// Interval automatického stahování (v sekundách)
		/// </summary>
		public int AutoEvLoadingInterval 
		{
			get 
			{
				// The getter clamps as well, so the field's initial 0 reads as 1. For example, 0
				// or -5 both give 1.
				return (autoEvLoadingInterval > 0 ? autoEvLoadingInterval : 1);
			}
			set 
			{
				// Zero and negative values are stored as 1, so the interval is always at least one
				// second.
				autoEvLoadingInterval = (value > 0 ? value : 1);
			}
		}
	}
}
