/*
 * Loads one error definition and fills in its text. The main constructor reads the entries of the
 * section named by the mnemonic from the error XML file. It replaces {Name} markers with entries
 * from the Ini_Constants section and turns literal \n, \r and \" into real characters. Only then
 * does it replace {0}, {1} and so on with the arguments. The other constructors chain to it and
 * then append extra information objects, which are kept but not used in the text.
 */
using System;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	public class ErrorMessage : IErrorMessage
	{
		static string INI_CONSTANTS_SECTION = "Ini_Constants";
		string m_ErrorMnemonicName;
		string m_Code;
		string m_ErrorType;
		string m_ShortDescription;
				
		string m_LongDescription;
		string m_HelpLink;
		string m_DisableSkip;
		string m_ErrorFileName;
		string[] m_Arguments;

		public ErrorMessage( string ErrorFileName, string ErrorMnemonicName, string[] args)
		{
			try
			{

				// Created in the main constructor so that the chained constructors, whose bodies
				// run after it, can append to the list.
				this.m_ExtraInformationObjList = new ArrayList();
				m_ErrorFileName = ErrorFileName;
				m_ErrorMnemonicName = ErrorMnemonicName;
				this.m_Arguments = args;

				XMLConfigFile xmlcf = new XMLConfigFile(ErrorFileName,false);
				xmlcf.ReadEntry(ErrorMnemonicName,"Code",ref m_Code);
				xmlcf.ReadEntry(ErrorMnemonicName,"ErrorType",ref m_ErrorType);
				xmlcf.ReadEntry(ErrorMnemonicName,"ShortDescription",ref m_ShortDescription);
				xmlcf.ReadEntry(ErrorMnemonicName,"LongDescription",ref m_LongDescription);
				xmlcf.ReadEntry(ErrorMnemonicName,"HelpLink",ref m_HelpLink);
				xmlcf.ReadEntry(ErrorMnemonicName,"DisableSkip",ref m_DisableSkip);

				// Constants are resolved before arguments, so escape codes inside argument values
				// are not converted. Example: "Open {0} in {App}" with App = "Demo" and args
				// {"a.txt"} becomes "Open a.txt in Demo", provided no non-empty Ini_Constants
				// entry named 0 exists.
				this.ResolveINIConstants( xmlcf, ref this.m_ShortDescription);
				this.ResolveINIConstants( xmlcf, ref this.m_LongDescription);
				if( args != null )
					this.ResolveArguments(args);
			}
			catch(Exception)
			{
				throw;
			}
		}

		public ErrorMessage( string ErrorFileName, string ErrorMnemonicName) : this(ErrorFileName, ErrorMnemonicName, (string[])null)
		{
		}
		
		ArrayList m_ExtraInformationObjList;

		public ErrorMessage(string ErrorFileName, string ErrorMnemonicName,string[] args, string[] ExtraInformationStrings): this(ErrorFileName, ErrorMnemonicName, args)
		{
			this.AddExtraInformation( ExtraInformationStrings );
		}

		public ErrorMessage( string ErrorFileName, string ErrorMnemonicName, string[] args, object[] ExtraInformationObjects):this( ErrorFileName, ErrorMnemonicName, args)
		{
			this.AddExtraInformation( ExtraInformationObjects );	
		}

		/// <summary>
		/// The array here is extra information, not placeholder arguments.
		/// </summary>
		public ErrorMessage( string ErrorFileName, string ErrorMnemonicName, object[] ExtraInformationObjects):this( ErrorFileName, ErrorMnemonicName, (string[])null)
		{
			this.AddExtraInformation( ExtraInformationObjects );	
		}
		private void ResolveArguments(string[] args)
		{
			int i = 0;
			
			foreach(string arg in args)
			{
				// Every {i} takes the i-th argument: args {"x","y"} turn "{0}-{1}-{0}" into
				// "x-y-x".
				m_ShortDescription = m_ShortDescription.Replace("{" + i.ToString() + "}", arg);
				m_LongDescription = m_LongDescription.Replace("{" + i.ToString() + "}", arg);
				i++;
			}
		}

		private void ResolveINIConstants(XMLConfigFile xmlcf, ref string DescriptionString)
		{
			int iState = 0, iBeginStr, iEndStr;
			string str = DescriptionString, ConstantName, Data = null;

			while (true)
			{
				// The scan runs over str, an untouched copy, while replacements go into
				// DescriptionString, so the positions found stay valid. Each search for { starts
				// from the previous }.
				iBeginStr = str.IndexOf("{",iState);
				if (iBeginStr == -1)
					break;

				iEndStr = str.IndexOf("}",iBeginStr);
				if (iEndStr == -1)
					break;

				if (iEndStr - iBeginStr > 1)
				{
					ConstantName = str.Substring(iBeginStr+1,iEndStr-iBeginStr-1);

					xmlcf.ReadEntry(INI_CONSTANTS_SECTION, ConstantName, ref Data);

					// Empty data leaves the marker in place for ResolveArguments.
					if (Data.Length > 0)
					{
						DescriptionString  = DescriptionString.Replace("{" + ConstantName + "}", Data);
					}
				}

				iState = iEndStr;
			}

			this.ResolveEscapeCodes(ref DescriptionString);
		}

		private void ResolveEscapeCodes(ref string str)
		{
			str = str.Replace("\\n", "\n");
			str = str.Replace("\\r", "\r");
			str = str.Replace("\\\"", "\"");
		}
		public void AddExtraInformation(string[] strings)
		{
			AddExtraInformation((object[]) strings );
		}
		public void AddExtraInformation(object[] objects)
		{
			foreach(object obj in objects)
				this.m_ExtraInformationObjList.Add(obj);
		}
		public BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType ErrorType{
			get{
				// Matching here is exact and case-sensitive, so "Warning" maps to Error, though
				// the dialog still titles it as a warning. Any unknown text also maps to Error.
				switch(ERRORTYPE)
				{
					case "ERROR":
						return BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType.Error;
					case "FATALERROR":
						return BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType.FatalError;
					case "WARNING":
						return BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType.Warning;
					case "INFORMATION":
						return BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType.Information;
					default:
						return BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode.ErrorType.Error;
				}
			}
		}
		public ArrayList ExtraInformation{
			get
			{
				return this.m_ExtraInformationObjList;
			}
		}

		public string MNEMONICNAME
		{
			get
			{
				return m_ErrorMnemonicName;
			}
		}
		public string CODE
		{
			get
			{
				return m_Code;
			}
		}
		public string ERRORTYPE
		{
			get
			{
				return m_ErrorType;
			}
		}
		public string SHORTDESCRIPTION
		{
			get
			{
				return m_ShortDescription;
			}
		}
		public string LONGDESCRIPTION
		{
			get
			{
				return m_LongDescription;
			}
		}
		public string HELPLINK
		{
			get
			{
				return m_HelpLink;
			}
		}

		public string DISABLE_SKIP
		{
			get
			{
				return m_DisableSkip;
			}
		}

		public string ERROR_FILENAME
		{
			get
			{
				return m_ErrorFileName;
			}
		}

		/// <summary>
		/// Returns the same array passed to the constructor, not a copy.
		/// </summary>
		public string[] ARGUMENTS
		{
			get
			{
				return this.m_Arguments;
			}
		}
	}
}
