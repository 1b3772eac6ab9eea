/*
 * The IDE's Options dialog, written from its callers (BackupOptionsPage.Container, the plug-ins'
 * IOptionsPageView pages): one tab per page, titled OPTIONS.<page context> from the IDE dictionary
 * or else the page's context label. OK raises OptionApply and closes; Cancel raises OptionCancel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObjectStore.dictionary;
using ObjectStore.pluginbase;
using OTForms;

namespace Starter.Options
{
	public class OptionsForm : OTForm, IOptionsContainer
	{
		public event OptionCancelHandler OptionCancel;
		public event OptionApplyHandler OptionApply;

		public OptionsForm(LocalizedDictionary dictionary, IEnumerable<IOptionsPage> pages)
		{
			Text = dictionary.GetCompleteItem("OPTIONS.CAPTION");
			ClientSize = new Size(420, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			foreach (IOptionsPage page in pages) {
				page.Container = this;
				string title = dictionary.GetDefaultItem("OPTIONS", page.Context);
				TabPage tab = new TabPage(title == string.Empty ? page.Contextlabel : title);
				tab.Controls.Add((Control)page);
				tabs.TabPages.Add(tab);
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = dictionary.GetCompleteItem("OPTIONS.BUTTON_CANCEL"), DialogResult = DialogResult.Cancel };
			ok.Click += delegate { if (OptionApply != null) OptionApply(this); };
			cancel.Click += delegate { if (OptionCancel != null) OptionCancel(this); };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(tabs);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
