/*
 * Callback type that takes no arguments and returns nothing.
 */
namespace ObjectStore.ZipLibraryCreator
{
	public delegate void OTApplicationDoEvent();
}
