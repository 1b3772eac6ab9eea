using System;
using System.Xml;

//
// Stores actually in (very simple) XML files...
//
// Makes it possible to open and save a XML config file...
//

namespace BrariTra.Projects.CommonLibraries.Files.XMLConfigFile
{
    public class XMLConfigFile
    {
        private XmlDocument m_xmldoc;
        private string m_FileName;

        public XMLConfigFile(string FileName) : this(FileName, false)
        {
        }

        public XMLConfigFile(string FileName, bool ForceOverwriting)
        {
            m_FileName = FileName;
            m_xmldoc = new XmlDocument();
            if((!System.IO.File.Exists(FileName)) || ForceOverwriting)
            {
                // File does not exist... create plain new document...
                m_xmldoc.AppendChild(m_xmldoc.CreateXmlDeclaration("1.0", "utf-16", null));
                XmlElement root = m_xmldoc.CreateElement("Configuration-File-Root");
                root.SetAttribute("Version", "1.0");
                m_xmldoc.AppendChild(root);
            }
            else
            {
                // Open new file...
                m_xmldoc.Load(FileName);
            }
        }

        public bool WriteEntry(string SectionName, string KeyName, string KeyValue)
        {
            try
            {
                // Check whether a section of the given name does exist...
                XmlNode SectionNode = m_xmldoc.DocumentElement.SelectSingleNode(SectionName);
                if(SectionNode == null)
                {
                    // Create new Section if it doesn't already exist...
                    SectionNode = m_xmldoc.CreateElement(SectionName);
                    m_xmldoc.DocumentElement.AppendChild(SectionNode);
                }
                // Check whether there exists a key with this name...
                XmlElement Key = FindEntry(SectionNode, KeyName);
                if(Key == null)
                {
                    Key = m_xmldoc.CreateElement("entry");
                    Key.SetAttribute("key", KeyName);
                }
                Key.SetAttribute("value", KeyValue);
                SectionNode.AppendChild(Key);
            }
            catch
            {
                return true;
            }
            return false;
        }

        public bool ReadEntry(string SectionName, string KeyName, out string KeyValue)
        {
            KeyValue = string.Empty;
            try
            {
                // Check whether a section of the given name does exist...
                XmlNode SectionNode = m_xmldoc.DocumentElement.SelectSingleNode(SectionName);
                if (SectionNode == null)
                {
                    return true;
                }
                XmlElement Key = FindEntry(SectionNode, KeyName);
                if (Key == null)
                {
                    return true;
                }
                KeyValue = Key.Attributes["value"].Value;
            }
            catch
            {
                return true;
            }
            return false;
        }
        public bool ReadEntry(string SectionName, string KeyName, out int KeyValue)
        {
            bool error;
            string helper;
            error = ReadEntry(SectionName, KeyName, out helper);
            if (!error)
            {
                error = !int.TryParse(helper, out KeyValue);
            }
            else
            {
                KeyValue = 0;
            }
            return error;
        }

        public void Close()
        {
            m_xmldoc.Save(m_FileName);
        }

        // Looks up the entry with the given key without building a query from it...
        private XmlElement FindEntry(XmlNode SectionNode, string KeyName)
        {
            foreach (XmlNode Node in SectionNode.ChildNodes)
            {
                XmlElement Entry = Node as XmlElement;
                if (Entry != null && Entry.Name == "entry" && Entry.HasAttribute("key") && Entry.GetAttribute("key") == (KeyName ?? string.Empty))
                {
                    return Entry;
                }
            }
            return null;
        }
    }
}
