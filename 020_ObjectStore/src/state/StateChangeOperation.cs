namespace ObjectStore.state
{
	public enum StateChangeOperation
	{
		Change = 0x1,
		Add = 0x2,
		Remove = 0x4,
		AddRemove = Add | Remove,
		AddChange = Add | Change,
		ChangeRemove = Change | Remove
	}
}
