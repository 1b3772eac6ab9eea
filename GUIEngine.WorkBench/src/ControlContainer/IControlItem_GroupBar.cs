/*
 * Group-bar control contract. Tabs are added and removed by name, and items are added to a tab
 * named by TabName, each call returning an int. Captions, selection and enable state are instead
 * addressed by numeric tab or group index and item index.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemGroupBar.
	/// </summary>
	public interface IControlItem_GroupBar : IControlItem
	{
		#region interface members

        /// <summary>
        /// Six separate events cover group clicks, item selection, tab selection, and item mouse
        /// up, mouse down and click.
        /// </summary>
        event EventGroupClickDelegate GroupBar_Click;
        event EventItemSelectionChanged GroupBarItem_SelectionChanged;
        event EventTabSelectionChanged GroupBarTab_SelectionChanged;
        event EventItemMouseUp GroupBarItem_MouseUp;
        event EventItemMouseDown GroupBarItem_MouseDown;
        event EventItemClick GroupBarItem_Click;


		/// <summary>
		/// The TagObject overloads attach a caller value at creation time. For tabs that value is a
		/// string, while for items it is any object.
		/// </summary>
		int AddGroupBarTab(string Name);
        int AddGroupBarTab(string Name,string TagObject);
		int AddGroupBarTabItem(string TabName,string Name,int ImageIndex);
		int AddGroupBarTabItem(string TabName,string Name,int ImageIndex,object TagObject);
		/// <summary>
		/// GetTabList returns the tab names, and GetTabItemList returns the item names of the tab
		/// at the given index.
		/// </summary>
		string[] GetTabList();
        void SetTabCaption(int tabIndex, string text);
        string[] GetTabItemList(int tabIndex);
        void SetTabItemCaption(int tabIndex,int itemIndex, string text);
		int RemoveGroupBarTab(string Name);

        bool DragEnabled { get; set; }
        bool TabDragEnabled { get; set; }
        bool OneItemPerRow { get; set; }
	    IControlItem_ImageList ImageList { get; set; }

        void SelectGroup(int GroupId);
        void SelectItem(int GroupId, int ItemID);
        /// <summary>
        /// ItemEnable sets and IsItemEnable reads one item's enabled state, both addressed by group
        /// id and item id.
        /// </summary>
        void ItemEnable(int GroupId, int ItemID, bool State);
        bool IsItemEnable(int GroupId, int ItemID);


		#endregion
	}
}
