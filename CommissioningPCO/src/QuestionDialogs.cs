/*
 * Small question dialogs, written from their callers: OptionsDialog (read and write options of
 * the setup and watch views), SimpleCombo (a choice from a list: the stimulus variable, the log
 * flash size) and NewFileName (the NAND name of a PC file whose name is not ASCII).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningPCO
{
    /// <summary>A dialog with OK and, unless AllowCancel is off, Cancel below a body panel.</summary>
    public class QuestionDialog : Form
    {
        protected readonly Panel body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Button btnCancel = new Button { Text = T.Get("%COMMON.CANCEL%", "Cancel"), DialogResult = DialogResult.Cancel };

        public QuestionDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 150);
            Button btnOk = new Button { Text = T.Get("%COMMON.OK%", "OK"), DialogResult = DialogResult.OK };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(body);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Off: the dialog has no Cancel and cannot be closed without an answer.</summary>
        public bool AllowCancel
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; ControlBox = value; CancelButton = value ? btnCancel : null; }
        }
    }

    /// <summary>One choice among OptionsList; Result is the index chosen.</summary>
    public class OptionsDialog : QuestionDialog
    {
        private RadioButton[] radios = new RadioButton[0];

        public string[] OptionsList
        {
            set
            {
                body.Controls.Clear();
                radios = new RadioButton[value.Length];
                for (int i = value.Length - 1; i >= 0; i--)
                    body.Controls.Add(radios[i] = new RadioButton { Text = value[i], Dock = DockStyle.Top, Checked = i == 0 });
                ClientSize = new Size(ClientSize.Width, 60 + 24 * value.Length);
            }
        }

        public int Result
        {
            get { return Array.FindIndex(radios, r => r.Checked); }
        }
    }

    /// <summary>A question and a list of Options to pick from.</summary>
    public class SimpleCombo : QuestionDialog
    {
        private readonly Label lblQuestion = new Label { Dock = DockStyle.Top, Height = 40 };
        private readonly ComboBox cbxOptions = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        public SimpleCombo()
        {
            body.Controls.Add(cbxOptions);
            body.Controls.Add(lblQuestion);
        }

        public string Question { set { lblQuestion.Text = value; } }

        public string[] Options
        {
            set
            {
                cbxOptions.Items.Clear();
                cbxOptions.Items.AddRange(value);
                if (value.Length > 0) cbxOptions.SelectedIndex = 0;
            }
        }

        public int SelectedIndex { get { return cbxOptions.SelectedIndex; } }

        public string SelectedItem { get { return cbxOptions.SelectedItem as string; } }
    }

    /// <summary>Asks for a new file name; FileName is what the user typed.</summary>
    public class NewFileName : QuestionDialog
    {
        private readonly TextBox tbxName = new TextBox { Dock = DockStyle.Top };

        public NewFileName()
        {
            Text = T.Get("%NANDCONTROL.NEWFILENAME%", "New file name");
            body.Controls.Add(tbxName);
            body.Controls.Add(new Label { Dock = DockStyle.Top, Height = 40, Text = T.Get("%NANDCONTROL.NOTASCIINAME%", "The file name has characters the controller cannot store. Type a new name:") });
        }

        public string FileName { get { return tbxName.Text.Trim(); } }
    }
}
