/*
 * Keeps a static pool of XML node objects, so nodes returned with putXMLNode can be handed out
 * again by getXMLNode instead of being created anew. Each getter takes a pooled node when the pool
 * is not empty and otherwise constructs a new XMLDinamicNode from its arguments. The private
 * static instance exists so that its constructor creates the pool when the class is first used.
 */
using ObjectStore.pool;

namespace ObjectStore.xml {
	/// <summary>
	/// Description of XMLNodePoolMgr.
	/// </summary>

	internal class XMLNodePoolMgr {

		/// <summary>
		/// Description of m_oXmlObjectPool.
		/// </summary>
		private static IObjectPool m_oXmlObjectPool = null;
		/// <summary>
		/// Description of m_oXMLPoolMgr.
		/// </summary>
		private static XMLNodePoolMgr m_oXMLPoolMgr = new XMLNodePoolMgr();

		/// <summary>
		/// Construct a new pool manager for the XML Nodes
		/// </summary>
		protected internal XMLNodePoolMgr() {
			// Runs from the static field initializer after m_oXmlObjectPool has been initialized
			// to null, so the pool ends up set; if the two field declarations were swapped, the
			// pool would be reset to null.
			m_oXmlObjectPool = new LinkedListPool();
		}

		/// <summary>
		/// Put an XMLNode back in to the pool
		/// </summary>
		/// <param name="oXMLNode">the object to put</param>
		protected internal static void putXMLNode(IXMLNode oXMLNode) {
			// Nothing checks for duplicates, so putting the same node back twice lets two callers
			// receive the same instance.
			m_oXmlObjectPool.put(oXMLNode);
		}

		/// <summary>
		/// Get a XMLNode from the pool
		/// </summary>
		/// <returns>a XMLNode</returns>
		protected internal static IXMLNode getXMLNode() {
			// A pooled node is returned as it was put back, with no reset here.
			if (0 < m_oXmlObjectPool.size())
				return (m_oXmlObjectPool.get_Renamed()) as IXMLNode;
			else
				return new XMLDinamicNode();
		}

		/// <summary>
		/// Get a XMLNode from the pool
		/// </summary>
		/// <returns>a XMLNode</returns>
		protected internal static IXMLNode getXMLNode(string encoding) {
			// The encoding is applied both to a new node and to a pooled node.
			if (0 < m_oXmlObjectPool.size()) {
				IXMLNode oXmlNode = (m_oXmlObjectPool.get_Renamed()) as IXMLNode;
				oXmlNode.OutputEncoding = encoding;
				return oXmlNode;
			} else
				return new XMLDinamicNode(encoding);
		}

		/// <summary>
		/// Get a XMLNode from the pool
		/// </summary>
		/// <returns>a XMLNode</returns>
		protected internal static IXMLNode getXMLNode(string sNodeName, string sTextValue, bool bReadOnly) {
			if (0 < m_oXmlObjectPool.size()) {

				IXMLNode oXmlNode = (m_oXmlObjectPool.get_Renamed()) as IXMLNode;
				// A reused node gets the requested name, text and read-only flag, the same values
				// the constructor would set.
				oXmlNode.setNodeName(sNodeName, sTextValue, bReadOnly);
				return oXmlNode;

			} else
				return new XMLDinamicNode(sNodeName, sTextValue, bReadOnly);
		}

		/// <summary>
		/// Get a XMLNode from the pool
		/// </summary>
		/// <returns>a XMLNode</returns>
		protected internal static IXMLNode getXMLNode(string sNodeName, string sTextValue, string encoding, bool bReadOnly) {
			if (0 < m_oXmlObjectPool.size()) {

				IXMLNode oXmlNode = (m_oXmlObjectPool.get_Renamed()) as IXMLNode;
				oXmlNode.setNodeName(sNodeName, sTextValue, bReadOnly);
				// Here the encoding is applied to reused nodes too, as in the overload that
				// takes only an encoding.
				oXmlNode.OutputEncoding = encoding;
				return oXmlNode;

			} else
				return new XMLDinamicNode(sNodeName, sTextValue, encoding, bReadOnly);
		}
	}
}
