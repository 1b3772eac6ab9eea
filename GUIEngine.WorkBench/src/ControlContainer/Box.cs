
/*
 * Shows a Windows Forms message box through the project's own enums: BoxButtons and BoxIcon go
 * through the EnumBoxButtons and EnumBoxIcon helpers, and the WinForms result comes back through
 * EnumDialogResult as the project's DialogResult. Each overload calls the MessageBox.Show overload
 * with the same arguments.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public class Box:IBox
    {   //GUIEngine.WorkBench.ControlContainer.IBox
        public Box()
        {
        }

        //---------------------------------------------------------------------
        public DialogResult Show(string text, string caption, BoxButtons buttons, BoxIcon icon)
        {
            return EnumDialogResult.I2W_DialogResult(System.Windows.Forms.MessageBox.Show(text, caption,
                                EnumBoxButtons.W2I_MessageBoxButtons(buttons),
                                EnumBoxIcon.W2I_MessageBoxIcon(icon)));
        }
        /// <summary>
        /// No icon is passed, so the box shows none.
        /// </summary>
        public DialogResult Show(string text, string caption, BoxButtons buttons)
        {
            return EnumDialogResult.I2W_DialogResult(System.Windows.Forms.MessageBox.Show(text, caption,
                                        EnumBoxButtons.W2I_MessageBoxButtons(buttons)));
        }
        public DialogResult Show(string text, string caption)
        {
            // With no buttons argument, WinForms shows only OK.
            return EnumDialogResult.I2W_DialogResult(System.Windows.Forms.MessageBox.Show(text,caption));
        }
        public DialogResult Show(string text)
        {

            return EnumDialogResult.I2W_DialogResult(System.Windows.Forms.MessageBox.Show(text));
        }

    }
}
