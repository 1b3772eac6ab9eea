/*
 * Creates tree nodes by forwarding text, optional image and selected-image indexes, and optional
 * child nodes to the matching ClControlItem_TreeNode constructor. Each call returns a new node.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClFactory_TreeViewNode: IFactory_TreeViewNode
	{
		public virtual IControlItem_TreeNode NewItem()   
		{
			return new ClControlItem_TreeNode(); 
		}
		public virtual IControlItem_TreeNode NewItem( string txt)   
		{
			return new ClControlItem_TreeNode( txt); 
		}
		public virtual IControlItem_TreeNode NewItem( string txt, IControlItem_TreeNode[] childs)   
		{
			return new ClControlItem_TreeNode( txt, childs); 
		}

		public virtual IControlItem_TreeNode NewItem( string txt,  int imgIndex,  int selImgIndex)   
		{
			return new ClControlItem_TreeNode( txt, imgIndex, selImgIndex); 
		}

		/// <summary>
		/// The children are handed to the new node together with both image indexes.
		/// </summary>
		public virtual IControlItem_TreeNode NewItem( string txt,  int imgIndex,  int selImgIndex, IControlItem_TreeNode[] childs)    
		{
			return new ClControlItem_TreeNode( txt , imgIndex , selImgIndex , childs ); 
		}

	}
}
