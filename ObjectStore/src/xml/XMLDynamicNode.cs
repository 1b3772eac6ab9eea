using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Text;

using ObjectStore.pool;
using ObjectStore.io;

namespace ObjectStore.xml
{
    /// <summary>
	/// Implements a node xml definition.
	/// </summary>
    public class XMLDynamicNode : IXMLNode, IPoolable, ICloneable, IDisposable
	{
		// ---------------------------------------------------------------------
		#region Propiedades

		private static bool m_bThrowExceptionOnParsing = false;
		/// <summary>
		/// Gets or sets if a exception must be thrown on parsing xml documents.
		/// By default is false
		/// </summary>
		public static bool ThrowExceptionOnParsing
		{
			get { return m_bThrowExceptionOnParsing; }
			set { m_bThrowExceptionOnParsing = value; }
		}

		private const string TAG_BEGIN = "<";
		private const string TAG_END = ">";
		private const string TAG_END_NODE = "</";
		private const string XML_COMMENT = "<?xml version=\"1.0\" encoding=\"{0}\" ?>";
		private const string EMPTY_SEP = " ";
		private const string ATTRIBUTE_BEGIN = "=\"";
		private const string ATTRIBUTE_END = "\"";

        private const string ENCODING_ITEM = "encoding";

		#endregion

		// ---------------------------------------------------------------------
		#region Miembros privados

        private string m_sEncoding = XMLEncodingDefault.Instance.Encoding;
		private string m_sNodeName = string.Empty;
		private string m_sTextValue = string.Empty;
        private Dictionary<string, string> m_oAttributeList = null;
		private List<XMLDynamicNode> m_oNodeList = null;
		private bool m_bReadOnly	= false;

		#endregion

		// ---------------------------------------------------------------------
		#region Constructores

		/// <summary>
		/// Initializes an instance of XMLDynamicNode.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="sTextValue">Text value</param>
		/// <param name="bReadOnly">Is node read only.</param>
		public XMLDynamicNode(string sNodeName, string sTextValue, bool bReadOnly)
		{
			this.m_sNodeName = sNodeName;
			this.m_sTextValue = sTextValue;
			this.m_bReadOnly = bReadOnly;
		}

		/// <summary>
		/// Initializes an instance of XMLDynamicNode.
		/// </summary>
		public XMLDynamicNode()
		{
		}

        /// <summary>
        /// Initializes an instance of XMLDynamicNode.
        /// </summary>
        /// <param name="sNodeName">Xml node name</param>
        /// <param name="sTextValue">Text value</param>
        /// <param name="encoding">Output encoding.</param>
        /// <param name="bReadOnly">Is node read only.</param>
        protected internal XMLDynamicNode(string sNodeName, string sTextValue,string encoding, bool bReadOnly)
        {
            this.m_sNodeName = sNodeName;
            this.m_sTextValue = sTextValue;
            this.m_bReadOnly = bReadOnly;
            this.m_sEncoding = encoding;
        }

        /// <summary>
        /// Initializes an instance of XMLDynamicNode.
        /// </summary>
        protected internal XMLDynamicNode(string encoding)
        {
            this.m_sEncoding = encoding;
        }

        /// <summary>
		/// Initializes an instance of XMLDynamicNode.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="sTextValue">Text value</param>
		/// <param name="oAttributeList">Attributes list</param>
		/// <param name="oNodeList">Child elements list</param>
		/// <param name="bReadOnly">Is node read only.</param>
        [Obsolete]
        protected internal XMLDynamicNode(string sNodeName, string sTextValue, System.Collections.Hashtable oAttributeList, List<XMLDynamicNode> oNodeList, bool bReadOnly)
		{
			this.m_sNodeName = sNodeName;
			this.m_sTextValue = sTextValue;
			this.m_bReadOnly = bReadOnly;
            if (oAttributeList != null && oAttributeList.Count > 0)
            {
                this.m_oAttributeList = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                foreach (System.Collections.DictionaryEntry entry in oAttributeList)
                {
                    this.m_oAttributeList.Add(entry.Key as string, entry.Value as string);
                }
            }
            this.m_oNodeList = oNodeList;
		}

		/// <summary>
		/// Creates a node object.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="sTextValue">Text value</param>
		/// <param name="bReadOnly">Is node read only.</param>
		/// <returns>XMLDynamicNode instance</returns>
		protected internal static IXMLNode create(string sNodeName, string sTextValue, bool bReadOnly)
		{
			return new XMLDynamicNode(sNodeName, sTextValue, bReadOnly);
		}

		/// <summary>
		/// Creates a node object.
		/// </summary>
		/// <param name="oDocument">XMLDocument instance</param>
		/// <param name="oIXMLNodeFactory">Existing objects pool.</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
		/// <returns>XMLDynamicNode instance</returns>
		private static IXMLNode parseInternal(XmlDocument oDocument, IXMLNodeFactory oIXMLNodeFactory, bool bReadOnly)
		{
			XmlNodeList mXmlNodeList = oDocument.ChildNodes;
            string encoding = XMLEncodingDefault.Instance.Encoding;

			foreach (XmlNode oNode in mXmlNodeList)
			{				
				switch(oNode.NodeType)
				{
                    case XmlNodeType.XmlDeclaration:
                        try {
                            if (oNode.Attributes != null && oNode.Attributes.GetNamedItem(XMLDynamicNode.ENCODING_ITEM) != null)
                            {
                                encoding = (oNode as XmlDeclaration).Encoding;
                            }
                        }catch (Exception) { }
                        break;
					case XmlNodeType.Comment:
						break;
					case XmlNodeType.Element:
                        return createChild(oIXMLNodeFactory, oNode, encoding, bReadOnly);
				}
			}
			return null;
		}

