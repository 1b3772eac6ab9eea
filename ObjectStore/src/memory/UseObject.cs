/*
 * Callback that acts on an object with an argument array.
 */
namespace ObjectStore.memory
{
	public delegate void UseObject(object obj, object[] args);
}
