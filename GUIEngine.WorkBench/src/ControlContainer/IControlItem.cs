
namespace GUIEngine.WorkBench.ControlContainer
{
            /// <summary>
    /// Class that represents items of an control
    /// </summary>
    public interface IControlItem
    {
        CloseRequestHandler CloseRequest { get; set; }

        string Name { get; set; }

        string Text { get; set; }

        string Context { get; set; }

        short ID { get; set; }

        bool Visible { get; set; }

        ISize Size { get; set; }

        IPoint Location { get; set; }

        IImage Image { get; set; }

        /// <summary>
        /// Makes the control display as currently have the focus
        /// </summary>
        void Focus();

        /// <summary>
        /// Determines whether in case of hide operation the control should be
        /// hidden or removed from the IDE
        /// </summary>
        bool CloseOnHide { get; set; }

        /// <summary>
        /// Gets a value indicating whether the control is currently in an autohidden state
        /// </summary>
        bool IsAutoHidden{ get;}
    }
}
