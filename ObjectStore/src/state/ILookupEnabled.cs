/*
 * Lets lookup add and remove callbacks be installed and cleared.
 */
namespace ObjectStore.state
{
	public interface ILookupEnabled
	{
		void SetLookupHandlers(LookupItemRemove removeLookupHandler, LookupItemAdd addLookupHandler);
		void ResetLookupHandlers();
	}
}
