/*
 * Declares a two-value enum, Plugin or BusinessEngine, for tagging a type reference.
 */
namespace ObjectStore.pluginbase
{
	public enum ETypeReference
	{
		Plugin,
		BusinessEngine
	}
}
