/*
 * Draws a right-aligned "Page : n" footer at the bottom of the margin area, with its height
 * clamped between the section's MinHeight and MaxHeight, a separator line from
 * SectionBase.DrawLine above the text, and the height it used stored in EffectiveHeight.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace CommissioningCommon.Print.Sections
{
	public class PageFooter : SectionBase
	{
		public override bool Draw(PageInfo page)
		{
			int height = 0;

            String strCopyright = string.Format("Page : {0}", sectionInfo.NrPage);
            SizeF szCopyright = page.Graphics.MeasureString(strCopyright, sectionInfo.Font);
            int copyright_width = (int)szCopyright.Width;
            int copyright_height = (int)szCopyright.Height;
            height = copyright_height+6;

            if (height < sectionInfo.MinHeight) height = sectionInfo.MinHeight;
            if (height > sectionInfo.MaxHeight) height = sectionInfo.MaxHeight;

            // The footer starts height pixels above the bottom margin; the offset DrawLine returns
            // moves the text below the line.
            int hoffs = page.MarginBounds.Top+page.MarginBounds.Height-height;;
            hoffs += SectionBase.DrawLine(page, hoffs);;
            // The rectangle's right edge sits on the right margin, three pixels wider than the
            // measured text.
            Rectangle rect = new Rectangle(page.MarginBounds.Left+page.MarginBounds.Width-copyright_width-3, hoffs, copyright_width+3, copyright_height);
            page.Graphics.DrawString(strCopyright, sectionInfo.Font, Brushes.Black, rect);
  
            sectionInfo.EffectiveHeight = height;
			return(true);
		}
	}
}
