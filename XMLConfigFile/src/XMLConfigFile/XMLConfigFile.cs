using System;
using System.Xml;
using System.IO;

namespace XMLConfigFile
{
    public class XMLConfigFile
    {
        private XmlDocument m_xmldoc;
        private string m_FileName;

        /// <summary>
        /// Open or Create the Configuration File of the given Filename
        /// <para> If the FileName refers to an existing Configuration File (which is a XML File) it gets loaded</para>
        /// <para> If the FileName refers to a non existing Configuration File or <see cref="ForceOverwriting">ForceOverwriting</see> == <value>true</value> a new XMLTree-Structure which can contains entries is created</para>
        /// <para> After all changes are done to the file the file should be closed with <see cref="Close">Close()</see>.</para>
        /// </summary>
        /// <param name="FileName">Path to the file which should be opened/created</param>
        /// <param name="ForceOverwriting">Ignores if the File already exists and creates a new XMLTree</param>
        public XMLConfigFile(string FileName, bool ForceOverwriting)
        {
            m_FileName = FileName;
            //init
            m_xmldoc = new XmlDocument();
            //check if file exists or if overwriting is set
            if (!File.Exists(FileName) || ForceOverwriting)
            {
                //create new file
                //write standard xml header
                m_xmldoc.AppendChild(m_xmldoc.CreateXmlDeclaration("1.0", "utf-16" /* utf-16 = unicode*/, null));
                XmlElement confroot = m_xmldoc.CreateElement("Configuration-File-Root");
                confroot.SetAttribute("Version", "1.0");
                m_xmldoc.AppendChild(confroot);
            }
            else
            {
                m_xmldoc.Load(FileName);
            }
        }

        private static XmlElement FindEntry(XmlNode section, string KeyName)
        {
            foreach (XmlNode node in section.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == "entry" && element.HasAttribute("key") && element.GetAttribute("key") == KeyName)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes an entry to the Configuration File (actually to the XMLTree-Structure)
        /// </summary>
        /// <param name="SectionName">Name of the Section where the <paramref name="KeyName">KeyName</paramref> and its <paramref name="KeyValue">KeyValue</paramref> should be saved</param>
        /// <param name="KeyName">Name of the Key wich is combined with the <paramref name="KeyValue">KeyValue</paramref></param>
        /// <param name="KeyValue">Value of the Key which is identified by the <paramref name="KeyName">KeyName</paramref></param>
        /// <returns>returns <value>False</value> everythings OK and the entry is written <para> and </para> <value>True</value> if an error (ex. out of memory) occours</returns>
        /// <remarks>Note that the entrys are written in memory</remarks>
        public Boolean WriteEntry(string SectionName, string KeyName, string KeyValue)
        {
            try
            {
                XmlNode section = m_xmldoc.DocumentElement[SectionName];
                if (section == null)
                {
                    //create new section
                    section = m_xmldoc.CreateElement(SectionName);
                    m_xmldoc.DocumentElement.AppendChild(section);

                }
                //search for the key
                XmlElement key = FindEntry(section, KeyName);
                if (key == null)
                {
                    //create key
                    key = m_xmldoc.CreateElement("entry");
                    key.SetAttribute("key", KeyName);
                }
                key.SetAttribute("value", KeyValue);
                //append to doc
                section.AppendChild(key);
            }
            catch
            {
                //returns true cause of error
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads a Entry from the Configuration File
        /// </summary>
        /// <param name="SectionName">Name of the Section in which the <paramref name="KeyName">KeyName</paramref> is searched</param>
        /// <param name="KeyName">Name of the key which is searched</param>
        /// <param name="KeyValue">where the KeyValue is written to</param>
        /// <returns>returns False and <c><paramref name="KeyValue">KeyValue</paramref> = KeyValue</c> if everythings OK, or returns True and sets the KeyValue to an empty string ( e.g. when there is no key found )</returns>
        public Boolean ReadEntry(string SectionName, string KeyName, out string KeyValue)
        {
            KeyValue = string.Empty;

            try
            {
                XmlNode section = m_xmldoc.DocumentElement[SectionName];
                if (section == null)
                {
                    //section not found
                    return true;
                }
                XmlElement key = FindEntry(section, KeyName);
                if (key == null)
                {
                    //key not found
                    return true;
                }
                KeyValue = key.Attributes["value"].Value;
            }
            catch
            {
                return true;
            }
            return false;
        }
        public Boolean ReadEntry(string SectionName, string KeyName, out int KeyValue)
        {
            Boolean error;
            string KeyValueS;
            error = ReadEntry(SectionName, KeyName, out KeyValueS);
            if (!error)
            {
                error = !int.TryParse(KeyValueS, out KeyValue);
            }
            else
            {
                KeyValue = 0;
            }
            return error;
        }

        /// <summary>
        /// Closes the file
        /// </summary>
        public void Close()
        {
        }
    }
}
