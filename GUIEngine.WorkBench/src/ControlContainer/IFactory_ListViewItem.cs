/*
 * Creates list-view items and subitems from a text, a string array or an object array, optionally
 * with an image index. Unlike the rest of this namespace, one overload takes System.Drawing Color
 * and Font directly, to set fore colour, back colour and font on creation.
 */
using System.Drawing;
using ObjectStore;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IFactory_ListViewItem
    {
        IControlItem_ListViewItem NewItem();
        IControlItem_ListViewItem NewItem(string txt);
        IControlItem_ListViewItem NewItem(string[] items);        
        IControlItem_ListViewItem NewItem(string txt, int imgIndex);        
        IControlItem_ListViewItem NewItem(string[] items, int imgIndex);
        IControlItem_ListViewItem NewItem(string[] items, int imgIndex, System.Drawing.Color fColor, System.Drawing.Color bColor, Font ft );        
        IControlItem_ListViewItem NewItem(object[] items, int imgIndex);
        IControlItem_ListViewSubItem NewSubItem();
        IControlItem_ListViewSubItem NewSubItem(string txt);
    }
}
