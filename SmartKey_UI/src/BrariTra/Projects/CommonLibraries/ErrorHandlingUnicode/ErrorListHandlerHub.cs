/*
 * Hands out new ErrorListHandlers, using the hub's file name unless another is given, and keeps a
 * reference to each in a list that nothing in this class reads.
 */
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	public class ErrorListHandlerHub
	{
		ArrayList m_ErrorListHandlers = new ArrayList();
		string m_ErrorFileName = string.Empty;
		public ErrorListHandlerHub( string ErrorFileName )
		{
			this.m_ErrorFileName = ErrorFileName;
		}
		public ErrorListHandler GetNewErrorListHandler()
		{
			return GetNewErrorListHandler( this.m_ErrorFileName );
		}
		public ErrorListHandler GetNewErrorListHandler( string ErrorFileName)
		{
			ErrorListHandler elh = new ErrorListHandler( ErrorFileName );
			this.m_ErrorListHandlers.Add( elh );
			return elh;
		}
	}
}
