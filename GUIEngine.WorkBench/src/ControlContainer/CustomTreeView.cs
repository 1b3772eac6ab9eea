/*
 * A TreeView whose DefWndProc drops WM_ERASEBKGND, so the default background erase never runs
 * before painting.
 */
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
    public class CustomTreeView : TreeView
    {
        private const int WM_ERASEBKGND = 0x0014;
        protected override void DefWndProc(ref Message m)
        {
            if(m.Msg==WM_ERASEBKGND)
            {
                return;
            }
            base.DefWndProc (ref m);
        }
    }
}
