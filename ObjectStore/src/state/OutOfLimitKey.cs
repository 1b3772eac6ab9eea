/*
 * Callback given a key, its item state and the structure id.
 */
using ObjectStore.state;


namespace ObjectStore.state
{
	public delegate void OutOfLimitKey(string key, IDescriptableItemState value, int structureID);
}
