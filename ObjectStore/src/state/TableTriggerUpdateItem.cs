/*
 * Callback that is notified with a structure id and an index id.
 */
namespace ObjectStore.state
{
	public delegate void TableTriggerUpdateItem(int structureID, int indexID);
}
