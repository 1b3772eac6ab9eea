using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CommissioningCommon.Sinoptic.XML
{

	/// <summary>
	/// Represents an sinoptic file
	/// </summary>
	[XmlRootAttribute("SYNOPTIC", IsNullable=false)]
	public class SinData 
	{
		/// <summary>
		/// Information about the header of the sinoptic
		/// </summary>
		[XmlElementAttribute(IsNullable=false)]
		public Header HEADER;
		
		/// <summary>
		/// List of Groups included in the sinoptic
		/// </summary>
		[XmlArrayAttribute("GROUPS")]
		public GROUP[] GROUPS; // null if empty
	}

	/// <summary>
	/// Information about a group
	/// </summary>
	public class GROUP
	{
		/// <summary>
		/// Information necessary to create a group
		/// </summary>
		[XmlElementAttribute(IsNullable=false)]
		public GroupInfo GROUPINFO;

		/// <summary>
		/// Defines a list of items to be included in this group
		/// </summary>
		[XmlArrayAttribute("ITEMS")]
		public Item[] ITEMS; // null if empty

		/// <summary>
		/// Defines a list of alarms to be included in this group
		/// </summary>
		[XmlArrayAttribute("ALARMS")]
		public ALARM[] ALARMS;

		
	}

	/// <summary>
	/// Represents an alarm
	/// Alarms are variables that are declared as active in a sinoptc
	/// They are defined using the ALARM xml element in a sinoptics
	/// </summary>
	public class ALARM
	{
		/// <summary>
		/// Name of the variable
		/// </summary>
		[XmlAttributeAttribute]
		public string VARNAME;
		
		/// <summary>
		/// Description of the variable
		/// </summary>
		[XmlAttributeAttribute]
		public string DESCRIPTION;

        /// <summary>
        /// Translation key of the description of the variable
        /// </summary>
        [XmlAttributeAttribute]
        public string DESCRIPTION_KEY;
	}

	/// <summary>
	/// Represents the <HEADER> part of a sinoptic.
	/// </summary>
	public class Header 
	{
		/// <summary>
		/// Version of the SIN schema
		/// </summary>
		[XmlAttributeAttribute]
		public string SCHEMA_VERSION;
		
		/// <summary>
		/// Defines the application who generate the FDL file
		/// </summary>
		[XmlAttributeAttribute]
		public string GENERATOR;
		
		/// <summary>
		/// Defines the date of generation of the FDL file
		/// </summary>
		[XmlAttributeAttribute]
		public string GENERATION_DATE;

	}

	/// <summary>
	/// Represents the <GROUP> part  of a sinoptic.
	/// </summary>
	public class GroupInfo 
	{
		/// <summary>
		/// Group name
		/// </summary>
		/// <remarks>
		/// Attributes are used without qualification, and default to being unprefixed. 
		/// If represented in lower case, the initial letter is converted to upper case. 
		/// For example, the member name "startTime" begins with a lower case 's'; the XML attribute generated is StartTime. 
		/// The rest of the letters in the member name are not affected.
		/// </remarks>
		[XmlAttributeAttribute]
		public string NAME;
		
		/// <summary>
		/// Width of the sheet in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int SHEET_WIDTH;
		
		/// <summary>
		/// Height of the sheet in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int SHEET_HEIGHT;
		
		/// <summary>
		/// Background color (signed binary format)
		/// </summary>
		[XmlAttributeAttribute]
		public string BACKCOLOR;
		
		/// <summary>
		/// Background image, base64 encoded
		/// </summary>
		[XmlAttributeAttribute]
		public string IMAGE_BASE64;
		
		/// <summary>
		/// Minimum time in seconds to sample data for this group
		/// This is required because we cannot cyclically sample a group that is
		/// hidden, and we need a min frequency to get the cycling going.
		/// </summary>
		[XmlAttributeAttribute]
		public int MIN_SAMPLE_TIME;
		
		/// <summary>
		/// Password to be required for showing this group
		/// if it is empty no password is required
		/// </summary>
		[XmlAttributeAttribute]
		public string PWD;

		/// <summary>
		/// Persistent option
		/// </summary>
		[XmlAttributeAttribute]
		public string PERSISTENT;

		/// <summary>
		/// Sets a key for the mulilanguage
		/// </summary>
		[XmlAttributeAttribute]
		public string TRANSLATION_KEY;
	}	

	/// <summary>
	/// Represents an item (control) that is included in a group
	/// </summary>
	public class Item 
	{
		/// <summary>
		/// Name of the control
		/// </summary>
		[XmlAttributeAttribute]
		public string NAME;
		
		/// <summary>
		/// Type of the control
		/// </summary>
		[XmlAttributeAttribute]
		public string TYPE;
		
		/// <summary>
		/// Position X in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int POS_X;
		
		/// <summary>
		/// Position Y in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int POS_Y;
		
		/// <summary>
		/// Width in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int WIDTH;
		
		/// <summary>
		/// Height in pixel
		/// </summary>
		[XmlAttributeAttribute]
		public int HEIGHT;
		
		/// <summary>
		/// Font name
		/// for example: "Arial"
		/// </summary>		
		[XmlAttributeAttribute]
		public string FONT_NAME;
		
		/// <summary>
		/// Font size (in point)
		/// for example: 14
		/// </summary>
		[XmlAttributeAttribute]
		public string FONT_SIZE;
		
		/// <summary>
		/// Bold attribute
		/// true = + bold, false is normal
		/// </summary>
		[XmlAttributeAttribute]
		public string FONT_BOLD;
		
		/// <summary>
		/// Foreground color (signed binary format)
		/// </summary>
		[XmlAttributeAttribute]
		public string FORECOLOR;
		
		/// <summary>
		/// Background color (signed binary format)
		/// </summary>
		[XmlAttributeAttribute]
		public string BACKCOLOR;

		/// <summary>
		/// Read only attribute
		/// true if the field is read only (no write access)
		/// </summary>
		[XmlAttributeAttribute]
		public string READONLY;

		/// <summary>
		/// Name of the variable to be linked to this control
		/// </summary>
		[XmlAttributeAttribute]
		public string VAR_NAME;
		
		/// <summary>
		/// Text for the control
		/// </summary>
		[XmlAttributeAttribute]
		public string TEXT;
		
		/// <summary>
		/// Text alignment in the control
		/// for example "left", "center", "right"
		/// </summary>		
		[XmlAttributeAttribute]
		public string TEXT_ALIGN;
		
		/// <summary>
		/// Option value separated by "|" that is used for example to stuff the listbox or radiobutton
		/// </summary>
		[XmlAttributeAttribute]
		public string OPTIONS;

		/// <summary>
		/// Defines if the text field should be overwritten with the
		/// description in the HMI-Editor
		/// </summary>
		[XmlAttributeAttribute]
		public string USE_DESCR_AS_TEXT; // = description of the linked variable is used for "Text"
		
		/// <summary>
		/// Defines if this control should have a border around it
		/// </summary>
		[XmlAttributeAttribute]
		public string BORDER;
		
		/// <summary>
		/// Color definition, when in state "ON"
		/// </summary>
		[XmlAttributeAttribute]
		public string COLORON;

		/// <summary>
		/// Color definition, when in state "OFF"
		/// </summary>
		[XmlAttributeAttribute]
		public string COLOROFF;

		/// <summary>
		/// Color definition, when value has not been set yet
		/// </summary>
		[XmlAttributeAttribute]
		public string COLORNOTSET;
	
		/// <summary>
		/// Attributte for the date-format
		/// The attribute is built from the masks below, 
		/// For Example: (D,M,Y) -> "DMY" or (Y,M) -> "YM"
		/// Composition: D=Day, M=Month, T=Time, Y=Year or 4 Digit Year
		/// </summary>
		[XmlAttributeAttribute]
		public string DATEFORMAT;

		/// <summary>
		/// Form of Date-Field variable|variable|variable
		/// </summary>
		[XmlAttributeAttribute]
		public string DATE_VARNAMES;

		/// <summary>
		/// Image when not in Alarm condition, base64 encoded
		/// </summary>
		[XmlAttributeAttribute]
		public string IMAGE_BASE64;

		/// <summary>
		/// Image corresponding to ON state, base64 encoded
		/// </summary>
		[XmlAttributeAttribute]
		public string IMAGE_ON_BASE64;

		/// <summary>
		/// Image corresponding to OFF state, base64 encoded
		/// </summary>
		[XmlAttributeAttribute]
		public string IMAGE_OFF_BASE64;

		/// <summary>
		/// Y minimum
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_YMIN;
		
		/// <summary>
		/// Y maximum
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_YMAX;
		
		/// <summary>
		/// Number of samples on X
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_XSAMPLES;

		/// <summary>
		/// Number of visible samples on X
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_XSAMPLESSHOWN;
		
		/// <summary>
		/// Label for the X Axis
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_XLABEL;
		
		/// <summary>
		/// Label for the Y Axis
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_YLABEL;

		/// <summary>
		/// Variables separated by '|' (Max. 3)
		/// Var3|Var2|Var1
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_VARNAMES;
		
		/// <summary>
		/// Colors of the 3 lines 
		/// Format: color1|color2|color3 (signed binary format seperated by |)
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_COLORS;
		
		/// <summary>
		/// Auto-Scaling Flag for the Curves: TRUE / FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_AUTOSCALE;
		
		/// <summary>
		/// Smooth mode for the graph; TRUE/FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_SMOOTH;
		
		/// <summary>
		/// Visible mode for the Y axis; TRUE/FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_Y_AXIS_VISIBLE;
		
		/// <summary>
		/// Visible mode for the X axis; TRUE/FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_X_AXIS_VISIBLE;
		
		/// <summary>
		/// Visible mode for the Y scale; TRUE/FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_Y_SCALE_VISIBLE;
		
		/// <summary>
		/// Visible mode for the X scale; TRUE/FALSE
		/// </summary>
		[XmlAttributeAttribute]
		public string GRAPH_X_SCALE_VISIBLE;

		/// <summary>
		/// For custom control use only.
		/// </summary>
		[XmlAttributeAttribute]
		public string CUSTOM_VARNAMES;

		/// <summary>
		/// Used to provide a multilanguage name for the item.
		/// </summary>
		[XmlAttributeAttribute]
		public string TRANSLATION_KEY;
	}

	/// <summary>
	/// Class that encapsulates an xml sin document
	/// to be used for serialization and de-serialization in 
	/// and outside the graphic editor
	/// </summary>
	public static class SinDataIO 
	{
		/// <summary>
		/// Reads a sin file
		/// If an error occurs, the return value is NULL.
		/// </summary>
		/// <param name="filename">The input path of the file.</param>
		/// <returns>The sinData in file 'filename' or NULL if an error occurs.</returns>
		public static SinData ReadFile(string filename) 
		{
			SinData sinData = null;
			XmlSerializer serializer = new XmlSerializer(typeof(SinData));
			
			//
			// Add event handlers
			//
			serializer.UnknownNode += new 
				XmlNodeEventHandler(serializer_UnknownNode);
			serializer.UnknownAttribute += new 
				XmlAttributeEventHandler(serializer_UnknownAttribute);

			//
			// Read from file
			//
			FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			try 
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				XmlReader reader = XmlReader.Create(fs, settings);
				sinData = (SinData) serializer.Deserialize(reader);
			}
			catch (Exception)
			{
				sinData = null;
			}
			fs.Close();
			
			return sinData;
		}

		//
		// If an attribute is found which is not known, the Deserialize method calls this method.
		//
		private static void serializer_UnknownAttribute(object sender, System.Xml.Serialization.XmlAttributeEventArgs e)
		{
		}

		//
		// If an element is found which is not known, the Deserialize method calls this method
		//
		private static void serializer_UnknownNode(object sender, System.Xml.Serialization.XmlNodeEventArgs e)
		{
		}
		
		/// <summary>
		/// Writes a sin file
		/// </summary>
		/// <param name="filename">The output path of the file.</param>
		/// <param name="sinData">The sinData to write.</param>
		public static void WriteFile(string filename, SinData sinData) 
		{
			XmlSerializer serializer = new XmlSerializer(typeof(SinData));
			TextWriter writer = new StreamWriter(filename);
			
			try
			{
				// serialize
				serializer.Serialize(writer, sinData);
			}
			finally
			{
				// close file
				writer.Close();
			}
		}
	}
}
