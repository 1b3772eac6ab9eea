/*
 * Column collection for the list view, as an IList with a typed Add that builds a header from
 * title, width and alignment and returns it, and an Add(header) that returns an int like
 * IList.Add.
 */
using System.Collections;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemColumnHeaderCollection.
	/// </summary>
	public interface IControlItem_ColumnHeaderCollection : IList  
	{
        IControlItem_ColumnHeader Add(string Title,int Width,HorizontalAlignment TextAlignment);
        int Add(IControlItem_ColumnHeader ch); //: IList
	}
}