        /// <summary>
        /// Creates a node object.
        /// </summary>
        /// <param name="reader">XmlReader instance</param>
        /// <param name="oIXMLNodeFactory">Existing objects pool.</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
        /// <returns>XMLDynamicNode instance</returns>
        private static IXMLNode parseInternalReader(XmlReader reader, IXMLNodeFactory oIXMLNodeFactory, bool bReadOnly)
        {
            string encoding = XMLEncodingDefault.Instance.Encoding;
			IXMLNode currentNode = null;
            do {
                if (!reader.Read())
                {
                    reader.Close();
                    return null;
                }
                if (reader.EOF)
                {
                    reader.Close();
                    return null;
                }
                switch (reader.NodeType)
                {
                    case XmlNodeType.XmlDeclaration:
                        try {
                            if (reader.MoveToFirstAttribute())
                            {
                                do
                                {
                                    if (reader.Name == XMLDynamicNode.ENCODING_ITEM)
                                    {
                                        encoding = reader.Value;
                                        break;
                                    }
                                } while (reader.MoveToNextAttribute());
                            }
                        } catch (Exception) { }
                        break;
                    case XmlNodeType.Element:
                        currentNode = createChildReader(false, 0, oIXMLNodeFactory,reader, encoding, bReadOnly);
						reader.Close();
                        return currentNode;
                }
            } while (!reader.EOF);
			reader.Close();
			return null;
		}

        /// <summary>
        /// Creates current element.
        /// </summary>
        /// <param name="doRead">Must continue reading.</param>
        /// <param name="parentDepth">Depth of the parent element.</param>
        /// <param name="oIXMLNodeFactory">Existing objects pool.</param>
        /// <param name="reader">Xml reader document.</param>
        /// <param name="encoding">XML encoding value.</param>
        /// <param name="bReadOnly">Is a read only object.</param>
        /// <returns>Oject if create or null.</returns>
        private static IXMLNode createChildReader(bool doRead, int parentDepth, IXMLNodeFactory oIXMLNodeFactory, XmlReader reader, string encoding, bool bReadOnly)
        {
            XMLDynamicNode thisNode = null;
            if (doRead)
            {
                if (!reader.Read()) return null;
                if (reader.Depth <= parentDepth) return null;
            }
            switch (reader.NodeType)
            {
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    thisNode = oIXMLNodeFactory.createNode(encoding) as XMLDynamicNode;
                    thisNode.m_sTextValue = reader.Value;
                    thisNode.m_bReadOnly = bReadOnly;
                    reader.Read();
                    break;
                case XmlNodeType.Element:
                    string nodeName = reader.Name;
                    if (string.IsNullOrEmpty(nodeName)) return null;
                    
                    thisNode = oIXMLNodeFactory.createNode(encoding) as XMLDynamicNode;
                    thisNode.m_sNodeName = nodeName;
                    thisNode.m_sTextValue = reader.Value??string.Empty;
                    
                    int thisDepth = reader.Depth;
                    bool hasAttributes = reader.MoveToFirstAttribute();
                    if (hasAttributes)
                    {
                        do
                        {
                            string att_name = reader.Name;
                            if (String.IsNullOrEmpty(att_name))
                            {
                                continue;
                            }
                            thisNode.setAttribute(att_name, reader.Value);
                        } while (reader.MoveToNextAttribute());
                    }

                    int currentDepth = reader.Depth;
                    bool doCreate = true;
                    while (true)
                    {
                        if (!(currentDepth <= thisDepth && (hasAttributes || currentDepth < thisDepth)))
                        {
                            IXMLNode childNode = createChildReader(doCreate, thisDepth, oIXMLNodeFactory, reader, encoding, bReadOnly);
                            if (childNode != null)
                            {
                                if (childNode.NodeName == string.Empty)
                                    thisNode.m_sTextValue = childNode.TextValue;
                                else
                                    thisNode.addNode(childNode);

                                doCreate = true;
                            }

                            if (reader.Depth > thisDepth)
                                doCreate = false;

                            if (reader.NodeType == XmlNodeType.EndElement)
                                doCreate = true;
                        }

                        currentDepth = reader.Depth;

                        if (currentDepth <= thisDepth)
                            break;
                    }
                    break;
            }

            if (thisNode != null) thisNode.m_bReadOnly = bReadOnly;
            return thisNode;
        }

        /// <summary>
        /// Parses a xml source.
        /// </summary>
        /// <param name="oIXMLNodeFactory">Existing objects pool.</param>
        /// <param name="xtr">XmlTextReader instance.</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
        /// <returns>XMLDynamicNode instance</returns>
        private static IXMLNode parseSource(IXMLNodeFactory oIXMLNodeFactory, XmlTextReader xtr, bool bReadOnly)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CheckCharacters = false;
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.IgnoreProcessingInstructions = true;
            settings.ValidationType = ValidationType.None;
            settings.ConformanceLevel = ConformanceLevel.Document;

            xtr.XmlResolver = null;
            
            XmlReader oXmlReader = XmlReader.Create(xtr, settings);
            
            IXMLNode result = null;
            try
            {
                result = parseInternalReader(oXmlReader, oIXMLNodeFactory, bReadOnly);
            }
            catch (Exception e)
            {
                if(XMLDynamicNode.ThrowExceptionOnParsing)
                {
                    if (oXmlReader != null) oXmlReader.Close();
                    if (xtr != null) xtr.Close();
                    throw(e);
                }
            }

            oXmlReader.Close();
            xtr.Close();

            return result;
        }

		/// <summary>
		/// Parses a xml source text.
		/// </summary>
		/// <param name="oIXMLNodeFactory">Existing objects pool.</param>
		/// <param name="sXmlString">Xml code text to parse</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
		/// <returns>XMLDynamicNode instance</returns>
        protected internal static IXMLNode parseFromString(IXMLNodeFactory oIXMLNodeFactory, string sXmlString, bool bReadOnly)
		{
            StringReader stringReader = null;
            if (sXmlString.IndexOf(TAG_BEGIN) > 0)
                stringReader = new StringReader(sXmlString.Substring(sXmlString.IndexOf(TAG_BEGIN)));
            else
                stringReader = new StringReader(sXmlString);
            
            XmlTextReader xtr = new XmlTextReader(stringReader);

            IXMLNode result = null;
            try
            {
                result = parseSource(oIXMLNodeFactory, xtr, bReadOnly);
            }catch(Exception e)
            {
                if(XMLDynamicNode.ThrowExceptionOnParsing)
                    throw(e);
            }

            stringReader.Close();
			return result;
		}

