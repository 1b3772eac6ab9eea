/*
 * Draws a two-pixel etched separator, a grey line with a white line beside it, along the edge
 * chosen by Dock, and repaints it when Dock changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OTWizard.Controls
{
	public class EtchedLine : Control
	{
		public EtchedLine()
		{
		}

		/// <summary>
		/// Repaints so the lines move to the edge that matches the new dock style.
		/// </summary>
		protected override void OnDockChanged(EventArgs e)
		{
			Invalidate();
			base.OnDockChanged (e);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			Point startEdge, endEdge, startSurface, endSurface;

			// For Bottom and Right, the lines sit 2 and 1 pixels in from the far edge, so a 75x2
			// control docked Bottom draws grey at y=0 and white at y=1.
			switch (this.Dock)
			{
				case DockStyle.Bottom:
					startEdge = new Point(0, Height - 2);
					endEdge = new Point(Width, Height - 2);
					startSurface = new Point(0, Height - 1);
					endSurface = new Point(Width, Height - 1);
					break;
				case DockStyle.Left :
					startEdge = new Point(0, 0);
					endEdge = new Point(0, Height);
					startSurface = new Point(1, 0);
					endSurface = new Point(1, Height);
					break;

				case DockStyle.Right :
					startEdge = new Point(Width - 2, 0);
					endEdge = new Point(Width - 2, Height);
					startSurface = new Point(Width - 1, 0);
					endSurface = new Point(Width - 1, Height);
					break;

				// Any other dock style, including Fill and None, draws along the top edge.
				case DockStyle.None :
				case DockStyle.Fill :
				case DockStyle.Top :
				default:
					startEdge = new Point(0,0);
					endEdge = new Point(Width,0);
					startSurface = new Point(0,1);
					endSurface = new Point(Width,1);
					break;
			}

			using (Pen darkPen = new Pen(Color.FromArgb(128, 128, 128)))
			{
				g.DrawLine(darkPen, startEdge, endEdge);
			}
			
			g.DrawLine(System.Drawing.Pens.White, startSurface, endSurface);

			base.OnPaint(pe);
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(75, 2);
			}
		}

	}
}
