/*
 * Defines a form that inherits all its behavior from DotNetMagicForm and adds none.
 */
using Crownwood.DotNetMagic.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
    public class DocumentGraphForm : DotNetMagicForm
    {
        public DocumentGraphForm()
        {
        }
    }
}
