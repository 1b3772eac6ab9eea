/*
 * A brush carrying one settable IColor; Clone returns object, so callers cast the copy back to
 * ISolidBrush.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface ISolidBrush
    {
        IColor Color { get; set; }
        object Clone();
        void Dispose();
        bool Equals(object obj);
    }
}
