/*
 * Contract for raising errors by short name with optional arguments, checking whether handling is
 * active, setting its config and error file names, and skipping named errors.
 */
using System.Security.Permissions;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode {
	public interface IErrorHandler {
		bool IsActive();

		string ConfigFileName {
			get;
			set;
		}

		void RaiseError( string ErrorMnemonicName, string[] args );
		void RaiseError( string ErrorMnemonicName );
		string ErrorFileName {
			get;
			set;
		}
		void SkipError( string mnemonicName, bool Skip );
	}
}
