/*
 * Draws the column header row of a printed table: a separator line, then one black cell per column
 * with white header text. Column widths are scaled so the columns together fill the page's margin
 * width. Widths, header texts and centering come from Data, which must be set before Draw runs.
 * The row height comes from the measured text, clamped to the section limits, and is stored in
 * EffectiveHeight.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Print.Sections
{
    public class ColsHeader : SectionBase
    {
        private DataBox data;
        public DataBox Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The vertical position advances by the height of the drawn line plus a 3-pixel gap before
        /// the cells.
        /// </summary>
        public override bool Draw(PageInfo page)
        {
            VPos += SectionBase.DrawLine(page, this.vPos);
            vPos += 3;

            int cHeight = this.sectionInfo.MinHeight;

            int totColsWidth = 0;
            for (int i = 0; i < this.data.ColumnCount; i++)
            {
                totColsWidth += this.data.GetColWidth(i);
            }

            // Example: a margin width of 700 with column widths 100, 200 and 100 gives a total of
            // 400 and a ratio of 1.75, so the cells are 175, 350 and 175 wide.
            float ratio = (float)page.MarginBounds.Width / (float)totColsWidth;
            int pos = page.MarginBounds.X;
            int vertPos = vPos;
            for (int curCol = 0; curCol < this.data.ColumnCount; curCol++)
            {
                int curWidth = (int)(this.data.GetColWidth(curCol) * ratio);

                string text = this.data.GetHeaderText(curCol);
                SizeF size = page.Graphics.MeasureString(text, this.sectionInfo.Font, curWidth);
                // The height is twice the measured text height, kept between MinHeight and
                // MaxHeight. Each cell uses its own height, and EffectiveHeight receives the value
                // from the last column.
                cHeight = (int)(size.Height * 2);
                if (cHeight > this.sectionInfo.MaxHeight)
                {
                    cHeight = this.sectionInfo.MaxHeight;
                }
                if (cHeight < this.sectionInfo.MinHeight)
                {
                    cHeight = this.sectionInfo.MinHeight;
                }

                // The 3-pixel left inset leaves a gap between adjacent black cells.
                Rectangle rect = new Rectangle(pos + 3, vertPos, curWidth - 3, cHeight);
                page.Graphics.FillRectangle(Brushes.Black, rect);

                // Text narrower than its cell is always centered vertically and is centered
                // horizontally only when GetCentered is true. Example: a text 60 wide in a cell
                // 100 wide starts 20 pixels in.
                if (size.Width < rect.Width)
                {
                    int cWidth = (int)(this.data.GetCentered(curCol) ? (rect.Width - size.Width) / 2 : 0);
                    int cHeight2 = (int)(rect.Height - size.Height) / 2;
                    rect = new Rectangle(rect.X + cWidth, rect.Y + cHeight2, rect.Width - cWidth, rect.Height - cHeight2);
                }
                page.Graphics.DrawString(text, this.sectionInfo.Font, Brushes.White, rect);

                pos += curWidth;
            }

            this.sectionInfo.EffectiveHeight = cHeight;

            return true;
        }

        /// <summary>
        /// Pairs a header text with a width, which defaults to 100.
        /// </summary>
        public class HeaderItem
        {
            private int width;           
            private string text = "";

            public HeaderItem(string text)
            {
                this.text = text;
                this.width = 100;
            }

            public string Text
            {
                get
                {
                    return text;
                }
                set
                {
                    text = value;
                }
            }

            public int Width
            {
                get
                {
                    return this.width;
                }
                set
                {
                    this.width = value;
                }
            }
        }
    }
}
