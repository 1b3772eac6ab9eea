/*
 * Passes a few Windows Forms Application services to plugins: the startup path, pumping pending
 * messages, and running the message loop for a document's native object.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using OTFormsWrapper;
    using ObjectStore;
    using System.Windows.Forms;
    using ListTable;

    class ClPluginApplication : IPluginApplication
    {
        public ClPluginApplication()
        { }

        public string StartupPath
        {
            get { return Application.StartupPath; }
        } 
        public void DoEvents()
        {
            Application.DoEvents();
        }
        public void Run(IDocument docu)
        {
            Document native = docu as Document;
            // The argument must be a Document, since the cast result is dereferenced. Run blocks
            // until the message loop ends.
            Application.Run(native.NativeObject);
        }

    }
}
