/*
 * Reads every dialog caption and the display and print font settings from the STRING_CONSTANTS
 * section of one XML file, once, when built. ErrorHandler builds it from
 * ErrorHandlingStringConstants.xml, whatever the parameter name says. frmErrorHandler reads the
 * fields for its labels, title, skip box and fonts.
 */
using System;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	internal class StringConstants
	{
		private static  System.String ERRORHANDLER_MSG_SECTION = "STRING_CONSTANTS";

		/// <summary>
		/// Readonly fields can be passed by ref only inside the constructor, which is why every
		/// value is read there and cannot change afterwards.
		/// </summary>
		public readonly  string FATALERROR;
		public readonly  string ERROR;
		public readonly  string WARNING;
		public readonly  string INFORMATION;
		public readonly  string MORE;
		public readonly  string LESS;
		public readonly  string PRINT;
		public readonly  string SENDBUGREPORT;
		public readonly  string SEND;
		public readonly  string SAVETOFILE;
		public readonly  string HELP;
		public readonly  string HELPNOTAVAILABLE;
		public readonly  string CLOSE;
		/// <summary>
		/// Shown before the error code on the first line of every report.
		/// </summary>
		public readonly  string ERRORCODE;
		public readonly  string DISPLAYFONTNAME;
		/// <summary>
		/// Sizes are kept as text; frmErrorHandler parses them with Single.Parse.
		/// </summary>
		public readonly  string DISPLAYFONTSIZE;
		public readonly  string PRINTFONTNAME;
		public readonly  string PRINTFONTSIZE;
		public readonly  string SKIPME;
		
		public StringConstants(System.String ErrorFileName)
		{
			try
			{
				XMLConfigFile xmlcf = new XMLConfigFile(ErrorFileName,false);

				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "FatalError", ref this.FATALERROR);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Error", ref this.ERROR);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Warning", ref this.WARNING);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Information", ref this.INFORMATION);

				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "More", ref this.MORE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Less", ref this.LESS);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Print", ref this.PRINT);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "SendBugReport", ref this.SENDBUGREPORT);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Send", ref this.SEND);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "SaveToFile", ref this.SAVETOFILE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Help", ref this.HELP);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "HelpNotAvailable", ref this.HELPNOTAVAILABLE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "Close", ref this.CLOSE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "ErrorCode", ref this.ERRORCODE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "DisplayFontName", ref this.DISPLAYFONTNAME);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "DisplayFontSize", ref this.DISPLAYFONTSIZE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "PrintFontName", ref this.PRINTFONTNAME);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "PrintFontSize", ref this.PRINTFONTSIZE);
				xmlcf.ReadEntry(ERRORHANDLER_MSG_SECTION, "SkipMe", ref this.SKIPME);

			}
			catch(Exception)
			{
				throw;
			}
		}

	}
}
