/*
 * Creates tree nodes from a text, with optional image and selected-image indexes and an optional
 * array of child nodes.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IFactory_TreeViewNode
    {
        IControlItem_TreeNode NewItem();
        IControlItem_TreeNode NewItem(string txt);
        IControlItem_TreeNode NewItem(string txt, int imgIndex, int selImgIndex);
        IControlItem_TreeNode NewItem(string txt, IControlItem_TreeNode[] childs);
        IControlItem_TreeNode NewItem(string txt, int imgIndex,int selImgIndex, IControlItem_TreeNode[] childs);
    }
}
