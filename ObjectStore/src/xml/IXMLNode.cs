/*
 * Contract for a cloneable XML element with a name, text, attributes and ordered child nodes that
 * can be found by name, position or attribute value. Children can be added, set, removed, counted,
 * enumerated and sorted. The node writes itself through an IXMLCustomFormatter into the same three
 * sink kinds the formatter accepts. It can be compared with another node with or without case, and
 * can be made read-only.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;


namespace ObjectStore.xml
{
	public interface IXMLNode : ICloneable
	{
        Dictionary<String, String> Attributes { get; }
		string OutputEncoding
		{
			get;
			set;
		}

		string NodeName{set;get;}
		string TextValue{set;get;}

		SimpleStringBuilder StringBuffer { get; }
		
		void enableReadOnly();
		void setNodeName(string sNodeName, string sTextValue, bool bReadOnly);

		void addNode(string sNodeName, string sTextValue);
		void addNode(string sNodeName, string sTextValue, bool bReadOnly);
		void addNode(IXMLNode oXMLNode);
		void addNodes(IXMLNode[] oXmlNodes);

		void setNode(string sNodeName, int iPosition, IXMLNode oXMLNode);
		void setNode(string sNodeName, IXMLNode oXMLNode);

		bool removeNode(string sNodeName);
		bool removeNode(string sNodeName, int iPosition);
		bool removeNodes(string sNodeName);
		bool removeNodes();
		void resetObject();

		bool hasNode(string sNodeName);
		bool hasNode(string sNodeName, int iPosition);
		bool hasNodes();

		IXMLNode getNode(string sNodeName);
		/// <summary>
		/// The bNullIfNotFound flag asks for null when no child matches.
		/// </summary>
		IXMLNode getNode(string sNodeName, bool bNullIfNotFound);
		IXMLNode getNode(int iPosition);
		IXMLNode getNode(string sNodeName, int iPosition);
		IXMLNode getNode(string sNodeName, int iPosition, bool bNullIfNotFound);
		/// <summary>
		/// Two string arguments select by attribute name and value, not by node name.
		/// </summary>
		IXMLNode getNode(string sAttribName, string sAttribValue);
		IXMLNode[] getNodes();
		IXMLNode[] getNodes(string sNodeName);
		IXMLNode[] getNodes(string sAttribName, string sAttribValue);

		/// <summary>
		/// Returns the children ordered by the given comparer.
		/// </summary>
		IXMLNode[] getNodesSorted(IComparer<IXMLNode> comparer);

		/// <summary>
		/// returns an enumerator to iterate over all child nodes
		/// </summary>
		IEnumerable<IXMLNode> getNodesEnumerator();

		/// <summary>
		/// returns an enumerator to iterate over all child nodes
		/// of a specific name
		/// </summary>
		IEnumerable<IXMLNode> getNodesEnumerator(string nodename);
		

		int size(string sNodeName);
		int size();

		void setAttribute(string sAttributeName, string sAttributeValue);

		bool removeAttribute(string sAttributeName);
		bool removeAttributes();

		bool hasAttribute(string sAttributeName);
		bool hasAttributes();

		/// <summary>
		/// The overloads are chosen by the type of the default: string, bool, Int64 or int.
		/// </summary>
		string getAttribute(string sAttributeName);
		string getAttribute(string sAttributeName, string sDefaultAttributeValue);

		bool getAttribute(string sAttributeName, bool bDefaultAttributeValue);
		Int64 getAttribute(string sAttributeName, Int64 lDefaultAttributeValue);
		int getAttribute(string sAttributeName, int lDefaultAttributeValue);

		/// <summary>
		/// Declared here so that the interface itself requires ToString.
		/// </summary>
		string ToString();

		/// <summary>
		/// Each sink overload pairs with a createString overload of the formatter, with or without
		/// the XML definition flag.
		/// </summary>
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer);
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, SimpleStringBuilder oBuffer, bool addXMLDef);
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StringBuilder oBuffer);
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StringBuilder oBuffer, bool addXMLDef);
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer);
		void createStringBuffer(IXMLCustomFormatter oXMLCustomFormatter, StreamWriter oBuffer, bool addXMLDef);
		bool equals(IXMLNode oXMLNode);
		bool equalsIgnoreCase(IXMLNode oXMLNode);
        string getXMLDefinitionString();
        void PopulateStream(StreamWriter wText, Encoding oEnc);
	}
}
