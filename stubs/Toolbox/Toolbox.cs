// Stand-in for the GUIEngine.Toolbox toolbox control (the ToolBox behind the workbench group bar), written from the
// project's callers alone (GUIEngine.WorkBench ClControlItem_GroupBar / ClControlItem_ScrollableGroupBar): an owner-drawn control with
// stacked tab headers and the selected tab's items as icon tiles; selection, mouse and click events.
// Selection events are raised for the user's mouse actions only, not when the callers set Selected.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GUIEngine.Toolbox
{
    /// <summary>
    /// Lays out and paints a tab list by hand. Headers of tabs up to the selected one stack from
    /// the top and the rest from the bottom, while the selected tab's items fill rows between them,
    /// clipped to that gap. ToolBoxTab and ToolBoxItem reach their ToolBox through Parent and Tab,
    /// which only AddTab and AddItem set, and changing a tab caption, a selection or a tab's items
    /// repaints the box. Selection indexes out of range become -1. AddTab selects the first tab
    /// added, and DeleteTab moves the selection so it stays on a remaining tab. Mouse down picks a
    /// header or an enabled item, and hovering updates the single tooltip.
    /// </summary>
    public enum ViewMode { LargeIcon }

    public delegate void ItemMouseEventHandler(ToolBoxItem sender, MouseEventArgs e);
    public delegate void ItemSelectionChangedHandler(ToolBoxItem sender, EventArgs e);
    public delegate void ItemClickHandler(ToolBoxItem sender, EventArgs e);
    public delegate void TabSelectionChangedHandler(ToolBoxTab sender, EventArgs e);

    public class ToolBoxItem
    {
        internal ToolBoxTab Tab;
        public string Caption { get; set; }
        public int SmallImageIndex { get; set; }
        public int LargeImageIndex { get; set; }
        public string ToolTip { get; set; }
        public bool AllowDrag { get; set; }
        public bool Enabled { get; set; } = true;
        public object Object { get; set; }
        public ToolBox Parent => Tab?.Parent;
        public bool Selected
        {
            get { return Tab != null && Tab.SelectedItemIndex == Tab.Items.IndexOf(this); }
            set { if (Tab == null) return; if (value) Tab.SelectedItemIndex = Tab.Items.IndexOf(this); else if (Selected) Tab.SelectedItemIndex = -1; }
        }
    }

    /// <summary>Items of a tab; the indexer gives null past the end.</summary>
    public class ToolBoxItemCollection : IEnumerable<ToolBoxItem>
    {
        internal readonly List<ToolBoxItem> List = new List<ToolBoxItem>();
        public int Count => List.Count;
        public ToolBoxItem this[int index] => index >= 0 && index < List.Count ? List[index] : null;
        public int IndexOf(ToolBoxItem item) => List.IndexOf(item);
        public IEnumerator<ToolBoxItem> GetEnumerator() => List.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class ToolBoxTab
    {
        int selectedItem = -1; string caption;
        public ToolBoxTab(string caption) { this.caption = caption; }
        public ToolBox Parent { get; internal set; }
        public string Caption { get { return caption; } set { caption = value; Parent?.Invalidate(); } }
        public object Object { get; set; }
        public ViewMode View { get; set; }
        public ToolBoxItemCollection Items { get; } = new ToolBoxItemCollection();
        public ToolBoxItem this[int index] => Items[index];
        public int SelectedItemIndex
        {
            get { return selectedItem; }
            set { selectedItem = value >= 0 && value < Items.Count ? value : -1; Parent?.Invalidate(); }
        }
        public bool Selected
        {
            get { return Parent != null && Parent.SelectedTab == this; }
            set { if (value && Parent != null) Parent.SelectedTabIndex = Parent.Tabs.IndexOf(this); }
        }
        /// <summary>Adds an item and returns its index.</summary>
        public int AddItem(string caption, int smallImageIndex, int largeImageIndex)
        {
            Items.List.Add(new ToolBoxItem { Tab = this, Caption = caption, SmallImageIndex = smallImageIndex, LargeImageIndex = largeImageIndex });
            Parent?.Invalidate();
            return Items.Count - 1;
        }
    }

    public class ToolBox : Control
    {
        internal readonly List<ToolBoxTab> Tabs = new List<ToolBoxTab>();
        readonly ToolTip tip = new ToolTip();
        int selectedTab = -1; ToolBoxItem hot;

        public event ItemMouseEventHandler ItemMouseDown, ItemMouseUp;
        public event ItemSelectionChangedHandler ItemSelectionChanged;
        public event ItemClickHandler ItemClick;
        public event TabSelectionChangedHandler TabSelectionChanged;

        public ToolBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        public int TabHeight { get; set; } = 18;
        public Size LargeItemSize { get; set; } = new Size(72, 56);
        public bool ShowOnlyOneItemPerRow { get; set; }
        /// <summary>Kept for the callers; tabs are not reordered by dragging here.</summary>
        public bool AllowSwappingByDragDrop { get; set; }
        public ImageList SmallImageList { get; set; }
        public ImageList LargeImageList { get; set; }

        /// <summary>Tab by index, or null past the end.</summary>
        public ToolBoxTab this[int index] => index >= 0 && index < Tabs.Count ? Tabs[index] : null;
        public ToolBoxTab this[string caption] => Tabs.Find(t => t.Caption == caption);
        public ToolBoxTab SelectedTab => this[selectedTab];
        public int SelectedTabIndex
        {
            get { return selectedTab; }
            set { selectedTab = value >= 0 && value < Tabs.Count ? value : -1; Invalidate(); }
        }

        public void AddTab(ToolBoxTab tab)
        {
            tab.Parent = this;
            Tabs.Add(tab);
            if (selectedTab < 0) selectedTab = 0;
            Invalidate();
        }

        public void DeleteTab(ToolBoxTab tab)
        {
            int i = Tabs.IndexOf(tab);
            if (i < 0) return;
            Tabs.RemoveAt(i);
            tab.Parent = null;
            if (selectedTab >= Tabs.Count || i < selectedTab) selectedTab--;
            if (selectedTab < 0 && Tabs.Count > 0) selectedTab = 0;
            Invalidate();
        }

        // Headers of tabs up to the selected one sit at the top, the others at the bottom; items fill the middle.
        Rectangle HeaderRect(int i) => i <= selectedTab
            ? new Rectangle(0, i * TabHeight, Width, TabHeight)
            : new Rectangle(0, Height - (Tabs.Count - i) * TabHeight, Width, TabHeight);

        Rectangle ItemRect(int index)
        {
            int top = (selectedTab + 1) * TabHeight + Margin.Top, w = Math.Max(1, LargeItemSize.Width);
            int perRow = ShowOnlyOneItemPerRow ? 1 : Math.Max(1, (Width - Margin.Horizontal) / w);
            return new Rectangle(Margin.Left + index % perRow * w, top + index / perRow * LargeItemSize.Height, w, LargeItemSize.Height);
        }

        ToolBoxItem ItemAt(Point p)
        {
            var tab = SelectedTab;
            if (tab != null) for (int i = 0; i < tab.Items.Count; i++) if (ItemRect(i).Contains(p)) return tab.Items[i];
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            for (int i = 0; i < Tabs.Count; i++)
            {
                var r = HeaderRect(i);
                ControlPaint.DrawButton(g, r, i == selectedTab ? ButtonState.Checked : ButtonState.Normal);
                TextRenderer.DrawText(g, Tabs[i].Caption, Font, r, ForeColor);
            }
            var tab = SelectedTab;
            if (tab == null) return;
            g.SetClip(Rectangle.FromLTRB(0, (selectedTab + 1) * TabHeight, Width, Height - (Tabs.Count - selectedTab - 1) * TabHeight)); // items stay between the headers
            for (int i = 0; i < tab.Items.Count; i++)
            {
                var it = tab.Items[i]; var r = ItemRect(i);
                if (i == tab.SelectedItemIndex) g.FillRectangle(SystemBrushes.Highlight, r);
                var images = LargeImageList ?? SmallImageList;
                int img = LargeImageList != null ? it.LargeImageIndex : it.SmallImageIndex;
                if (images != null && img >= 0 && img < images.Images.Count)
                {
                    var im = images.Images[img];
                    var at = new Point(r.X + (r.Width - im.Width) / 2, r.Y + 2);
                    if (it.Enabled) g.DrawImage(im, at); else ControlPaint.DrawImageDisabled(g, im, at.X, at.Y, BackColor);
                }
                var text = new Rectangle(r.X, r.Bottom - Font.Height - 2, r.Width, Font.Height + 2);
                TextRenderer.DrawText(g, it.Caption, Font, text, !it.Enabled ? SystemColors.GrayText : i == tab.SelectedItemIndex ? SystemColors.HighlightText : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < Tabs.Count; i++)
                if (HeaderRect(i).Contains(e.Location))
                {
                    if (i != selectedTab) { SelectedTabIndex = i; TabSelectionChanged?.Invoke(Tabs[i], EventArgs.Empty); }
                    return;
                }
            var it = ItemAt(e.Location);
            if (it == null || !it.Enabled) return;
            if (!it.Selected) { it.Selected = true; ItemSelectionChanged?.Invoke(it, EventArgs.Empty); }
            ItemMouseDown?.Invoke(it, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var it = ItemAt(e.Location);
            if (it != null && it.Enabled) ItemMouseUp?.Invoke(it, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var it = ItemAt(PointToClient(MousePosition));
            if (it != null && it.Enabled) ItemClick?.Invoke(it, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var it = ItemAt(e.Location);
            if (it != hot) { hot = it; tip.SetToolTip(this, it?.ToolTip ?? ""); }
        }
    }

    /// <summary>A scrolling panel around a ToolBox (InternalObject).</summary>
    public class ScrollableToolBox : Panel
    {
        ToolBox box;
        public ScrollableToolBox() { AutoScroll = true; InternalObject = new ToolBox(); }
        public ToolBox InternalObject
        {
            get { return box; }
            set { if (box != null) Controls.Remove(box); box = value; if (value != null) { value.Dock = DockStyle.Top; Controls.Add(value); } }
        }
    }
}
