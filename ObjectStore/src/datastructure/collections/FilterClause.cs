/*
 * Comparison kinds a filter can apply to a value, from equality and prefix tests to regex.
 */
namespace ObjectStore.datastructure.collections
{
    public enum FilterClause
    {
        Equals,
        EqualsIgnoreCase,
        IsNotEqualTo,
        BeginsWith,
        IsNotBeginsWith,
        Contains,
        GreaterThan,
        LessThan,
        GreaterEqualThan,
        LessEqualThan,
        RegEx
    }
}
