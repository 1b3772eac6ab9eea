/*
 * The help window: shows the HTML help page at UrlString (a file path or URL), written from its
 * callers in CommissioningCommon Help and CommissioningPCO. Where no web browser control is available, or Mono's has no engine to
 * render with (it throws nothing and has no document), the page's text (its tags left out) is shown instead.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommissioningCommon
{
    public class HelpContainingForm : Form
    {
        public string UrlString { get; set; }

        public HelpContainingForm()
        {
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = UrlString;
            try
            {
                WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };
                Controls.Add(browser);
                browser.Navigate(UrlString);
                if (browser.Document == null && Type.GetType("Mono.Runtime") != null) throw new NotSupportedException("no web browser engine");
            }
            catch (Exception ex)
            {
                Util.LogIt(Util.LogLevel.ERROR, "HelpContainingForm {0}", ex.Message);
                Controls.Clear();
                Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both,
                    Text = File.Exists(UrlString) ? WebUtility.HtmlDecode(Regex.Replace(File.ReadAllText(UrlString), "<[^>]*>", "")) : UrlString });
            }
        }
    }
}
