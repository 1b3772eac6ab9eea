/*
 * Creates IXMLNode instances for callers that work through IXMLNodeFactory. The parse methods pass
 * text, a file path or an existing node object to static XMLDinamicNode parsers, along with the
 * factory itself. The createNode overloads construct XMLDinamicNode objects directly and give them
 * no factory reference. Every member is virtual, so a subclass can replace one route and keep the
 * others.
 */
using System.IO;
using System.Xml;

namespace ObjectStore.xml
{
	/// <summary>
	/// Default implementation of the IXMLNodeFactory interface.
	/// </summary>
	public class XMLNodeFactory : IXMLNodeFactory
	{
		/// <summary>
		/// Method used to parse an xml string.
		/// </summary>
		/// <param name="sXml">A string containing the information to be conveiled</param>
		/// <returns>Returns an instance of an IXMLNode to access and manipulate the information</returns>
		public virtual IXMLNode parse(string sXml, bool bReadOnly) 
		{
			// This makes the same call as parseFromString, so both entry points end in
			// XMLDinamicNode.parseFromString with this factory and an unchanged read-only flag.
			return XMLDinamicNode.parseFromString(this,sXml,bReadOnly);
		}


		/// <summary>
		/// Method used to parse an xml string.
		/// </summary>
		/// <param name="sXmlString">Parses an Xml string</param>
		/// <param name="bReadOnly">Indicates if it should return a readonly IXMLNode</param>
		/// <returns>Returns an instance of an IXMLNode to access and manipulate the information</returns>
		public virtual IXMLNode parseFromString(string sXmlString, bool bReadOnly) 
		{
			return XMLDinamicNode.parseFromString(this,sXmlString,bReadOnly);
		}

		/// <summary>
		/// Method used to parse an xml file.
		/// </summary>
		/// <param name="sXmlFile">A string containing the full path to an xml file</param>
		/// <returns>Returns an instance of an IXMLNode to access and manipulate the information</returns>
		public virtual IXMLNode parseFromFile(string sXmlFile, bool bReadOnly)
		{
			// Path.GetFullPath resolves a relative path against the process's current working
			// directory, so "data.xml" run from C:\app becomes C:\app\data.xml. A null path throws
			// ArgumentNullException and a malformed one throws ArgumentException, both before any
			// parsing starts.
			return XMLDinamicNode.parseFromFile(this,Path.GetFullPath(sXmlFile),bReadOnly);		
		}


		/// <summary>
		/// Method used to parse an xml node.
		/// </summary>
		/// <param name="oXmlNode">A node oject containing the xml information</param>
		/// <param name="bReadOnly">Indicates if it should return a readonly IXMLNode</param>
		/// <returns>Returns an instance of an IXMLNode to access and manipulate the information</returns>
		public virtual IXMLNode parseFromNode(object oXmlNode, bool bReadOnly) 
		{
			// The node is typed as object and is not checked here, so XMLDinamicNode.parseFromNode
			// alone decides which node objects callers may pass.
			return XMLDinamicNode.parseFromNode(this,oXmlNode,bReadOnly);	
		}

		/// <summary>
		/// Use this method to create an empty IXMLNode
		/// </summary>
		/// <param name="sNodeName">Name of the node</param>
		/// <param name="sTextValue">Text value to asociate with this node</param>
		/// <param name="bReadOnly">Specifies if this node should be treated as readonly</param>
		/// <returns>New instance of IXMLNode</returns>
		public virtual IXMLNode createNode(string sNodeName, string sTextValue, bool bReadOnly) 
		{			
			// Unlike the parse methods, the create methods do not hand this factory to the new
			// node.
			return new XMLDinamicNode(sNodeName,
									  sTextValue,
									  bReadOnly);			
		}

		/// <summary>
		/// Use this method to create an empty IXMLNode
		/// </summary>
		/// <returns>New instance of IXMLNode</returns>
		public virtual IXMLNode createNode() 
		{
			return new XMLDinamicNode();
		}

		/// <summary>
		/// Use this method to create an empty IXMLNode
		/// </summary>
		/// <param name="sNodeName">Name of the node</param>
		/// <param name="sTextValue">Text value to asociate with this node</param>
		/// <param name="encoding">Specifies the encoding for the new node</param>
		/// <param name="bReadOnly">Specifies if this node should be treated as readonly</param>
		/// <returns>New instance of IXMLNode</returns>
		public virtual IXMLNode createNode(string sNodeName, string sTextValue, string encoding, bool bReadOnly)
		{
			return new XMLDinamicNode(sNodeName,
				sTextValue,
				encoding,
				bReadOnly);			
		}

		/// <summary>
		/// Use this method to create an empty IXMLNode
		/// </summary>
		/// <param name="encoding">Specifies the encoding for the new node</param>
		/// <returns>New instance of IXMLNode</returns>
		public virtual IXMLNode createNode(string encoding) 
		{
			return new XMLDinamicNode(encoding);
		}
	}
}
