namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// enum of ColumnHeaderAutoResizeStyle
    /// </summary>
    public enum IColumnHeaderAutoResizeStyle
    {
        ColumnContent = 0,
        HeaderSize = 1,
        None = 2
    }
}
