/*
 * Prints a DataBox as a table, written from its caller VarListControl.Print: on each page the
 * title with its image, the column header (ColsHeader), as many rows as fit (every second one
 * shaded when AlternateColors is set) and the page number (PageFooter). Columns share the width
 * between the margins in proportion to their widths in the box.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CommissioningCommon.Print.Sections;

namespace CommissioningCommon.Print
{
    public class PrintTable
    {
        /// <summary>
        /// Read only through ColumnCount, RowCount, GetColWidth, GetCell and GetCentered.
        /// </summary>
        readonly DataBox data;
        readonly string title;
        readonly Image image;
        readonly Font font = new Font(FontFamily.GenericSansSerif, 8);
        PrintDocument document;
        /// <summary>
        /// row is the next data row to print and carries over from one PrintPage call to the next;
        /// page counts the pages printed so far.
        /// </summary>
        int row, page;

        public bool AlternateColors { get; set; }

        public PrintTable(DataBox data, string title, Image image)
        {
            this.data = data;
            this.title = title;
            this.image = image;
        }

        /// <summary>
        /// Must run before Print, which hands this document to the dialog.
        /// </summary>
        public void Init()
        {
            document = new PrintDocument { DocumentName = title };
            document.DefaultPageSettings.Landscape = true;
            // Resetting on BeginPrint lets a second Print start again from the first row and page
            // 1.
            document.BeginPrint += delegate { row = 0; page = 0; };
            document.PrintPage += PrintPage;
        }

        public void Print()
        {
            PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true };
            // Printing starts only on OK; document.Print then raises BeginPrint, and PrintPage
            // once per page.
            if (dialog.ShowDialog() == DialogResult.OK) document.Print();
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's printer Graphics puts text in points but shapes in hundredths of an inch: there, draw in points scaled to hundredths.
            if (Type.GetType("Mono.Runtime") != null) { e.Graphics.PageUnit = GraphicsUnit.Point; e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0); }
            PageInfo pageInfo = new PageInfo(e.Graphics, e.MarginBounds);
            Rectangle m = e.MarginBounds;
            // y is the top of the next band, starting at the top margin.
            int y = m.Top, imageWidth = image == null ? 0 : image.Width, imageHeight = image == null ? 0 : image.Height;
            if (image != null) e.Graphics.DrawImage(image, m.Left, y, imageWidth, imageHeight);
            using (Font titleFont = new Font(font.FontFamily, 12, FontStyle.Bold))
            {
                e.Graphics.DrawString(title, titleFont, Brushes.Black, m.Left + imageWidth + Constants.GAP, y);
                // The title band takes the taller of the image and the title text, plus a gap: an
                // image 32 high with text 19 high moves y by 32 plus GAP.
                y += Math.Max(imageHeight, (int)e.Graphics.MeasureString(title, titleFont).Height) + Constants.GAP;
            }

            ColsHeader header = new ColsHeader { Data = data, VPos = y };
            header.Info.Font = font;
            header.Info.MinHeight = Constants.COLS_HEIGHT;
            header.Info.MaxHeight = Constants.HEADER_MAX_HEIGHT;
            header.Draw(pageInfo);
            // The header's Draw sets EffectiveHeight, so the rows start below the height it
            // actually used.
            y = header.VPos + header.Info.EffectiveHeight + Constants.GAP;

            PageFooter footer = new PageFooter();
            footer.Info.Font = font;
            // Pre-increment numbers the first page 1.
            footer.Info.NrPage = ++page;
            footer.Info.MinHeight = footer.Info.MaxHeight = Constants.FOOTER_HEIGHT;
            footer.Draw(pageInfo);
            // The footer is drawn before the rows so that bottom, the rows' lower limit, is known.
            int bottom = m.Bottom - footer.Info.EffectiveHeight;

            int total = 0;
            for (int c = 0; c < data.ColumnCount; c++) total += data.GetColWidth(c);
            // For box widths 100, 200 and 100 (total 400) and a margin width of 1000, ratio is
            // 2.5, giving columns 250, 500 and 250.
            float ratio = (float)m.Width / total;
            // Stops at the last row or when a full line no longer fits above bottom, which leaves
            // row at the first unprinted one.
            for (; row < data.RowCount && y + Constants.BODY_LINE_HEIGHT <= bottom; row++, y += Constants.BODY_LINE_HEIGHT)
            {
                // Shading follows the data row index, so the alternation continues across page
                // breaks.
                if (AlternateColors && row % 2 == 1) e.Graphics.FillRectangle(Brushes.Gainsboro, m.Left, y, m.Width, Constants.BODY_LINE_HEIGHT);
                int x = m.Left;
                for (int c = 0; c < data.ColumnCount; c++)
                {
                    int width = (int)(data.GetColWidth(c) * ratio);
                    DataBox.CellInfo cell = data.GetCell(row, c);
                    Rectangle r = new Rectangle(x + Constants.GAP, y, width - Constants.GAP, Constants.BODY_LINE_HEIGHT);
                    if (cell.Image != null)
                    {
                        // The icon is a square of the line height less 2, and the text rectangle
                        // moves right by a full line height.
                        e.Graphics.DrawImage(cell.Image, r.X, r.Y, r.Height - 2, r.Height - 2);
                        r = new Rectangle(r.X + r.Height, r.Y, r.Width - r.Height, r.Height);
                    }
                    StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter,
                        Alignment = data.GetCentered(c) ? StringAlignment.Center : StringAlignment.Near };
                    e.Graphics.DrawString(cell.Text, font, Brushes.Black, r, format);
                    x += width;
                }
            }
            // The next PrintPage call resumes at row.
            e.HasMorePages = row < data.RowCount;
        }
    }
}
