namespace Executor
{
	/// <summary>
	/// Summary description for Executor Constants
	/// </summary>
	public class Constants
	{
		#region Constructor Method
		public Constants(){}
		#endregion


		public static readonly int  EXECUTOR_OK	            = 0;
		public static readonly int EXECUTOR_UNKNOWN         = -1;
		public static readonly int GLOBAL_UNDOREDO 		  = -1;
				
	}
}
