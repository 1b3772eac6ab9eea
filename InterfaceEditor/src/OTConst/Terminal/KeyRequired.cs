namespace OTConst.Terminal
{
	/// <summary>
	/// Summary description for KeyRequired.
	/// </summary>
	public class KeyRequired
	{
		public KeyRequired() {}

   public const string DOWN	=  "DOWN" ; 
   public const string UP	=  "UP" ; 
   public const string ENTER      =  "ENTER" ;  
	}
}
