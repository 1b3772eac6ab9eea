/*
 * Parameterless callback returning a boolean; set through
 * IChangedStateSignaling.ChangedTableEnableProc.
 */
namespace ObjectStore.state
{
	public delegate bool ChangedTableEnableDelegate();
}
