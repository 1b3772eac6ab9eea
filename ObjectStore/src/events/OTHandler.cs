/*
 * Callback that receives an OTAppEventArgs message and returns nothing.
 */
namespace ObjectStore.events
{
	public delegate void OTHandler(OTAppEventArgs message);
}
