/*
 * Loads schemas into one shared collection and checks XML text against all of them with a
 * validating reader, recording whether the text is valid and collecting error messages. Schemas
 * must be added, through the constructor or AddSchema, before Parse has anything to check against.
 * Schema-loading messages and document validation messages go into the same list, and every Parse
 * clears that list first. The IXMLNode overload renders the node as indented text and then takes
 * the same path as the string overload.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;

namespace ObjectStore.xml
{
	public class XMLValidator
	{
		/// <summary>
		/// Every Parse call validates against this whole collection; AddSchema only appends to it,
		/// and nothing in this class removes a schema.
		/// </summary>
		private XmlSchemaCollection m_schSchemas = new XmlSchemaCollection();
		
		// Controls if the document is valid or not
		private bool m_bValidXML = false;
		
		// Controls if the schema is valid or not
		private bool m_bValidSchema = false;
		
		// Array with all the validation error reader in the XML parsing
		ArrayList m_sValidationError = new ArrayList();
		
		// Array with all the schema error reader in the schema parsing
		ArrayList m_sSchemaError = new ArrayList();
		
		private const string NEW_LINE = "\r\n";
		private const int INDENTATION = 4;
		
		
		/// <summary>
		/// Default constructor that creates a blank validator with no schema assigned
		/// </summary>
		public XMLValidator()
		{
		}

		
		/// <summary>
		/// Constructor with a schema file assigned to the XMLValidator object
		/// </summary>
		public XMLValidator(string schemaFileName)
		{
			AddSchema(schemaFileName);
		}
	
		/// <summary>
		/// Add an external schema to the XMLValidator object
		/// </summary>
		/// <param name="schemaFileName">File name for the schema file</param>
		/// <returns>Nothing.</returns>
		/// <remarks>
		/// This method is called after a XMLValidator object is created either
		/// by calling the default constructor or by passing the schema file to
		/// the constructor as in <code>XMLValidator(string schemaFileName)</code>.
		/// For multiple schema files, this method can be called several times.
		///  
		/// </remarks>
		public void AddSchema(string schemaFileName)
		{
			// The file reader is closed in the finally block, whether reading the schema succeeds
			// or throws.
			XmlTextReader schemaReader = new XmlTextReader(schemaFileName);
			try
			{
				// Problems inside a readable schema are reported through SchemaReadError, while
				// text that is not well-formed XML throws an XmlException, which is caught below.
				m_bValidSchema = true;
				XmlSchema sourceSchema = XmlSchema.Read(schemaReader, new ValidationEventHandler(this.SchemaReadError));
			
				m_schSchemas.Add(sourceSchema);
			}
			catch(XmlException ex)
			{
				SchemaGenericError(ex, schemaFileName);
				m_bValidSchema = false;
			}
			catch(XmlSchemaException ex)
			{
				m_sValidationError.Add(ex.Message);
				m_bValidSchema = false;
			}
			finally
			{
				if(schemaReader != null)
					schemaReader.Close();
			}
		}//end AddSchema()

		
		public bool Parse(IXMLNode oXML)
		{
			// The node is written out with four-space indentation and CRLF line breaks, and that
			// text is then validated, so the result and error list are exactly those of the string
			// overload.
			XMLIndentedFormatter formatter = new XMLIndentedFormatter(INDENTATION, NEW_LINE);
			StringBuilder sb = new StringBuilder();
			formatter.createString(oXML, sb);
			return Parse(sb.ToString());
		}//end Parse()
		
		/// <summary>
		/// Parse a XML to check if it's valid according to the schemas assigned.
		/// </summary>
		/// <param name="sXML">XML string to be checked</param>
		/// <returns>True if the XML is valid, false otherwise.</returns>
		/// <remarks>
		/// If no schema is assigned, the XML is not parsed and is reported as valid.
		/// </remarks>
		public bool Parse(string sXML)
		{
			// Set validations as true by default
			m_bValidXML = true;
			
			// Clear validation error array
			m_sValidationError.Clear();
			
			// If there is no schema, just leave without parsing the XML content
			if(m_schSchemas.Count == 0)
			{
				// With no schemas loaded, the text is never read, so Parse returns true even for
				// text that is not well-formed, and the error list stays empty.
				return m_bValidXML;
			}
			
			// Create an StringReader based on the given XML string
			XmlTextReader reader = new XmlTextReader(new StringReader(sXML));

			// Create a XML reader to read the XML content
			XmlValidatingReader validatingReader = new XmlValidatingReader(reader);

			// Do not resolve external resources referenced by the document
			validatingReader.XmlResolver = null;

			// Add the schema to the XML reader
			validatingReader.Schemas.Add(m_schSchemas);

			// Set the validation type of the parser to automatic
			validatingReader.ValidationType = ValidationType.Auto;

			// Initialize validation event handling
			validatingReader.ValidationEventHandler += new ValidationEventHandler(this.ValidationError);
			string dummyMessage = "";
			// While there is content to read, read it
			try
			{
				// The loop body is empty because reading the document to its end is what drives
				// validation, and each problem found is passed to ValidationError as it is
				// reached.
				while(validatingReader.Read())
				{
					// Do nothing here because the validation is in the ValidationEventHandler
				}
			}
			catch(Exception ex)
			{
				dummyMessage = ex.Message;
				m_bValidXML = false;
				m_sValidationError.Add(ex.Message);
			}

			// Close the XML reader
			validatingReader.Close();
			
			// Return the validation status found
			return m_bValidXML;
		}//end Parse()
		
		/// <summary>
		/// Method that captures schema validation errors
		/// </summary>
		/// <param name="sender">Schema reader calling the method. Usually
		/// not used.</param>
		/// <param name="arguments">Error information</param>
		/// <remarks>
		/// This method captures errors during schema reading for XML documents.
		/// Only schema errors can be captured so there is no need to do further
		/// validation in the code.
		/// <br></br>
		/// Validation information is stored in the ValidationError array that can be
        /// retrieved by a call to <see cref="XMLValidator.ValidationErrorMessage"/>.
		/// 
		/// </remarks>
		public virtual void SchemaReadError(object sender, ValidationEventArgs arguments)
		{
			// The schema is invalid
			m_bValidSchema = false;
			m_sValidationError.Add(arguments.Message);
		}//end SchemaReadError()

		
		public virtual void SchemaGenericError(XmlException err, string schemaFileName)
		{
			// The schema is invalid
			m_bValidSchema = false;
			m_sValidationError.Add(err.Message);
		}//end SchemaGenericError()



			
		/// <summary>
		/// Method that captures XML validation errors
		/// </summary>
		/// <param name="sender">XML parser calling the method. Usually
		/// not used.</param>
		/// <param name="arguments">Error information</param>
		/// <remarks>
		/// This method captures errors during reading and parsing for XML documents.
		/// <br></br>
		/// Validation information is stored in the ValidationError array that can be
        /// retrieved by a call to <see cref="XMLValidator.ValidationErrorMessage"/>.
		/// </remarks>
		public virtual void ValidationError(object sender, ValidationEventArgs arguments)
		{
			// Any errors during the run-time validation sets the XML as invalid
			if(arguments.Severity == XmlSeverityType.Error)
			{
				// Only messages of Error severity mark the text invalid and are recorded; warnings
				// are ignored and do not change the result.
				m_bValidXML = false;
				m_sValidationError.Add(arguments.Message);
			}
		}//end ValidationError()
		
		//GET métods
		public bool HasValidSchema
		{
			get{return m_bValidSchema;}
		}//end get bIsValidSchema	

		public ArrayList SchemaErrorMessage
		{
			get{return m_sSchemaError;}
		}//end get sSchemaError
		
		/// <summary>
		/// This is the live list rather than a copy, so the next Parse empties the same object that
		/// earlier callers still hold.
		/// </summary>
		public ArrayList ValidationErrorMessage
		{
			get{return m_sValidationError;}
		}//end get sValidationError

    } //End of class definition
} //End of namespace ObjectStore.xml
