/*
 * Wraps one XmlDocument with an XPath navigator and a current node selection, so callers can
 * build, load, query, extend and save XML through IQueryXml. Open, New or the document constructor
 * sets the document and the navigator together. SelectNode stores the matches that AddNode and
 * AddXML later append to, so it must run before them. CreateNode adds the root element of a fresh
 * document, and the Execute overloads return matches either as a new wrapped document or as flat
 * lists of values and names. Each catch rethrows the exception unchanged.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.QueryXml
{
	public class ClQueryXml : IQueryXml
	{
		/// <summary>
		/// Current selection set by SelectNode; AddNode and AddXML append under every node in it,
		/// and Close does not reset it.
		/// </summary>
		XmlNodeList myXmlNodeList		= null;
		XmlDocument myXmlDocument		= null;
		/// <summary>
		/// Navigator over myXmlDocument, rebuilt whenever the document is replaced; the ArrayList
		/// Execute overloads query through it.
		/// </summary>
		XPathNavigator myXPathNavigator = null;
		
		public ClQueryXml()
		{} 

		public ClQueryXml(string filename)
		{
			Open(filename);
		}
		/// <summary>
		/// Keeps a reference to the caller's document, so edits made through this object change
		/// that document.
		/// </summary>
		public ClQueryXml(XmlDocument document)
		{
			myXmlDocument = document;
			myXPathNavigator = myXmlDocument.CreateNavigator();
		}

		///////////////////////////////////////
		/// INTERFACE FUNCTION
		///////////////////////////////////////

		public bool New()
		{
			try
			{
				Close();
				myXmlDocument = new XmlDocument();
				myXPathNavigator = myXmlDocument.CreateNavigator();
				return true;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public bool Open(string filename)
		{
			try
			{
				// An empty name returns false before Close runs, so the currently loaded document
				// stays in place.
				if(filename == "")
					return false;
				Close();
				myXmlDocument = new XmlDocument();
				// With no resolver, Load does not fetch external DTDs or entities that the file
				// refers to.
				myXmlDocument.XmlResolver = null;
				myXmlDocument.Load(filename);
				myXPathNavigator = myXmlDocument.CreateNavigator();
				return true;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public void Close()
		{
			try
			{
				// Only drops the references and writes nothing, so unsaved changes are lost unless
				// Save ran first.
				if(myXmlDocument != null)
					myXmlDocument = null;
				if(myXPathNavigator != null)
					myXPathNavigator = null;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public bool CreateNode(string nodename)
		{
			return CreateNode(nodename, "", "");
		}
		public bool CreateNode(string nodename, string property, string value)
		{
			try
			{
				XmlElement	  xmlNodeNew;
				XmlNode		  xmlCreateNode;
				XmlAttribute  xmlAttribute;
				
				// The element is appended directly to the document, so it becomes the root;
				// XmlDocument throws when a root element already exists, so this works once per
				// document.
				xmlNodeNew = myXmlDocument.CreateElement(nodename);
				xmlCreateNode = myXmlDocument.AppendChild(xmlNodeNew);
				if(xmlCreateNode != null)
				{
					// An empty property adds no attribute; an empty value still adds the
					// attribute, with an empty value.
					if(property != "")
					{
						xmlAttribute = myXmlDocument.CreateAttribute(property);
						if(xmlAttribute != null)
						{
							if(value != "")
							{
								xmlAttribute.Value = value;
							}
							xmlCreateNode.Attributes.Append(xmlAttribute);
						}
					}
					return true;
				}
				return false;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public bool AddNode(string nodename)
		{
			return AddNode(nodename, "", "");
		}
		public bool AddNode(string nodename, string property, string value)
		{
			try
			{
				XmlNode		  xmlNode;
				XmlAttribute  xmlAttribute;

				// For each Child Node Add
				foreach(XmlNode xmlTempNode in myXmlNodeList)
				{
					// Each selected node gets its own new element; e.g. after SelectNode("//item")
					// returns 3, three elements named nodename are appended, one under each item.
					xmlNode = xmlTempNode.AppendChild(myXmlDocument.CreateElement(nodename));
					if(xmlNode != null)
					{
						if(property != "")
						{
							xmlAttribute = myXmlDocument.CreateAttribute(property);
							if(xmlAttribute != null)
							{
								if(value != "")
								{
									xmlAttribute.Value = value;
								}
								xmlNode.Attributes.Append(xmlAttribute);
							}
						}
					}
				}
				return true;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public bool AddXML(string filename)
		{
			try
			{
				XmlDocument  tempXmlDoc;
				XmlNode		 tempXmlNode;

				// Without a prior SelectNode, nothing is loaded and false is returned.
				if(myXmlNodeList != null)
				{
					tempXmlDoc = new XmlDocument();
					tempXmlDoc.XmlResolver = null;
					tempXmlDoc.Load(filename);
					foreach(XmlNode xmlTempNode in myXmlNodeList)
					{
						// A fresh import is needed for each target because one node can have only
						// one parent; the file is loaded once and deep-copied for each target.
						tempXmlNode = myXmlDocument.ImportNode(tempXmlDoc.DocumentElement, true);
						xmlTempNode.AppendChild(tempXmlNode);
					}
					return true;
				}
				return false;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public int SelectNode(string expr)
		{
			try
			{
				// Replaces the previous selection even when the count is zero.
				myXmlNodeList = myXmlDocument.SelectNodes(expr);
				if(myXmlNodeList != null)
				{
					return myXmlNodeList.Count;
				}
				return 0;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public void Save(string filename)
		{
			myXmlDocument.Save(filename);
		}
		/// <summary>
		/// Copies only the first match of expr, deep, under a new ROOT element and returns it
		/// wrapped in a new ClQueryXml; returns false when expr is empty or matches nothing,
		/// leaving result null.
		/// </summary>
		public bool Execute(string expr, out IQueryXml result)
		{
			result = null;
			try
			{
				XmlDocument ResultXmlDoc;
				XmlNode		xmlNode, RootNode;

				if(expr == "")
					return false;

				ResultXmlDoc = new XmlDocument();		// Create a XML Document
				RootNode = ResultXmlDoc.CreateElement("ROOT");

				// Create Root
				ResultXmlDoc.AppendChild(RootNode);		

				// Add Next Node
				xmlNode = myXmlDocument.SelectSingleNode(expr);
				if(xmlNode == null)
					return false;
				xmlNode = ResultXmlDoc.ImportNode(xmlNode, true);
				ResultXmlDoc.SelectSingleNode("ROOT").AppendChild(xmlNode);

				// Set Node in Result

				result = new ClQueryXml(ResultXmlDoc);
				return true;
			}
			catch(Exception e)
			{
				throw;
			}
		}
		public bool Execute(string expr, out ArrayList result)
		{
			ArrayList node = null;
			try
			{
				return Execute(expr, out result, out node);
			}
			catch(Exception ex)
			{
				throw;
			}
		}
		/// <summary>
		/// Walks every match of expr in order, adding each one's string value to result and its
		/// name to node at the same index; e.g. two matched price elements holding 5 and 7 give
		/// result {"5","7"} and node {"price","price"}. An empty expr returns false with both lists
		/// null; no match returns true with empty lists.
		/// </summary>
		public bool Execute(string expr, out ArrayList result, out ArrayList node)
		{
			node = null;
			result = null;
			try
			{
				if(expr == "")
					return false;
				node = new ArrayList();
				result = new ArrayList();

				XPathNodeIterator XPathIterator;
				XPathIterator = null;
				XPathIterator = myXPathNavigator.Select(expr);

				myXPathNavigator.MoveToRoot();

				while(XPathIterator.MoveNext())
				{
					if(result != null)
					{
						result.Add(XPathIterator.Current.Value);
						if(node != null)
						{
							node.Add(XPathIterator.Current.Name);
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw;
			}
		}
	}
}
