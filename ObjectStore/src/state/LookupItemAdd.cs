/*
 * Callback receiving an item state; installed with LookupItemRemove through ILookupEnabled.
 */
namespace ObjectStore.state
{
	public delegate void LookupItemAdd(IDescriptableItemState ids);
}
