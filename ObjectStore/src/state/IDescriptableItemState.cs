using System;
using ObjectStore.state;


namespace ObjectStore.state
{
	/// <summary>
	/// my name to give to an item that define a new state to track
	/// </summary>
	public interface IDescriptableItemState : ICloneable
    {
        bool NeedReverseOnRestore { get; set; }
		int StructureID{get; set;}
		int TypeID { get; }
		int IndexID { get; set; }		

		IDescriptableState GetItemState();
		void SetItemState(IDescriptableState  oItemState);
		

		void RestoreState(bool isUndo, ChangedStateDescriptor oCSD);
		GenericItemReference GetItemReference { get; }

        // state management
        bool StateManagement { get; set; }
    }
}
