/*
 * Extends the Windows Forms tree node so it can be handed out as the application's node interface,
 * with parent and neighbour properties returned as that interface. Most members pass straight to
 * the base node. Clone also copies a cloneable Tag. Enabled has no native counterpart, so it is
 * shown by changing the fore colour. ForeColor and Enabled share mForeColor, the colour restored
 * when the node is enabled again, so colours set on the base property directly are not remembered
 * for that restore.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// Summary description for ClControlItem_TreeNode.
	/// </summary>
	public class ClControlItem_TreeNode: System.Windows.Forms.TreeNode, IControlItem_TreeNode{
		/// <summary>
		/// Kept only here, because the base node has no enabled state; the value is shown solely
		/// through the text colour.
		/// </summary>
		private bool mEnabled = true;
		/// <summary>
		/// Colour written back when the node is enabled. The parameterless constructor seeds it
		/// from the base colour, while the other constructors leave it at its default until
		/// ForeColor is set.
		/// </summary>
		private System.Drawing.Color mForeColor;
		#region Constructors
		public ClControlItem_TreeNode(){
			mEnabled = true;
			mForeColor = base.ForeColor;
		}
		public ClControlItem_TreeNode(string text): base(text){
		}
		public ClControlItem_TreeNode(string text, IControlItem_TreeNode[] childs): base(text, ToTreeNodes(childs)){
		}
		public ClControlItem_TreeNode(string text, int imgIndex, int selImgIndex): base(text, imgIndex, selImgIndex){
		}
		public ClControlItem_TreeNode(string text, int imgIndex, int selImgIndex, IControlItem_TreeNode[] childs): base(text, imgIndex, selImgIndex, ToTreeNodes(childs)){
		}
		private static System.Windows.Forms.TreeNode[] ToTreeNodes(IControlItem_TreeNode[] childs){
			if (childs == null){
				return null;
			}
			System.Windows.Forms.TreeNode[] nodes = new System.Windows.Forms.TreeNode[childs.Length];
			for (int i = 0; i < childs.Length; i++){
				nodes[i] = childs[i] as System.Windows.Forms.TreeNode;
			}
			return nodes;
		}
		#endregion
		#region Properties
		/// <summary>
		/// The Tag is replaced by its own copy only when it implements ICloneable; otherwise the
		/// original and the clone share the same Tag object.
		/// </summary>
		public IControlItem_TreeNode Clone(){
			IControlItem_TreeNode cloneNode = base.Clone() as IControlItem_TreeNode;
			if (this.Tag is System.ICloneable){
				cloneNode.Tag = (this.Tag as System.ICloneable).Clone();
			}
			return cloneNode;
		}
		public IControlItem_TreeNode PrevNode{
			get{
				return (base.PrevNode as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeNode PrevVisibleNode{
			get{
				return (base.PrevVisibleNode as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeNode Parent{
			get{
				return (base.Parent as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeView TreeView{
			get{
				return (base.TreeView as IControlItem_TreeView);
			}
		}
		/// <summary>
		/// A new wrapper is built on every read, so two reads are different objects, yet both edit
		/// the same child nodes.
		/// </summary>
		public IControlItem_TreeNodeCollection Nodes{
			get{
				return new ClControlItem_TreeNodeCollection(base.Nodes);
			}
		}
		public IControlItem_TreeNode NextNode{
			get{
				return (base.NextNode as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeNode NextVisibleNode{
			get{
				return (base.NextVisibleNode as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeNode LastNode{
			get{
				return (base.LastNode as IControlItem_TreeNode);
			}
		}
		public IControlItem_TreeNode FirstNode{
			get{
				return (base.FirstNode as IControlItem_TreeNode);
			}
		}
		public System.Drawing.Font NodeFont{
			get{
				return base.NodeFont;
			}
			set{
				base.NodeFont = value;
			}
		}
		public System.Drawing.Color BackColor{
			get{
				return base.BackColor;
			}
			set{
				base.BackColor = value;
			}
		}
		/// <summary>
		/// Writes both the saved colour and the visible one, so a later disable and enable brings
		/// this value back.
		/// </summary>
		public System.Drawing.Color ForeColor{
			get{
				return mForeColor;
			}
			set{
				mForeColor = value;
				base.ForeColor = value;
			}
		}
		public bool IsSelected{
			get{
				return base.IsSelected;
			}
		}
		/// <summary>
		/// Disabling dims the visible colour but leaves mForeColor alone, except when no colour was
		/// set; enabling copies mForeColor back.
		/// </summary>
		public bool Enabled{
			get{
				return this.mEnabled;
			}
			set{
				this.mEnabled = value;
				if (value){
					base.ForeColor = mForeColor;
				}else{
					// With no explicit colour, the node is shown in gray and the restore colour
					// becomes black.
					if (base.ForeColor == System.Drawing.Color.Empty){
						mForeColor = System.Drawing.Color.Black;
						base.ForeColor = System.Drawing.Color.Gray;
					}else{
						// Each channel grows by half and is capped at 255, so an RGB of 100, 40,
						// 200 becomes 150, 60, 255, and black stays black. Alpha is not passed, so
						// the result is fully opaque.
						float mult = 0.5f;
						System.Drawing.Color aColor = base.ForeColor;
						base.ForeColor = System.Drawing.Color.FromArgb((int)Math.Min(255f, aColor.R + (mult*aColor.R)), (int)Math.Min(255f, aColor.G + (mult*aColor.G)), (int)Math.Min(255f, aColor.B + (mult*aColor.B)));
					}
				}
			}
		}
		public bool IsVisible{
			get{
				return base.IsVisible;
			}
		}
		private bool IsExpanded{
			get{
				return base.IsExpanded;
			}
		}
		public bool IsEditing{
			get{
				return base.IsEditing;
			}
		}
		public object Tag{
			get{
				return base.Tag;
			}
			set{
				base.Tag = value;
			}
		}
		public string Text{
			get{
				return base.Text;
			}
			set{
				base.Text = value;
			}
		}
		public int Index{
			get{
				return base.Index;
			}
		}
		public int SelectedImageIndex{
			get{
				return base.SelectedImageIndex;
			}
			set{
				base.SelectedImageIndex = value;
			}
		}
		public int ImageIndex{
			get{
				return base.ImageIndex;
			}
			set{
				base.ImageIndex = value;
			}
		}
		public string FullPath{
			get{
				return base.FullPath;
			}
		}
		public bool Checked{
			get{
				return base.Checked;
			}
			set{
				base.Checked = value;
			}
		}
		public System.Drawing.Rectangle Bounds{
			get{
				return base.Bounds;
			}
		}
		#endregion

		#region Methods

		public void BeginEdit(){
			base.BeginEdit();
		}

		public void Collapse(){
			base.Collapse();
		}

		public void EndEdit(bool Cancel){
			base.EndEdit(Cancel);
		}

		public void EnsureVisible(){
			base.EnsureVisible();
		}

		public void Expand(){
			base.Expand();
		}

		public void ExpandAll(){
			base.ExpandAll();
		}

		public int GetNodeCount(bool includeSubTrees){
			return base.GetNodeCount(includeSubTrees);
		}

		public void Remove(){
			base.Remove();
		}

		public void Toggle(){
			base.Toggle();
		}

		/// <summary>
		/// The private IsExpanded above hides the base member inside this class, while this
		/// explicit implementation exposes the base value to callers that hold the interface.
		/// </summary>
		bool IControlItem_TreeNode.IsExpanded{
			get{
				return base.IsExpanded;
			}
		}

		#endregion
	}
}
