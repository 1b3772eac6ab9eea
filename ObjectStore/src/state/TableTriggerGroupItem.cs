/*
 * Callback that is notified with a structure id only.
 */
namespace ObjectStore.state
{
	public delegate void TableTriggerGroupItem(int structureID);
}
