using System;

namespace ObjectStore.xml {
    public class XMLNodePooledFactory : IXMLNodeFactory {
        /// Parse a string xml to an XML tree
        public virtual IXMLNode parse(String sXml, Boolean bReadOnly) {
            return XMLDinamicNode.parseFromString(this, sXml, bReadOnly);
        }
        /// Parse a xml file to an XML tree
        public virtual IXMLNode parseFromFile(String sXmlFile, Boolean bReadOnly) {
            return XMLDinamicNode.parseFromFile(this, sXmlFile, bReadOnly);
        }
        /// Parse a xml node to an XML tree
        public virtual IXMLNode parseFromNode(Object oXmlNode, Boolean bReadOnly) {
            return XMLDinamicNode.parseFromNode(this, oXmlNode, bReadOnly);
        }
        /// Create a new node based on a node name and a node value.
        /// It takes a node from the pool.
        public virtual IXMLNode createNode(String sNodeName, String sTextValue, Boolean bReadOnly) {
            return XMLNodePoolMgr.getXMLNode(sNodeName, sTextValue, bReadOnly);
        }
        /// Create a new node.
        /// It takes a node from the pool.
        public virtual IXMLNode createNode() {
            return XMLNodePoolMgr.getXMLNode();
        }
        /// Create a new node based on a node name and a node value.
        /// It takes a node from the pool.
        public virtual IXMLNode createNode(String sNodeName, String sTextValue, String encoding, Boolean bReadOnly) {
            return XMLNodePoolMgr.getXMLNode(sNodeName, sTextValue, encoding, bReadOnly);
        }
        public virtual IXMLNode createNode(String encoding) {
            return XMLNodePoolMgr.getXMLNode(encoding);
        }
    }

}
