/*
 * Exposes one read-only, untyped object through the WindowForm property.
 */
namespace GUIEngine
{
    public interface IWindowForm
    {
        object WindowForm
        {
            get;
        }
    }
}
