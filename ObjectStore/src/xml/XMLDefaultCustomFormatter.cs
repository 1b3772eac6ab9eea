/*
 * Writes an IXMLNode tree as XML text with no indentation or line breaks, to a
 * SimpleStringBuilder, a StringBuilder or a StreamWriter; the three overload pairs take the same
 * steps and differ only in the sink. The node's definition string is written only when asked,
 * which the two-argument forms always do. Each child writes itself through createStringBuffer with
 * this formatter and false, so the definition appears once, at the root. Names pass through
 * StandardizeNodeAndAttributesNames, and attribute values and text through parse.
 */
using System;
using System.IO;

namespace ObjectStore.xml
{
	/// <summary> Very simple generator of string given an IXMLNode.
	/// 
	/// This generator do not keep indentation containing the appropiate quantity of " " to shift.
	/// </summary>
	public class XMLDefaultCustomFormatter:IXMLCustomFormatter
	{
		private const System.String TAG_BEGIN = "<";
		private const System.String TAG_END = ">";
		private const System.String TAG_END_NODE = "</";
		private const System.String EMPTY_SEP = " ";
		private const System.String ATTRIBUTE_BEGIN = "=\"";
		private const System.String ATTRIBUTE_END = "\"";

		public XMLDefaultCustomFormatter()
		{
		}

		public virtual void createString( IXMLNode oXMLNode , SimpleStringBuilder oBuffer )
		{
			createString( oXMLNode , oBuffer , true );
		}

		/// <summary>
		/// Every element gets an explicit closing tag even without text or children, so a node a
		/// with attribute x of 1 gives &lt;a x="1"&gt; and &lt;/a&gt; around whatever parse returns
		/// for its text.
		/// </summary>
		public virtual void createString( IXMLNode oXMLNode , SimpleStringBuilder oBuffer , bool addXMLDef )
		{
			if ( addXMLDef )
				oBuffer.Append( oXMLNode.getXMLDefinitionString() );
			oBuffer.Append( TAG_BEGIN );
			// The standardized name is kept so the closing tag uses exactly the text of the
			// opening one.
			System.String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames( oXMLNode.NodeName );
			oBuffer.Append( sNodeName );
			if ( oXMLNode.hasAttributes() )
			{
				foreach ( var kvp in oXMLNode.Attributes )
				{
					oBuffer.Append( EMPTY_SEP );
					oBuffer.Append( XMLTextCompliance.StandardizeNodeAndAttributesNames( kvp.Key ) );
					oBuffer.Append( ATTRIBUTE_BEGIN );
					oBuffer.Append( XMLTextCompliance.parse( kvp.Value ) );
					oBuffer.Append( ATTRIBUTE_END );
				}
			}
			oBuffer.Append( TAG_END );
			// Text is written before the child elements, so a node's own text always comes first.
			oBuffer.Append( XMLTextCompliance.parse( oXMLNode.TextValue ) );
			
			if ( 0 < oXMLNode.size() )
			{
				for ( var i = 0; i<oXMLNode.size(); i++ )
				{
					oXMLNode.getNode( i ).createStringBuffer( this , oBuffer , false );
				}
			}
			oBuffer.Append( TAG_END_NODE );
			oBuffer.Append( sNodeName );
			oBuffer.Append( TAG_END );
		}

		public virtual void createString( IXMLNode oXMLNode , System.Text.StringBuilder oBuffer )
		{
			createString( oXMLNode , oBuffer , true );
		}

		public virtual void createString( IXMLNode oXMLNode , System.Text.StringBuilder oBuffer , bool addXMLDef )
		{
			if ( addXMLDef )
				oBuffer.Append( oXMLNode.getXMLDefinitionString() );
			oBuffer.Append( TAG_BEGIN );
			System.String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames( oXMLNode.NodeName );
			oBuffer.Append( sNodeName );
			if ( oXMLNode.hasAttributes() )
			{
				foreach ( var kvp in oXMLNode.Attributes )
				{
					oBuffer.Append( EMPTY_SEP );
					oBuffer.Append( XMLTextCompliance.StandardizeNodeAndAttributesNames( kvp.Key ) );
					oBuffer.Append( ATTRIBUTE_BEGIN );
					oBuffer.Append( XMLTextCompliance.parse( kvp.Value ) );
					oBuffer.Append( ATTRIBUTE_END );
				}
			}
			oBuffer.Append( TAG_END );
			oBuffer.Append( XMLTextCompliance.parse( oXMLNode.TextValue ) );
			if ( 0 < oXMLNode.size() )
			{
				for ( var i = 0; i<oXMLNode.size(); i++ )
				{
					oXMLNode.getNode( i ).createStringBuffer( this , oBuffer , false );
				}
			}
			oBuffer.Append( TAG_END_NODE );
			oBuffer.Append( sNodeName );
			oBuffer.Append( TAG_END );
		}

		public virtual void createString(IXMLNode oXMLNode,System.IO.StreamWriter oBuffer)
		{
			createString(oXMLNode,oBuffer,true);
		}

		/// <summary>
		/// Writes straight to the stream and never flushes or closes it, so the writer stays with
		/// the caller.
		/// </summary>
		public virtual void createString(IXMLNode oXMLNode,System.IO.StreamWriter oBuffer,bool addXMLDef)
		{
			if(addXMLDef)
				oBuffer.Write(oXMLNode.getXMLDefinitionString());
			oBuffer.Write(TAG_BEGIN);
			System.String sNodeName = XMLTextCompliance.StandardizeNodeAndAttributesNames(oXMLNode.NodeName);
			oBuffer.Write(sNodeName);
			if(oXMLNode.hasAttributes())
			{
				foreach ( var kvp in oXMLNode.Attributes )
				{
					oBuffer.Write( EMPTY_SEP );
					oBuffer.Write( XMLTextCompliance.StandardizeNodeAndAttributesNames( kvp.Key ) );
					oBuffer.Write( ATTRIBUTE_BEGIN );
					oBuffer.Write( XMLTextCompliance.parse( kvp.Value ) );
					oBuffer.Write( ATTRIBUTE_END );
				}
			}
			oBuffer.Write(TAG_END);
			oBuffer.Write(XMLTextCompliance.parse(oXMLNode.TextValue));
			if(0 < oXMLNode.size())
			{
				for(var i = 0; i < oXMLNode.size(); i++)
				{
					oXMLNode.getNode(i).createStringBuffer(this,oBuffer,false);
				}
			}
			oBuffer.Write(TAG_END_NODE);
			oBuffer.Write(sNodeName);
			oBuffer.Write(TAG_END);
		}
	}
}
