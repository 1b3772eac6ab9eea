/*
 * A band of a printed page (ColsHeader, PageFooter), written from those two: Draw puts it on the
 * page at VPos and leaves its height in sectionInfo.EffectiveHeight. PageInfo is the page being
 * drawn.
 */
using System.Drawing;

namespace CommissioningCommon.Print.Sections
{
    public class PageInfo
    {
        public PageInfo(Graphics graphics, Rectangle marginBounds)
        {
            Graphics = graphics;
            MarginBounds = marginBounds;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle MarginBounds { get; private set; }
    }

    public abstract class SectionBase
    {
        public class SectionInfo
        {
            public int NrPage;
            public Font Font;
            public int MinHeight;
            public int MaxHeight;
            public int EffectiveHeight;
        }

        protected SectionInfo sectionInfo = new SectionInfo();
        protected int vPos;

        public SectionInfo Info { get { return sectionInfo; } }
        public int VPos { get { return vPos; } set { vPos = value; } }

        public abstract bool Draw(PageInfo page);

        /// <summary>Draws a rule across the margins at vPos and returns the height it takes.</summary>
        public static int DrawLine(PageInfo page, int vPos)
        {
            page.Graphics.DrawLine(Pens.Black, page.MarginBounds.Left, vPos, page.MarginBounds.Right, vPos);
            return 2;
        }
    }
}
