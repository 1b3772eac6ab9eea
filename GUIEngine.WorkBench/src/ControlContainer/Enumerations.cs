/*
 * Declares the workbench enums and one delegate type, all with explicit numeric values.
 * AnchorStyles, Border3DSide and ButtonState use single bits that combine with |, and the last two
 * end in an All value that ORs their other bits. Most of the remaining enums number their members
 * as plain single choices.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// None is 0, the value left when no side bit is set; for example Top|Left is 5.
    /// </summary>
    public enum AnchorStyles
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        None = 0,
    }

    public enum AutoScaleMode
    {
        None = 0,
        Font = 1,
        Dpi = 2,
        Inherit = 3,
    }

    public enum AutoSizeMode
    {
        GrowAndShrink = 0,
        GrowOnly = 1,
    }

    /// <summary>
    /// Inherit is -1, outside the 0 to 2 range of the other modes.
    /// </summary>
    public enum AutoValidate
    {
        Disable = 0,
        EnablePreventFocusChange = 1,
        EnableAllowFocusChange = 2,
        Inherit = -1,
    }

    /// <summary>
    /// All is 2063, the OR of Left 1, Top 2, Right 4, Bottom 8 and Middle 2048.
    /// </summary>
    public enum Border3DSide
    {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        Middle = 2048,
        All = 2063,
    }

    public enum BorderStyle
    {
        Fixed3D = 0,
        FixedSingle = 1,
        None = 2,
    }

    /// <summary>
    /// Values follow alphabetical order from 0 and are single choices, not bits; DockStyle and
    /// DragDropEffects are numbered the same way.
    /// </summary>
    public enum BoundsSpecified
    {
        All = 0,
        Height = 1,
        Location = 2,
        None = 3,
        Size = 4,
        Width = 5,
        X = 6,
        Y = 7,
    }

    public enum BoxButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5,
    }

    public enum ButtonBorderStyle
    {
        None = 0,
        Dotted = 1,
        Dashed = 2,
        Solid = 3,
        Inset = 4,
        Outset = 5,
    }

    /// <summary>
    /// Normal is 0; All is 18176, the OR of Inactive 256, Pushed 512, Checked 1024 and Flat 16384.
    /// </summary>
    public enum ButtonState
    {
        Checked = 1024,
        Flat = 16384,
        Inactive = 256,
        Normal = 0,
        Pushed = 512,
        All = 18176,
    }

    /// <summary>
    /// Members are listed out of numeric order; the values run Close 0, Minimize 1, Maximize 2,
    /// Restore 3, Help 4.
    /// </summary>
    public enum CaptionButton
    {
        Close = 0,
        Help = 4,
        Maximize = 2,
        Minimize = 1,
        Restore = 3,
    }

    public delegate bool CloseRequestHandler(string itemName);

    /// <summary>
    /// ColorChannelLast is 4, one past ColorChannelK, which equals the count of channel members
    /// before it.
    /// </summary>
    public enum ColorChannelFlag
    {
        ColorChannelC = 0,
        ColorChannelM = 1,
        ColorChannelY = 2,
        ColorChannelK = 3,
        ColorChannelLast = 4,
    }

    public enum ColorMatrixFlag
    {
        Default = 0,
        SkipGrays = 1,
        AltGrays = 2,
    }

    public enum ColumnHeaderStyle
    {
        Clickable = 0,
        Nonclickable = 1,
        None = 2,
    }

    public enum CombineMode
    {
        Replace = 0,
        Intersect = 1,
        Union = 2,
        Xor = 3,
        Exclude = 4,
        Complement = 5,
    }

    public enum ComboBoxStyle
    {
        Simple = 0,
        DropDown = 1,
        DropDownList = 2,
    }

    public enum CompositingMode
    {
        SourceOver = 0,
        SourceCopy = 1,
    }

    public enum CompositingQuality
    {
        Invalid = -1,
        Default = 0,
        HighSpeed = 1,
        HighQuality = 2,
        GammaCorrected = 3,
        AssumeLinear = 4,
    }

    public enum CoordinateSpace
    {
        World = 0,
        Page = 1,
        Device = 2,
    }

    public enum DashCap
    {
        Flat = 0,
        Round = 2,
        Triangle = 3,
    }

    public enum DashStyle
    {
        Solid = 0,
        Dash = 1,
        Dot = 2,
        DashDot = 3,
        DashDotDot = 4,
        Custom = 5,
    }

    public enum DataSourceUpdateMode
    {
        OnValidation = 0,
        OnPropertyChanged = 1,
        Never = 2,
    }

    public enum DockStyle
    {
        Bottom = 0,
        Fill = 1,
        Left = 2,
        None = 3,
        Right = 4,
        Top = 5,
    }

    /// <summary>
    /// Trasparent is the single member, with the bit value 32.
    /// </summary>
    public enum DocumentControlStyles
    {
        Trasparent = 32,
    }

    public enum DragDropEffects
    {
        All = 0,
        Copy = 1,
        Link = 2,
        Move = 3,
        None = 4,
        Scroll = 5,
    }

    public enum DrawMode
    {
        Normal = 0,
        OwnerDrawFixed = 1,
        OwnerDrawVariable = 2,
    }
}
