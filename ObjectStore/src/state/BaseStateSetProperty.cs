/*
 * Callback type that takes no arguments and returns no value.
 */
namespace ObjectStore.state
{
	public delegate void BaseStateSetProperty();
}
