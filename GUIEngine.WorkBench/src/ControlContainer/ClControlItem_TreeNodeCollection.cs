/*
 * Presents a Windows Forms tree node collection through the application's node-collection
 * interface, and every list and collection call goes to the wrapped collection it is given. The
 * Add overloads that take a name and image indexes build a ClControlItem_TreeNode and insert it
 * through Add(IControlItem_TreeNode). They then return the new node so callers can keep setting it
 * up. The wrapper keeps no state of its own, so any number of wrappers over the same collection
 * see the same nodes.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// Summary description for ClControlItem_TreeNodeCollection.
	/// </summary>
	public class ClControlItem_TreeNodeCollection: IControlItem_TreeNodeCollection{
		/// <summary>
		/// Every member delegates to this collection. A wrapper is only a view, so changes made
		/// through it show in the tree that owns the collection.
		/// </summary>
		private System.Windows.Forms.TreeNodeCollection internalCollection;
		#region Constructors
		public ClControlItem_TreeNodeCollection(System.Windows.Forms.TreeNodeCollection nodeCollection){
			this.internalCollection = nodeCollection;
		}
		#endregion
		#region Properties

		#endregion
		#region Methods
		public IControlItem_TreeNode Add(string Name){
			IControlItem_TreeNode lNode = new ClControlItem_TreeNode(Name);
			this.Add(lNode);
			return lNode;
		}
		/// <summary>
		/// Uses one index for both states, so a node added with image 3 shows image 3 whether or
		/// not it is selected.
		/// </summary>
		public IControlItem_TreeNode Add(string Name, int ImageIndex){
			return this.Add(Name, ImageIndex, ImageIndex);
		}
		public IControlItem_TreeNode Add(string Name, int ImageIndex, int SelectedImageIndex){
			IControlItem_TreeNode lNode = new ClControlItem_TreeNode(Name, ImageIndex, SelectedImageIndex);
			this.Add(lNode);
			return lNode;
		}
		/// <summary>
		/// Returns the position given by the wrapped collection, passing the node as a Windows
		/// Forms TreeNode, which ClControlItem_TreeNode is.
		/// </summary>
		public int Add(IControlItem_TreeNode Node){
			return this.internalCollection.Add((Node as System.Windows.Forms.TreeNode));
		}
		#endregion
		#region ICollection Members

		public void CopyTo(Array array, int index){
			this.internalCollection.CopyTo(array, index);
		}

		public int Count{
			get{
				return this.internalCollection.Count;
			}
		}

		public bool IsSynchronized{
			get{
				return ((System.Collections.ICollection)this.internalCollection).IsSynchronized;
			}
		}

		public object SyncRoot{
			get{
				return ((System.Collections.ICollection)this.internalCollection).SyncRoot;
			}
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator(){
			return this.internalCollection.GetEnumerator();
		}

		#endregion

		#region IList Members

		/// <summary>
		/// Objects that do not implement the node interface are not inserted and yield -1 instead
		/// of a position.
		/// </summary>
		public int Add(object obj){
			if (obj is IControlItem_TreeNode){
				return this.internalCollection.Add((obj as System.Windows.Forms.TreeNode));
			}
			return -1;
		}

		public void Clear(){
			this.internalCollection.Clear();
		}

		public bool Contains(object obj){
			return this.internalCollection.Contains((obj as System.Windows.Forms.TreeNode));
		}

		public int IndexOf(object obj){
			return this.internalCollection.IndexOf((obj as System.Windows.Forms.TreeNode));
		}

		public void Insert(int index, object val){
			this.internalCollection.Insert(index, (val as System.Windows.Forms.TreeNode));
		}

		public bool IsFixedSize{
			get{
				return ((System.Collections.IList)this.internalCollection).IsFixedSize;
			}
		}

		public bool IsReadOnly{
			get{
				return this.internalCollection.IsReadOnly;
			}
		}

		public void Remove(object obj){
			this.internalCollection.Remove((obj as System.Windows.Forms.TreeNode));
		}

		public void RemoveAt(int index){
			this.internalCollection.RemoveAt(index);
		}

		public object this[int index]{
			get{
				return this.internalCollection[index];
			}
			set{
				this.internalCollection[index] = (value as System.Windows.Forms.TreeNode);
			}
		}

		#endregion
	}
}
