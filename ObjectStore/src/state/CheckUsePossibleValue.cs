/*
 * Predicate that accepts or rejects a candidate string value.
 */
namespace ObjectStore.state
{
	public delegate bool CheckUsePossibleValue(string value);
}
