/*
 * The forms base of the IDE's dialogs: OTForm (a form with the docking library's visual style),
 * OTMessageBox (a message form with caption, text and icon) and OTWizardForm (the base of
 * OTWizard.BaseWizard, holding the button captions shared by every wizard).
 */
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace OTForms
{
	public class OTForm : DotNetMagicForm
	{
	}

	public class OTMessageBox : OTForm
	{
		public OTMessageBox(string caption, string text, Icon icon)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
			var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
			layout.Controls.Add(new PictureBox { Image = icon?.ToBitmap(), Size = new Size(40, 40) });
			layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0) });
			layout.Controls.Add(ok, 1, 1);
			Controls.Add(layout);
			AcceptButton = ok;
		}
	}

	public class OTWizardForm : OTForm
	{
		public static string HelpText = "Help";
		public static string CancelText = "Cancel";
		public static string BackText = "< Back";
		public static string NextText = "Next >";
		public static string FinishText = "Finish";
	}
}
