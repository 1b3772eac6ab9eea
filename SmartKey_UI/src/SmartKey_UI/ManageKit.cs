/*
 * Writes and reads kit files: XML documents whose PARAMS section holds named parameters, whose
 * PLAN-ADDRESS-LIST section holds addresses, and whose FILE-LIST section holds file names. Writing
 * keeps state between calls. writeKitParams starts a new in-memory document and remembers the
 * target path. writeKitFile then adds one file name per call and saves, so writeKitParams must
 * come first. Reading passes the kit file name and element names to ReadXml and converts the
 * returned text into a kit_struct.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace SmartKey_UI
{
	/// <summary>
	/// manage the reading and writing of kits in the file system
	/// </summary>
	public class ManageKit
	{
		
		/// <summary>
		/// Carries the parameters both ways. pLanAddressLength must not exceed the length of
		/// pLanAddressList when writing.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)] 
		public struct kit_struct
		{
			/** version of the kitFile*/
			public  string kitVersion; 
			/** PCO type supported */
			public  ushort pCoType; 
			/** flag to device authentication for copy */
			public  byte autoFlag; 
			/** flag for restriction of plan addresses */
			public  byte pLanAddressRestrict; 
			/** length of the list of array-element */
			public  ushort pLanAddressLength; 
			/** list with plan-addresses */
			public  ushort[] pLanAddressList; 
			/** model of pCO */
			public  ushort pCoModel;
		}


		/// <summary>
		/// Set only by writeKitParams and shared with WriteFile, writeKitFile and Close. Before the
		/// first writeKitParams call it is null, and Close throws.
		/// </summary>
		private XmlDocument m_xmldoc;
		private string m_FileName;


		/**
		 *  Constructor
		 */
		public ManageKit()
		{
		}


		/**
		 *  Method to write params in a location to a kitFileName
		 *  @param kitFilePath
		 *	@param kitFileName
		 *  @param kitstruct is given to method
		 */
		public void writeKitParams(string kitFilePath, string kitFileName, kit_struct kitstr)
		{
			//create document
			m_xmldoc = new XmlDocument();
			m_FileName = Path.Combine(kitFilePath, kitFileName);

			// An existing kit is rewritten from scratch: WriteFile only appends, so loading it
			// would keep the old parameters and files ahead of the new ones.
			m_xmldoc.AppendChild(m_xmldoc.CreateXmlDeclaration("1.0", "utf-16", null));
			XmlElement root = m_xmldoc.CreateElement("KIT-FILE-ROOT");
			m_xmldoc.AppendChild(root);

			// Each parameter becomes a PARAM element whose VALUE attribute holds the value and
			// whose ID attribute holds the parameter name. The kit's own file name is stored under
			// FILENAMEINSMARTKEY.
			WriteFile("PARAMS", "PARAM", kitFileName, "FILENAMEINSMARTKEY");
			WriteFile("PARAMS", "PARAM", kitstr.kitVersion, "VERSION");
			WriteFile("PARAMS", "PARAM", kitstr.autoFlag.ToString(), "AUTOFLAG");
			WriteFile("PARAMS", "PARAM", kitstr.pLanAddressRestrict.ToString(), "PLANADDRESSRESTRICT");
			WriteFile("PARAMS", "PARAM", kitstr.pCoType.ToString(), "PCOTYPE");
            WriteFile("PARAMS", "PARAM", kitstr.pCoModel.ToString(), "PCOMODEL");
			WriteFile("PARAMS", "PARAM", kitstr.pLanAddressLength.ToString(), "PLANADDRESSLENGTH");
			// The loop is bounded by pLanAddressLength, not by the array. A shorter array throws
			// IndexOutOfRangeException here, and nothing catches it.
			for(int i=0; i<kitstr.pLanAddressLength; i++)
			{
				WriteFile("PLAN-ADDRESS-LIST", "PLAN-ADDRESS", kitstr.pLanAddressList[i].ToString(), "");
			}
		}


		public bool writeKitFile(string kitFilePath, string kitFileName, string fileName)
		{
			// Returns WriteFile's flag, where true means failure. The document is saved even when
			// the write failed.
			bool err = WriteFile("FILE-LIST", "FILENAME", fileName, "");

			Close();
			return err;
		}


		public void readKitParams(string kitFileName, ref kit_struct kitstr)
		{
			// Replaces whatever the caller passed in, so the ref argument behaves as an output.
			kitstr = new kit_struct();

			kitstr.kitVersion = ReadXml.readParam(kitFileName, "VERSION");
            // Non-numeric text throws from Convert and leaves this method. PCOMODEL is the only
            // value given a fallback.
            kitstr.pCoType = Convert.ToUInt16(ReadXml.readParam(kitFileName, "PCOTYPE"));
            
            // because of back compatibility of the kitFile, the following
            // line sets the value to 0 if the kitFile has no pCoModel entry
            try
            {
                kitstr.pCoModel = Convert.ToUInt16(ReadXml.readParam(kitFileName, "PCOMODEL"));

            }
            catch (Exception)
            {
                // Any failure to read or convert PCOMODEL leaves 0 as the model.
                kitstr.pCoModel = 0;
            }
            

			kitstr.autoFlag = Convert.ToByte(ReadXml.readParam(kitFileName, "AUTOFLAG"));
			kitstr.pLanAddressRestrict = Convert.ToByte(ReadXml.readParam(kitFileName, "PLANADDRESSRESTRICT"));
			kitstr.pLanAddressLength = Convert.ToUInt16(ReadXml.readParam(kitFileName, "PLANADDRESSLENGTH"));

			// The array is sized from the stored length, not from the number of PLAN-ADDRESS
			// elements found.
			kitstr.pLanAddressList = new ushort[kitstr.pLanAddressLength];

			ArrayList planAddressList = ReadXml.readParams(kitFileName, "PLAN-ADDRESS-LIST", "PLAN-ADDRESS");

			try
			{
				// More stored addresses than PLANADDRESSLENGTH index past the array and throw. The
				// catch passes every exception on to the caller.
				for(int i=0; i<planAddressList.Count; i++)
				{
					kitstr.pLanAddressList[i] = Convert.ToUInt16(planAddressList[i]);
				}
			}
			catch(Exception e)
			{
				throw;
			}
		}

		/**
		 *  to get the filenames defined in the kitFile
		 *  @param kitFileName
		 *	@param &fileList is list to filenames
		 */
		public void readKitFile(string kitFileName, ref ArrayList fileList)
		{
			// search "FILENAME" in tag "FILE-LIST"
			fileList = ReadXml.readParams(kitFileName, "FILE-LIST", "FILENAME");
		}


		/**
		 * Write a file to XMLFile where xmldoc defined
		 * 
		 * */
		public bool WriteFile(string SectionName, string NodeName, string KeyName, string IdName)
		{
			try
			{
				// Cerca la sezione, se non la trova la crea
				XmlNode node = m_xmldoc.DocumentElement.SelectSingleNode(SectionName);
				// The section is created under the root on its first use.
				if( node == null )
				{
					node = m_xmldoc.CreateElement(SectionName);
					m_xmldoc.DocumentElement.AppendChild(node);
				}

				// Every call adds a new element and never updates an existing one. Writing the
				// same ID twice leaves two elements.
				XmlElement element = m_xmldoc.CreateElement(NodeName);
				element.SetAttribute("VALUE", KeyName);
				// Address and file entries pass an empty IdName and so carry only VALUE.
				if (IdName != "")
				{
					element.SetAttribute("ID", IdName);
				}
				node.AppendChild(element);
			}
			catch
			{
				// As in XMLConfigFile, true signals failure.
				return true;
			}
			return false;
		}


		/**
		 * method to close
		 * */
		public void Close()
		{
			m_xmldoc.Save(m_FileName);
		}
	}
}
