using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ObjectStore.xml{
   /// <summary>
   /// Generate a string light text identing the xml
   /// </summary>
   public class XMLIndentedFormatter : IXMLCustomFormatter
   {
      private const  String TAG_BEGIN = "<";
      private const  String TAG_END = ">";
      private const  String TAG_END_NODE = "</";
      private const  String EMPTY_SEP = " ";
      private const  String ATTRIBUTE_BEGIN = "=\"";
      private const  String ATTRIBUTE_END = "\"";
      private const char SPACE_CHAR=' ';

      private int m_iActualLevel = 0;
      private int m_iDelta = 1;
      private String m_sNewLine = "\n";
      private bool m_bInsertHeaderXML = true;

      /// <summary>
      /// Create the indented formatter with a default number of spaces, and a specific text to position a new line.
      /// </summary>
      /// <param name="iDelta">Number of spaces</param>
      /// <param name="sNewLine">Text to position a new line</param>
      public XMLIndentedFormatter( int iDelta, String sNewLine, bool bInsertHeaderXML )
      {
         m_iDelta = iDelta;
         m_sNewLine = sNewLine;
         m_bInsertHeaderXML = bInsertHeaderXML;
      }
      /// <summary>
      /// Create the indented formatter with a default number of spaces, and a specific text to positio a new line.
      /// </summary>
      /// <param name="iDelta">Number of spaces</param>
      /// <param name="sNewLine">Text to position a new line</param>
      public XMLIndentedFormatter( int iDelta, String sNewLine )
      {
          m_iDelta = iDelta;
          m_sNewLine = sNewLine;
      }
      /// <summary>
      /// Create the indented formatter with a default number of spaces, and a specific number of spaces ("\n" as default)
      /// </summary>
      /// <param name="iDelta">Number of spaces</param>
      public XMLIndentedFormatter(int iDelta)
      {
          m_iDelta = iDelta;
      }
      /// <summary>
      /// Create the indented formatter with a specific text to position a new line. The default number of spaces is 1
      /// </summary>
      /// <param name="sNewLine">Text to position a new line</param>
      public XMLIndentedFormatter(String sNewLine)
      {
          m_sNewLine = sNewLine;
      }

      /// <summary>
      /// Create the indent formatter with the default values
      /// </summary>
      public XMLIndentedFormatter()
      {
      }

      /// <summary>
      /// Return the tree node string of an XML in a string buffer. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      public virtual void createString(IXMLNode oXMLNode, SimpleStringBuilder oBuffer)
      {
          createString(oXMLNode, oBuffer, true);
      }

      /// <summary>
      /// Return the tree node string of an XML in a string buffer. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      /// <param name="addXMLDef">Add XML definition</param>
      public virtual void createString(IXMLNode oXMLNode, SimpleStringBuilder oBuffer, bool addXMLDef)
      {
          try
          {
              if (addXMLDef && m_bInsertHeaderXML)
                  oBuffer.Append(oXMLNode.getXMLDefinitionString() + Environment.NewLine);

              oBuffer.Append(spaces(m_iActualLevel));
              oBuffer.Append(TAG_BEGIN);
              String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(oXMLNode.NodeName);

              //bool conditions to deal with a common .net exception: OutOfMemoryException
              bool mustCollectGarbage = false;
              try
              {
                  oBuffer.Append(sNodeName);
              }
              catch (OutOfMemoryException)
              {//workaround for a common .net exception while using large string buffers
                  GC.Collect();
                  mustCollectGarbage = true;

                  if (oBuffer.Capacity < Int32.MaxValue)
                      oBuffer.EnsureCapacity(oBuffer.Capacity + 1024);
              }
              if (mustCollectGarbage)//what remained of task
                  oBuffer.Append(sNodeName);

              if (oXMLNode.hasAttributes())
              { //generates a string that represents the attributes
                  foreach (KeyValuePair<string, string> att in oXMLNode.Attributes)
                  {
                      oBuffer.Append(EMPTY_SEP);
                      oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(att.Key));
                      oBuffer.Append(ATTRIBUTE_BEGIN);
                      oBuffer.Append(XMLTextCompliance.parse(att.Value));
                      oBuffer.Append(ATTRIBUTE_END);
                  }
              }

              oBuffer.Append(TAG_END); //Suponemos que el nodo no esta vacio por lo que no lo cierra

              oBuffer.Append(XMLTextCompliance.parse(oXMLNode.TextValue));
              if (0 < oXMLNode.size())
              {
                  oBuffer.Append(m_sNewLine);
                  for (int ix = 0; ix < oXMLNode.size(); ix++)
                  {
                      m_iActualLevel += m_iDelta;
                      oXMLNode.getNode(ix).createStringBuffer(this, oBuffer, false);
                      m_iActualLevel -= m_iDelta;
                  }
                  oBuffer.Append(spaces(m_iActualLevel));
              }

              oBuffer.Append(TAG_END_NODE + sNodeName + TAG_END);
              oBuffer.Append(m_sNewLine);
          }
          catch (OutOfMemoryException)
          {
              //task aborted, the error is passed on to the caller
              throw;
          }
      }

      /// <summary>
      /// Return the tree node string of an XML in a string buffer. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      public virtual void createString(IXMLNode oXMLNode, System.Text.StringBuilder oBuffer)
      {
          createString(oXMLNode, oBuffer, true);
      }

      /// <summary>
      /// Return the tree node string of an XML in a string buffer. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      /// <param name="addXMLDef">Add XML definition</param>
      public virtual void createString(IXMLNode oXMLNode, System.Text.StringBuilder oBuffer, bool addXMLDef)
      {
          try
          {
              if (addXMLDef && m_bInsertHeaderXML)
                  oBuffer.Append(oXMLNode.getXMLDefinitionString() + Environment.NewLine);

              oBuffer.Append(spaces(m_iActualLevel));
              oBuffer.Append(TAG_BEGIN);
              String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(oXMLNode.NodeName);
              bool mustCollectGarbage = false;
              try
              {
                  oBuffer.Append(sNodeName);
              }
              catch (OutOfMemoryException)
              {//workaround for a common .net exception while using large string buffers
                  GC.Collect();
                  mustCollectGarbage = true;
                  oBuffer.EnsureCapacity(oBuffer.Capacity + 1024);
              }
              if (mustCollectGarbage)//what remained of task
                  oBuffer.Append(sNodeName);

              if (oXMLNode.hasAttributes())
              { //generates a string that represents the attributes
                  foreach (KeyValuePair<string,string> att in oXMLNode.Attributes)
                  {
                      oBuffer.Append(EMPTY_SEP);
                      oBuffer.Append(XMLTextCompliance.StandardizeNodeAndAttributesNames(att.Key));
                      oBuffer.Append(ATTRIBUTE_BEGIN);
                      oBuffer.Append(XMLTextCompliance.parse(att.Value));
                      oBuffer.Append(ATTRIBUTE_END);
                  }
              }

              oBuffer.Append(TAG_END); //Suponemos que el nodo no esta vacio por lo que no lo cierra

              oBuffer.Append(XMLTextCompliance.parse(oXMLNode.TextValue));
              if (0 < oXMLNode.size())
              {
                  oBuffer.Append(m_sNewLine);
                  for (int ix = 0; ix < oXMLNode.size(); ix++)
                  {
                      m_iActualLevel += m_iDelta;
                      oXMLNode.getNode(ix).createStringBuffer(this, oBuffer, false);
                      m_iActualLevel -= m_iDelta;
                  }
                  oBuffer.Append(spaces(m_iActualLevel));
              }

              oBuffer.Append(TAG_END_NODE + sNodeName + TAG_END);
              oBuffer.Append(m_sNewLine);
          }
          catch (OutOfMemoryException)
          {
              //task aborted, the error is passed on to the caller
              throw;
          }
      }

      /// <summary>
      /// Return the tree node string of an XML in a StreamWriter. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      public virtual void createString(IXMLNode oXMLNode, System.IO.StreamWriter oBuffer)
      {
          createString(oXMLNode, oBuffer, true);
      }

      /// <summary>
      /// Return the tree node string of an XML in a StreamWriter. It will use the default indentation
      /// and a line break on each node.
      /// </summary>
      /// <param name="oXMLNode">XML Node</param>
      /// <param name="oBuffer">Target buffer</param>
      /// <param name="addXMLDef">Add XML definition</param>
      public virtual void createString(IXMLNode oXMLNode, System.IO.StreamWriter oBuffer, bool addXMLDef)
      {
          if (addXMLDef && m_bInsertHeaderXML)
              oBuffer.Write(oXMLNode.getXMLDefinitionString() + Environment.NewLine);

          oBuffer.Write(spaces(m_iActualLevel));
          oBuffer.Write(TAG_BEGIN);
          String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(oXMLNode.NodeName);
          oBuffer.Write(sNodeName);
          if (oXMLNode.hasAttributes())
          { //generates a string that represents the attributes
              foreach (KeyValuePair<string, string> att in oXMLNode.Attributes)
              {
                  oBuffer.Write(EMPTY_SEP);
                  oBuffer.Write(XMLTextCompliance.StandardizeNodeAndAttributesNames(att.Key));
                  oBuffer.Write(ATTRIBUTE_BEGIN);
                  oBuffer.Write(XMLTextCompliance.parse(att.Value));
                  oBuffer.Write(ATTRIBUTE_END);
              }
          }

          oBuffer.Write(TAG_END); //Suponemos que el nodo no esta vacio por lo que no lo cierra

          oBuffer.Write(XMLTextCompliance.parse(oXMLNode.TextValue));
          if (0 < oXMLNode.size())
          {
              oBuffer.Write(m_sNewLine);
              for (int ix = 0; ix < oXMLNode.size(); ix++)
              {
                  m_iActualLevel += m_iDelta;
                  oXMLNode.getNode(ix).createStringBuffer(this, oBuffer, false);
                  m_iActualLevel -= m_iDelta;
              }
              oBuffer.Write(spaces(m_iActualLevel));
          }

          oBuffer.Write(TAG_END_NODE + sNodeName + TAG_END);
          oBuffer.Write(m_sNewLine);
      }

      // Spaces cache
      static Dictionary<int, string> spaceLists = new Dictionary<int, string>();

      /// <summary>
      /// Return a string with N spaces
      /// </summary>
      /// <param name="iNum">Count</param>
      /// <returns>String with N spaces</returns>
      private String spaces(int iNum)
      {
          String spaceStr = string.Empty;
          lock (spaceLists)
          {
              if (!spaceLists.TryGetValue(iNum, out spaceStr))
              {
                  spaceStr = string.Empty.PadLeft(iNum, SPACE_CHAR);
                  spaceLists.Add(iNum,spaceStr);
              }
          }
          return spaceStr;
      }
   }
}
