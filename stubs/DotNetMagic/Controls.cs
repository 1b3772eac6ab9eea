// Stand-in for Crownwood DotNetMagic (Crownwood.DotNetMagic.Controls), written from the project's callers alone:
// TabbedGroups (side-by-side leaves, each a TabControl of TabPages) on plain WinForms panels and a ToolStrip tab header.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>A page of a tab control: a panel with a title, tooltip, icon and unique name.</summary>
    public class TabPage : Panel
    {
        string title, toolTip; Icon icon;
        internal TabControl Owner;
        public TabPage() : this("") { }
        public TabPage(string title) { this.title = title; }
        public string UniqueName { get; set; }
        public string Title { get { return title; } set { title = value; Owner?.UpdateButton(this); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; Owner?.UpdateButton(this); } }
        public Icon Icon { get { return icon; } set { icon = value; Owner?.UpdateButton(this); } }
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }
    }

    public class TabPageCollection : IEnumerable<TabPage>
    {
        readonly List<TabPage> list = new List<TabPage>();
        readonly TabControl owner;
        internal TabPageCollection(TabControl owner) { this.owner = owner; }
        public event CollectionChange Removed;
        public int Count => list.Count;
        public TabPage this[int index] => list[index];
        /// <summary>The first page with this title (or name), or null.</summary>
        public TabPage this[string title] => list.FirstOrDefault(p => p.Title == title) ?? list.FirstOrDefault(p => p.Name == title);
        public bool Contains(TabPage page) => list.Contains(page);
        public int IndexOf(TabPage page) => list.IndexOf(page);
        public TabPage Add(TabPage page) { list.Add(page); owner.Attach(page); return page; }
        public void Remove(TabPage page)
        {
            int i = list.IndexOf(page);
            if (i < 0) return;
            list.RemoveAt(i);
            owner.Detach(page, i);
            Removed?.Invoke(i, page);
        }
        internal void Clear() { while (list.Count > 0) { var p = list[0]; list.RemoveAt(0); owner.Detach(p, 0); } }
        public IEnumerator<TabPage> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Tab header strip (one button per page, a page list and a close button) over the selected page.</summary>
    public class TabControl : Panel
    {
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ShowItemToolTips = true, RenderMode = ToolStripRenderMode.System };
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        readonly ToolStripButton close = new ToolStripButton("\u00d7") { Alignment = ToolStripItemAlignment.Right, ToolTipText = "Close" };
        readonly ToolStripDropDownButton drop = new ToolStripDropDownButton { Alignment = ToolStripItemAlignment.Right, ToolTipText = "Pages", Available = false };
        TabPage selected;
        internal event EventHandler SelectionChanged;
        internal event Action<TabPage, Point> PageRightClick;
        internal event EventHandler PageEnter;
        public event EventHandler ClosePressed;

        public TabControl()
        {
            TabPages = new TabPageCollection(this);
            Controls.Add(body);
            Controls.Add(header);
            header.Items.Add(close);
            header.Items.Add(drop);
            close.Click += (s, e) => ClosePressed?.Invoke(this, e);
            drop.DropDownOpening += (s, e) =>
            {
                drop.DropDownItems.Clear();
                foreach (var p in TabPages) { var page = p; drop.DropDownItems.Add(p.Title, null, (o, a) => SelectedTab = page); }
            };
        }

        public TabPageCollection TabPages { get; }
        /// <summary>Shows a drop-down list of all pages in the header.</summary>
        public bool ShowDropSelect { get { return drop.Available; } set { drop.Available = value; } }

        public TabPage SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && value.Owner != this)) return;
                if (selected != null) body.Controls.Remove(selected);
                selected = value;
                if (selected != null) { selected.Dock = DockStyle.Fill; body.Controls.Add(selected); }
                foreach (var b in header.Items.OfType<ToolStripButton>().Where(b => b.Tag is TabPage)) b.Checked = b.Tag == selected;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Every page's tab is always in the header (or its overflow), so there is nothing to scroll.</summary>
        public void MakePageVisible(TabPage page) { }

        ToolStripButton ButtonOf(TabPage page) => header.Items.OfType<ToolStripButton>().FirstOrDefault(b => b.Tag == page);

        internal void UpdateButton(TabPage page)
        {
            var b = ButtonOf(page);
            if (b == null) return;
            b.Text = page.Title;
            b.ToolTipText = page.ToolTip ?? page.Title;
            b.Image = page.Icon?.ToBitmap();
        }

        internal void Attach(TabPage page)
        {
            page.Owner = this;
            var b = new ToolStripButton { Tag = page, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            b.Click += (s, e) => SelectedTab = page;
            b.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) PageRightClick?.Invoke(page, header.PointToScreen(new Point(b.Bounds.X + e.X, b.Bounds.Y + e.Y))); };
            page.Enter += OnPageEnter;
            header.Items.Insert(header.Items.Count - 2, b);
            UpdateButton(page);
            if (selected == null) SelectedTab = page;
        }

        void OnPageEnter(object sender, EventArgs e) => PageEnter?.Invoke(sender, e);

        internal void Detach(TabPage page, int index)
        {
            var b = ButtonOf(page);
            if (b != null) { header.Items.Remove(b); b.Dispose(); }
            page.Enter -= OnPageEnter;
            if (selected == page)
            {
                SelectedTab = TabPages.Count == 0 ? null : TabPages[Math.Min(index, TabPages.Count - 1)];
            }
            page.Owner = null;
        }
    }

    /// <summary>One group of tabs in a TabbedGroups.</summary>
    public class TabGroupLeaf
    {
        internal TabGroupLeaf() { }
        public TabControl TabControl { get; } = new TabControl();
        public TabPageCollection TabPages => TabControl.TabPages;
    }

    /// <summary>The root sequence: leaves laid out side by side with equal widths.</summary>
    public class TabGroupSequence
    {
        readonly TabbedGroups owner;
        internal readonly List<TabGroupLeaf> Leaves = new List<TabGroupLeaf>();
        internal TabGroupSequence(TabbedGroups owner) { this.owner = owner; }

        public TabGroupLeaf AddNewLeaf()
        {
            var leaf = new TabGroupLeaf();
            Leaves.Add(leaf);
            owner.Controls.Add(leaf.TabControl);
            owner.LeafCreated(leaf);
            Reposition();
            return leaf;
        }

        public void Reposition()
        {
            var r = owner.DisplayRectangle;
            int n = Leaves.Count, x = r.X;
            for (int i = 0; i < n; i++)
            {
                int w = i == n - 1 ? r.Right - x : r.Width / n;
                Leaves[i].TabControl.Bounds = new Rectangle(x, r.Y, Math.Max(w, 0), r.Height);
                x += w;
            }
        }
    }

    public class TGCloseRequestEventArgs : CancelEventArgs
    {
        public TGCloseRequestEventArgs(TabGroupLeaf leaf, TabControl tc, TabPage page) { Leaf = leaf; TabControl = tc; TabPage = page; }
        public TabGroupLeaf Leaf { get; }
        public TabControl TabControl { get; }
        public TabPage TabPage { get; }
    }

    public class TGContextMenuEventArgs : CancelEventArgs
    {
        public TGContextMenuEventArgs(TabGroupLeaf leaf, TabControl tc, TabPage page, ContextMenuStrip menu) { Leaf = leaf; TabControl = tc; TabPage = page; ContextMenuStrip = menu; }
        public TabGroupLeaf Leaf { get; }
        public TabControl TabControl { get; }
        public TabPage TabPage { get; }
        public ContextMenuStrip ContextMenuStrip { get; }
    }

    /// <summary>Groups of tabbed pages (the document area).</summary>
    public class TabbedGroups : Panel
    {
        public delegate void PageCloseRequestHandler(TabbedGroups tg, TGCloseRequestEventArgs e);
        public delegate void PageChangeHandler(TabbedGroups tg, TabPage tp);
        public delegate void TabControlCreatedHandler(TabbedGroups tg, TabControl tc);
        public delegate void PageContextMenuHandler(TabbedGroups tg, TGContextMenuEventArgs e);
        public event PageCloseRequestHandler PageCloseRequest;
        public event PageChangeHandler PageChanged;
        public event TabControlCreatedHandler TabControlCreated;
        public event PageContextMenuHandler PageContextMenu;
        public event EventHandler PageGotFocus;

        bool atLeastOneLeaf;
        public TabbedGroups() { RootSequence = new TabGroupSequence(this); }
        public TabGroupSequence RootSequence { get; }
        public TabGroupLeaf ActiveLeaf { get; set; }
        public TabGroupLeaf ProminentLeaf { get; set; }
        /// <summary>
        /// The style values are only stored here: every leaf draws the same system-rendered
        /// ToolStrip header whatever they hold, whereas the library paints its tabs according to
        /// the chosen VisualStyle and Office styles.
        /// </summary>
        public VisualStyle Style { get; set; }
        public OfficeStyle OfficeStyleProminent { get; set; }
        public OfficeStyle OfficeStyleSelected { get; set; }
        /// <summary>Loading a saved layout keeps the pages (and their controls) that are already open.</summary>
        public bool SaveControls { get; set; } = true;
        /// <summary>When set, an empty group still gets one leaf.</summary>
        public bool AtLeastOneLeaf
        {
            get { return atLeastOneLeaf; }
            set { atLeastOneLeaf = value; if (value && RootSequence.Leaves.Count == 0) ActiveLeaf = RootSequence.AddNewLeaf(); }
        }

        public TabGroupLeaf FirstLeaf() => RootSequence.Leaves.FirstOrDefault();
        public TabGroupLeaf NextLeaf(TabGroupLeaf leaf)
        {
            int i = RootSequence.Leaves.IndexOf(leaf);
            return i >= 0 && i + 1 < RootSequence.Leaves.Count ? RootSequence.Leaves[i + 1] : null;
        }
        public void Rebalance() => RootSequence.Reposition();

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); RootSequence.Reposition(); }

        internal void LeafCreated(TabGroupLeaf leaf)
        {
            var tc = leaf.TabControl;
            tc.SelectionChanged += (s, e) => { ActiveLeaf = leaf; if (tc.SelectedTab != null) PageChanged?.Invoke(this, tc.SelectedTab); };
            tc.PageEnter += (s, e) => { ActiveLeaf = leaf; PageGotFocus?.Invoke(s, e); };
            tc.ClosePressed += (s, e) => { if (tc.SelectedTab != null) RequestClose(leaf, tc.SelectedTab); };
            tc.PageRightClick += (page, at) =>
            {
                var menu = new ContextMenuStrip();
                menu.Items.Add("Close", null, (o, a) => RequestClose(leaf, page));
                var args = new TGContextMenuEventArgs(leaf, tc, page, menu);
                PageContextMenu?.Invoke(this, args);
                if (!args.Cancel) menu.Show(at);
            };
            TabControlCreated?.Invoke(this, tc);
        }

        void RequestClose(TabGroupLeaf leaf, TabPage page)
        {
            var args = new TGCloseRequestEventArgs(leaf, leaf.TabControl, page);
            PageCloseRequest?.Invoke(this, args);
            if (!args.Cancel) leaf.TabPages.Remove(page);
        }

        /// <summary>Leaves and their pages (unique name, title, selection) as XML bytes.</summary>
        public byte[] SaveConfigToArray()
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms))
            {
                w.WriteStartElement("TabbedGroups");
                foreach (var leaf in RootSequence.Leaves)
                {
                    w.WriteStartElement("Leaf");
                    foreach (var p in leaf.TabPages)
                    {
                        w.WriteStartElement("Page");
                        w.WriteAttributeString("UniqueName", p.UniqueName ?? "");
                        w.WriteAttributeString("Title", p.Title ?? "");
                        w.WriteAttributeString("Selected", p.Selected.ToString());
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        /// <summary>Rebuilds the leaves from SaveConfigToArray bytes; open pages with a saved unique name are reused.</summary>
        public void LoadConfigFromArray(byte[] config)
        {
            var doc = new XmlDocument();
            doc.Load(new MemoryStream(config));
            var open = RootSequence.Leaves.SelectMany(l => l.TabPages).Where(p => !string.IsNullOrEmpty(p.UniqueName))
                .GroupBy(p => p.UniqueName).ToDictionary(g => g.Key, g => g.First());
            foreach (var leaf in RootSequence.Leaves) { leaf.TabPages.Clear(); Controls.Remove(leaf.TabControl); }
            RootSequence.Leaves.Clear();
            ActiveLeaf = null;
            foreach (XmlElement l in doc.DocumentElement.SelectNodes("Leaf"))
            {
                var leaf = RootSequence.AddNewLeaf();
                TabPage sel = null;
                foreach (XmlElement pe in l.SelectNodes("Page"))
                {
                    string name = pe.GetAttribute("UniqueName");
                    TabPage p;
                    if (!SaveControls || !open.TryGetValue(name, out p)) p = new TabPage(pe.GetAttribute("Title")) { UniqueName = name };
                    leaf.TabPages.Add(p);
                    if (pe.GetAttribute("Selected") == bool.TrueString) sel = p;
                }
                if (sel != null) sel.Selected = true;
                if (ActiveLeaf == null) ActiveLeaf = leaf;
            }
            if (atLeastOneLeaf && RootSequence.Leaves.Count == 0) ActiveLeaf = RootSequence.AddNewLeaf();
        }
    }
}
