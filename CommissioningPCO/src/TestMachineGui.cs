/*
 * The test mode's status window (written from its caller, TestManager): it shows the test that
 * runs and the machine's state. TestManager shows it on a thread of its own and updates it from
 * the test thread, so each update is passed to the window's thread once it has a handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningPCO
{
    public class TestMachineGui : Form
    {
        private readonly Label lblTest = new Label { Dock = DockStyle.Top, Height = 30, Text = "-" };
        private readonly Label lblState = new Label { Dock = DockStyle.Top, Height = 30 };

        public TestMachineGui(bool showInTaskbar)
        {
            Text = T.Get("%TESTMANAGER.TITLE%", "pCO Manager automatic tests");
            ClientSize = new Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = showInTaskbar;
            Controls.Add(lblState);
            Controls.Add(lblTest);
        }

        public void setCurrentTest(string testName)
        {
            SetText(lblTest, testName);
        }

        /// <summary>1 running, 2 not running, 3 blocked (TestManager's TestMachineState).</summary>
        public void setState(int state)
        {
            SetText(lblState, state == 1 ? T.Get("%TESTMANAGER.RUNNING%", "Running") : state == 2 ? T.Get("%TESTMANAGER.NOTRUNNING%", "Not running") : T.Get("%TESTMANAGER.BLOCKED%", "Blocked"));
        }

        private void SetText(Label label, string text)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(() => label.Text = text));
            else
                label.Text = text;
        }
    }
}
