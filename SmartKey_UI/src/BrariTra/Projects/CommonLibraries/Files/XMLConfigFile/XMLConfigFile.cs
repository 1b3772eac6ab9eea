/*
 * Keeps a settings document in memory as a root element holding section elements, each with entry
 * elements that carry key and value attributes. The constructor loads the existing file, or starts
 * an empty document with a versioned root. Nothing reaches disk until Close saves the whole
 * document. The usual sequence is construct, read or write, then Close. WriteEntry and ReadEntry
 * return false on success and true on any failure.
 */
using System;
using System.Xml;
using System.IO;

namespace BrariTra.Projects.CommonLibraries.Files.XMLConfigFile
{
	/// <summary>
	/// Gestione dei file di configurazione XML
	/// </summary>
	public class XMLConfigFile
	{
		/// <summary>
		/// All reads and writes go to this document, and Close saves it to m_FileName.
		/// </summary>
		private XmlDocument m_xmldoc;
		private string m_FileName;

		/// <summary>
		/// Crea un file XML per la memorizzazione delle informazioni di configurazione
		/// </summary>
		/// <param name="FileName">Nome del file da aprire o creare</param>
		/// <param name="ForceOverwriting">Forza la creazione del file anche se il file e' gia' esistente</param>
		public XMLConfigFile( string FileName, bool ForceOverwriting )
		{
			m_FileName = FileName;
			m_xmldoc = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities that the file
			// refers to.
			m_xmldoc.XmlResolver = null;

			// With ForceOverwriting, the existing content is ignored. The file on disk is replaced
			// only when Close saves.
			if( !File.Exists( FileName ) || ForceOverwriting )
			{
				m_xmldoc.AppendChild( m_xmldoc.CreateXmlDeclaration( "1.0", "utf-16", null ) );
				XmlElement root = m_xmldoc.CreateElement( "Configuration-File-Root" );
				root.SetAttribute( "Version", "1.0" );
				m_xmldoc.AppendChild( root );
			}
			else
			{
				// A malformed file makes Load throw, and the exception leaves the constructor.
				m_xmldoc.Load( FileName );
			}
		}

		/// <summary>
		/// Scrive un valore in un file XML
		/// </summary>
		/// <param name="SectionName">Sezione del file in cui scrivere il valore</param>
		/// <param name="KeyName">Chiave da associare al valore</param>
		/// <param name="KeyValue">Valore da scrivere</param>
		/// <returns>Error code: 0 - OK</returns>
		public bool WriteEntry( string SectionName, string KeyName, string KeyValue )
		{
			try
			{
				// Cerca la sezione, se non la trova la crea
				XmlNode node = m_xmldoc.DocumentElement.SelectSingleNode( SectionName );
				// A missing section is created and appended under the root, so the first write to
				// any section succeeds.
				if( node == null )
				{
					node = m_xmldoc.CreateElement( SectionName );
					m_xmldoc.DocumentElement.AppendChild( node );
				}

				// Cerca la chiave all'interno della sezione, se non la trova la crea
				XmlElement entry = (XmlElement)node.SelectSingleNode( "entry[@key='" + KeyName + "']" );
				// A new entry starts with only its key attribute. The key is inserted between
				// single quotes in the query, so a key that contains a quote makes the query
				// throw, and the method returns true.
				if( entry == null )
				{
					entry = m_xmldoc.CreateElement( "entry" );
					entry.SetAttribute( "key", KeyName );
				}

				// Scrivi il valore associato alla chiave
				entry.SetAttribute( "value", KeyValue );
				// AppendChild also moves an entry that is already in the tree. Updating an
				// existing key therefore moves it to the end of its section instead of duplicating
				// it.
				node.AppendChild( entry );
			}
			catch
			{
				// Any exception is reported as true, meaning the write failed.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Legge un valore da un file di configurazione XML
		/// </summary>
		/// <param name="SectionName">Sezione su cui leggere il valore</param>
		/// <param name="KeyName">Chiave della quale leggere il valore</param>
		/// <param name="KeyValue">Valore ritornato</param>
		/// <returns>Error code: 0 - OK</returns>
		public bool ReadEntry( string SectionName, string KeyName, out string KeyValue )
		{
			// Set first so that every failure path returns an empty string instead of an
			// unassigned value.
			KeyValue = string.Empty;
			try
			{
				// Cerca la sezione 
				XmlNode node = m_xmldoc.DocumentElement.SelectSingleNode( SectionName );
				if( node == null )
				{
					// Sezione non trovata, ritorna con errore
					return true;
				}

				// Cerca la chiave all'iterno della sezione
				XmlElement entry = (XmlElement)node.SelectSingleNode( "entry[@key='" + KeyName + "']" );
				if( entry == null )
				{
					// Chiave non trovata, ritorna con errore
					return true;
				}

				// Leggi il valore associato alla chiave
                KeyValue = entry.Attributes["value"].Value;
			}
			catch
			{
				// An entry that has no value attribute throws on the read above and ends here with
				// true.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Legge un valore da un file di configurazione XML
		/// </summary>
		/// <param name="SectionName">Sezione su cui leggere il valore</param>
		/// <param name="KeyName">Chiave della quale leggere il valore</param>
		/// <param name="KeyValue">Valore ritornato</param>
		/// <returns>Error code: 0 - OK</returns>
		public bool ReadEntry( string SectionName, string KeyName, out int KeyValue )
		{
			bool err;
            string value;
        
			err = ReadEntry( SectionName, KeyName, out value );
            if (err == false)
            {
                // Non-numeric text, including an empty value, gives 0 together with the error
                // flag true.
                err = !int.TryParse(value, out KeyValue);
            }
            else
            {
                // On a missing section or key the caller gets 0 together with the error flag true.
                KeyValue = 0;
            }

			return err;
		}

		/// <summary>
		/// Chiude il file di configurazione
		/// </summary>
		public void Close()
		{
			// Writes the whole in-memory document back, overwriting the file. Reads-only sessions
			// are rewritten too.
			m_xmldoc.Save( m_FileName );
		}
	}
}
