// Stand-in for the third-party table control used as GUIEngine.WorkBench.ControlContainer.ListTable
// (no package registry serves it). Written from the project's callers: only the members they use.
// This file: the painter of the column headers.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;

namespace GUIEngine.WorkBench.ControlContainer.ListTable.Renderers
{
    public class GradientHeaderRenderer
    {
        /// <summary>Alignment of the header texts.</summary>
        public ColumnAlignment Alignment { get; set; }

        /// <summary>Paints one header cell; a null text paints the empty area right of the last column.</summary>
        internal void Paint(Graphics g, Rectangle r, string text, Font font, SortOrder sort, bool pressed)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(r, pressed ? Color.Gainsboro : Color.White,
                       pressed ? Color.White : Color.Gainsboro, LinearGradientMode.Vertical))
                g.FillRectangle(b, r);
            g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            if (text == null) return;
            g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 3);
            Rectangle tr = Rectangle.FromLTRB(r.Left + 3, r.Top, r.Right - (sort == SortOrder.None ? 3 : 14), r.Bottom);
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix
                | (Alignment == ColumnAlignment.Center ? TextFormatFlags.HorizontalCenter : Alignment == ColumnAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text, font, tr, SystemColors.ControlText, f);
            if (sort == SortOrder.None) return;
            int cx = r.Right - 9, cy = r.Top + r.Height / 2, d = sort == SortOrder.Ascending ? 1 : -1;
            g.FillPolygon(SystemBrushes.ControlDark, new[] { new Point(cx - 4, cy + 2 * d), new Point(cx + 4, cy + 2 * d), new Point(cx, cy - 3 * d) });
        }
    }
}
