/*
 * Bit flags for state operations; combined values and aliases reuse the same bits, so AddChange is
 * 2 | 1 = 3 and CreateItem equals Add.
 */
namespace ObjectStore.state
{
	public enum StateChangeOperation
	{
		Change = 0x1,
		Add = 0x2,
		Remove = 0x4,
		AddRemove = Add | Remove,
		AddChange = Add | Change,
		ChangeRemove = Change | Remove,
		CreateItem = Add,
		DeleteItem = Remove,
		ModifyItem = Change,
		NEW = Add,
		SET = Change,
		DELETE = Remove,
		LOAD = 0x8,
		SETKEY = 0x10,
		UNLOCKED = 0x20
	}
}
