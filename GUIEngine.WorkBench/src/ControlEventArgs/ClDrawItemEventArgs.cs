/*
 * Wraps a Windows Forms DrawItemEventArgs behind IDrawItemEventArgs. Each native value is copied
 * into a field once, in the constructor, so the read-only properties return that snapshot and
 * never read the native object again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	public class ClDrawItemEventArgs : ClEventArgs, IDrawItemEventArgs
	{
		private Color backColor;
		private Rectangle bounds;
		private Font font;
		private Color foreColor;
		private Graphics graphics;
		private int index;
		private GUIDrawItemState state;

		/// <summary>
		/// The argument must be a DrawItemEventArgs, or every cast throws InvalidCastException. A
		/// null argument passes the cast but fails on the first property read.
		/// </summary>
		public ClDrawItemEventArgs(object drawitemeventargs)
		{
			gx = drawitemeventargs;

			backColor = ((DrawItemEventArgs)drawitemeventargs).BackColor;
			bounds = ((DrawItemEventArgs)drawitemeventargs).Bounds;
			font = ((DrawItemEventArgs)drawitemeventargs).Font;
			foreColor = ((DrawItemEventArgs)drawitemeventargs).ForeColor;
			graphics = ((DrawItemEventArgs)drawitemeventargs).Graphics;
			index = ((DrawItemEventArgs)drawitemeventargs).Index;
			// The native DrawItemState flags are cast directly to GUIDrawItemState, so the numeric
			// values of the two enums must match bit for bit.
			state = (GUIDrawItemState)((DrawItemEventArgs)drawitemeventargs).State;
		}

		public Color BackColor
		{
			get
			{
				return backColor;
			}
		}
		public Rectangle Bounds
		{
			get
			{
				return bounds;
			}
		}
		public Font Font
		{
			get
			{
				return font;
			}
		}
		public Color ForeColor
		{
			get
			{
				return foreColor;
			}
		}
		public Graphics Graphics
		{
			get
			{
				return graphics;
			}
		}
		public int Index
		{
			get
			{
				return index;
			}
		}
		public GUIDrawItemState State
		{
			get
			{
				return state;
			}
		}
	}
}
