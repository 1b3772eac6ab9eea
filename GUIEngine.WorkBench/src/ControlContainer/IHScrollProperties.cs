/*
 * Declares the settings of a horizontal scroll bar: enabled and visible flags, a Minimum to
 * Maximum range, the current Value, and SmallChange and LargeChange steps, all readable and
 * writable.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IHScrollProperties
    {
        bool Enabled { get; set; }
        int LargeChange { get; set; }
        int Maximum { get; set; }
        int Minimum { get; set; }
        int SmallChange { get; set; }
        int Value { get; set; }
        bool Visible { get; set; }
        Type GetType();
        string ToString();
        bool Equals(object obj);
        int GetHashCode();
    }
}
