/*
 * Names the value kinds that a sort can treat its keys as.
 */
namespace ObjectStore.sort
{
	public enum SortType
	{
		eUsePropertyOrFieldType,
		eString,
		eDoubleOrFloat,
		eDateTime,
		eByte,
		eInteger,
		eLong,
	}
}
