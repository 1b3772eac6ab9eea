using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemTreeNode.
	/// </summary>
	public interface IControlItem_TreeNode
	{
		#region interface members

        Font NodeFont { get; set; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
		bool IsSelected { get; }
		bool IsVisible { get; }
        bool Enabled { get; set; }
        bool IsExpanded { get; }                    // Returns true if this node is in the expanded state
        bool IsEditing { get; }
        object Tag { get; set; }
        string Text { get; set; }
		int    Index { get; }
        int SelectedImageIndex { get; set; }
        int ImageIndex { get; set; }
        IControlItem_TreeNode PrevNode { get; }
        IControlItem_TreeNode PrevVisibleNode { get; }
        IControlItem_TreeNode Parent { get; }
        IControlItem_TreeView TreeView { get; }
        IControlItem_TreeNodeCollection Nodes { get; }
	    IControlItem_TreeNode NextNode { get; }
	    IControlItem_TreeNode NextVisibleNode { get; }
	    IControlItem_TreeNode LastNode { get; }
	    IControlItem_TreeNode FirstNode { get; }   
        string FullPath { get; }                    // Gets the node path name

        #region extension to windows controls

        /// <summary>
        /// Renvoi ou définit si le noeud est coché
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// Renvoi la taille du noeud.
        /// </summary>
        Rectangle Bounds { get; }

        #endregion

        #endregion
        #region interface methods

        IControlItem_TreeNode Clone();
        void BeginEdit();
        void Collapse();
        void EndEdit(bool Cancel);
        void EnsureVisible();
        void Expand();
        void ExpandAll();
        int GetNodeCount(bool includeSubTrees);
        void Remove();
        void Toggle();

        #endregion
	}
}
