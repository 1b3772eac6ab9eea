#region Using directives

using System;

using ObjectStore.configuration;
using ObjectStore.naming;

#endregion


namespace ObjectStore.xml
{
	#region class XMLNode
	/// <summary>
	/// Metodi per analizzare un file XML
	/// </summary>
	public class XMLNode
	{
	// VARIABILI INTERNE
		private static ObjectStore.naming.ObjectRegistry m_oXMLRegistryFactory;

		// ======================================================================
		// COSTRUTTORI
		// ======================================================================
		/// <summary>Per rendere la classe non istanziabile</summary>
		private XMLNode()
		{
		}

		static XMLNode()
		{
			m_oXMLRegistryFactory = new ObjectStore.naming.ObjectRegistry(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY);
		}

		// ======================================================================
		// PARSING XML
		// ======================================================================
		/// <summary>
		/// Parsing di un XML
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="sXml">L'xml da parsare</param>
		/// <param name="bReadOnly">Forza a readonly tutto il documento XML</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode parse(System.String sFactoryName, System.String sXml, bool bReadOnly)
		{
            return (m_oXMLRegistryFactory.getObject(sFactoryName) as IXMLNodeFactory).parse(sXml, bReadOnly);
		}
		
		/// <summary>
		/// Parsing di un XML da File
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="sXmlFile">Il file xml da parsare</param>
		/// <param name="bReadOnly">Forza a readonly tutto il documento XML</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode parseFromFile(System.String sFactoryName, System.String sXmlFile, bool bReadOnly)
		{
            return (m_oXMLRegistryFactory.getObject(sFactoryName) as IXMLNodeFactory).parseFromFile(sXmlFile, bReadOnly);
		}
		
		/// <summary>
		/// Parsing di un XML da Nodo
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="oXmlNode">Il nodo originale dell'xml da parsare</param>
		/// <param name="bReadOnly">Forza a readonly tutto il documento XML</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode parseFromNode(System.String sFactoryName, System.Object oXmlNode, bool bReadOnly)
		{
            return (m_oXMLRegistryFactory.getObject(sFactoryName) as IXMLNodeFactory).parseFromNode(oXmlNode, bReadOnly);
		}

		
		// ======================================================================
		// CREAZIONE XML
		// ======================================================================
		/// <summary>
		/// Crea un nodo xml per parsarlo o per iniziare la sua costruzione
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="sNodeName">Il nome del nodo</param>
		/// <param name="sTextValue">Il testo del nodo</param>
		/// <param name="bReadOnly">Forza a readonly tutto il documento XML</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode createNode(System.String sFactoryName, System.String sNodeName, System.String sTextValue, bool bReadOnly)
		{
            return (m_oXMLRegistryFactory.getObject(sFactoryName) as IXMLNodeFactory).createNode(sNodeName, sTextValue, bReadOnly);
		}
		
		
		//////////////////////////////////////
		// metodi di comodo
		/// <summary>
		/// Parsing di un XML in sola lettura
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="sXml">L'xml da parsare</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode parse(System.String sFactoryName, System.String sXml)
		{
			return XMLNode.parse(sFactoryName, sXml, true);
		}
		
		/// <summary>
		/// Crea un nodo xml per parsarlo o per iniziare la sua costruzione
		/// </summary>
		/// <param name="sFactoryName">L'implementazione del parser (vedi plugin)</param>
		/// <param name="sNodeName">Il nome del nodo</param>
		/// <param name="sTextValue">Il testo del nodo</param>
		/// <returns>Il nodo xml per parsarlo o creare sottonodi</returns>
		public static IXMLNode createNode(System.String sFactoryName, System.String sNodeName, System.String sTextValue)
		{
			return XMLNode.createNode(sFactoryName, sNodeName, sTextValue, false);
		}
	}
	#endregion
}
