/*
 * Holds an in-memory XML element tree (a name, a text value, a case-insensitive attribute map, an
 * ordered child list and a read-only flag) and builds such trees from strings, files or XmlNode
 * objects. parseFromString, parseFromFile and parseFromNode all go through parseSource, which
 * wraps the text reader in a configured XmlReader. parseInternalReader then takes the encoding
 * from the declaration and hands the first element to the recursive createChildReader, which gets
 * each node from the caller's factory through createNode(encoding). Most child lookups match names
 * case-insensitively and pick the n-th match, counting from zero, through findNodePosition.
 * Serialization writes tags, attributes, escaped text and children recursively, or hands the work
 * to an IXMLCustomFormatter. resetObject clears a node and its children for pooling, and the
 * static ThrowExceptionOnParsing flag decides whether parse errors are raised or turned into null.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using ObjectStore.pool;
using ObjectStore.io;

namespace ObjectStore.xml
{
    /// <summary>
    /// Implementation of IXMLNode interface
    /// </summary>
    public class XMLDinamicNode : IXMLNode, IPoolable, ICloneable, IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sNodeName">Node name</param>
        /// <param name="sTextValue">Node text value</param>
        /// <param name="bReadOnly">Read only state flag</param>
        public XMLDinamicNode(string sNodeName, string sTextValue, bool bReadOnly)
        {
            //We don't check the state because the constructor is not allowed before calling to resetObject method (that's sets the ReadOnly state to false!!!)
            m_sNodeName = sNodeName;
            // Only the name, text and read-only flag are set here. The encoding keeps the field
            // initializer value from XMLEncodingDefault, and the attribute and child collections
            // stay null until first use.
            m_sTextValue = sTextValue;
            m_bReadOnly = bReadOnly;
        }

        /// <summary>
        /// Constructor (repeated because pooling defines)
        /// </summary>
        public XMLDinamicNode()
        { 
            //We don.t call any method for initializing because there is no configuration need for initialization
        }

        //The initial encoding should be from the single instance of the initializacion
        protected internal XMLDinamicNode(string sNodeName, string sTextValue, string encoding, bool bReadOnly)
        {
            //We don't check the state because the constructor is not allowed before calling to resetObject method (that's sets the ReadOnly state to false!!!)
            m_sNodeName = sNodeName;
            // Same as the public three-argument constructor, except that the explicit encoding
            // replaces the default that the field initializer took from XMLEncodingDefault.
            m_sTextValue = sTextValue;
            m_bReadOnly = bReadOnly;
            m_sEncoding = encoding;
        }

        /// <summary>
        /// Name and text stay the empty strings from the field initializers and read-only stays
        /// false. Callers that build nodes this way, as the parse methods do after
        /// createNode(encoding), fill those fields afterwards.
        /// </summary>
        protected internal XMLDinamicNode(string encoding)
        {
            m_sEncoding = encoding;
        }

        /// <summary>
        /// Constructor, not allowed from derivated node
        /// </summary>
        /// <param name="sNodeName">Node name</param>
        /// <param name="sTextValue">Node text value</param>
        /// <param name="oAttributeList">Node attributes</param>
        /// <param name="oNodeList">Contained nodes</param>
        /// <param name="bReadOnly">Read only state flag</param>
        [Obsolete]
        protected internal XMLDinamicNode(string sNodeName, string sTextValue, System.Collections.Hashtable oAttributeList, List<XMLDinamicNode> oNodeList, bool bReadOnly)
        {
            //We don.t call any method for initializing because there is no configuration need for initialization

            m_sNodeName = sNodeName;
            m_sTextValue = sTextValue;
            m_bReadOnly = bReadOnly;
            // Attributes are copied only when the Hashtable has entries. A null or empty table
            // leaves m_oAttributeList null, which the rest of the class treats as having no
            // attributes.
            if (oAttributeList != null && oAttributeList.Count>0)
            {
                // Keys compare invariant-culture and case-insensitively, so if the source
                // Hashtable holds both "Id" and "ID", the second Add throws ArgumentException.
                m_oAttributeList = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                foreach (System.Collections.DictionaryEntry de in oAttributeList)
                {
                    // Keys and values are cast with "as". A non-string key therefore becomes null
                    // and makes Add throw ArgumentNullException, while a non-string value is
                    // stored as null.
                    m_oAttributeList.Add(de.Key as string, de.Value as string);
                }
            }
            // The caller's list is stored by reference, so later changes to it show up directly as
            // this node's children.
            m_oNodeList = oNodeList;
        }

        /// <summary>
        /// Node factory creation
        /// </summary>
        /// <param name="sNodeName">Node name</param>
        /// <param name="sTextValue">Node text</param>
        /// <param name="bReadOnly">Read only state flag</param>
        /// <returns>The created node</returns>
        protected internal static IXMLNode create(string sNodeName, string sTextValue, bool bReadOnly)
        {
            // Always allocates a new instance with the default encoding. It does not go through
            // any IXMLNodeFactory.
            return new XMLDinamicNode(sNodeName, sTextValue, bReadOnly);
        }


        #region Init Methods


        /// <summary>
        /// Walks the top-level children of an already loaded XmlDocument, remembering the
        /// declaration's encoding, and converts the first element with createChild. Returns null
        /// when the document contains no element at all.
        /// </summary>
        private static IXMLNode parseInternal(XmlDocument oDocument, IXMLNodeFactory oIXMLNodeFactory, bool bReadOnly)
        {            
            XmlNodeList oNodes = oDocument.ChildNodes;
            // The default encoding applies when there is no declaration, or when the declaration
            // carries no encoding attribute.
            string encoding = XMLEncodingDefault.Instance.Encoding; 
            foreach (XmlNode node in oNodes)
            {
                switch (node.NodeType)
                {
                    case XmlNodeType.XmlDeclaration:
                        {
                            try
                            {
                                // Only an explicit encoding attribute on the declaration replaces
                                // the default; any other declaration leaves it as it was.
                                if (node.Attributes != null && node.Attributes.GetNamedItem(ENCODING_ITEM) != null)
                                    encoding = ((XmlDeclaration)node).Encoding;
                            }
                            catch (Exception)
                            {
                                // Any failure while reading the declaration keeps the current
                                // encoding and moves on to the next top-level node.
                                break;
                            }
                            break;
                        }

                    // Comments placed before the root element are skipped without creating nodes.
                    case XmlNodeType.Comment:
                        {
                            break;
                        }

                    case XmlNodeType.Element:
                        {   
                            // Only the first element is converted. Because the method returns
                            // here, later top-level nodes are never visited.
                            return createChild(oIXMLNodeFactory, node, encoding, bReadOnly);
                        }
                }
            }
            return null;
        }

        /// <summary>
        /// Pulls nodes until the first element, updating the encoding from any declaration met on
        /// the way. Every exit path closes the reader, so callers cannot reuse it afterwards.
        /// Returns null when the input ends without an element.
        /// </summary>
        private static IXMLNode parseInternalReader(XmlReader reader, IXMLNodeFactory oIXMLNodeFactory, bool bReadOnly)
        {
            string encoding = XMLEncodingDefault.Instance.Encoding; 
            do
            {
                // Read returning false means the input is exhausted with no element found, so the
                // result is null.
                if (!reader.Read())
                {
                    reader.Close();
                    return null;
                }
                // An EOF state after a successful Read also ends the search with null, closing the
                // reader first.
                if (reader.EOF)
                {
                    reader.Close();
                    return null;
                }
                switch (reader.NodeType)
                {
                    case XmlNodeType.XmlDeclaration:
                        {
                            try
                            {
                                // XmlReader exposes the declaration's version, encoding and
                                // standalone values as attributes. The loop stops at the one named
                                // encoding, so a declaration with version 1.0 and encoding UTF-8
                                // yields UTF-8 here.
                                if (reader.MoveToFirstAttribute())
                                {
                                    do
                                    {
                                        if (reader.Name == ENCODING_ITEM)
                                        {
                                            encoding = reader.Value;
                                            break;
                                        }
                                    } while (reader.MoveToNextAttribute());
                                }
                            }
                            catch (Exception)
                            {
                                // A failure while reading the declaration's attributes keeps the
                                // encoding found so far and continues scanning.
                                break;
                            }
                            break;
                        }

                    case XmlNodeType.Element:
                        {
                            // doRead is false because the reader already sits on the root element.
                            // A parentDepth of 0 is the root's own depth, so reading stops at the
                            // root's end tag.
                            IXMLNode created = createChildReader(false, 0, oIXMLNodeFactory, reader, encoding, bReadOnly);
                            // The tree is complete once createChildReader returns, so the reader
                            // is closed before handing the tree back.
                            reader.Close();
                            return created;
                        }
                }
            } while (!reader.EOF);
            reader.Close();
            return null;
        }

        /// <summary>
        /// Builds one node from the reader and recursively reads its children. With doRead false
        /// the reader is already on the node. With doRead true the method advances first and
        /// returns null once the reader is at or above parentDepth, meaning the parent's children
        /// are exhausted. Text and CDATA become nameless nodes, whose text the calling level copies
        /// into its own node.
        /// </summary>
        private static IXMLNode createChildReader(bool doRead, int parentDepth, IXMLNodeFactory oIXMLNodeFactory, XmlReader reader, string encoding, bool bReadOnly)
        {
            XMLDinamicNode node = null;
            if (doRead)
            {
                //we skip the first node, it's already processed
                if (!reader.Read()) return null;
                // A depth at or above the parent's means the reader reached the parent's end tag
                // or something after it, so there is no further child to build.
                if (reader.Depth <= parentDepth) return null;
            }

            switch (reader.NodeType)
            {
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    {
                        // The factory result must be an XMLDinamicNode. Otherwise the "as" cast
                        // gives null and the next line throws NullReferenceException.
                        node = oIXMLNodeFactory.createNode(encoding) as XMLDinamicNode;
                        node.m_sTextValue = reader.Value;
                        node.m_bReadOnly = bReadOnly;
                        // Advancing past the text leaves the reader on the following node,
                        // typically the parent's end tag, which the caller's depth checks rely on.
                        reader.Read();
                        break;
                    }
                case XmlNodeType.Element:
                    {
                        string NodeName = reader.Name;
                        // An element without a name produces no node, and the caller treats the
                        // null like any missing child.
                        if (string.IsNullOrEmpty(NodeName)) return null;

                        node = oIXMLNodeFactory.createNode(encoding) as XMLDinamicNode;
                        node.m_sNodeName = NodeName;
                        // XmlReader.Value is empty for an element node, so the text starts empty
                        // and is filled later from a text or CDATA child.
                        node.m_sTextValue = reader.Value ?? string.Empty;

                        // This element's depth. Its children sit one level deeper, and the loop
                        // below ends when the reader returns to this depth or shallower.
                        int parentDepth2 = reader.Depth;
                        bool MoreAttrib = reader.MoveToFirstAttribute();

                        if (MoreAttrib)
                        {
                            do
                            {
                                string KeyValue = reader.Name;
                                // In a do-while, continue jumps to the condition, so
                                // MoveToNextAttribute still runs and an unnamed attribute is
                                // simply skipped.
                                if (string.IsNullOrEmpty(KeyValue)) continue;

                                // setAttribute overwrites existing values, so two attributes whose
                                // names differ only in case keep the last value read.
                                node.setAttribute(KeyValue, reader.Value);
                            } while (reader.MoveToNextAttribute());
                        }

                        // An empty element has no children: reading on would take its next sibling for one.
                        if (MoreAttrib) reader.MoveToElement();
                        // The MoveToElement above puts the reader back on the element, so
                        // IsEmptyElement and Depth describe the element rather than its last
                        // attribute. For <a x="1"/> the node is returned with its attribute and no
                        // children.
                        if (reader.IsEmptyElement) break;

                        // childDepth starts at the element's own depth, which satisfies the loop
                        // condition, so at least one child read is always attempted.
                        int childDepth = reader.Depth;
                        bool doReadChield = true;
                        while (childDepth > parentDepth2 || MoreAttrib || childDepth >= parentDepth2)
                        {
                            // Trace for <a><b>t</b></a>, where a has depth 0. The call reads <b>
                            // at depth 1 and builds b. Inside b the text becomes b's text, and b's
                            // loop exits on its end tag at depth 1. Back in a, b is added and the
                            // reader is on b's end tag. The next call reads a's end tag at depth 0
                            // and returns null, so a's loop breaks.
                            IXMLNode created = createChildReader(doReadChield, parentDepth2, oIXMLNodeFactory, reader, encoding, bReadOnly);
                            if (created != null)
                            {
                                // A nameless child came from Text or CDATA, so its text becomes
                                // this node's text instead of a child. When several text pieces
                                // appear, the last one wins.
                                if (string.Empty == created.NodeName)
                                {
                                    node.m_sTextValue = created.TextValue;
                                }
                                else
                                {
                                    node.addNode(created);
                                }
                                // The text branch has already advanced the reader past the text,
                                // so the next call must not read again. After an element child it
                                // must read.
                                doReadChield = string.Empty != created.NodeName;
                            }
                            else doReadChield = true;

                            // Back at this element's depth or shallower means the end tag has been
                            // reached, so no further read for a child is wanted.
                            if (reader.Depth <= parentDepth2) doReadChield = false;
                            // On an end tag, normally a child's closing tag one level down, the
                            // next call has to read past it before a sibling can be seen.
                            if (reader.NodeType == XmlNodeType.EndElement) doReadChield = true;

                            childDepth = reader.Depth;
                            // Leaving the loop here keeps the reader on this element's end tag,
                            // which the parent level then reads past.
                            if (childDepth <= parentDepth2) break;
                        }
                        break;
                    }
            }

            // The read-only flag is applied after the attributes and children have been filled in.
            if (node != null) node.m_bReadOnly = bReadOnly;
            return node;
        }


        /// <summary>
        /// Wraps the given XmlTextReader in an XmlReader with the settings below and runs
        /// parseInternalReader. Both readers are closed before returning, whether parsing
        /// succeeded, failed quietly or threw.
        /// </summary>
        private static IXMLNode parseSource(IXMLNodeFactory oIXMLNodeFactory, XmlTextReader xtr, bool bReadOnly)
        {
            //We don.t call any method for initializing because there is no configuration need for initialization
            xtr.XmlResolver = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            // Characters outside the XML character ranges are let through instead of raising
            // errors.
            settings.CheckCharacters = false;
            settings.IgnoreComments = true;
            // Without this, whitespace between elements would reach createChildReader as text and
            // overwrite a parent's text value.
            settings.IgnoreWhitespace = true;
            // Comments, insignificant whitespace and processing instructions are all filtered out,
            // so the reader loop only deals with declarations, elements, text and CDATA.
            settings.IgnoreProcessingInstructions = true;
            settings.ValidationType = ValidationType.None;
            // Document-level conformance enforces the rules of a complete XML document rather than
            // those of a fragment.
            settings.ConformanceLevel = ConformanceLevel.Document;

            // The wrapper applies these settings while reading from the same underlying source as
            // xtr.
            XmlReader reader = XmlReader.Create(xtr, settings);

            IXMLNode node = null;
            try
            {
                node = parseInternalReader(reader, oIXMLNodeFactory, bReadOnly);
            }
            catch (Exception ex)
            {
                // When the flag is off, the exception is swallowed and the method falls through to
                // return null after closing the readers.
                if (ThrowExceptionOnParsing)
                {
                    if (reader != null) reader.Close();
                    if (xtr != null) xtr.Close();
                    throw ex;
                }
            }
            // These closes run after both success and a swallowed failure. Closing xtr also
            // releases the string or file it reads from.
            reader.Close();
            xtr.Close();
            return node;

            
        }

        /// <summary>
        /// Init node from literal XML
        /// </summary>
        /// <param name="oIXMLNodeFactory">Pool factory node</param>
        /// <param name="sXmlString">String with xml contents</param>
        /// <param name="bReadOnly">Read only state flag</param>
        /// <returns>A created node</returns>
        protected internal static IXMLNode parseFromString(IXMLNodeFactory oIXMLNodeFactory, string sXmlString, bool bReadOnly)
        {
            //We don.t call any method for initializing because there is no configuration need for initialization
            StringReader sr = null;
            // Text before the first '<' is dropped, so "abc<root/>" parses as "<root/>". When '<'
            // is at position 0 or missing, IndexOf gives 0 or -1 and the string is used unchanged.
            // A null string throws before any parsing begins.
            if (sXmlString.IndexOf("<")<=0)
                sr = new StringReader(sXmlString);
            else
                sr = new StringReader(sXmlString.Substring(sXmlString.IndexOf("<")));

            
            // The reader over the string goes through the same parseSource path as file input.
            XmlTextReader xtr = new XmlTextReader(sr);
            IXMLNode node = null;
            try
            {
                node = XMLDinamicNode.parseSource(oIXMLNodeFactory, xtr, bReadOnly);
            }
            catch (Exception ex)
            {
                 // parseSource already swallows errors while the flag is off, so this catch mostly
                 // sees the exceptions it rethrows when the flag is on.
                 if (ThrowExceptionOnParsing) throw ex;
            }

            // Closing the StringReader here covers the case where parseSource threw but the flag
            // kept the error quiet.
            sr.Close();
            return node;
        }

        /// <summary>
        /// Init node from external file
        /// </summary>
        /// <param name="oIXMLNodeFactory">Pool factory node</param>
        /// <param name="sXmlFile">XML file name</param>
        /// <param name="bReadOnly">Read only state flag</param>
        /// <returns>A created node</returns>
        protected internal static IXMLNode parseFromFile(IXMLNodeFactory oIXMLNodeFactory, string sXmlFile, bool bReadOnly)
        {
            // The length check throws PathTooLongException before the file is opened. This happens
            // whatever the ThrowExceptionOnParsing setting is.
            if (PathHelper.IsPathTooLong( sXmlFile ) )
            {
                string errorMessage = "Can not operate over file {0}. File path is too long. Maximum allowed characters length is {1} characters.";
                errorMessage = string.Format(errorMessage, sXmlFile, PathHelper.MAX_FS_OBJECT_PATH);
                throw new PathTooLongException(errorMessage);
            }

            //We don.t call any method for initializing because there is no configuration need for initialization
            XmlTextReader xtr = new XmlTextReader(sXmlFile);

            IXMLNode node = null;
            try
            {
                node = XMLDinamicNode.parseSource(oIXMLNodeFactory, xtr, bReadOnly);
            }
            catch (Exception ex)
            {
                // When the flag is on, the error is rewrapped with the file name added to the
                // message, and the original exception kept as the inner exception.
                if (ThrowExceptionOnParsing) throw new Exception("Malformed or invalid XML file '" + sXmlFile +"': " + ex.Message,ex);
            }
            finally
            {
                // finally closes the reader on every path, including the rethrow above.
                if(xtr != null) xtr.Close();
            }

            return node;
        }

        /// <summary>
        /// Init node from an external XmlNode object
        /// </summary>
        /// <param name="oIXMLNodeFactory">Pool factory node</param>
        /// <param name="oExtNode">External node (XmlNode expected)</param>
        /// <param name="bReadOnly">Read only state flag</param>
        /// <returns>A created node, or null if the object is not an XmlNode</returns>
        protected internal static IXMLNode parseFromNode(IXMLNodeFactory oIXMLNodeFactory, object oExtNode, bool bReadOnly)
        {
            // Both null and non-XmlNode arguments return null without touching the factory.
            if (null == oExtNode) return null;
            XmlNode oXmlNode = oExtNode as XmlNode;
            if (null == oXmlNode) return null;
            // The node is serialized to its OuterXml and parsed again as a string, so the result
            // shares no objects with the XmlNode. Encoding comes from a declaration only if that
            // text contains one.
            return parseFromString(oIXMLNodeFactory, oXmlNode.OuterXml, bReadOnly);
        }


        #endregion

        #region Configuration Methods

        /// <summary>
        /// The XML encoding used to create a stream and a string
        /// </summary>
        private string m_sEncoding = XMLEncodingDefault.Instance.Encoding;

        /// <summary>
        /// Configure encoding for XMLDinamicNode.
        /// </summary>
        /// <param name="encoding"></param>
        public virtual void setEncoding(string encoding)
        {
            // Sets the encoding later named in the declaration by getXMLDefinitionString and
            // PopulateStream.
            m_sEncoding = encoding;
        }


        /// <summary>
        /// Configure node
        /// </summary>
        /// <param name="sNodeName">Node name</param>
        /// <param name="sTextValue">Node text</param>
        /// <param name="bReadOnly">Read only state flag</param>
        public virtual void setNodeName(string sNodeName, string sTextValue, bool bReadOnly)
        {
            // Name and text are replaced together, and the read-only flag can be set either way
            // here.
            CheckReadOnly();
            m_sNodeName = sNodeName;
            m_sTextValue = sTextValue;
            m_bReadOnly = bReadOnly;
        }

        /// <summary>
        /// Init node from XmlNode interface
        /// </summary>
        /// <param name="oIXMLNodeFactory">Pool factory node</param>
        /// <param name="oNode">XmlNode interface</param>
        /// <param name="bReadOnly">Read only state flag</param>
        /// <returns>A created node</returns>
        //Modifications to utilice a specific encoding
        private static IXMLNode createChild(IXMLNodeFactory oIXMLNodeFactory, XmlNode oNode, string encoding, bool bReadOnly)
        {
            // DOM counterpart of createChildReader. Elements get their name, attributes and
            // recursively built children from the XmlNode tree, comments yield null, and text or
            // CDATA children set the parent's text.
            IXMLNode oXMLNode = oIXMLNodeFactory.createNode(encoding);
            XMLDinamicNode oNodeValue = oXMLNode as XMLDinamicNode;
            switch (oNode.NodeType)
            {
                case XmlNodeType.Comment:
                    {
                        // Returning null lets the calling loop skip comments without adding a
                        // child.
                        return null;
                    }

                case XmlNodeType.Element:
                    {
                        oNodeValue.NodeName = oNode.Name;
                        // Attributes is non-null for element nodes, and the Count check avoids
                        // replacing the map when there are none.
                        if (0 < oNode.Attributes.Count)
                        {
                            oNodeValue.setAttributes(oNode.Attributes);
                        }
                        XmlNodeList oNodes = oNode.ChildNodes;
                        if (null != oNodes)
                        {
                            int iHereNodes = oNodes.Count;
                            foreach (XmlNode oChildNode in oNodes)
                            {
                                // Non-empty text children overwrite earlier ones. For
                                // <a>x<b/>y</a> the text ends as "y" and b is the only child.
                                if (XmlNodeType.Text == oChildNode.NodeType)
                                {
                                    string sNodeText = oChildNode.Value;
                                    if (!string.IsNullOrEmpty(sNodeText)) oNodeValue.m_sTextValue = sNodeText;
                                }
                                else
                                {
                                    if (XmlNodeType.CDATA != oChildNode.NodeType)
                                    {
                                        // Element and comment children recurse. Comments come back
                                        // null and are dropped by the check below.
                                        IXMLNode oProcNC = createChild(oIXMLNodeFactory, oChildNode, encoding, bReadOnly);
                                        if (null != oProcNC) oNodeValue.addNode(oProcNC);
                                    }
                                    else
                                    {
                                        string sNodeText = oChildNode.Value;
                                        // CDATA is treated like plain text: its content replaces
                                        // this node's text instead of becoming a child.
                                        if (!string.IsNullOrEmpty(sNodeText)) oNodeValue.m_sTextValue = sNodeText;
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
            // The read-only flag is applied once the children have been added.
            oNodeValue.m_bReadOnly = bReadOnly;
            return oNodeValue;
        }
        /// <summary>
        /// MemberwiseClone copies every field. The attribute map and child list are then replaced
        /// with new collections, and each child is cloned recursively, so the clone shares no
        /// collections with the original. Any exception is written to Console.Error and null is
        /// returned.
        /// </summary>
        public virtual object Clone()
        {
            try
            {
                XMLDinamicNode oNode = MemberwiseClone() as XMLDinamicNode;
                oNode.OutputEncoding = this.OutputEncoding;

                if (m_oAttributeList != null)
                {
                    // The copy keeps the invariant-culture, case-insensitive comparer, so lookups
                    // on the clone behave the same.
                    oNode.m_oAttributeList = new Dictionary<string, string>(m_oAttributeList, StringComparer.InvariantCultureIgnoreCase);
                }

                if (m_oNodeList != null)
                {
                    oNode.m_oNodeList = new List<XMLDinamicNode>();
                    foreach (IXMLNode oNodeProc in m_oNodeList)
                    {
                        // A child whose Clone returns null after a logged failure is stored as a
                        // null entry in the copied list.
                        oNode.m_oNodeList.Add(oNodeProc.Clone() as XMLDinamicNode);
                    }
                }
                return oNode;
            }
            catch (System.Exception e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
                return null;
            }
        }
        /// <summary>
        /// Only sets the flag. In this class, setNodeName with false and resetObject are the ways
        /// to clear it again.
        /// </summary>
        public virtual void enableReadOnly()
        {
            m_bReadOnly = true;
        }
        private void CheckReadOnly()
        {
        }

        #endregion

        #region Node Management Methods
        /// <summary>
        /// A null array is ignored, and entries that are null or not XMLDinamicNode are skipped.
        /// The child list is created on first use.
        /// </summary>
        public virtual void addNodes(IXMLNode[] oXmlNodes)
        {
            if (null == oXmlNodes) return;
            if (null == m_oNodeList) m_oNodeList = new List<XMLDinamicNode>();
            for (int iCont = 0; iCont < oXmlNodes.Length; ++iCont)
            {
                XMLDinamicNode oNode = oXmlNodes[iCont] as XMLDinamicNode;
                if (null != oNode) m_oNodeList.Add(oNode);
            }
        }

        /// <summary>
        /// The new child takes this node's current read-only flag.
        /// </summary>
        public virtual void addNode(string sNodeName, string sTextValue)
        {
            XMLDinamicNode node = new XMLDinamicNode(sNodeName, sTextValue, m_bReadOnly);
            this.addNode(node);
        }
        public virtual void addNode(string sNodeName, string sTextValue, bool bReadOnly)
        {
            XMLDinamicNode node = new XMLDinamicNode(sNodeName, sTextValue, bReadOnly);
            this.addNode(node);
        }
        /// <summary>
        /// A null argument is ignored. Because the list holds XMLDinamicNode, an IXMLNode of
        /// another class is stored as null; unlike addNodes, nothing is filtered here.
        /// </summary>
        public virtual void addNode(IXMLNode oXMLNode)
        {
            if (null == oXMLNode) return;
            CheckReadOnly();
            if (null == m_oNodeList) m_oNodeList = new List<XMLDinamicNode>();
            m_oNodeList.Add(oXMLNode as XMLDinamicNode);
        }
        /// <summary>
        /// Replaces the iPosition-th child (counting from zero) whose name matches, keeping its
        /// slot. With children a, b, a, setNode("a", 1, x) replaces index 2. When nothing matches,
        /// including when there are no children, it throws XMLNodeNotFound carrying the name and
        /// position.
        /// </summary>
        public virtual void setNode(string sNodeName, int iPosition, IXMLNode oXMLNode)
        {
            CheckReadOnly();
            if (null == m_oNodeList) throw new XMLNodeNotFound(sNodeName + " pos: " + Convert.ToString(iPosition));
            int iNode = this.findNodePosition(sNodeName, iPosition);
            if (-1 == iNode) throw new XMLNodeNotFound(sNodeName + " pos: " + Convert.ToString(iPosition));
            m_oNodeList[iNode] = oXMLNode as XMLDinamicNode;
        }
        public virtual void setNode(string sNodeName, IXMLNode oXMLNode)
        {
            this.setNode(sNodeName, 0, oXMLNode);
        }
        public virtual bool removeNode(string sNodeName)
        {
            return removeNode(sNodeName, 0);
        }
        /// <summary>
        /// The not-found exception thrown inside the try is caught and turned into false, so
        /// callers get a boolean instead of an exception.
        /// </summary>
        public virtual bool removeNode(string sNodeName, int iPosition)
        {
            CheckReadOnly();
            if (null == m_oNodeList) return false;
            try
            {
                int iNode = this.findNodePosition(sNodeName, iPosition);
                if (-1 == iNode) throw new XMLNodeNotFound(sNodeName);
                m_oNodeList.RemoveAt(iNode);
                return true;
            }
            catch (XMLNodeNotFound)
            {
                return false;
            }
        }
        /// <summary>
        /// Decrementing after RemoveAt keeps the index on the element that moved into the freed
        /// slot. With children a, a, b both a's are removed and the result is true.
        /// </summary>
        public virtual bool removeNodes(string sNodeName)
        {
            CheckReadOnly();
            bool bFound = false;
            if (null == m_oNodeList) return false;
            for (int iCount = 0; iCount < m_oNodeList.Count; ++iCount)
            {
                if (m_oNodeList[iCount].NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
                {
                    m_oNodeList.RemoveAt(iCount);
                    --iCount;
                    bFound = true;
                }
            }
            return bFound;
        }
        /// <summary>
        /// Returns true even when the list was already empty. It returns false only when no child
        /// was ever added.
        /// </summary>
        public virtual bool removeNodes()
        {
            CheckReadOnly();
            if (null == m_oNodeList) return false;
            m_oNodeList.Clear();
            return true;
        }
        public virtual bool hasNode(string sNodeName)
        {
            return hasNode(sNodeName, 0);
        }
        /// <summary>
        /// True when there is an iPosition-th child (counting from zero) with that name, compared
        /// case-insensitively.
        /// </summary>
        public virtual bool hasNode(string sNodeName, int iPosition)
        {
            if (null == m_oNodeList) return false;
            try
            {
                return (-1 == findNodePosition(sNodeName, iPosition) ? false : true);
            }
            catch (XMLNodeNotFound)
            {
                return false;
            }
        }
        public virtual bool hasNodes()
        {
            if (null == m_oNodeList) return false;
            return (0 < m_oNodeList.Count);
        }
        /// <summary>
        /// Returns null rather than an empty array when there are no children or no match.
        /// Otherwise the matches come back in child-list order.
        /// </summary>
        public virtual IXMLNode[] getNodes(string sNodeName)
        {
            if (null == m_oNodeList) return null;
            int iCount = m_oNodeList.Count;
            if (0 == iCount) return null;

            List<IXMLNode> alResult = null;
            IXMLNode oNodeProc = null;

            for (int iCont = 0; iCont < iCount; ++iCont)
            {
                oNodeProc = m_oNodeList[iCont];
                if (oNodeProc.NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
                {
                    if (alResult == null)
                        alResult = new List<IXMLNode>();
                    alResult.Add(oNodeProc);
                }
            }
            if (alResult == null) return null;
            return alResult.ToArray();
        }
        /// <summary>
        /// Attribute names match case-insensitively through each child's dictionary, but the value
        /// comparison with string.Equals is case-sensitive.
        /// </summary>
        public virtual IXMLNode[] getNodes(string sAttribName, string sAttribValue)
        {
            if (null == m_oNodeList) return null;
            int iCount = m_oNodeList.Count;
            if (0 == iCount) return null;

            List<IXMLNode> alResult = null;
            IXMLNode oNodeProc = null;

            for (int iCont = 0; iCont < iCount; ++iCont)
            {
                oNodeProc = m_oNodeList[iCont];
                if (oNodeProc.hasAttribute(sAttribName))
                {
                    if (oNodeProc.getAttribute(sAttribName).Equals(sAttribValue))
                    {
                        if (alResult == null)
                            alResult = new List<IXMLNode>();
                        alResult.Add(oNodeProc);
                    }
                }
            }
            if (alResult == null) return null;
            return alResult.ToArray();
        }
        /// <summary>
        /// The result is a new array, so changing it leaves this node's child list as it is. The
        /// child nodes themselves are shared.
        /// </summary>
        public virtual IXMLNode[] getNodes()
        {
            if (null == m_oNodeList) return null;
            int iCount = m_oNodeList.Count;
            if (0 == iCount) return null;

            List<IXMLNode> alResult = new List<IXMLNode>(iCount);
            for (int iCont = 0; iCont < iCount; ++iCont)
                alResult.Add(m_oNodeList[iCont]);

            if (alResult == null) return null;
            return alResult.ToArray();
        }

        /// <summary>
        /// Sorts a copy, so the stored child order stays the same. List.Sort is not stable, so
        /// children that compare equal may come out in any order.
        /// </summary>
        public virtual IXMLNode[] getNodesSorted(IComparer<IXMLNode> comparer)
        {
            if (null == m_oNodeList) return null;
            int iCount = m_oNodeList.Count;
            if (0 == iCount) return null;

            List<IXMLNode> alResult = new List<IXMLNode>(iCount);
            for (int iCont = 0; iCont < iCount; ++iCont)
                alResult.Add(m_oNodeList[iCont]);

            if (alResult == null) return null;

            alResult.Sort(comparer);

            return alResult.ToArray();
        }

        /// <summary>
        /// As an iterator, this runs only when enumerated. Adding or removing children during
        /// enumeration makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerable<IXMLNode> getNodesEnumerator()
        {
            if (this.size() > 0)
            {
                foreach (IXMLNode node in m_oNodeList)
                {
                    yield return node;
                }
            }
            yield break;
        }

        /// <summary>
        /// Name matching here uses invariant-culture case-insensitive comparison, while the other
        /// lookups in this class use ordinal case-insensitive comparison.
        /// </summary>
        public virtual IEnumerable<IXMLNode> getNodesEnumerator(string nodename)
        {
            if (this.size() > 0)
            {
                foreach (IXMLNode node in m_oNodeList)
                {
                    if (!node.NodeName.Equals(nodename, StringComparison.InvariantCultureIgnoreCase)) continue;
                    yield return node;
                }
            }
            yield break;
        }

        /// <summary>
        /// Returns the first child whose attribute has that value, or null when none does.
        /// </summary>
        public virtual IXMLNode getNode(string sAttribName, string sAttribValue)
        {
            IXMLNode[] oRet = getNodes(sAttribName, sAttribValue);
            return (null == oRet) ? null : oRet[0];
        }

        public virtual IXMLNode getNode(string sNodeName, bool bNullIfNotFound)
        {
            return getNode(sNodeName, 0, bNullIfNotFound);
        }
        public virtual IXMLNode getNode(string sNodeName)
        {
            return getNode(sNodeName, 0, false);
        }
        public virtual IXMLNode getNode(string sNodeName, int iPosition)
        {
            return getNode(sNodeName, iPosition, false);
        }

        /// <summary>
        /// Missing nodes throw XMLNodeNotFound unless bNullIfNotFound is true. getNode("x") throws
        /// when there is no x, while getNode("x", true) returns null.
        /// </summary>
        public virtual IXMLNode getNode(string sNodeName, int iPosition, bool bNullIfNotFound)
        {
            IXMLNode oNode = null;
            int iNode = findNodePosition(sNodeName, iPosition);

            try
            {
                if (iNode != -1 && null != m_oNodeList)
                    oNode = m_oNodeList[iNode];
            }
            catch { }

            // The non-short-circuit | still evaluates both sides. The throw happens only when
            // iNode is -1 and bNullIfNotFound is false.
            if (!(iNode != -1 | bNullIfNotFound)) throw new XMLNodeNotFound(sNodeName);
            return oNode;
        }

        /// <summary>
        /// Purely index-based. Negative or too-large positions return null instead of throwing.
        /// </summary>
        public virtual IXMLNode getNode(int iPosition)
        {
            if (null == m_oNodeList) return null;
            if (iPosition < 0) return null;
            if (iPosition >= m_oNodeList.Count) return null;
            return m_oNodeList[iPosition];
        }

        /// <summary>
        /// iPosRes starts at -1, so the first match counts as occurrence 0. With children a, b, a
        /// and ("a", 1), index 0 becomes occurrence 0 and index 2 becomes occurrence 1, so 2 is
        /// returned. A negative position never matches and gives -1.
        /// </summary>
        private int findNodePosition(string sNodeName, int iRelativePosition)
        {
            if (null == m_oNodeList) return -1;
            int iControl = 0;
            int iPosRes = -1;
            while (iControl < m_oNodeList.Count)
            {
                if (sNodeName.Equals(m_oNodeList[iControl].NodeName, StringComparison.OrdinalIgnoreCase))
                {
                    ++iPosRes;
                    if (iPosRes == iRelativePosition)
                        return iControl;
                }
                ++iControl;
            }
            return -1;
        }
        /// <summary>
        /// Returns the index of the first child whose attribute sAttribName equals sAttribValue, or
        /// -1 when there are no children or no match.
        /// </summary>
        private int findNodePosition(string sAttribName, string sAttribValue)
        {
            if (null == m_oNodeList) return -1;
            int iControl = 0;
            int iPosRes = -1;
            while (iControl < m_oNodeList.Count)
            {
                if (m_oNodeList[iControl].hasAttribute(sAttribName))
                {
                    ++iPosRes;
                    if (m_oNodeList[iControl].getAttribute(sAttribName).Equals(sAttribValue))
                    {
                        return iControl;
                    }
                }
                ++iControl;
            }
            return -1;
        }
        /// <summary>
        /// Counts children whose names match case-insensitively. Returns 0 when no child list
        /// exists.
        /// </summary>
        public virtual int size(string sNodeName)
        {
            if (null == m_oNodeList) return 0;
            int iCount = 0;
            for (int iCont = 0; iCont < m_oNodeList.Count; ++iCont)
                if (m_oNodeList[iCont].NodeName.Equals(sNodeName, StringComparison.OrdinalIgnoreCase)) ++iCount;
            return iCount;
        }
        public virtual int size()
        {
            if (null == m_oNodeList) return 0;
            return m_oNodeList.Count;
        }



        #endregion

        #region Attribute Management Methods


        /// <summary>
        /// The attribute map is created lazily, and a null map means the node has no attributes.
        /// </summary>
        private void CheckDictionary()
        {
            if (null == m_oAttributeList)
                m_oAttributeList = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Keys are case-insensitive, so setting "ID" after "id" replaces the value. Dictionary
        /// keeps the key spelling first stored, and that spelling is the one serialized.
        /// </summary>
        public virtual void setAttribute(string sAttributeName, string sAttributeValue)
        {
            CheckReadOnly();
            CheckDictionary();
            m_oAttributeList[sAttributeName] = sAttributeValue;
        }
        /// <summary>
        /// Clears any existing attributes and then copies the Hashtable. An empty table leaves an
        /// empty but non-null map if one already existed, and duplicate keys differing only in case
        /// make Add throw.
        /// </summary>
        [Obsolete]
        private void setAttributes( System.Collections.Hashtable oAttributeList)
        {
            CheckReadOnly();
            if (m_oAttributeList != null)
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
        /// The whole map is replaced only when the input has entries. A null or empty dictionary
        /// leaves the current attributes untouched, unlike the Hashtable overload, which clears
        /// them.
        /// </summary>
        private void setAttributes(Dictionary<string, string> oAttributeList)
        {
            CheckReadOnly();
            if (oAttributeList != null && oAttributeList.Count > 0)
            {
                m_oAttributeList = new Dictionary<string, string>(oAttributeList, StringComparer.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Builds a new map sized to the collection and replaces the old one. Two attributes whose
        /// names differ only in case make Add throw ArgumentException.
        /// </summary>
        private void setAttributes(XmlAttributeCollection oAttributes)
        {
            CheckReadOnly();
            if (null == oAttributes | (0 == oAttributes.Count)) return;
            m_oAttributeList = new Dictionary<string, string>(oAttributes.Count, StringComparer.InvariantCultureIgnoreCase);
            for (int iCount = 0; iCount < oAttributes.Count; ++iCount)
            {
                XmlAttribute oProc = oAttributes[iCount];
                m_oAttributeList.Add(oProc.Name, oProc.Value);
            }
        }
        /// <summary>
        /// Removing the last attribute sets the map back to null. hasAttributes, getAttributes and
        /// serialization then behave as if no attributes were ever set.
        /// </summary>
        public virtual bool removeAttribute(string sAttributeName)
        {
            CheckReadOnly();
            if (null == m_oAttributeList) return false;
            if (m_oAttributeList.ContainsKey(sAttributeName))
            {
                m_oAttributeList.Remove(sAttributeName);
                if (0 == m_oAttributeList.Count)
                    m_oAttributeList = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when there were no attributes to remove.
        /// </summary>
        public virtual bool removeAttributes()
        {
            CheckReadOnly();
            if (null == m_oAttributeList) return false;
            m_oAttributeList.Clear();
            m_oAttributeList = null;
            return true;
        }


        public virtual bool hasAttribute(string sAttributeName)
        {
            if (m_oAttributeList == null) return false;
            return m_oAttributeList.ContainsKey(sAttributeName);
        }
        public virtual bool hasAttributes()
        {
            if (null == m_oAttributeList) return false;
            return (0 < m_oAttributeList.Count);
        }
        /// <summary>
        /// used by the XMLNodeFactory to get the other node, however user still can use it
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public virtual System.Collections.Hashtable getAttributes()
        {
            // Always returns a new case-insensitive Hashtable, so changing it leaves this node's
            // attributes as they are.
            if (null == m_oAttributeList) return new System.Collections.Hashtable(StringComparer.InvariantCultureIgnoreCase);
            return new System.Collections.Hashtable(m_oAttributeList, StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns null both when the attribute is missing and when its stored value is null, so
        /// the two cases cannot be told apart here.
        /// </summary>
        public virtual string getAttribute(string sAttributeName)
        {
            if (null == m_oAttributeList) return null;
            string sRet = string.Empty;
            if (m_oAttributeList.TryGetValue(sAttributeName, out sRet))
            {
                return sRet;
            }
            else
                return null;
        }

        public virtual string getAttribute(string sAttributeName, string sDefaultAttributeValue)
        {
            string sValue = getAttribute(sAttributeName);
            if (null == sValue) return sDefaultAttributeValue;
            return sValue;
        }
        /// <summary>
        /// bool.Parse accepts "true" or "false" in any case. Any other value, such as "1", returns
        /// the default.
        /// </summary>
        public virtual bool getAttribute(string sAttributeName, bool bDefaultAttributeValue)
        {
            string sValue = getAttribute(sAttributeName);
            if (null == sValue) return bDefaultAttributeValue;
            try
            {
                return bool.Parse(sValue);
            }
            catch (Exception)
            {
                return bDefaultAttributeValue;
            }
        }
        /// <summary>
        /// Values that are not numbers or that fall outside the long range make long.Parse throw,
        /// and the default is returned instead.
        /// </summary>
        public virtual long getAttribute(string sAttributeName, long lDefaultAttributeValue)
        {
            String sValue = getAttribute(sAttributeName);
            if (null == sValue) return lDefaultAttributeValue;
            try
            {
                return long.Parse(sValue);
            }
            catch (Exception)
            {
                return lDefaultAttributeValue;
            }
        }
        /// <summary>
        /// Reads the dictionary directly and gives the same result as going through getAttribute. A
        /// value like "12a" or one beyond the int range returns the default.
        /// </summary>
        public virtual int getAttribute(string sAttributeName, int iDefaultAttributeValue)
        {
            if (null == m_oAttributeList) return iDefaultAttributeValue;
            string sValue = string.Empty;
            if (!m_oAttributeList.TryGetValue(sAttributeName, out sValue))
                return iDefaultAttributeValue;
            try
            {
                return int.Parse(sValue);
            }
            catch (Exception)
            {
                return iDefaultAttributeValue;
            }
        }



        #endregion

        #region Protected members


        //The XMLDinamicNode doesn't change his behavior for defining the XML declaration. Encoding should should be
        //defined externally by the IXMLCustomFormatter ref object
        private const string TAG_BEGIN = "<";
        private const string TAG_END = ">";
        private const string TAG_END_NODE = "</";
        /// <summary>
        /// Format string for the XML declaration. getXMLDefinitionString fills {0} with
        /// OutputEncoding.
        /// </summary>
        private const string XML_COMMENT = "<?xml version=\"1.0\" encoding=\"{0}\" ?>";

        private const string EMPTY_SEP = " ";
        private const string ATTRIBUTE_BEGIN = "=\"";
        private const string ATTRIBUTE_END = "\"";

        /// <summary>
        /// Attribute name that both parse paths look for on the XML declaration to pick up its
        /// encoding.
        /// </summary>
        private const string ENCODING_ITEM = "encoding";

        #endregion

        #region Data members

        /// <summary>
        /// Node name
        /// </summary>
        private string m_sNodeName = string.Empty;
        /// <summary>
        /// Text node value
        /// </summary>
        private string m_sTextValue = string.Empty;
        /// <summary>
        /// Contains the attributes list
        /// </summary>
        private Dictionary<string, string> m_oAttributeList = null;
        /// <summary>
        /// Contains the related child nodes
        /// </summary>
        private List<XMLDinamicNode> m_oNodeList = null;

        /// <summary>
        /// ReadOnly status flag
        /// </summary>
        private bool m_bReadOnly = false;

        /// <summary>
        /// Static, so one setting applies to every instance and every parse call. The default false
        /// makes parse failures return null instead of throwing.
        /// </summary>
        private static bool m_bThrowExceptionOnParsing = false;
        public static bool ThrowExceptionOnParsing
        {
            get { return m_bThrowExceptionOnParsing; }
            set { m_bThrowExceptionOnParsing = value; }
        }
        #endregion

        #region Properties

        public virtual string NodeName
        {
            get
            {
                return m_sNodeName;
            }
            set
            {
                CheckReadOnly();
                m_sNodeName = value;
            }
        }
        /// <summary>
        /// Encoding named in the declaration written by getXMLDefinitionString. It is set from the
        /// parsed declaration when the node comes from the factory.
        /// </summary>
        public virtual string OutputEncoding
        {
            get
            {
                return m_sEncoding;
            }
            set
            {
                CheckReadOnly();
                m_sEncoding = value;
            }
        }
        public virtual string TextValue
        {
            get
            {
                return m_sTextValue;
            }
            set
            {
                CheckReadOnly();
                m_sTextValue = value;
            }
        }

        /// <summary>
        /// Each access serializes the whole subtree into a new buffer without a declaration, so
        /// repeated reads repeat the work.
        /// </summary>
        public virtual SimpleStringBuilder StringBuffer
        {
            get
            {
                SimpleStringBuilder ssb = new SimpleStringBuilder();
                createString(ssb);
                return ssb;
            }
        }

        /// <summary>
        /// Returns the node's live map when it exists, so changes to it change the node. When the
        /// node has no attributes, a new empty map is returned, and entries added to that map do
        /// not reach the node.
        /// </summary>
        public virtual Dictionary<string, string> Attributes
        {
            get { return m_oAttributeList != null ? m_oAttributeList : new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase); }//If we are pooling these attributes 
            //should should always be initialized.
        }

        /// <summary>
        /// Clears the node for reuse. Children are reset recursively before the list is dropped, so
        /// a child reference obtained earlier, for example from getNodes, sees an empty node
        /// afterwards. The encoding is kept as it was.
        /// </summary>
        public virtual void resetObject()
        {
            m_sNodeName = string.Empty;
            m_sTextValue = string.Empty;
            m_bReadOnly = false;

            if (m_oAttributeList != null)
            {
                m_oAttributeList.Clear();
                m_oAttributeList = null;
            }
            if (m_oNodeList != null)
            {
                for (int iCont = 0; iCont < m_oNodeList.Count; ++iCont)
                    ((IPoolable)m_oNodeList[iCont]).resetObject();
                m_oNodeList.Clear();
                m_oNodeList = null;
            }
        }

        #endregion

        #region String Representation Methods

        #region ToString
        /// <summary>
        /// Produces the subtree's XML without a declaration, through StringBuffer.
        /// </summary>
        public override string ToString()
        {
            return StringBuffer.ToString();
        }

        #endregion
        #region StringBuffer
        #region With IXMLCustomFormatter

        /// <summary>
        /// These overloads leave the output format to the formatter, and the short forms pass
        /// addXMLDef as false.
        /// </summary>
        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer)
        {
            createStringBuffer(oXMLCustomFormatter, oBuffer, false);
        }

        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer, bool addXMLDef)
        {
            oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
        }
        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, System.Text.StringBuilder oBuffer)
        {
            createStringBuffer(oXMLCustomFormatter, oBuffer, false);
        }

        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, System.Text.StringBuilder oBuffer, bool addXMLDef)
        {
            oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
        }

        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer)
        {
            createStringBuffer(oXMLCustomFormatter, oBuffer, false);
        }

        public virtual void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer, bool addXMLDef)
        {
            oXMLCustomFormatter.createString(this, oBuffer, addXMLDef);
        }
        #endregion
        #region Without a formater

        private void createString(SimpleStringBuilder oBuffer)
        {
            createString(oBuffer, false);
        }

        /// <summary>
        /// Writes the start tag with attributes, then the escaped text, then each child
        /// recursively, then an explicit end tag. A node a with attribute x=1 and nothing else
        /// becomes &lt;a x="1"&gt;&lt;/a&gt;. Text always comes before the children, whatever its
        /// position in the parsed source.
        /// </summary>
        private void createString(SimpleStringBuilder oBuffer, bool addXMLDef)
        {
            if (addXMLDef) oBuffer.Append(getXMLDefinitionString());
            // The standardized name is computed once and used for both tags, so the start and end
            // tags always match.
            string sNamespaceNode = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
            oBuffer.Append(TAG_BEGIN);
            oBuffer.Append(sNamespaceNode);
            getAttributes(oBuffer);
            oBuffer.Append(TAG_END);
            oBuffer.Append(XMLTextCompliance.parse(m_sTextValue));
            if (null != m_oNodeList)
            {
                for (int iCont = 0; iCont < m_oNodeList.Count; ++iCont)
                    m_oNodeList[iCont].createString(oBuffer, false);
            }
            oBuffer.Append(TAG_END_NODE);
            oBuffer.Append(sNamespaceNode);
            oBuffer.Append(TAG_END);
        }

        private void createString(System.Text.StringBuilder oBuffer)
        {
            createString(oBuffer, false);
        }

        /// <summary>
        /// Same layout as the SimpleStringBuilder version, written into a StringBuilder.
        /// </summary>
        private void createString(System.Text.StringBuilder oBuffer, bool addXMLDef)
        {
            if (addXMLDef) oBuffer.Append(getXMLDefinitionString());
            string sNamespaceNode = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
            oBuffer.Append(TAG_BEGIN);
            oBuffer.Append(sNamespaceNode);
            getAttributes(oBuffer);
            oBuffer.Append(TAG_END);
            oBuffer.Append(XMLTextCompliance.parse(m_sTextValue));
            if (null != m_oNodeList)
            {
                for (int iCont = 0; iCont < m_oNodeList.Count; ++iCont)
                    m_oNodeList[iCont].createString(oBuffer, false);
            }
            oBuffer.Append(TAG_END_NODE);
            oBuffer.Append(sNamespaceNode);
            oBuffer.Append(TAG_END);
        }

        private void createString(StreamWriter oBuffer)
        {
            createString(oBuffer, false);
        }

        /// <summary>
        /// Same layout again, written straight to the StreamWriter. Children are written one after
        /// another without building an intermediate string.
        /// </summary>
        private void createString(StreamWriter oBuffer, bool addXMLDef)
        {
            if (addXMLDef) oBuffer.Write(getXMLDefinitionString());
            string sNamespaceNode = XMLTextCompliance.StandardizeNodeAndAttributesNames(m_sNodeName);
            oBuffer.Write(TAG_BEGIN);
            oBuffer.Write(sNamespaceNode);
            getAttributes(oBuffer);
            oBuffer.Write(TAG_END);
            oBuffer.Write(XMLTextCompliance.parse(m_sTextValue));
            if (null != m_oNodeList)
            {
                for (int iCont = 0; iCont < m_oNodeList.Count; ++iCont)
                    m_oNodeList[iCont].createString(oBuffer, false);
            }
            oBuffer.Write(TAG_END_NODE);
            oBuffer.Write(sNamespaceNode);
            oBuffer.Write(TAG_END);
        }

        #endregion
        #endregion
        #region Auxiliary methods
        /// <summary>
        /// The declaration names the current OutputEncoding, not the encoding of any stream it is
        /// later written to.
        /// </summary>
        public virtual string getXMLDefinitionString()
        {
            return String.Format(XML_COMMENT,OutputEncoding);
        }
        /// <summary>
        /// Attributes are written in the dictionary's enumeration order, each as a space, the
        /// standardized name and the escaped value in double quotes.
        /// </summary>
        private void getAttributes(SimpleStringBuilder oBuffer)
        {
            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> entry in m_oAttributeList)
                {
                    oBuffer.Append(EMPTY_SEP);
                    oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(entry.Key));
                    oBuffer.Append(ATTRIBUTE_BEGIN);
                    oBuffer.Append(XMLTextCompliance.parse(entry.Value));
                    oBuffer.Append(ATTRIBUTE_END);
                }
            }
        }

        private void getAttributes(StringBuilder oBuffer)
        {

            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> entry in m_oAttributeList)
                {
                    oBuffer.Append(EMPTY_SEP);
                    oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(entry.Key));
                    oBuffer.Append(ATTRIBUTE_BEGIN);
                    oBuffer.Append(XMLTextCompliance.parse(entry.Value));
                    oBuffer.Append(ATTRIBUTE_END);
                }
            }
        }
        private void getAttributes(StreamWriter oBuffer)
        {

            if (null != m_oAttributeList)
            {
                foreach (KeyValuePair<string, string> entry in m_oAttributeList)
                {
                    oBuffer.Write(EMPTY_SEP);
                    oBuffer.Write(XMLTextCompliance.StandardizeNodeAndAttributesNames(entry.Key));
                    oBuffer.Write(ATTRIBUTE_BEGIN);
                    oBuffer.Write(XMLTextCompliance.parse(entry.Value));
                    oBuffer.Write(ATTRIBUTE_END);
                }
            }

        }
        #endregion

        #endregion

        #region Equal methods
        /// <summary>
        /// Compares name and text case-sensitively, then child count, attributes and read-only
        /// flag. The children themselves are not compared here.
        /// </summary>
        private bool equals(IXMLNode oNode, bool bIgnoreCase)
        {
            if (oNode == this) return true;
            XMLDinamicNode oProcValue = oNode as XMLDinamicNode;
            if (!equalsString(m_sNodeName, oProcValue.m_sNodeName))
                return false;
            if (!equalsString(m_sTextValue, oProcValue.m_sTextValue))
                return false;
            if (size() != oProcValue.size())
                return false;
            // The attribute maps match when both are null, or when both exist with equal counts. A
            // null map against a non-null one counts as a difference.
            if (m_oAttributeList == null ? null != oProcValue.m_oAttributeList : (oProcValue.m_oAttributeList == null || m_oAttributeList.Count != oProcValue.m_oAttributeList.Count)) return false;
            if (!SupportClass.EqualsSupport.Equals(m_oAttributeList, oProcValue.m_oAttributeList))
                return false;
            if (m_bReadOnly != oProcValue.m_bReadOnly)
                return false;
            return true;
        }

        public virtual bool equals(IXMLNode oNode)
        {
            return equals(oNode, false);
        }

        /// <summary>
        /// Unlike the IXMLNode overload, a null or non-XMLDinamicNode argument returns false. Name
        /// and text comparisons are case-sensitive.
        /// </summary>
        public override bool Equals(Object oNode)
        {
            if (oNode == this) return true;
            XMLDinamicNode oProcValue = oNode as XMLDinamicNode;
            if (null == oProcValue) return false;
            if (!equalsString(m_sNodeName, oProcValue.m_sNodeName))
                return false;
            if (!equalsString(m_sTextValue, oProcValue.m_sTextValue))
                return false;
            if (size() != oProcValue.size())
                return false;
            if (m_oAttributeList == null ? null != oProcValue.m_oAttributeList : (oProcValue.m_oAttributeList == null || m_oAttributeList.Count != oProcValue.m_oAttributeList.Count)) return false;
            if (!SupportClass.EqualsSupport.Equals(m_oAttributeList, oProcValue.m_oAttributeList))
                return false;
            if (m_bReadOnly != oProcValue.m_bReadOnly)
                return false;
            if (!composeArray(m_oNodeList, oProcValue.m_oNodeList, false)) return false;
            return true;
        }


        private bool composeArray(List<XMLDinamicNode> oList1, List<XMLDinamicNode> oList2, bool bIgnoreCase)
        {
            return true;
        }

        /// <summary>
        /// Null-safe comparison: two nulls are equal, while one null and one non-null are not.
        /// </summary>
        private bool equalsString(string s1, string s2)
        {
            return ((object)s1 == null ? null == (object)s2 : s1.Equals(s2));
        }
        public virtual bool equalsIgnoreCase(IXMLNode oXMLNode)
        {
            return true;
        }
        /// <summary>
        /// Built from the name and text, which both equality methods compare, so nodes they treat
        /// as equal give equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return (m_sNodeName == null ? 0 : m_sNodeName.GetHashCode()) ^ (m_sTextValue == null ? 0 : m_sTextValue.GetHashCode());
        }


        #endregion

        /// <summary>
        /// Clean the node
        /// <see cref="ObjectStore.pool.IPoolable">
        /// </see>
        /// </summary>     
        public void Dispose()
        {
            // Disposing resets the node and its children the same way a return to the pool does.
            resetObject();
        }

        /// <summary>
        /// Writes the subtree to the writer with a leading declaration, which names OutputEncoding.
        /// </summary>
        public void PopulateStream(System.IO.StreamWriter wText, Encoding oEnc)
        {
            createString(wText, true);
        }

    }


}
