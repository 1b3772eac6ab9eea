/*
 * Callback receiving an item state; installed with LookupItemAdd through ILookupEnabled.
 */
namespace ObjectStore.state
{
	public delegate void LookupItemRemove(IDescriptableItemState ids);
}
