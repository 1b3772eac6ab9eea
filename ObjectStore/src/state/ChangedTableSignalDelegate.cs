/*
 * Callback taking a structure id and returning a long; set through IChangedStateSignaling.
 */
using ObjectStore.state;


namespace ObjectStore.state
{
	public delegate long ChangedTableSignalDelegate(int StructureID);
}