        /// <summary>
		/// Parses a xml file.
		/// </summary>
		/// <param name="oIXMLNodeFactory">Existing objects pool.</param>
		/// <param name="sXmlFile">Xml file to parse</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
		/// <returns>XMLDynamicNode instance</returns>
        protected internal static IXMLNode parseFromFile(IXMLNodeFactory oIXMLNodeFactory, string sXmlFile, bool bReadOnly)
		{
            #region Checks path is not too long
            if (PathHelper.IsPathTooLong(sXmlFile))
            {

                string strMessage = "Can not operate over file {0}. File path is too long. Maximum allowed characters length is {1} characters.";
                string formattedStrMessage = string.Format(strMessage, sXmlFile, PathHelper.MAX_FS_OBJECT_PATH);
                throw new PathTooLongException(formattedStrMessage);
            }
            #endregion Checks path is not too long

            XmlTextReader xtr = new XmlTextReader(sXmlFile);

            IXMLNode result = null;

            try
            {
                // This call may raises exceptions when xml file is wrong...                
                result = parseSource(oIXMLNodeFactory, xtr, bReadOnly);
            }
            catch (Exception e)
            {
                if (XMLDynamicNode.ThrowExceptionOnParsing)
                    throw new Exception("Malformed or invalid XML file '" + sXmlFile + "': " + e.Message, e);
            }
            finally
            {
                if (xtr != null)
                    xtr.Close();
            }

            return result;
		}

		/// <summary>
		/// Parses a xml source text.
		/// </summary>
		/// <param name="oIXMLNodeFactory">Existing objects pool.</param>
		/// <param name="oExtNode">Xml node</param>
        /// <param name="bReadOnly">Set XMLNode ReadOnly.</param>
		/// <returns>XMLDynamicNode instance</returns>
        protected internal static IXMLNode parseFromNode(IXMLNodeFactory oIXMLNodeFactory, object oExtNode, bool bReadOnly)
		{
			if(oExtNode == null)
				return null;

			if(oExtNode is XmlNode)
			{
                return parseFromString(oIXMLNodeFactory, (oExtNode as XmlNode).OuterXml, bReadOnly);
			}

			return null;
		}

        public virtual string OutputEncoding
        {
            get { return m_sEncoding; }
            set { CheckReadOnly(); m_sEncoding = value; }
        }
		#endregion

		// ---------------------------------------------------------------------
		#region Miembros de IXMLNode

		/// <summary>
		/// Gets or sets Xml node name.
		/// </summary>
		/// <value>Node name</value>
		public virtual string NodeName
		{
			get { return m_sNodeName; }
			set { CheckReadOnly(); m_sNodeName = value; }
		}

		/// <summary>
		/// Gets or sets Xml node text value.
		/// </summary>
		/// <value>Text value</value>
		public virtual string TextValue
		{
			get { return m_sTextValue; }
			set { CheckReadOnly(); m_sTextValue = value; }
		}

		/// <summary>
		/// Gets the attributes list. Returns an empty list when the node has no attributes.
		/// </summary>
		public virtual Dictionary<string, string> Attributes
		{
			get
			{
				if (m_oAttributeList != null)
					return m_oAttributeList;
				return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
			}
		}

        public virtual void setEncoding(string encoding)
        {
            m_sEncoding = encoding;
        }

        public virtual void setNodeName(string sNodeName, string sTextValue, bool bReadOnly)
        {
            this.CheckReadOnly();
            this.m_sNodeName = sNodeName;
            this.m_sTextValue = sTextValue;
            this.m_bReadOnly = bReadOnly;
        }
		#endregion
		
		/// <summary>
		/// Creates node children instances.
		/// </summary>
		/// <param name="oIXMLNodeFactory">Node reader instance</param>
		/// <param name="oNode">XmlNode instance</param>
        /// <param name="encoding">XML encoding value.</param>
        /// <param name="bReadOnly">Is a read only object.</param>
		/// <returns>XMLDynamicNode instance</returns>
		private static IXMLNode createChild(IXMLNodeFactory oIXMLNodeFactory, XmlNode oNode, string encoding, bool bReadOnly)
		{
			XMLDynamicNode node = oIXMLNodeFactory.createNode(encoding) as XMLDynamicNode;

			switch(oNode.NodeType)
			{
				case XmlNodeType.Comment:
					// This way (returning a null) we are removing comments from stream.
					return null;
				case XmlNodeType.Element:
					// Read name.
					node.NodeName = oNode.Name;

					// Read attributes.
					if(0 < oNode.Attributes.Count)
					{
						node.setAttributes(oNode.Attributes);
					}

					// Read children.
					XmlNodeList oXmlChildNodes = oNode.ChildNodes;
					if(null != oXmlChildNodes)
					{
						int iNodesCount = oXmlChildNodes.Count;
						foreach(XmlNode oChildNode in oXmlChildNodes)
						{
							if(XmlNodeType.Text == oChildNode.NodeType)
							{
								// Element value like <MyElement>MyValue</MyElement>
								string sNodeValue = oChildNode.Value;
								if(false == string.IsNullOrEmpty(sNodeValue))
									node.m_sTextValue = sNodeValue;
							}
							else if(XmlNodeType.CDATA != oChildNode.NodeType) //The same for CDATA. I'll take them as a way to keep plain text without encoding.
							{
								// This may fire a recursive attribute parsing...
								IXMLNode childNode = createChild(oIXMLNodeFactory, oChildNode, encoding, bReadOnly);
								if(childNode != null) //It may be a comment...
									node.addNode(childNode);
							}
							else //CDATA section.
							{
								// Element value like <MyElement>MyValue</MyElement>
								string sNodeValue = oChildNode.Value;
								if(false == string.IsNullOrEmpty(sNodeValue))
									node.m_sTextValue = sNodeValue;
							}
						}
					}
					break;
			}

			node.m_bReadOnly = bReadOnly;
			return node;
		}

