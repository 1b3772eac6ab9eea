/*
 * Runs a delegate on the UI thread: through the main form (OTEnvironment.MainForm, else the first
 * open form) when called from another thread, directly otherwise. Returns the delegate's result.
 */
using System;
using System.Windows.Forms;
using ObjectStore.configuration;

namespace ObjectStore.ui
{
    public class Invoker
    {
        public static readonly Invoker Instance = new Invoker();

        private Invoker()
        {
        }

        public object MainInvoke(Delegate method, params object[] args)
        {
            Control ui = OTEnvironment.MainForm as Control;
            if (ui == null && Application.OpenForms.Count > 0)
                ui = Application.OpenForms[0];
            if (ui != null && ui.IsHandleCreated && ui.InvokeRequired)
                return ui.Invoke(method, args);
            return method.DynamicInvoke(args);
        }
    }
}
