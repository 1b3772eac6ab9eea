/*
 * The contract ErrorHandler implements: raise errors by mnemonic, with or without arguments, and
 * set the files it reads.
 */
using System.Windows.Forms;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	interface IErrorHandler
	{

		void RaiseError(string ErrorMnemonicName, string[] args);
		void RaiseError(string ErrorMnemonicName);
		void RaiseError(ErrorMessage em);
		string ErrorFileName
		{
			get; set;
		}

		string ConfigFileName
		{
			get; set;
		}

	}
}