		/// <summary>
		/// Clones a node with children.
		/// </summary>
		/// <returns>XMLDynamicNode clone</returns>
		public virtual object Clone()
		{
			try
			{
				XMLDynamicNode oClone = MemberwiseClone() as XMLDynamicNode;
                oClone.OutputEncoding = this.OutputEncoding;

                // Clone atributes.
                if (null != m_oAttributeList && m_oAttributeList.Count > 0)
                {
                    oClone.m_oAttributeList = new Dictionary<string, string>(this.m_oAttributeList, StringComparer.InvariantCultureIgnoreCase);
                }

				//Clone children...
				if(null != m_oNodeList)
				{
					oClone.m_oNodeList = new List<XMLDynamicNode>();
					foreach(XMLDynamicNode child in this.m_oNodeList)
					{
						oClone.m_oNodeList.Add(child.Clone() as XMLDynamicNode);
					}
				}
				return oClone;
			}
			catch(Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return null;
		}

		/// <summary>
		/// Enables read only.
		/// </summary>
		public virtual void enableReadOnly()
		{
			m_bReadOnly = true;
		}

		/// <summary>
		/// Checks if read only is enabled
		/// </summary>
		private void CheckReadOnly()
		{
		}

		#region Colecciones

		#region IXMLNODEARRAY interface members

		/// <summary>
		/// Adds a group of nodes.
		/// </summary>
		/// <param name="oXmlNodes">Node to append.</param>
		public virtual void addNodes(IXMLNode[] oXmlNodes)
		{
			if(null == oXmlNodes)
				return;
			if(null == this.m_oNodeList)
				this.m_oNodeList = new List<XMLDynamicNode>();

			for(int i = 0; i < oXmlNodes.Length; i++)
			{
				XMLDynamicNode child = oXmlNodes[i] as XMLDynamicNode;
				if(child != null)
					this.m_oNodeList.Add(child);
			}
		}

		/// <summary>
		/// Adds a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="sTextValue">Text value</param>
		public virtual void addNode(string sNodeName, string sTextValue)
		{
			XMLDynamicNode node = new XMLDynamicNode(sNodeName, sTextValue, m_bReadOnly);
			addNode(node);
		}

		/// <summary>
		/// Adds a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="sTextValue">Text value</param>
		/// <param name="bReadOnly">Is node read only.</param>
		public virtual void addNode(string sNodeName, string sTextValue, bool bReadOnly)
		{
			XMLDynamicNode node = new XMLDynamicNode(sNodeName, sTextValue, bReadOnly);
			addNode(node);
		}

		/// <summary>
		/// Adds a node.
		/// </summary>
		/// <param name="oXMLNode">Xml node</param>
		public virtual void addNode(IXMLNode oXMLNode)
		{
			if(null == oXMLNode)
				return;
			CheckReadOnly();

			if(null == m_oNodeList)
				m_oNodeList = new List<XMLDynamicNode>();

			m_oNodeList.Add(oXMLNode as XMLDynamicNode);
			return;
		}

        public IEnumerable<IXMLNode> Nodes {
            get
            {
                if (size() > 0)
                {
                    foreach (IXMLNode xnode in this.m_oNodeList)
                    {
                        yield return xnode;
                    }
                }
                else
                {
                    yield break;
                }
            }
        }

        public virtual IEnumerable<IXMLNode> GetNodesEnumerator(string nodeName)
        {
            if (size() > 0)
            {
                foreach (IXMLNode xnode in this.m_oNodeList)
                {
                    if (xnode.NodeName.Equals(nodeName, StringComparison.InvariantCultureIgnoreCase))
                        yield return xnode;
                }
            }
            yield break;
        }

		/// <summary>
		/// Sets a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="iPosition">Position to set.</param>
		/// <param name="oXMLNode">Xml node</param>
		public virtual void setNode(string sNodeName, int iPosition, IXMLNode oXMLNode)
		{
			CheckReadOnly();

			if(null == m_oNodeList)
				throw new XMLNodeNotFound(sNodeName + " pos: " + Convert.ToString(iPosition));

			int iPos = findNodePosition(sNodeName, iPosition);
			if(-1 == iPos)
				throw new XMLNodeNotFound(sNodeName + " pos: " + Convert.ToString(iPosition));
			
			m_oNodeList[iPos] = oXMLNode as XMLDynamicNode;
		}

		/// <summary>
		/// Sets a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="oXMLNode">Xml node</param>
		public virtual void setNode(string sNodeName, IXMLNode oXMLNode)
		{
			setNode(sNodeName, 0, oXMLNode);
		}

		/// <summary>
		/// Removes a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <returns>False on failure.</returns>
		public virtual bool removeNode(string sNodeName)
		{
            return removeNode(sNodeName, 0);
		}

		/// <summary>
		/// Removes a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="iPosition">Position to remobe.</param>
		/// <returns>False on failure.</returns>
		public virtual bool removeNode(string sNodeName, int iPosition)
		{
			CheckReadOnly();

			if(null == m_oNodeList)
				return false;

			try
			{
				int iPos = findNodePosition(sNodeName, iPosition);
				if(-1 == iPos)
					throw new XMLNodeNotFound(sNodeName);

				m_oNodeList.RemoveAt(iPos);
				return true;
			}
			catch(XMLNodeNotFound)
			{
				return false;
			}
		}

		/// <summary>
		/// Removes all nodes with specified node names name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <returns>True if nodes were removed or false if node hasn't children.</returns>
		public virtual bool removeNodes(string sNodeName)
		{
			CheckReadOnly();

			bool bResult = false;
			if(null == m_oNodeList)
				return false;

			for(int i = 0; i < m_oNodeList.Count; i++ )
			{
				if(m_oNodeList[i].NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
				{
					m_oNodeList.RemoveAt(i);
					i--;
					bResult = true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Removes all child nodes.
		/// </summary>
		/// <returns>True if nodes were removed or false if node hasn't children.</returns>
		public virtual bool removeNodes()
		{
			CheckReadOnly();
			if(null == m_oNodeList)
				return false;

			m_oNodeList.Clear();
			return true;
		}

		/// <summary>
		/// Checks if node has a Xml child node with node name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <returns>true if it has.</returns>
		public virtual bool hasNode(string sNodeName)
		{
			return hasNode(sNodeName, 0);
		}

		/// <summary>
		/// Checks if node has a Xml child node with node name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="iPosition">Child position.</param>
		/// <returns>true if it has.</returns>
		public virtual bool hasNode(string sNodeName, int iPosition)
		{
			if(null == m_oNodeList)
				return false;

			try
			{
				return (findNodePosition(sNodeName, iPosition) == -1 ? false : true);
			}
			catch(XMLNodeNotFound)
			{
				return false;
			}
		}

		/// <summary>
		/// Checks if node has Xml child nodes.
		/// </summary>
		/// <returns>true if it has.</returns>
		public virtual bool hasNodes()
		{
            if (m_oNodeList == null)
                return false;

            return m_oNodeList.Count > 0;
		}

		/// <summary>
		/// Gets all children nodes that has the indicated node names.
		/// </summary>
		/// <param name="sNodeName"></param>
		/// <returns>XMLDynamicNode array.</returns>
		public virtual IXMLNode[] getNodes(string sNodeName)
		{
			if(null == m_oNodeList)
				return null;
			int iSize = m_oNodeList.Count;
			if(0 == iSize)
				return null;

			List<IXMLNode>	oNodeChildren = null;
			IXMLNode node = null;
			for(int i = 0; i < iSize; i++)
			{
				node = m_oNodeList[i];
				if(node.NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
				{
					if(null == oNodeChildren)
						oNodeChildren = new List<IXMLNode>();
					oNodeChildren.Add(node);
				}
			}
			if(null == oNodeChildren)
				return null;
			return oNodeChildren.ToArray();
		}

        public virtual IXMLNode[] getNodes(string sAttribName, string sAttribValue)
        {
            if (null == m_oNodeList)
                return null;
            int iSize = m_oNodeList.Count;
            if (0 == iSize)
                return null;

            List<IXMLNode> oNodeChildren = null;
            IXMLNode node = null;
            for (int i = 0; i < iSize; i++)
            {
                node = m_oNodeList[i];
                if (node.hasAttribute(sAttribName))
                {
                    if (node.getAttribute(sAttribName).Equals(sAttribValue))
                    {
                        if (null == oNodeChildren)
                            oNodeChildren = new List<IXMLNode>();
                        oNodeChildren.Add(node);
                    }
                }
            }
            if (null == oNodeChildren)
                return null;
            return oNodeChildren.ToArray();
        }

        /// <summary>
        /// Gets all children nodes.
        /// </summary>
        /// <returns>XMLDynamicNode array.</returns>
        public virtual IXMLNode[] getNodes()
        {
            if (null == m_oNodeList)
                return null;
            int iSize = m_oNodeList.Count;
            if (0 == iSize)
                return null;

            List<IXMLNode> oNodes = new List<IXMLNode>(iSize);
            for (int i = 0; i < iSize; i++)
            {
                oNodes.Add(m_oNodeList[i] as IXMLNode);
            }
            if (null == oNodes)
                return null;
            
            return oNodes.ToArray();
        }

        /// <summary>
        /// Gets all children nodes.
        /// </summary>
        /// <returns>XMLDynamicNode array.</returns>
        public virtual IXMLNode[] getNodesSorted(IComparer<IXMLNode> comparer)
        {
            if (null == m_oNodeList)
                return null;
            int iSize = m_oNodeList.Count;
            if (0 == iSize)
                return null;

            List<IXMLNode> oNodes = new List<IXMLNode>(iSize);
            for (int i = 0; i < iSize; i++)
            {
                oNodes.Add(m_oNodeList[i] as IXMLNode);
            }
            if (null == oNodes)
                return null;
            oNodes.Sort(comparer);

            return oNodes.ToArray();
        }

        public virtual IXMLNode getNode(string sAttribName, string sAttribValue)
        {
            IXMLNode[] nodes = getNodes(sAttribName, sAttribValue);
            return nodes == null ? null : nodes[0];
        }

		/// <summary>
		/// Gets a node.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <returns>XMLDynamicNode or null on failure.</returns>
		public virtual IXMLNode getNode(string sNodeName, bool bNullIfNotFound)
		{
			return getNode(sNodeName,0,bNullIfNotFound);
		}

		/// <summary>
		/// Gets a node with Xml child node with node name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <returns>A node or null for not found.</returns>
		public virtual IXMLNode getNode(string sNodeName)
		{
			return getNode(sNodeName,0,false);
		}

		/// <summary>
		/// Gets a node with Xml child node with node name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="iPosition">Child position.</param>
		/// <returns>XMLDynamicNode array or null on failure if there isn't a array with such that name.</returns>
		public virtual IXMLNode getNode(string sNodeName, int iPosition)
		{
			return getNode(sNodeName,iPosition,false);
		}

		/// <summary>
		/// Gets a node with Xml child node with node name.
		/// </summary>
		/// <param name="sNodeName">Xml node name</param>
		/// <param name="iPosition">Child position.</param>
		/// <param name="bNullIfNotFound">True if you don't want an error rised if node is not found. (returns null).</param>
		/// <returns>XMLDynamicNode array or null on failure if there isn't a array with such that name.</returns>
		public virtual IXMLNode getNode(string sNodeName, int iPosition, bool bNullIfNotFound)
		{
			IXMLNode result = null;
			
			int iPos = findNodePosition(sNodeName, iPosition);
			try
			{
				if(-1 != iPos && null != m_oNodeList)
					result = m_oNodeList[iPos];
			}
			catch {}

			if(-1 == iPos && bNullIfNotFound == false)
				throw new XMLNodeNotFound(sNodeName);

			return result;
		}

		/// <summary>
		/// Gets a node.
		/// </summary>
		/// <param name="iPosition">Node position.</param>
		/// <returns>A node or null for not found.</returns>
		public virtual IXMLNode getNode(int iPosition)
		{
			if(null == m_oNodeList)
				return null;
			if(0 > iPosition)
				return null;
			if(iPosition >= m_oNodeList.Count)
				return null;
			return m_oNodeList[iPosition];
		}

		/// <summary>
		/// Gets node relative index.
		/// </summary>
		/// <param name="sNodeName">Xml node name.</param>
		/// <param name="iRelativePosition">Relative position.</param>
		/// <returns>Position or -1 for not found.</returns>
		private int findNodePosition(string sNodeName, int iRelativePosition)
		{
			if(null == m_oNodeList)
				return -1;
            for (int i = 0, iRelativeFind = -1; i < m_oNodeList.Count; i++)
			{
				if(sNodeName.Equals(m_oNodeList[i].NodeName, StringComparison.OrdinalIgnoreCase))
				{
					iRelativeFind++;
					if(iRelativeFind == iRelativePosition)
						return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Gets the index of the first node whose attribute has the given value.
		/// </summary>
		/// <param name="sAttribName">Attribute name.</param>
		/// <param name="sAttribValue">Attribute value.</param>
		/// <returns>Position or -1 for not found.</returns>
		private int findNodePosition(string sAttribName, string sAttribValue)
		{
			if(null == m_oNodeList)
				return -1;
			
			for(int i = 0, iRelativeFind = -1; i < m_oNodeList.Count; i++)
			{
				if(m_oNodeList[i].hasAttribute(sAttribName))
				{
					iRelativeFind++;
					if(m_oNodeList[i].getAttribute(sAttribName).Equals(sAttribValue))
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Gets children node size.
		/// </summary>
		/// <param name="sNodeName">Xml node name.</param>
		/// <returns>Size</returns>
		public virtual int size(string sNodeName)
		{
			if(null == m_oNodeList)
				return 0;
			int size = 0;
			for(int i = 0; i < m_oNodeList.Count; i++)
			{
				if(m_oNodeList[i].NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
					size ++;
			}
			return size;
		}

		/// <summary>
		/// Gets children node size.
		/// </summary>
		/// <returns>Size</returns>
		public virtual int size()
		{
			if(null == m_oNodeList)
				return 0;
			else
				return m_oNodeList.Count;
		}

		#endregion
		#endregion

		#region Manejo de Attributos
		
		/// <summary>
		/// Check internal dictionary consistency.
		/// </summary>
		private void CheckDictionary()
		{			
            if (null == m_oAttributeList)
                m_oAttributeList = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }

		/// <summary>
		/// Set node attribute.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <param name="sAttributeValue">Attribute value.</param>
		public virtual void setAttribute(string sAttributeName, string sAttributeValue)
		{
			CheckReadOnly();
            CheckDictionary();
            m_oAttributeList[sAttributeName] = sAttributeValue;
		}

        /// <summary>
        /// Set node attributes.
        /// </summary>
        /// <param name="oAttributeList">set a list of attributes.</param>
        [Obsolete]
        private void setAttributes(System.Collections.Hashtable oAttributeList)
        {
            CheckReadOnly();
            
            m_oAttributeList.Clear();
            if (oAttributeList != null && oAttributeList.Count > 0)
            {
                CheckDictionary();
                foreach (System.Collections.DictionaryEntry entry in oAttributeList)
                {
                    m_oAttributeList.Add(entry.Key as string, entry.Value as string);
                }
            }
        }

        /// <summary>
        /// Set node attributes.
        /// </summary>
        /// <param name="oAttributeList">set a list of attributes.</param>
        private void setAttributes(Dictionary<string, string> oAttributeList)
        {
            this.CheckReadOnly();
            
            if (oAttributeList != null && oAttributeList.Count > 0)
            {
                this.m_oAttributeList = new Dictionary<string, string>(oAttributeList, StringComparer.InvariantCultureIgnoreCase);
            }
        }

		/// <summary>
		/// Set node attributes.
		/// </summary>
		/// <param name="oAttributes">set a list of attributes.</param>
		private void setAttributes(XmlAttributeCollection oAttributes)
		{
			CheckReadOnly();
            if (oAttributes == null || oAttributes.Count == 0)
                return;

            m_oAttributeList = new Dictionary<string, string>(oAttributes.Count, StringComparer.InvariantCultureIgnoreCase);
			for( int i = 0; i < oAttributes.Count; i++)
			{
				XmlAttribute item = oAttributes[i];
				m_oAttributeList.Add(item.Name, item.Value);
			}
		}

		/// <summary>
		/// Remove node attribute.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		public virtual bool removeAttribute(string sAttributeName)
		{
			CheckReadOnly();
			if(null == m_oAttributeList)
				return false;

			if(m_oAttributeList.ContainsKey(sAttributeName))
			{
				m_oAttributeList.Remove(sAttributeName);
                if(m_oAttributeList.Count == 0)
                    m_oAttributeList = null; //For better memory management.
				return true;
			}
			return false;
		}

        /// <summary>
        /// Remove node attributes.
        /// </summary>
        public virtual bool removeAttributes()
        {
            CheckReadOnly();
            if (null == m_oAttributeList)
                return false;

            m_oAttributeList.Clear();
            m_oAttributeList = null; //For better memory management.
            return true;
        }

		/// <summary>
		/// Checks if a node has a attribute.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <returns>True foy has.</returns>
		public virtual bool hasAttribute(string sAttributeName)
		{
            if (m_oAttributeList == null)
                return false;
            
            return m_oAttributeList.ContainsKey(sAttributeName);
		}

		/// <summary>
		/// Checks if node has attributes instances.
		/// </summary>
		/// <returns>True if it has.</returns>
		public virtual bool hasAttributes()
		{
			if(null == m_oAttributeList)
				return false;
			return 0 < m_oAttributeList.Count;
		}

		/// <summary>
		/// Gets attributes list.
		/// </summary>
		/// <returns>null or attribues list.</returns>
		public virtual System.Collections.Hashtable getAttributes()
		{
            if (null == m_oAttributeList)
                return null;
            return new System.Collections.Hashtable(m_oAttributeList, StringComparer.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Gets a attribute value.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <returns>Attribute value or null on failure.</returns>
		public virtual string getAttribute(string sAttributeName)
		{
			if(null == m_oAttributeList)
				return null;
			string strValue = string.Empty;
			if(m_oAttributeList.TryGetValue(sAttributeName, out strValue))
			{
				return strValue;
			}
			return null;
		}

		/// <summary>
		/// Gets a attribute value.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <param name="sDefaultAttributeValue">Default value.</param>
		/// <returns>Attribute value or sDefaultAttributeValue on failure.</returns>
		public virtual string getAttribute(string sAttributeName, string sDefaultAttributeValue)
		{
            string result = getAttribute(sAttributeName);
			
			if(null == result)
				return sDefaultAttributeValue;
			
			return result;
		}
		
		/// <summary>
		/// Gets a attribute value.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <param name="bDefaultAttributeValue">Default value.</param>
		/// <returns>Attribute value or bDefaultAttributeValue on failure.</returns>
		public virtual bool getAttribute(string sAttributeName, bool bDefaultAttributeValue)
		{
			string result = getAttribute(sAttributeName);
			if(null == result)
				return bDefaultAttributeValue;
			
			try
			{
				return Boolean.Parse(result);
			}
			catch(Exception) {}
			return bDefaultAttributeValue;
		}

		/// <summary>
		/// Gets a attribute value.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <param name="lDefaultAttributeValue">Default value.</param>
		/// <returns>Attribute value or lDefaultAttributeValue on failure.</returns>
		public virtual long getAttribute(string sAttributeName, long lDefaultAttributeValue)
		{
			string result = getAttribute(sAttributeName);
			if(null == result)
				return lDefaultAttributeValue;
			try
			{
				return Int64.Parse(result);
			}
			catch(Exception) {}
			return lDefaultAttributeValue;
		}

		/// <summary>
		/// Gets a attribute value.
		/// </summary>
		/// <param name="sAttributeName">Attribute name.</param>
		/// <param name="iDefaultAttributeValue">Default value.</param>
		/// <returns>Attribute value or iDefaultAttributeValue on failure.</returns>
		public virtual int getAttribute(string sAttributeName, int iDefaultAttributeValue)
		{
			if(null == m_oAttributeList)
				return iDefaultAttributeValue;

            string sAttributeValue = string.Empty;
			if(false == m_oAttributeList.TryGetValue(sAttributeName, out sAttributeValue))
				return iDefaultAttributeValue;

			try
			{
				return Int32.Parse(sAttributeValue);
			}
			catch(Exception) {}
			return iDefaultAttributeValue;
		}

		#endregion

		#region Formato de salida
		/// <summary>
		/// Dumps xml document into string.
		/// </summary>
		/// <returns>Xml string representation.</returns>
		public override string ToString()
		{
			return StringBuffer.ToString();
		}

		/// <summary>
		/// Gets xml node string representation.
		/// </summary>
		public virtual SimpleStringBuilder StringBuffer
		{
			get {
				SimpleStringBuilder oResult = new SimpleStringBuilder();
				
				this.createString(oResult);

				return oResult;
			}
		}

		#region Compatibility methods

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer)
		{
			createStringBuffer(oXMLCustomFormatter,oBuffer,false);
		}

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		/// <param name="addXMLDef">True if you want to add the XML definition.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer, bool addXMLDef)
		{
			oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
		}

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StringBuilder oBuffer)
		{
			createStringBuffer(oXMLCustomFormatter,oBuffer,false);
		}

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		/// <param name="addXMLDef">True if you want to add the XML definition.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StringBuilder oBuffer, bool addXMLDef)
		{
			oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
		}

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer)
		{
			createStringBuffer(oXMLCustomFormatter,oBuffer,false);
		}

		/// <summary>
		/// Creates a string representation.
		/// </summary>
		/// <param name="oXMLCustomFormatter">Formatter class.</param>
		/// <param name="oBuffer">Buffer to fill in.</param>
		/// <param name="addXMLDef">True if you want to add the XML definition.</param>
		public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer, bool addXMLDef)
		{
			oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void createString(SimpleStringBuilder oBuffer)
		{
			createString(oBuffer, false);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		/// <param name="addXMLDef">True if you want to add the XML definition.</param>
		private void createString(SimpleStringBuilder oBuffer, bool addXMLDef)
		{
			if(addXMLDef)
				oBuffer.Append(getXMLDefinitionString());

			string sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
			oBuffer.Append(TAG_BEGIN);
			oBuffer.Append(sNodeName);
			getAttributes(oBuffer);
			oBuffer.Append(TAG_END);
			oBuffer.Append(XMLTextCompliance.parse(m_sTextValue));
			if(null != m_oNodeList)
			{
				for(int i = 0; i < m_oNodeList.Count; i++)
				{
					m_oNodeList[i].createString(oBuffer);
				}
			}
			oBuffer.Append(TAG_END_NODE);
			oBuffer.Append(sNodeName);
			oBuffer.Append(TAG_END);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void createString(StringBuilder oBuffer)
		{
			createString(oBuffer, false);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void createString(StringBuilder oBuffer, bool addXMLDef)
		{
			if(addXMLDef)
				oBuffer.Append(getXMLDefinitionString());

			string sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
			oBuffer.Append(TAG_BEGIN);
			oBuffer.Append(sNodeName);
			getAttributes(oBuffer);
			oBuffer.Append(TAG_END);
            oBuffer.Append(XMLTextCompliance.parse(m_sTextValue));
			if(null != m_oNodeList)
			{
				for(int i = 0; i < m_oNodeList.Count; i++)
				{
					m_oNodeList[i].createString(oBuffer, false);
				}
			}
			oBuffer.Append(TAG_END_NODE);
			oBuffer.Append(sNodeName);
			oBuffer.Append(TAG_END);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void createString(StreamWriter oBuffer)
		{
			createString(oBuffer, false);
		}

		/// <summary>
		/// Creates String output.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		/// <param name="addXMLDef">True if you want to add the XML definition.</param>
		private void createString(StreamWriter oBuffer, bool addXMLDef)
		{
			if(addXMLDef)
				oBuffer.Write(getXMLDefinitionString());

			string sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
			oBuffer.Write(TAG_BEGIN);
			oBuffer.Write(sNodeName);
			getAttributes(oBuffer);
			oBuffer.Write(TAG_END);
			oBuffer.Write(XMLTextCompliance.parse(m_sTextValue));
			if(null != m_oNodeList)
			{
				for(int i = 0; i < m_oNodeList.Count; i++)
				{
					m_oNodeList[i].createString(oBuffer);
				}
			}
			oBuffer.Write(TAG_END_NODE);
			oBuffer.Write(sNodeName);
			oBuffer.Write(TAG_END);
		}
		#endregion

		/// <summary>
		/// Writes the node into a stream.
		/// </summary>
		/// <param name="wText">Stream to write to.</param>
		/// <param name="oEnc">Output encoding.</param>
		/// <param name="def">True if you want to add the XML definition.</param>
		public void PopulateStream(StreamWriter wText, Encoding oEnc, bool def)
		{
			createString(wText, def);
		}

		/// <summary>
		/// Gets a XML definition string.
		/// </summary>
		/// <returns>XML definition.</returns>
		public virtual string getXMLDefinitionString()
		{
            return String.Format(XML_COMMENT, OutputEncoding);
		}


		/// <summary>
		/// Gets attribues list.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void getAttributes(SimpleStringBuilder oBuffer)
		{
            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> item in m_oAttributeList)
                {
                    //Inserto espacio para separar los atributos.
                    oBuffer.Append(EMPTY_SEP);
                    oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(item.Key));
                    oBuffer.Append(ATTRIBUTE_BEGIN);
                    oBuffer.Append(XMLTextCompliance.parse(item.Value));
					oBuffer.Append(ATTRIBUTE_END);
                }
            }
		}

		/// <summary>
		/// Gets attribues list.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void getAttributes(StringBuilder oBuffer)
		{
            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> item in m_oAttributeList)
                {
                    //Inserto espacio para separar los atributos.
                    oBuffer.Append(EMPTY_SEP);
                    oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(item.Key));
                    oBuffer.Append(ATTRIBUTE_BEGIN);
                    oBuffer.Append(XMLTextCompliance.parse(item.Value));
                    oBuffer.Append(ATTRIBUTE_END);
                }
            }
		}

		/// <summary>
		/// Gets attribues list.
		/// </summary>
		/// <param name="oBuffer">Buffer to fill in.</param>
		private void getAttributes(StreamWriter oBuffer)
		{
            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> item in m_oAttributeList)
                {
                    //Inserto espacio para separar los atributos.
                    oBuffer.Write(EMPTY_SEP);
                    oBuffer.Write(XMLTextCompliance.StandardizeNodeAndAttributesNames(item.Key));
                    oBuffer.Write(ATTRIBUTE_BEGIN);
                    oBuffer.Write(XMLTextCompliance.parse(item.Value));
                    oBuffer.Write(ATTRIBUTE_END);
                }
            }
		}
		#endregion

		#region Equals

		/// <summary>
		/// Evaluates if this item is equals to another one.
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns>True if is equals</returns>
		private bool equals(IXMLNode oNode, bool bIgnoreCase)
		{
			if(oNode == this)
				return true;
			
			XMLDynamicNode oNative = oNode as XMLDynamicNode;
			if(oNative == null)
				return false;

			// Compare node name
			if(equalsString(m_sNodeName, oNative.m_sNodeName) == false)
				return false;

			// Compare node value
			if(equalsString(m_sTextValue, oNative.m_sTextValue) == false)
				return false;

			// Compare size.
			if(size() != oNative.size())
				return false;

			if(m_oAttributeList == null ? null != oNative.m_oAttributeList : (null == oNative.m_oAttributeList || m_oAttributeList.Count != oNative.m_oAttributeList.Count))
				return false;

			if(SupportClass.EqualsSupport.Equals(m_oAttributeList, oNative.m_oAttributeList) == false)
				return false;

			// Compare read-only flag.
			if(m_bReadOnly != oNative.m_bReadOnly)
				return false;
			
			return true;
		}

		/// <summary>
		/// Evaluates if this item is equals to another one.
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns>True if is equals</returns>
		public virtual bool equals(IXMLNode oNode)
		{
			return equals(oNode, false);
		}

		/// <summary>
		/// Evaluates if this item is equals to another one.
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns>True if is equals</returns>
		public override bool Equals(object oNode)
		{
            if (oNode == (object)this)
				return true;
			
			XMLDynamicNode oNative = oNode as XMLDynamicNode;
			if(oNative == null)
				return false;

			// Compare node name
			if(equalsString(m_sNodeName, oNative.m_sNodeName) == false)
				return false;

			// Compare node value
			if(equalsString(m_sTextValue, oNative.m_sTextValue) == false)
				return false;

			// Compare size.
			if(size() != oNative.size())
				return false;

            if (m_oAttributeList == null ? null != oNative.m_oAttributeList : (null == oNative.m_oAttributeList || m_oAttributeList.Count != oNative.m_oAttributeList.Count))
				return false;

			if(SupportClass.EqualsSupport.Equals(m_oAttributeList, oNative.m_oAttributeList) == false)
				return false;

			// Compare read-only flag.
			if(m_bReadOnly != oNative.m_bReadOnly)
				return false;

            if (composeArray(this.m_oNodeList, oNative.m_oNodeList, false) == false)
				return false;

			return true;
		}

        private bool composeArray(List<XMLDynamicNode> oList1, List<XMLDynamicNode> oList2, bool bIgnoreCase)
		{
            return true;
		}
		
		/// <summary>
		/// Checks string args for not null.
		/// </summary>
		/// <param name="s1">is s1 a null String</param>
		/// <param name="s2">is s2 a null String</param>
		/// <returns>true if they are both null</returns>
		private bool equalsString(string s1, string s2)
		{
			return (s1 == null) ? null == s2:
				s1.Equals(s2);
		}

		/// <summary>
		/// Compares the specified object with another one.
		/// </summary>
		/// <param name="oXMLNode"></param>
		/// <returns></returns>
		public virtual bool equalsIgnoreCase(IXMLNode oXMLNode)
		{
			return true;
		}
		#endregion

		#region Message digest function
		/// <summary>
		/// Gets a hash code.
		/// </summary>
		/// <returns>Message digest generation integer.</returns>
		public override int GetHashCode()
		{
			return (m_sNodeName == null ? 0 : m_sNodeName.GetHashCode()) ^ (m_sTextValue == null ? 0 : m_sTextValue.GetHashCode());
		}
		#endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.resetObject();
        }

        #endregion

        #region IPoolable Members

        public virtual void resetObject()
        {
            m_sNodeName = String.Empty;
            m_sTextValue = String.Empty;
            m_bReadOnly = false;

            if (m_oAttributeList != null)
            {
                m_oAttributeList.Clear();
                m_oAttributeList = null;
            }

            if (m_oNodeList != null)
            {
                for (int nNodes = 0; nNodes < m_oNodeList.Count; nNodes++)
                {
                    ((IPoolable)m_oNodeList[nNodes]).resetObject();
                }
                m_oNodeList.Clear();
                m_oNodeList = null;
            }
        }

        #endregion
    }
}
