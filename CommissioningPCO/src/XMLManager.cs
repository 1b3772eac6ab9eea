using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using ObjectStore;

namespace CommissioningPCO
{
	/// <summary>
	/// this class provis the ability to write and read in an XML file
	/// </summary>
	public class XMLManager
	{
	    private XmlDocument m_xmldoc;
	    private DateTime testTime;

        private string XmlFileName = "PCOTestResult.xml";

        public XMLManager(DateTime startTime)
        {
            this.testTime = startTime;
            m_xmldoc = new XmlDocument();

            XmlDeclaration xDec = m_xmldoc.CreateXmlDeclaration("1.0", "utf-16", null);
            m_xmldoc.AppendChild(xDec);

            //append the root element
            XmlElement root = m_xmldoc.CreateElement("Test_Session");
            root.SetAttribute("StartTime", startTime.ToString());
            m_xmldoc.AppendChild(root);
        }


        /// <summary>
        /// write a key value pair to an xml file
        /// </summary>
        /// <param name="SectionName">the section in which to write the value</param>
        /// <param name="KeyName">the name of the key to write the value</param>
        /// <param name="KeyValue">the value to be written to xml</param>
        /// <returns>true="error", false="no error"</returns>
        public bool WriteEntry(string SectionName, string KeyName, string KeyValue, string KeyValue2)
        {
            try
            {
                XmlNode section = m_xmldoc.DocumentElement.SelectSingleNode(SectionName);
                if (section == null)
                {
                    section = m_xmldoc.CreateElement(SectionName);
                    m_xmldoc.DocumentElement.AppendChild(section);
                }

                XmlElement entry = m_xmldoc.CreateElement("entry");
                entry.SetAttribute("key", KeyName);
                entry.SetAttribute("value", KeyValue);
                section.AppendChild(entry);
                
                entry.SetAttribute("value2", KeyValue2);
                section.AppendChild(entry);

            }
            catch
            {
                return true;
            }

            //no error, return false
            return false;
        }

        /// <summary>
        /// reads an entry from XML Commissioning file
        /// </summary>
        /// <param name="SectionName">the section in which to read the value</param>
        /// <param name="KeyName">the name of the key from which to read the value</param>
        /// <param name="KeyValue">the value read from the XML file</param>
        /// <returns>true="error", false="no error"</returns>
        public bool ReadEntry(string SectionName, string KeyName, out string KeyValue)
        {
            KeyValue = string.Empty;

            try
            {
                //select the section from which to read the value
                XmlNode section = m_xmldoc.DocumentElement.SelectSingleNode(SectionName);
                if (section == null)
                {
                    return true;
                }

                XmlElement entry = null;
                foreach (XmlNode candidate in section.SelectNodes("entry"))
                {
                    XmlElement candidateElement = candidate as XmlElement;
                    if (candidateElement != null && candidateElement.GetAttribute("key") == (KeyName ?? string.Empty))
                    {
                        entry = candidateElement;
                        break;
                    }
                }
                if (entry == null)
                {
                    return true;
                }

                KeyValue = entry.Attributes["value"].Value;
            }
            catch
            {
                //error, return true
                return true;
            }

            //no error, return false
            return false;
        }


        /// <summary>
        /// reads an entry from XML Commissioning file -- single integer.
        /// </summary>
        /// <param name="SectionName">the section in which to read the value</param>
        /// <param name="KeyName">the name of the key from which to read the value</param>
        /// <param name="KeyValue">the value read from the XML file</param>
        /// <returns>true="error", false="no error"</returns>
        public bool ReadEntry(string SectionName, string KeyName, out int KeyValue)
        {
            KeyValue = 0;   //default value

            string strKeyValue;
            //convert the value in the string to an integer value and return true if there is an error in reading or convertion
            bool bError = ReadEntry(SectionName, KeyName, out strKeyValue);
            if (!bError)
            {
                bError = !int.TryParse(strKeyValue, out KeyValue);
            }
            //return the error status
            return bError;
        }

        public void Close(string FilePath, string sharedFilePath, bool sharedMode, bool saveMode)
        {
            string FirstLine = "<Results>";
            string LastLine = "</Results>";

            try
            {
                if (sharedMode == true)
                {
                    //create shared file if not exist.
                    //If file exists 
                    //remove the last line(END of Results).
                    //add this string.
                    StreamWriter sfw;
                    if (File.Exists(sharedFilePath) == false)
                    {
                        sfw = new StreamWriter(File.Create(sharedFilePath));
                        sfw.WriteLine(FirstLine);
                    }
                    else
                    {
                        StreamReader sfr = new StreamReader(sharedFilePath);
                        string content = sfr.ReadToEnd();
                        sfr.Close();
                        content = content.Replace(LastLine, "");  //strip the </Results> element.
                        sfw = new StreamWriter(sharedFilePath);
                        sfw.Write(content);
                        sfw.Close();
                        sfw = new StreamWriter(File.Open(sharedFilePath, FileMode.Append));
                    }
                    using (sfw)
                    {
                    m_xmldoc.Save(sharedFilePath + ".tmp.xml");
                    string[] vFile = File.ReadAllLines(sharedFilePath + ".tmp.xml");     
                    
                    //Here a remove 1st line (xml version/encoding) is done.
                    if (vFile.Length > 0)
                    {
                        vFile[0] = "";   
                    }
                    foreach (string line in vFile)
                    {
                        sfw.WriteLine(line);
                    }

                    sfw.WriteLine("");
                    sfw.WriteLine("");
                    sfw.WriteLine("");
                    sfw.WriteLine(LastLine);
                    sfw.Close();
                    }
                    FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(sharedFilePath + ".tmp.xml");
                    File.Delete(sharedFilePath + ".tmp.xml");
                }

                if (saveMode == true)
                {
                    m_xmldoc.Save(FilePath);
                }
            }
            catch (Exception ex)
            {

            }
        }
	}
}
