using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IPathData // Describes curves and lines that make up a path in a GraphicsPath object.
	{
		IPointF[] Points { get; set; }

		byte[] Types { get; set; }

		bool Equals (Object obj);
	}

}
