/*
 * Callback that is notified with a structure id and one item state.
 */
using ObjectStore.state;


namespace ObjectStore.state
{
	public delegate void TableTriggerSingleItem(int structureID, IDescriptableItemState value);

}
