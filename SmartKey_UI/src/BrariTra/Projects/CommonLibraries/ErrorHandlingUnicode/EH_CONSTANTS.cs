/*
 * The four error type names, in the upper case that ErrorMessage.ErrorType and the dialog title
 * test compare against.
 */
namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	public class EH_CONSTANTS
	{
		public  class ERROR_TYPES
		{
			public const string FATALERROR = "FATALERROR";
			public const string ERROR = "ERROR";
			public const string WARNING = "WARNING";
			public const string INFORMATION = "INFORMATION";
		}
	}
}
