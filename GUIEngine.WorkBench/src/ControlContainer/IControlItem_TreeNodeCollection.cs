/*
 * Tree-node collection as an IList, with typed Add overloads that create a node from a name and an
 * optional image index, and an Add(node) that returns an int like IList.Add.
 */
using System.Collections;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemTreeNodeCollection.
	/// </summary>
	public interface IControlItem_TreeNodeCollection : IList
	{
        IControlItem_TreeNode Add(string Name);
        IControlItem_TreeNode Add(string Name, int ImageIndex);
        int Add(IControlItem_TreeNode Node);                 //: IList
	}
}
