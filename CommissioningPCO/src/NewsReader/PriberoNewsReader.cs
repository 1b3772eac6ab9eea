/*
 * The Home page's news panel (written from its caller, HomePageDocument): it reads the RSS feed at
 * URLString (an absolute URL, file:// included, or a path beside the program) and lists its items,
 * each title a link. LoadFeeds(ref xml) also hands the feed's text back, which the Home page caches
 * as LocalRSS.xml; it runs on a pool thread, so the list is always filled on the UI thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using ObjectStore.ui;

namespace NewsReader
{
    public class PriberoNewsReader : FlowLayoutPanel
    {
        public string URLString = "";
        /// <summary>Shown when the feed cannot be read.</summary>
        public string MessageNoConnection = "";

        public PriberoNewsReader()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public bool LoadFeeds()
        {
            string xml = null;
            return LoadFeeds(ref xml);
        }

        /// <summary>Reads and shows the feed; false (and the no-connection message) when it cannot be read.</summary>
        public bool LoadFeeds(ref string xml)
        {
            XmlNodeList items = null;
            try
            {
                Uri uri;
                if (Uri.TryCreate(URLString, UriKind.Absolute, out uri))
                    using (WebClient client = new WebClient()) xml = client.DownloadString(uri);
                else
                    xml = File.ReadAllText(Path.Combine(Application.StartupPath, URLString));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                items = doc.SelectNodes("//item");
            }
            catch (Exception)
            {
                xml = null;
            }
            Invoker.Instance.MainInvoke(new Action<XmlNodeList>(Show), items);
            return items != null;
        }

        private void Show(XmlNodeList items)
        {
            SuspendLayout();
            Controls.Clear();
            if (items == null)
                Controls.Add(new Label { AutoSize = true, Text = MessageNoConnection });
            else
                foreach (XmlNode item in items)
                {
                    LinkLabel title = new LinkLabel { AutoSize = true, Text = ItemText(item, "title"), Tag = ItemText(item, "link") };
                    title.LinkClicked += (s, e) => { try { Process.Start((string)((Control)s).Tag); } catch (Exception) { } };
                    Controls.Add(title);
                    Controls.Add(new Label { AutoSize = true, MaximumSize = new System.Drawing.Size(Width - 30, 0), Text = (ItemText(item, "pubDate") + " " + ItemText(item, "description")).Trim() });
                }
            ResumeLayout();
        }

        private static string ItemText(XmlNode item, string name)
        {
            XmlNode node = item[name];
            return node == null ? "" : node.InnerText;
        }
    }
}
