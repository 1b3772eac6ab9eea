/*
 * The state that the undo/redo tables store and exchange: the generic state shape over object.
 */
namespace ObjectStore.state
{
    public interface IDescriptableState : IDescriptableStateGeneric<object>
    {
    }
}
