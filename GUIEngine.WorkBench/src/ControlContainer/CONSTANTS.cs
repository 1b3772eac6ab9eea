/*
 * Numbers the control kinds a control container can host, with upper-case aliases that share the
 * same values.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	public class CONSTANTS
	{
	   public enum CONTROLS
	   {
		  //Constant for internals controls
			TreeView=1,
	     ListView=2,
	     GroupBar=3,
	     ImageList=4,
	     PropertyGrid=5,
	     PictureBox=6,
	     Panel=7,
	     GenericItem=9,
	     StatusStrip=11,
	         ScrollableGroupBar =14,
		// Names used by ClFactory_ControlItem and ClControlContainer's default dock places
		TREEVIEW=TreeView, LISTVIEW=ListView, GROUPBAR=GroupBar, IMAGELIST=ImageList, PROPERTYGRID=PropertyGrid, SCROLLABLEGROUPBAR=ScrollableGroupBar,
		CONTROL_TREEVIEW=TreeView, CONTROL_IMAGELIST=ImageList, CONTROL_STATUSSTRIP=StatusStrip,
		/// <summary>
		/// These values fill the gaps left by the first block, and CONTROL_NO_DOCKABLE is what
		/// default(CONTROLS) gives. For an aliased value, Enum.ToString may return either name.
		/// </summary>
		CONTROL_NO_DOCKABLE=0, CONTROL_STATUSBAR=8, CONTROL_TOOLBAR=10, CONTROL_TOOLSTRIP=12, CONTROL_TAB_PERSONAL=13, CONTROL_TREEVIEW_DEEP=15,
	   }



	}
}
