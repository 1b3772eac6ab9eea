// Stand-in for the third-party table control used as GUIEngine.WorkBench.ControlContainer.ListTable
// (no package registry serves it). Written from the project's callers: only the members they use.
// This file: the in-place text editor the table puts over a text or number cell.
using System;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer.ListTable.Editors
{
    public class TextCellEditor
    {
        /// <summary>Called by the TextBox after its own KeyDown subscribers, when they left the key unhandled.</summary>
        internal Action<KeyEventArgs> KeyHandler;

        public TextCellEditor() { TextBox = new EditBox(this) { BorderStyle = BorderStyle.FixedSingle, Visible = false }; }

        public TextBox TextBox { get; }

        class EditBox : TextBox
        {
            readonly TextCellEditor editor;
            public EditBox(TextCellEditor editor) { this.editor = editor; }
            protected override bool IsInputKey(Keys keyData)
            {
                Keys k = keyData & Keys.KeyCode;
                return k == Keys.Enter || k == Keys.Escape || k == Keys.Up || k == Keys.Down || base.IsInputKey(keyData);
            }
            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (!e.Handled) editor.KeyHandler?.Invoke(e);
            }
        }
    }
}
