using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemTreeview.
	/// </summary>
	public interface IControlItem_TreeView : IControlItem
	{
        #region interface members

        event EventItemClickDelegate TreeViewItem_Click;
        event EventItemDoubleClickDelegate TreeViewItem_DoubleClick;

        event EventTreeViewAfterCheck TreeViewItem_AfterCheck;
        event EventTreeViewAfterCollapse TreeViewItem_AfterCollapse;
        event EventTreeViewAfterExpand TreeViewItem_AfterExpand;
        event EventTreeViewAfterSelect TreeViewItem_AfterSelect;
        event EventTreeViewBeforeCheck TreeViewItem_BeforeCheck;
        event EventTreeViewBeforeCollapse TreeViewItem_BeforeCollapse;
        event EventTreeViewBeforeExpand TreeViewItem_BeforeExpand;
        event EventTreeViewBeforeSelect TreeViewItem_BeforeSelect;
        event EventTreeViewBeforeLabelEdit TreeViewItem_BeforeLabelEdit;
        event EventTreeViewAfterLabelEdit TreeViewItem_AfterLabelEdit;
        event EventTreeViewKeyDown TreeViewItem_KeyDown;
        event EventTreeViewKeyUp TreeViewItem_KeyUp;
        event EventTreeViewKeyPress TreeViewItem_KeyPress;
        event EventTreeViewMouseDown TreeViewItem_MouseDown;
        event EventTreeViewMouseUp TreeViewItem_MouseUp;
        event EventTreeViewMouseMove TreeViewItem_MouseMove;
        event EventTreeViewGotFocus TreeViewItem_GotFocus;
        event EventTreeViewLostFocus TreeViewItem_LostFocus;

		IControlItem_ImageList ImageList { get; set; }
        int ImageIndex { get; set; }
        bool ShowPlusMinus { get; set; }
        bool ShowRootLines { get; set; }
        int SelectedImageIndex { get; set; }
        string PathSeparator { get; set; }
        IControlItem_TreeNode SelectedNode { get; set; }

        IControlItem_TreeNode RootNode { get; }
        IControlItem_TreeNodeCollection Nodes { get; }
        DockStyle Dock { get; set; }

        bool LabelEdit { get; set; }            //Edition ou pas du nom
            
        /// <summary>
        /// A method that must be implemented by implementing classes. This starts
        /// the update code of TreeView
        /// To be implemented by implementing classses.
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// A method that must be implemented by implementing classes. This ends
        /// the update code of TreeView
        /// To be implemented by implementing classses.
        /// </summary>
        void EndUpdate();

        object Invoke(Delegate method);
        object Invoke(Delegate method, object[] parameters);
        IControlItem_TreeNode GetNodeAt(Point p);        //: // Finds a node at a specific location
        object WindowsControl { get; }

        #endregion
    }
}
