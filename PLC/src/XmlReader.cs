using System;
using System.Collections;
using System.IO;
using BrariTra.Projects.CommonLibraries.QueryXml;

namespace PLC
{
    /// <summary>
    /// Custom xml reader, on specific description file
    /// used to localize messages.
    /// </summary>
    public class XmlReader
    {
        /// <summary>
        /// Read property from xml file
        /// </summary>
        /// <param name="fileName">path + filename</param>
        /// <param name="section">xml child node of root node,where node is</param>
        /// <param name="nodeName">xml node that contain correct ID</param>
        /// <param name="id">unique ID for property description value</param>
        /// <returns>populate string returned</returns>
        public static string readDescription(string fileName, string section, string nodeName, string id)
        {
            string xpath = null;
            BrariTra.Projects.CommonLibraries.QueryXml.IQueryXml xmlConfig = null;
            ArrayList arrayList = null;

			xmlConfig = new BrariTra.Projects.CommonLibraries.QueryXml.ClQueryXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));

            try
            {
                xpath = ("PLCATTRIBUTES/" + (section + ("/" + (nodeName + ("[@ID='" + (id + "']"))))));
                // Looks for specific Key
                xmlConfig.Execute((xpath + "/@DESCRIPTION"), out arrayList);
                return Convert.ToString(arrayList[0]);
            }
            catch (Exception)
            {
                return "Missing";
            }
        }
    } // End XmlReader
}
