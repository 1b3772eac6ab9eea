/*
 * Describes one status-bar panel: settable alignment, auto-size, border style, icon, width,
 * minimum width, name, style, tag, text and tooltip, with a read-only Parent typed as IStatusBar.
 * BeginInit and EndInit are declared side by side.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IStatusBarPanel
    {
        HorizontalAlignment Alignment { get; set; }
        StatusBarPanelAutoSize AutoSize { get; set; }
        void BeginInit();
        StatusBarPanelBorderStyle BorderStyle { get; set; }
        void Dispose();
        void EndInit();
        bool Equals(object obj);
        /// <summary>
        /// GetLifetimeService returns a plain object, so a caller casts it before use.
        /// </summary>
        object GetLifetimeService();
        IIcon Icon { get; set; }
        int MinWidth { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Parent has no setter, so this interface offers no way to move a panel; the collection's
        /// Add, InsertAt and Remove members are where placement is requested.
        /// </summary>
        IStatusBar Parent { get;}
        StatusBarPanelStyle Style { get; set; }
        object Tag { get; set; }
        string Text { get; set; }
        string ToolTipText { get; set; }
        string ToString();
        int Width { get; set; }
    }
}
