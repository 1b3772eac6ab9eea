/*
 * Wraps a native GraphicsContainer that its creator hands in and exposes it through NativeObject.
 * Equals unwraps another wrapper, so two wrappers compare by their native containers.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClGraphicsContainer : IGraphicsContainer
	{
		System.Drawing.Drawing2D.GraphicsContainer internalObject;
		internal System.Drawing.Drawing2D.GraphicsContainer NativeObject
		{
			get{return internalObject;}
		}

		public ClGraphicsContainer(System.Drawing.Drawing2D.GraphicsContainer obj)
		{
			internalObject=obj;
		}

		public bool Equals(object obj)
		{
			ClGraphicsContainer other = obj as ClGraphicsContainer;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
