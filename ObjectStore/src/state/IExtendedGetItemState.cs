/*
 * Item-state getter whose flag lets the caller ask for a clone.
 */
namespace ObjectStore.state
{
    public interface IExtendedGetItemState
    {
        IDescriptableState GetItemState(bool clone);
    }
}
