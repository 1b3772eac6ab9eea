// Stand-in for Crownwood DotNetMagic (Crownwood.DotNetMagic.Docking), written from the project's callers alone:
// a DockingManager that docks its Contents in one tabbed zone per side of the container (plain panels, splitters, tabs),
// shows and hides them with events, and saves/loads the layout (plus the caller's custom XML) to a file.
// No floating or auto-hide: FloatingForm exists for the event signatures only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Docking
{
    public enum State { DockLeft, DockRight, DockTop, DockBottom }

    /// <summary>A docking window (one zone); its FullTitle is that of the content on show.</summary>
    public class Window : ContainerControl
    {
        public virtual string FullTitle => Text;
    }

    /// <summary>A part of a docking window (caption or tabs).</summary>
    public class WindowDetail : Control { }

    /// <summary>A window of floating contents (never created by this stand-in).</summary>
    public class FloatingForm : Form { }

    /// <summary>A control docked by the manager, with its titles and icon.</summary>
    public class Content
    {
        readonly DockingManager manager;
        readonly System.Windows.Forms.TabPage host = new System.Windows.Forms.TabPage();
        Control control; string title, fullTitle; Icon icon;
        internal Content(DockingManager manager, Control control, string title)
        {
            this.manager = manager; host.Tag = this; Control = control; Title = title; UniqueName = title;
        }
        internal System.Windows.Forms.TabPage Host => host;
        public DockingManager DockingManager => manager;
        public string UniqueName { get; set; }
        public string Title { get { return title; } set { title = value; host.Text = value; } }
        public string FullTitle { get { return fullTitle ?? title; } set { fullTitle = value; manager.ZoneOf(this)?.RefreshZone(); } }
        public Icon Icon { get { return icon; } set { icon = value; } }
        public Control Control
        {
            get { return control; }
            set { if (control != null) host.Controls.Remove(control); control = value; if (value != null) { value.Dock = DockStyle.Fill; host.Controls.Add(value); } }
        }
        public bool CloseOnHide { get; set; }
        public bool Visible { get; internal set; }
        /// <summary>
        /// Always false in this stub, which has no auto-hide; in the library a content can be
        /// auto-hidden, and this then reports true.
        /// </summary>
        public bool IsAutoHidden => false;
        public State State { get; internal set; } = State.DockLeft;
        /// <summary>Makes this the tab on show in its zone.</summary>
        public void BringToFront() { var z = manager.ZoneOf(this); if (z != null && Visible) z.Tabs.SelectedTab = host; }
    }

    public class ContentCollection : IEnumerable<Content>
    {
        readonly List<Content> list = new List<Content>();
        readonly DockingManager manager;
        internal ContentCollection(DockingManager manager) { this.manager = manager; }
        public int Count => list.Count;
        public Content this[int index] => list[index];
        public Content this[string uniqueName] => list.FirstOrDefault(c => c.UniqueName == uniqueName);
        public bool Contains(Content c) => list.Contains(c);
        public Content Add(Control control, string title) { var c = new Content(manager, control, title); list.Add(c); return c; }
        public void Remove(Content c) { manager.Detach(c); list.Remove(c); }
        internal void Insert(Content c) => list.Add(c);
        public IEnumerator<Content> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>One docking zone: caption with a hide button over the tabs of its visible contents.</summary>
    class Zone : Window
    {
        readonly DockingManager dm;
        internal State State { get; }
        internal readonly System.Windows.Forms.TabControl Tabs = new System.Windows.Forms.TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        internal readonly Splitter Splitter = new Splitter();

        internal Zone(DockingManager dm, State state)
        {
            this.dm = dm; State = state;
            Dock = Splitter.Dock = state == State.DockLeft ? DockStyle.Left : state == State.DockRight ? DockStyle.Right : state == State.DockTop ? DockStyle.Top : DockStyle.Bottom;
            Size = new Size(220, 160);
            var hide = new Label { Text = "\u00d7", Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter };
            hide.Click += (s, e) => { if (Active != null) dm.HideContent(Active); };
            caption.Controls.Add(hide);
            Controls.Add(Tabs);
            Controls.Add(caption);
            Tabs.SelectedIndexChanged += (s, e) => RefreshZone();
            Tabs.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) dm.ShowContextMenu(this, Tabs.PointToScreen(e.Location)); };
            Enter += (s, e) => dm.RaiseWindow(this, true);
            Leave += (s, e) => dm.RaiseWindow(this, false);
        }

        internal Content Active => Tabs.SelectedTab?.Tag as Content;
        internal IEnumerable<Content> Shown => Tabs.TabPages.Cast<System.Windows.Forms.TabPage>().Select(p => (Content)p.Tag);
        public override string FullTitle => Active?.FullTitle;

        internal void RefreshZone()
        {
            Visible = Splitter.Visible = Tabs.TabPages.Count > 0;
            caption.Text = Active?.FullTitle;
        }
    }

    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);
        public delegate void ContentHidingHandler(Content c, CancelEventArgs cea);
        public delegate void FloatingFormHandler(DockingManager dm, FloatingForm ff);
        public delegate void WindowHandler(DockingManager dm, Window wd);
        public delegate void ContextMenuHandler(ContentCollection cc, ContextMenuStrip cms, CancelEventArgs cea);
        public delegate void SaveCustomConfigHandler(XmlTextWriter xmlOut);
        public delegate void LoadCustomConfigHandler(XmlTextReader xmlIn);
        public event ContentHandler ContentShown, ContentHidden;
        public event ContentHidingHandler ContentHiding;
        public event FloatingFormHandler FloatingFormActivated, FloatingFormSdockFromDragAction;
        public event WindowHandler WindowActivated, WindowDeactivated;
        public event ContextMenuHandler ContextMenu;
        public event SaveCustomConfigHandler SaveCustomConfig;
        public event LoadCustomConfigHandler LoadCustomConfig;

        readonly Dictionary<State, Zone> zones = new Dictionary<State, Zone>();

        public DockingManager(Control container, VisualStyle style)
        {
            Container = container; Style = style; Contents = new ContentCollection(this);
        }

        public Control Container { get; }
        public ContentCollection Contents { get; }
        /// <summary>
        /// Only stored here: zones always use system caption colours and standard WinForms tabs,
        /// while the library draws its docking windows in the chosen VisualStyle.
        /// </summary>
        public VisualStyle Style { get; set; }
        public bool StubsShowAll { get; set; }
        /// <summary>The control that fills the middle of the container (the document area); zones dock around it.</summary>
        public Control InnerControl { get; set; }
        /// <summary>Kept for the callers; zones always dock at the container's edges.</summary>
        public Control OuterControl { get; set; }

        internal Zone ZoneOf(Content c) => zones.Values.FirstOrDefault(z => z.Tabs.TabPages.Contains(c.Host));

        Zone GetZone(State s)
        {
            Zone z;
            if (zones.TryGetValue(s, out z)) return z;
            zones[s] = z = new Zone(this, s);
            Container.Controls.Add(z.Splitter);
            Container.Controls.Add(z);
            if (InnerControl != null && InnerControl.Parent == Container) InnerControl.BringToFront();
            z.RefreshZone();
            return z;
        }

        public void AddContentWithState(Content c, State state) { Detach(c); c.State = state; ShowContent(c); }

        public void ShowContent(Content c)
        {
            if (!c.Visible) { Attach(c); ContentShown?.Invoke(c, EventArgs.Empty); }
            c.BringToFront();
        }

        public void HideContent(Content c) => HideContent(c, true, true, true);

        /// <summary>Hides the content; with raiseEvents false no ContentHiding/ContentHidden events are raised.</summary>
        public void HideContent(Content c, bool record, bool reorder, bool raiseEvents)
        {
            if (!c.Visible) return;
            if (raiseEvents)
            {
                var cea = new CancelEventArgs();
                ContentHiding?.Invoke(c, cea);
                if (cea.Cancel) return;
            }
            Detach(c);
            if (raiseEvents) ContentHidden?.Invoke(c, EventArgs.Empty);
        }

        /// <summary>No auto-hidden contents here: nothing to slide out.</summary>
        public void BringAutoHideIntoView(Content c) { }

        void Attach(Content c)
        {
            var z = GetZone(c.State);
            z.Tabs.TabPages.Add(c.Host);
            c.Visible = true;
            z.RefreshZone();
        }

        internal void Detach(Content c)
        {
            var z = ZoneOf(c);
            c.Visible = false;
            if (z == null) return;
            z.Tabs.TabPages.Remove(c.Host);
            z.RefreshZone();
        }

        internal void RaiseWindow(Window w, bool active) => (active ? WindowActivated : WindowDeactivated)?.Invoke(this, w);

        internal void ShowContextMenu(Zone z, Point at)
        {
            var menu = new ContextMenuStrip();
            var active = z.Active;
            if (active != null) menu.Items.Add("Hide", null, (s, e) => HideContent(active));
            var cc = new ContentCollection(this);
            foreach (var c in z.Shown) cc.Insert(c);
            var cea = new CancelEventArgs();
            ContextMenu?.Invoke(cc, menu, cea);
            if (!cea.Cancel) menu.Show(at);
        }

        /// <summary>Writes each content's side and visibility, each zone's size, then the caller's custom XML.</summary>
        public void SaveConfigToFile(string filename)
        {
            using (var w = new XmlTextWriter(filename, Encoding.UTF8) { Formatting = Formatting.Indented })
            {
                w.WriteStartElement("DockingConfig");
                foreach (var z in zones.Values)
                {
                    w.WriteStartElement("Zone");
                    w.WriteAttributeString("State", z.State.ToString());
                    w.WriteAttributeString("Size", (z.Dock == DockStyle.Left || z.Dock == DockStyle.Right ? z.Width : z.Height).ToString());
                    w.WriteEndElement();
                }
                foreach (var c in Contents)
                {
                    w.WriteStartElement("Content");
                    w.WriteAttributeString("UniqueName", c.UniqueName ?? "");
                    w.WriteAttributeString("State", c.State.ToString());
                    w.WriteAttributeString("Visible", c.Visible.ToString());
                    w.WriteEndElement();
                }
                w.WriteStartElement("CustomData");
                SaveCustomConfig?.Invoke(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        /// <summary>Restores what SaveConfigToFile wrote (no show/hide events), then hands the custom XML to LoadCustomConfig.</summary>
        public void LoadConfigFromFile(string filename)
        {
            var doc = new XmlDocument();
            doc.Load(filename);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Zone"))
            {
                var z = GetZone((State)Enum.Parse(typeof(State), e.GetAttribute("State")));
                int size = int.Parse(e.GetAttribute("Size"));
                if (z.Dock == DockStyle.Left || z.Dock == DockStyle.Right) z.Width = size; else z.Height = size;
            }
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Content"))
            {
                var c = Contents[e.GetAttribute("UniqueName")];
                if (c == null) continue;
                var state = (State)Enum.Parse(typeof(State), e.GetAttribute("State"));
                bool visible = bool.Parse(e.GetAttribute("Visible"));
                if (c.State != state || !visible) Detach(c);
                c.State = state;
                if (visible && !c.Visible) Attach(c);
            }
            if (LoadCustomConfig == null) return;
            using (var r = new XmlTextReader(filename) { WhitespaceHandling = WhitespaceHandling.None })
            {
                while (r.Read() && !(r.NodeType == XmlNodeType.Element && r.Name == "CustomData")) { }
                if (!r.EOF && !r.IsEmptyElement && r.Read() && r.NodeType == XmlNodeType.Element) LoadCustomConfig(r);
            }
        }
    }
}
