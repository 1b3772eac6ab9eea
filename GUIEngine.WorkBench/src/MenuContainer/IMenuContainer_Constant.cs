namespace GUIEngine.WorkBench.MenuContainer
{
	public class IMenuContainerConstants
	{
		#region Item constants
		//ID int Menu ID or position of item
		public const string ITEM_ID = "ID";
		
		//NAME string the name of selected item
		public const string ITEM_NAME = "NAME";
		
		//ITEM System.Windows.Forms.ToolStripItem item the selected item
		public const string ITEM_ITEM = "ITEM";
		
		//INT32
		public const string ITEM_IMAGEINDEX = "IMAGEINDEX";
		
		//INT32
		public const string ITEM_CHECK = "CHECK";
		
		//INT32
		public const string ITEM_ITEMSELECTED = "ITEMSELECTED";
		
		//System.Windows.Forms.KeyEventArgs
		public const string ITEM_KEYEVENTARGS = "KEYEVENTARGS";
		
		//BOOLEAN
		public const string ITEM_ALTPRESSED = "ALTPRESSED";
		
		//BOOLEAN
		public const string ITEM_CRTLPRESSED = "CTRLPRESSED";
		
		//BOOLEAN
		public const string ITEM_SHIFTPRESSED = "SHIFTPRESSED";
		
		//BOOLEAN
		public const string ITEM_PRESSED = "PRESSED";
		
		//INT32
		public const string ITEM_X = "X";
		
		//INT32
		public const string ITEM_Y = "Y";
		
		//BOOLEAN
		public const string ITEM_Cancel = "Cancel";
		
		//System.ComponentModel.CancelEventArgs 
		public const string ITEM_CancelEventArgs = "CancelEventArgs";
		#endregion 

	}
	
	public class CONSTANTS
	{
		public enum MENUBARS
		{
			MenuBar=1,
			ToolBar=2,
			PopupMenu=3,
		}
	}
}
