// Stand-in for CSharpCustomPanelControl.CustomPanel, written from the project's callers alone (CommissioningPCO HomePageDocument):
// a panel painted with a linear gradient from BackColor to BackColor2 and rounded corners (radius Curvature) where CurveMode says.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CSharpCustomPanelControl
{
    /// <summary>Which corners are rounded.</summary>
    public enum CornerCurveMode { None, TopLeft, TopRight, BottomLeft_TopRight }

    /// <summary>Direction of the background gradient; None paints BackColor only.</summary>
    public enum LinearGradientMode { None, Horizontal, Vertical, BackwardDiagonal }

    public class CustomPanel : Panel
    {
        Color backColor2 = SystemColors.Control; int curvature; CornerCurveMode curveMode; LinearGradientMode gradientMode;

        public CustomPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; Invalidate(); } }
        public int Curvature { get { return curvature; } set { curvature = value; Invalidate(); } }
        public CornerCurveMode CurveMode { get { return curveMode; } set { curveMode = value; Invalidate(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            var r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var parent = new SolidBrush(Parent?.BackColor ?? SystemColors.Control)) e.Graphics.FillRectangle(parent, r);
            using (var path = Outline(r))
            using (Brush b = gradientMode == LinearGradientMode.None ? (Brush)new SolidBrush(BackColor)
                : new LinearGradientBrush(r, BackColor, backColor2, gradientMode == LinearGradientMode.Horizontal ? System.Drawing.Drawing2D.LinearGradientMode.Horizontal
                    : gradientMode == LinearGradientMode.Vertical ? System.Drawing.Drawing2D.LinearGradientMode.Vertical : System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPath(b, path);
            }
        }

        GraphicsPath Outline(Rectangle r)
        {
            int d = System.Math.Min(2 * curvature, System.Math.Min(r.Width, r.Height));
            bool tl = d > 0 && curveMode == CornerCurveMode.TopLeft;
            bool tr = d > 0 && (curveMode == CornerCurveMode.TopRight || curveMode == CornerCurveMode.BottomLeft_TopRight);
            bool bl = d > 0 && curveMode == CornerCurveMode.BottomLeft_TopRight;
            var p = new GraphicsPath();
            if (tl) p.AddArc(r.X, r.Y, d, d, 180, 90); else p.AddLine(r.X, r.Y, r.X, r.Y);
            if (tr) p.AddArc(r.Right - d - 1, r.Y, d, d, 270, 90); else p.AddLine(r.Right, r.Y, r.Right, r.Y);
            p.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bl) p.AddArc(r.X, r.Bottom - d - 1, d, d, 90, 90); else p.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            p.CloseFigure();
            return p;
        }
    }
}
