/*
 * Hands an owner-draw handler one item to paint: its index, state and bounds, plus the font,
 * colors and System.Drawing graphics surface to draw with.
 */
using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIDrawItemEventArgs.
	/// </summary>
	public interface IDrawItemEventArgs : IEventArgs
	{
        System.Drawing.Color BackColor { get;}

        System.Drawing.Rectangle Bounds { get; }

        System.Drawing.Font Font { get; }

        System.Drawing.Color ForeColor { get; }

        System.Drawing.Graphics Graphics { get; }

        int Index { get; }

        GUIDrawItemState State { get; }
	}
}
