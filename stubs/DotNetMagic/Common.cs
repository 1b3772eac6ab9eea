// Stand-in for Crownwood DotNetMagic (Crownwood.DotNetMagic.Common and .Forms), written from the project's callers alone:
// visual styles, the Office 2007 tool strip renderer, the collection-change delegate and the styled form base.
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Common
{
    /// <summary>Look of forms, docking windows and tab groups; callers also pass it around as an int.</summary>
    public enum VisualStyle { Plain, IDE, IDE2005, Office2003, Office2007Blue, Office2007Silver, Office2007Black }

    /// <summary>Tab highlight style of a tab group; callers only cast ints to it.</summary>
    public enum OfficeStyle { Light, Dark }

    public enum Office2007Theme { Blue, Silver, Black }

    /// <summary>Raised by a collection after an item was added or removed.</summary>
    public delegate void CollectionChange(int index, object value);

    public static class ColorHelper
    {
        /// <summary>An unknown style falls back to Plain.</summary>
        public static VisualStyle ValidateStyle(VisualStyle style)
        {
            return System.Enum.IsDefined(typeof(VisualStyle), style) ? style : VisualStyle.Plain;
        }
    }

    /// <summary>Tool strip renderer with the colours of an Office 2007 theme.</summary>
    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
        public Office2007Renderer(Office2007Theme theme) : base(new Colors(theme)) { RoundedEdges = false; }

        class Colors : ProfessionalColorTable
        {
            readonly Color light, dark;
            public Colors(Office2007Theme t)
            {
                UseSystemColors = false;
                light = t == Office2007Theme.Black ? Color.FromArgb(200, 200, 200) : t == Office2007Theme.Silver ? Color.FromArgb(235, 238, 242) : Color.FromArgb(219, 232, 249);
                dark = t == Office2007Theme.Black ? Color.FromArgb(83, 83, 83) : t == Office2007Theme.Silver ? Color.FromArgb(180, 186, 196) : Color.FromArgb(150, 185, 230);
            }
            public override Color ToolStripGradientBegin => light;
            public override Color ToolStripGradientMiddle => light;
            public override Color ToolStripGradientEnd => dark;
            public override Color MenuStripGradientBegin => light;
            public override Color MenuStripGradientEnd => dark;
            public override Color ToolStripBorder => dark;
            public override Color ButtonSelectedHighlight => Color.FromArgb(255, 231, 162);
            public override Color ButtonSelectedGradientBegin => Color.FromArgb(255, 241, 192);
            public override Color ButtonSelectedGradientEnd => Color.FromArgb(255, 215, 120);
            public override Color MenuItemSelected => Color.FromArgb(255, 231, 162);
        }
    }
}

namespace Crownwood.DotNetMagic.Forms
{
    /// <summary>A form that carries a visual style.</summary>
    public class DotNetMagicForm : Form
    {
        public VisualStyle Style { get; set; } = VisualStyle.IDE2005;
    }
}
