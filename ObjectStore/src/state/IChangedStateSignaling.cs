namespace ObjectStore.state
{
	/// <summary>
	/// an item that store changes can made by istance of changeStatedataset
	/// </summary>
	public interface IChangedStateSignaling
	{
		ChangedTableSignalDelegate ChangedTableSignalProc{set;}
		ChangedTableEnableDelegate ChangedTableEnableProc { set; }
	}
}
