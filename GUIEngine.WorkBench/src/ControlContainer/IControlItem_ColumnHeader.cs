using System;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Class that represents column headers for list views
    /// </summary>
    public interface IControlItem_ColumnHeader
    {
        string Text
        {
            get;
            set;
        }

        int Index
        {
            get;
        }

        int Width
        {
            get;
            set;
        }

        HorizontalAlignment TextAlign
        {
            get;
            set;
        }
    }
}
