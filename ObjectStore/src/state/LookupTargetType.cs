/*
 * Says whether a lookup targets an item or a state.
 */
namespace ObjectStore.state
{
	public enum LookupTargetType { Item, State };
}
