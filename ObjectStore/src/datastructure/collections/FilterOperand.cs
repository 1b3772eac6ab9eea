/*
 * How filter conditions combine: all must match, or any may.
 */
namespace ObjectStore.datastructure.collections
{
    public enum FilterOperand
    {
        And,
        Or
    }
}
