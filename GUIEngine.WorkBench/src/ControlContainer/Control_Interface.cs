/*
 * Declares seven enums and the IBinding contract, which exposes a data source, a control item and
 * a property name together with settable formatting and null-value options. Every enum member
 * carries an explicit number, so integers cast to or stored from these types keep their meaning
 * only while those numbers stay fixed.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public enum FlatStyle
    {
        Flat = 0,
        Popup = 1,
        Standard = 2,
        System = 3,
    }
    public enum FormStartPosition
    {
        Manual = 0,
        CenterScreen = 1,
        WindowsDefaultLocation = 2,
        WindowsDefaultBounds = 3,
        CenterParent = 4,
    }
    public enum FormWindowState
    {
        Normal = 0,
        Minimized = 1,
        Maximized = 2,
    }
    public enum FrameStyle
    {
        Dashed = 0,
        Thick = 1,
    }
    /// <summary>
    /// Zero is Disabled, not None, so a default or uninitialized value of this type means Disabled.
    /// </summary>
    public enum GetChildAtPointSkip
    {
        Disabled = 0,
        Invisible = 1,
        None = 2,
        Transparent = 3,
    }
    public enum GridItemType
    {
        ArrayValue = 0,
        Category = 1,
        Property = 2,
        Root = 3,
    }
    public enum HorizontalAlignment
    {
        Center = 0,
        Left = 1,
        Right = 2,
    }

    public interface IBinding
    {
        object DataSource { get; }
        IControlItem Control { get; }
        bool IsBinding { get; }
        string PropertyName { get; }
        bool FormattingEnabled { get; set; }
        System.IFormatProvider FormatInfo { get; set; }
        string FormatString { get; set; }
        object NullValue { get; set; }
        object DataSourceNullValue { get; set; }
        DataSourceUpdateMode DataSourceUpdateMode { get; set; }

        void ReadValue();
        void WriteValue();
    }
}
