/*
 * Declares DoEvents, a read-only StartupPath and Run, which takes an IDocument.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IPluginApplication
    {
        void DoEvents();
        string StartupPath { get; }
        void Run(IDocument docu);
    }
}
