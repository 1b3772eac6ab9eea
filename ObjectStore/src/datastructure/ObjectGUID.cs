/*
 * Identifies a stored item by item name and library name, held both separately and as one GUID
 * string shaped ITEM-LIB-. Constructors either build that string from the two names or parse the
 * names back out of a given string. An optional XML definition records how the object was made.
 */
using System;
using ObjectStore.xml;

namespace ObjectStore.datastructure
{
    /// <summary>
    /// Class for representing the GUID object
    /// </summary>
    public class ObjectGUID
    {
        private string strGuid = string.Empty;

        private string itemName = string.Empty;
        private string libName = string.Empty;

        /// <summary>
        /// Null unless a definition was supplied to the constructor or assigned later.
        /// </summary>
        private IXMLNode xmlDefinition = null;
        private string xmlFilePath = string.Empty;
        /// <summary>
        /// Create a ObjectGUID object supplying its GUID string and definition XML.
        /// </summary>
        /// <param name="guid">GUID string</param>
        /// <param name="pXmlDefinition">Definition XML which has been used to create the object, null if object was not created using a definition</param>
        public ObjectGUID(string guid, IXMLNode pXmlDefinition)
        {
            this.strGuid = guid;
            this.xmlDefinition = pXmlDefinition;
            // Names are set only if the string has the exact three-part shape; otherwise they stay
            // empty.
            this.ParseString(guid);
        }

        public ObjectGUID(string itemName, string libName)
        {
            this.itemName = itemName;
            this.libName = libName;

            // For "Pump" and "Main" this gives "PUMP-MAIN-"; the name fields keep their original
            // case.
            this.strGuid = itemName.ToUpperInvariant() + "-" + libName.ToUpperInvariant() + "-";
        }

        public ObjectGUID(string guid)
        {
            this.strGuid = guid;
            this.ParseString(guid);
        }

        /// <summary>
        /// Create a blank object guid
        /// </summary>
        private ObjectGUID()
        {

        }

        public string ItemName
        {
            get { return this.itemName; }
        }

        public string LibName
        {
            get { return this.libName; }
        }

        /// <summary>
        /// Sets the name/ID of the library that the object belongs to. This method is
        /// to be used internally and no other sources.
        /// </summary>
        /// <param name="libraryName"></param>
        public void SetLibname(string libraryName)
        {
            this.libName = libraryName;
            // Keeps the GUID string in step with the new library name.
            this.strGuid = this.itemName.ToUpperInvariant() + "-" + this.libName.ToUpperInvariant() + "-";
        }

        private void ParseString(string guidString)
        {
            if(!string.IsNullOrEmpty(guidString)) {
              // The trailing dash yields an empty third part: "PUMP-MAIN-" gives three parts, so
              // the item is "PUMP" and the library is "MAIN". A dash inside a name gives more
              // parts and sets nothing.
              string[] guidParts = guidString.Split('-');
              if (guidParts !=null && guidParts.Length == 3)
              {
                this.libName = guidParts[1];
                this.itemName = guidParts[0];
              }
            }
        }

        /// <summary>
        /// Get and set the GUID string
        /// </summary>
        public string GUID
        {
            get { return this.strGuid; }
            set { this.strGuid = value; }
        }

        /// <summary>
        /// Get and set the definition XML
        /// </summary>
        public IXMLNode XmlDefinition
        {
            get { return this.xmlDefinition; }
            set { this.xmlDefinition = value; }
        }

        public string XmlFilePath
        {
            get { return this.xmlFilePath; }
        }

        public ObjectGUID Clone()
        {
            // Made with the blank constructor, so no parsing runs and only the fields set below
            // are carried over.
            ObjectGUID clone =  new ObjectGUID();
            clone.strGuid = this.GUID;
            clone.xmlDefinition = this.XmlDefinition;
            clone.xmlFilePath = this.XmlFilePath;
            clone.itemName = this.itemName;
            clone.libName = this.libName;
            clone.xmlDefinition = this.XmlDefinition;
            return clone;
        }
    }
}
