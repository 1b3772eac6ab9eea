/*
 * Builds IXMLNode instances by parsing a string, a file or a node object, or by creating one with
 * an optional name, text, encoding and read-only flag.
 */
using System;
using log4net;


namespace ObjectStore.xml
{
	public interface IXMLNodeFactory
	{
		IXMLNode parse(string sXml, bool bReadOnly);
		IXMLNode parseFromFile(string sXmlFile, bool bReadOnly);
		IXMLNode parseFromNode(Object oXmlNode, bool bReadOnly);

		IXMLNode createNode(string sNodeName, string sTextValue, string encoding, bool bReadOnly);
		IXMLNode createNode(string encoding);
		IXMLNode createNode(string sNodeName, string sTextValue, bool bReadOnly);
		IXMLNode createNode();
	}
}
