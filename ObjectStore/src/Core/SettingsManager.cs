/*
 * Keeps user preferences in memory as named sections of string key and value pairs. It reads them
 * from an XML file whose root is UserPreferences, with one element per section and one child
 * element per key, and writes them back in the same shape. Typed Get and Set pass through strings:
 * ToString when storing, Convert.ChangeType when reading. Calls that name no section use the
 * Global section, which must exist before such keys can be stored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace ObjectStore.Core
{
	public class SettingsManager
	{
		public const string ROOT_NODE_NAME = "UserPreferences";
		public const string GLOBAL_SECTION_NAME = "Global";

		/// <summary>
		/// Maps a section name to that section's key to value map; a key is unique within a section
		/// but may appear in several sections.
		/// </summary>
		private Dictionary<string, Dictionary<string,string>> sectionsValues;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SettingsManager()
		{
			sectionsValues = new Dictionary<string, Dictionary<string, string>>();
		}

		/// <summary>
		/// Load the settings file into the manager.
		/// </summary>
		/// <param name="filename">XML filename</param>
		internal void LoadFrom (string filename)
		{
			// Merges into the current contents instead of replacing them: existing sections stay,
			// and a key read from the file overwrites one with the same name. Comment nodes are
			// skipped, and an empty section element still creates an empty section. For example,
			// <UserPreferences><Global><Width>640</Width></Global></UserPreferences> gives section
			// Global with key Width set to 640.
			if (!File.Exists (filename)) 
			{
				throw new FileNotFoundException (filename);
			}

			XmlDocument doc = new XmlDocument ();
			doc.Load (filename); 
			XmlNode root = doc.DocumentElement;
			if (root.Name != ROOT_NODE_NAME) 
			{
				throw new XmlException ("Invalid root node..Should be UserPreferences!");
			}
			if( root.HasChildNodes )
			{
				XmlNode node = root.FirstChild;
				while(node != null)
				{
					if( node.NodeType == XmlNodeType.Comment )
					{
						node = node.NextSibling;
						continue;
					}

					string section = node.Name;
					if( !sectionsValues.ContainsKey(section) )
					{
						sectionsValues[section] = new Dictionary<string,string>();
					}
					if (node.HasChildNodes )
					{
						ParseSection( node, section );
					}
						
					node = node.NextSibling;
				}
			}
		}

		/// <summary>
		/// Save the settings to an existing file.
		/// </summary>
		public void SaveTo(string filename)
		{
			// The file must already exist. XmlTextWriter then overwrites it completely from
			// memory, each key becoming an element name and each value that element's text.
			if (!File.Exists (filename)) 
			{
				throw new FileNotFoundException (filename);
			}
			using (XmlTextWriter xmlwriter = new XmlTextWriter(filename,System.Text.Encoding.UTF8))
			{
				xmlwriter.Formatting = Formatting.Indented;
				xmlwriter.WriteStartDocument ();
				xmlwriter.WriteStartElement (ROOT_NODE_NAME);
				if( sectionsValues.Count > 0 )
				{
					foreach(string section in sectionsValues.Keys)
					{
						xmlwriter.WriteStartElement (section);
						foreach(KeyValuePair<string,string> kv in sectionsValues[section])
						{
							xmlwriter.WriteStartElement(kv.Key);
							xmlwriter.WriteValue(kv.Value);
							xmlwriter.WriteEndElement();
						}
						xmlwriter.WriteEndElement();
					}
				}
				xmlwriter.WriteEndElement ();
				xmlwriter.WriteEndDocument ();
			}
		}

		/// <summary>
		/// Helper that parses the settings of a section.
		/// </summary>
		/// <param name="node">Section node.</param>
		/// <param name="section">Section name.</param>
		private void ParseSection( XmlNode node, string section )
		{
			XmlNode child = node.FirstChild;
			while( child != null )
			{
				if( child.NodeType == XmlNodeType.Comment )
				{
					child = child.NextSibling;
					continue;
				}
					
				string key = child.Name;
				// InnerText flattens any nested markup into one string, and when a key repeats
				// within a section the last value wins.
				string value = child.InnerText;

				sectionsValues[section][key] = value;
				
				child = child.NextSibling;
			}
		}

		/// <summary>
		/// Does nothing for an existing section, so it never clears stored values; call it with
		/// GLOBAL_SECTION_NAME before using the one-argument Set or indexer setter.
		/// </summary>
		public void CreateSection(string name)
		{
			if (!sectionsValues.ContainsKey(name) )
			{
				sectionsValues[name] = new Dictionary<string, string>();
			}
		}

		public bool ContainsSection(string name)
		{
			return sectionsValues.ContainsKey(name);
		}

		public bool ContainsKey(string section, string key)
		{
			if(!sectionsValues.ContainsKey(section))
				return false;

			Dictionary<string,string> mapValues = sectionsValues[section];
			return mapValues.ContainsKey(key);
		}

		public bool ContainsKey(string key)
		{
			return ContainsKey(GLOBAL_SECTION_NAME, key);
		}

		/// <summary>
		/// Return the value from a global section.
		/// </summary>
		/// <param name="key">Setting'skey to query.</param>
		/// <returns>Setting's value.</returns>
		public T Get<T>( string key )
		{
			// A missing or empty value gives default(T). Otherwise the text is converted using the
			// current culture, so "640" read as int gives 640, and a missing key read as int gives
			// 0.
			string value = this[key];
			if (string.IsNullOrEmpty(value))
				return default(T);
			return (T)Convert.ChangeType(value, typeof(T));
		}

		/// <summary>
		/// Return the value from a particular settings.
		/// </summary>
		/// <typeparam name="T">Type to return.</typeparam>
		/// <param name="section">Section to look for.</param>
		/// <param name="key">Setting to look for.</param>
		public T Get<T>(string section, string key)
		{
			string value = this[section, key];
			if (string.IsNullOrEmpty(value))
				return default(T);
			return (T)Convert.ChangeType(value, typeof(T));
		}

		/// <summary>
		/// Set a value into a global section.
		/// </summary>
		/// <typeparam name="T">Type to be stored.</typeparam>
		/// <param name="key">Setting's name.</param>
		/// <param name="value">Setting's value.</param>
		public void Set<T>(string key, T value)
		{
			// A null value leaves the stored setting untouched rather than removing it.
			if(value == null)
				return;
			this[key] = value.ToString();
		}

		/// <summary>
		/// Set a value in a particular section.
		/// </summary>
		/// <typeparam name="T">Type to be stored.</typeparam>
		/// <param name="section">Section to store.</param>
		/// <param name="key">Setting's name.</param>
		/// <param name="value">Setting's value.</param>
		public void Set<T>(string section, string key, T value)
		{
			if(value == null)
				return;
			this[section,key] = value.ToString();
		}

		/// <summary>
		/// Set a value into a global section.
		/// </summary>
		/// <param name="key">Setting's name.</param>
		/// <param name="value">Setting's value.</param>
		public void Set(string key, object value)
		{
			if(value == null)
				return;
			this[key] = value.ToString();
		}

		/// <summary>
		/// Set a value in a particular section.
		/// </summary>
		/// <param name="section">Section to store.</param>
		/// <param name="key">Setting's name.</param>
		/// <param name="value">Setting's value.</param>
		public void Set(string section, string key, object value)
		{
			if(value == null)
				return;
			this[section,key] = value.ToString();
		}

		/// <summary>
		/// Indexer to read global settings.
		/// </summary>
		/// <param name="key">Requested setting.</param>
		/// <returns>Global settingi' value.</returns>
		public string this[string key]
		{
			get
			{
				// Returns null when the section or the key is missing, whereas the two-argument
				// indexer returns an empty string.
				if(!sectionsValues.ContainsKey(GLOBAL_SECTION_NAME))
					return null;

				Dictionary<string,string> mapValues = sectionsValues[GLOBAL_SECTION_NAME];
				if(!mapValues.ContainsKey(key))
					return null;
				return mapValues[key];
			}
			set
			{
				// Writes are dropped silently while no Global section exists, unlike the
				// two-argument setter, which creates its section on demand.
				if (!sectionsValues.ContainsKey(GLOBAL_SECTION_NAME))
					return;

				Dictionary<string, string> mapValues = sectionsValues[GLOBAL_SECTION_NAME];
				mapValues[key] = value;
			}
		}

		/// <summary>
		/// Indexer to read particular settings.
		/// </summary>
		/// <param name="section">Section's name.</param>
		/// <param name="key">Setting's name.</param>
		/// <returns>Requested setting's value in </returns>
		public string this[string section, string key]
		{
			get
			{
				if(!sectionsValues.ContainsKey(section))
					return string.Empty;

				Dictionary<string,string> mapValues = sectionsValues[section];
				if(!mapValues.ContainsKey(key))
					return string.Empty;

				return mapValues[key];
			}
			set
			{
				Dictionary<string,string> mapValues;
				if(!sectionsValues.TryGetValue(section, out mapValues))
				{
					mapValues = new Dictionary<string,string>();
					sectionsValues.Add(section, mapValues);
				}
				mapValues[key] = value;
			}
		}
	}
}
