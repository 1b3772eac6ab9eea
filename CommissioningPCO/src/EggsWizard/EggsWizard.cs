/*
 * The serial port search wizard that the connection settings open (written from its caller,
 * OLPlugin.PropertyGridManager): the user unplugs the controller's cable, the wizard notes the
 * ports then present, the user plugs it back and the port that appeared is the controller's.
 * StartWizard returns that port, or "" when the search failed or was cancelled. The texts are
 * set by the caller from the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static LogicPCO.Config;

namespace EggsWizard
{
    /// <summary>
    /// Each StartWizard call builds a new modal form, and the private step field decides which
    /// texts and buttons Show puts on it. Next and Back move between steps by stepping the enum, so
    /// the form holds no page controls of its own.
    /// </summary>
    public class EggsWizard
    {
        /// <summary>
        /// The caption fields are read when StartWizard builds the buttons, and the step texts are
        /// read on every Show call, so all of them must be set before StartWizard is called.
        /// </summary>
        public string IntroStepDescription, IntroDescriptionText, IntroLabel1Text, IntroLabel2Text;
        public string DisconnectStepDescription, DisconnectDescriptionText, DisconnectLabel1Text, DisconnectLabel2Text;
        public string ReconnectStepDescription, ReconnectLabel1Text, ReconnectLabel2Text;
        public string FailedStepDescription, FailedLabel1Text, FailedDescriptionText;
        public string FinishStepDescription, FinishDescriptionText, FinishLabel1Text, FinishLabel2Text, FinishLabel3Text;
        public string HelpText, CancelText, BackText, NextText, FinishText;
        /// <summary>Asked before the wizard is left with Cancel.</summary>
        public string MessageExit;

        /// <summary>
        /// The order of these values carries meaning: Next uses step + 1, Back uses step - 1, Show
        /// picks texts[(int)s], and Next is enabled only for values below Failed, so any reordering
        /// must be matched in all four places.
        /// </summary>
        private enum Step { Intro, Disconnect, Reconnect, Failed, Finish }
        private Step step;
        /// <summary>
        /// This holds the ports seen while the cable is out, captured when Next leaves the
        /// Disconnect step; it starts empty so that Except has something to subtract from.
        /// </summary>
        private string[] portsUnplugged = new string[0];
        /// <summary>
        /// This holds the result that StartWizard returns on OK; Next overwrites it on every
        /// Reconnect check, so a failed check leaves it as "".
        /// </summary>
        private string port = "";

        private Form form;
        private Label lblStep, lblDescription, lblText;
        private Button btnBack, btnNext, btnFinish;

        /// <summary>Shows the wizard; returns the port found, or "".</summary>
        public string StartWizard()
        {
            // The form is kept in a field so that the button handlers and Show can reach it, and
            // the using block disposes it once ShowDialog returns.
            using (form = new Form { Text = IntroStepDescription, ClientSize = new Size(460, 260), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen })
            {
                lblStep = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(form.Font, FontStyle.Bold), Padding = new Padding(8, 8, 8, 0) };
                lblDescription = new Label { Dock = DockStyle.Top, Height = 50, Padding = new Padding(8) };
                lblText = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
                // With RightToLeft flow, the first button added (Cancel) sits at the right edge
                // and Help ends up leftmost.
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button btnCancel = new Button { Text = CancelText };
                // Because of DialogResult.OK, a click on Finish closes the modal dialog, and
                // StartWizard then returns port.
                btnFinish = new Button { Text = FinishText, DialogResult = DialogResult.OK };
                btnNext = new Button { Text = NextText };
                btnBack = new Button { Text = BackText };
                Button btnHelp = new Button { Text = HelpText };
                buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack, btnHelp });
                // The docking order follows the reverse of the collection order: the button bar
                // docks first at the bottom, then lblStep and lblDescription at the top, and
                // lblText, added first, docks last and fills whatever space is left.
                form.Controls.AddRange(new Control[] { lblText, lblDescription, lblStep, buttons });
                btnNext.Click += delegate { Next(); };
                // From Failed, Back jumps to Disconnect so that the unplugged snapshot is taken
                // again. Back is disabled on Intro, so step - 1 never falls below Intro.
                btnBack.Click += delegate { Show(step == Step.Failed ? Step.Disconnect : step - 1); };
                btnHelp.Click += delegate { MessageBox.Show(form, lblText.Text, HelpText); };
                btnCancel.Click += delegate
                {
                    // With no MessageExit set, Cancel closes at once; otherwise it closes only
                    // when the user answers Yes. Setting DialogResult ends ShowDialog with Cancel,
                    // so StartWizard returns "".
                    if (string.IsNullOrEmpty(MessageExit) || MessageBox.Show(form, MessageExit, form.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        form.DialogResult = DialogResult.Cancel;
                };
                // This must run after the buttons exist, because Show sets their Enabled state.
                Show(Step.Intro);
                return form.ShowDialog() == DialogResult.OK ? port : "";
            }
        }

        /// <summary>
        /// Intro moves to Disconnect; leaving Disconnect snapshots the ports and moves to
        /// Reconnect; on Reconnect the current ports are compared with the snapshot. For example,
        /// unplugged {COM1, COM3} and now {COM1, COM3, COM5} give the single new port COM5 and the
        /// Finish step, while zero new ports or two new ports lead to Failed.
        /// </summary>
        private void Next()
        {
            if (step == Step.Disconnect)
                portsUnplugged = Ports();
            if (step != Step.Reconnect)
            {
                Show(step + 1);
                return;
            }
            // Except is a set difference, so repeated names count only once, and a port that
            // vanished while the cable was out is ignored.
            string[] added = Ports().Except(portsUnplugged).ToArray();
            port = added.Length == 1 ? added[0] : "";
            Show(port == "" ? Step.Failed : Step.Finish);
        }

        private static string[] Ports()
        {
            // Entries equal to "Wizard" are removed from the store's list, so they can never count
            // as the newly appeared port.
            return ConfigStore.GetCOMPorts().Where(p => p != "Wizard").ToArray();
        }

        /// <summary>
        /// Each row of texts belongs to one step, in the same order as the enum. Column 0 goes to
        /// lblStep and column 1 to lblDescription, and the remaining columns are joined with a
        /// blank line between them, skipping null, empty and duplicate strings. The Finish row ends
        /// with port, so the port that was found is shown; for example, labels "A", "B", "" with
        /// port COM5 display A, B and COM5 as three paragraphs.
        /// </summary>
        private void Show(Step s)
        {
            step = s;
            string[][] texts = {
                new[] { IntroStepDescription, IntroDescriptionText, IntroLabel1Text, IntroLabel2Text },
                new[] { DisconnectStepDescription, DisconnectDescriptionText, DisconnectLabel1Text, DisconnectLabel2Text },
                new[] { ReconnectStepDescription, "", ReconnectLabel1Text, ReconnectLabel2Text },
                new[] { FailedStepDescription, FailedDescriptionText, FailedLabel1Text, "" },
                new[] { FinishStepDescription, FinishDescriptionText, FinishLabel1Text, FinishLabel2Text, FinishLabel3Text, port } };
            string[] t = texts[(int)s];
            lblStep.Text = t[0];
            lblDescription.Text = t[1];
            lblText.Text = string.Join(Environment.NewLine + Environment.NewLine, t.Skip(2).Where(x => !string.IsNullOrEmpty(x)).Distinct());
            // Back is enabled everywhere except Intro and Finish, Next only on Intro, Disconnect
            // and Reconnect, and Finish only on the Finish step.
            btnBack.Enabled = s != Step.Intro && s != Step.Finish;
            btnNext.Enabled = s < Step.Failed;
            btnFinish.Enabled = s == Step.Finish;
        }
    }
}
