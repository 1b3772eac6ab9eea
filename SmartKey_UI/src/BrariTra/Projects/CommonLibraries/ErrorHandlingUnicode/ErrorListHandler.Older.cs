/*
 * Collects errors to report together later. Each AddError reads its definition at once.
 * RaiseErrors then shows them in order, one modal dialog at a time, each through a new
 * ErrorHandler for the message's own file, so a skip choice does not carry over to the next.
 */
using System.Collections;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	public class ErrorListHandler
	{
		ArrayList m_ErrorGroup = null;
		string m_ErrorFileName = string.Empty;

		public ErrorListHandler( string ErrorFileName ) 
		{
			m_ErrorGroup = new ArrayList();
			this.m_ErrorFileName = ErrorFileName;
		}
		public void AddError( string mnemonicName, string[] args )
		{
			ErrorMessage AErrorMessage = new ErrorMessage( this.m_ErrorFileName, mnemonicName, args );
			this.m_ErrorGroup.Add( AErrorMessage );
	 	}
		/// <summary>
		/// These args reach the ErrorMessage constructor that stores them as extra information, not
		/// as placeholder arguments.
		/// </summary>
		public void AddError( string mnemonicName, object[] args )
		{
			ErrorMessage AErrorMessage = new ErrorMessage( this.m_ErrorFileName, mnemonicName, args );
			this.m_ErrorGroup.Add( AErrorMessage );
	 	}

		public void RaiseErrors()
		{
			foreach( ErrorMessage em in this.m_ErrorGroup)

			  new ErrorHandler( em.ERROR_FILENAME ).RaiseError( em );
		}
		public ArrayList ErrorList
		{
			get 
			{
				return m_ErrorGroup;
			}
		}
	}
}
