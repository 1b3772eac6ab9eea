/*
 * Builds a concrete control item for a CONSTANTS.CONTROLS value, with one overload for a default
 * construction and one that passes a name, text, context and type through to the item's
 * constructor. Both overloads recognise the same six controls. For any other value, no case
 * matches, so callers get null back and must check for it.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClFactory_ControlItem : IFactory_ControlItem
	{
		/// <summary>
		/// Each of the six recognised controls maps to its own ClControlItem class, built with that
		/// class's parameterless constructor.
		/// </summary>
		public virtual IControlItem NewControlItem(CONSTANTS.CONTROLS ctrl) 
		{
			IControlItem obj = null; 
			switch ( ctrl )
			{
				case CONSTANTS.CONTROLS.TREEVIEW: 
					obj = new ClControlItem_TreeView(); 
					break;
				case CONSTANTS.CONTROLS.LISTVIEW: 
					obj = new ClControlItem_ListView(); 
					break;
				case CONSTANTS.CONTROLS.GROUPBAR: 
					obj = new ClControlItem_GroupBar(); 
					break;
				case CONSTANTS.CONTROLS.IMAGELIST: 
					obj = new ClControlItem_ImageList(); 
					break;
				case CONSTANTS.CONTROLS.PROPERTYGRID: 
					obj = new ClControlItem_PropertyGrid(); 
					break;
				case CONSTANTS.CONTROLS.SCROLLABLEGROUPBAR: 
					obj = new ClControlItem_ScrollableGroupBar(); 
					break;
			}
			// Still null here when ctrl matched none of the six cases.
			return obj;  
		}
		/// <summary>
		/// Passes the arguments through in the same order to each item's constructor.
		/// </summary>
		public virtual IControlItem NewControlItem(CONSTANTS.CONTROLS ctrl, string Name, string Text, string Context, short Type) 
		{
			IControlItem obj = null; 
			switch ( ctrl )
			{
				case CONSTANTS.CONTROLS.TREEVIEW: 
					obj = new ClControlItem_TreeView(Name, Text, Context, Type); 
					break;
				case CONSTANTS.CONTROLS.LISTVIEW: 
					obj = new ClControlItem_ListView(Name, Text, Context, Type ); 
					break;
				case CONSTANTS.CONTROLS.GROUPBAR: 
					obj = new ClControlItem_GroupBar(Name, Text, Context, Type);  
					break;
				case CONSTANTS.CONTROLS.IMAGELIST: 
					obj = new ClControlItem_ImageList(Name, Text, Context, Type );  
					break;
				case CONSTANTS.CONTROLS.PROPERTYGRID: 
					obj = new ClControlItem_PropertyGrid(Name, Text, Context, Type);  
					break;
				case CONSTANTS.CONTROLS.SCROLLABLEGROUPBAR: 
					// The scrollable group bar is the only item given a fifth argument, always
					// true here.
					obj = new ClControlItem_ScrollableGroupBar(Name, Text, Context, Type, true);  
					break;
			}
			return obj; 
		}
	
	};
}
