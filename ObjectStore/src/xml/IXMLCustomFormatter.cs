/*
 * Formatter that writes an IXMLNode as text into one of three sinks, SimpleStringBuilder,
 * StringBuilder or StreamWriter; each sink also has an overload taking a flag for adding the XML
 * definition.
 */
using System.Text;
using System.IO;


namespace ObjectStore.xml
{
	public interface IXMLCustomFormatter
	{
		void createString(IXMLNode oXMLNode, SimpleStringBuilder sbBuffer);
		void createString(IXMLNode oXMLNode, SimpleStringBuilder sbBuffer, bool addXMLDef);
		void createString(IXMLNode oXMLNode, StreamWriter sbBuffer);
		void createString(IXMLNode oXMLNode, StreamWriter sbBuffer, bool addXMLDef);

		void createString(IXMLNode oXMLNode, StringBuilder sbBuffer);
		void createString(IXMLNode oXMLNode, StringBuilder sbBuffer, bool addXMLDef);

	}
}
