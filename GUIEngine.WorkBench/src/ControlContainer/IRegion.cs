/*
 * Declares a drawing region as an abstract class with no state of its own. Set operations
 * (Intersect, Union, Xor, Exclude, Complement) return nothing and each accepts a float rectangle,
 * an integer rectangle, a graphics path or another region. Translation and matrix transforms also
 * return nothing. Queries for bounds, emptiness, infinity and equality take an ISurface, as do
 * some IsVisible overloads while others do not. GetHrgn yields a native region handle for a
 * surface, and FromHrgn builds a region from such a handle.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public abstract class IRegion
	{
		public abstract void Intersect(IRegion region);
		public abstract IntPtr GetHrgn(ISurface sur);
		public abstract bool IsInfinite(ISurface sur);
		public abstract IRegion Clone();
		/// <summary>
		/// IRegion does not implement IDisposable, so Dispose is an ordinary abstract method that
		/// callers must invoke themselves; a using block cannot be applied to a region.
		/// </summary>
		public abstract void Dispose();
		public abstract void MakeInfinite();
		public abstract void MakeEmpty();
		public abstract void Intersect(IRectangleF rect);
		public abstract void Intersect(IRectangle rect);
		public abstract void Intersect(IGraphicsPath path);
		public abstract void ReleaseHrgn(IntPtr regionHandle);
		public abstract void Union(IRectangleF rect);
		public abstract void Union(IRectangle rect);
		public abstract void Union(IGraphicsPath path);
		public abstract void Union(IRegion region);
		public abstract void Xor(IRectangleF rect);
		public abstract void Xor(IRectangle rect);
		public abstract void Xor(IGraphicsPath path);
		public abstract void Xor(IRegion region);
		public abstract void Exclude(IRectangleF rect);
		public abstract void Exclude(IRectangle rect);
		public abstract void Exclude(IGraphicsPath path);
		public abstract void Exclude(IRegion region);
		public abstract void Complement(IRectangleF rect);
		public abstract void Complement(IRectangle rect);
		public abstract void Complement(IGraphicsPath path);
		public abstract void Complement(IRegion region);
		public abstract void Translate(float dx, float dy);
		public abstract void Translate(int dx, int dy);
		public abstract void Transform(IMatrix matrix);
		public abstract IRectangleF GetBounds(ISurface sur);
		public abstract bool IsEmpty(ISurface g);
		public abstract bool Equals(IRegion region, ISurface g);
		public abstract IRegionData GetRegionData();
		public abstract bool IsVisible(float x, float y);
		public abstract bool IsVisible(IPointF point);
		public abstract bool IsVisible(float x, float y, ISurface sur);
		public abstract bool IsVisible(IPointF point, ISurface g);
		public abstract bool IsVisible(float x, float y, float width, float height);
		public abstract bool IsVisible(IRectangleF rect);
		public abstract bool IsVisible(float x, float y, float width, float height, ISurface g);
		public abstract bool IsVisible(IRectangleF rect, ISurface g);
		public abstract bool IsVisible(int x, int y, ISurface g);
		public abstract bool IsVisible(IPoint point);
		public abstract bool IsVisible(IPoint point,ISurface g);
		public abstract bool IsVisible(int x, int y, int width, int height);
		public abstract bool IsVisible(IRectangle rect);
		public abstract bool IsVisible(int x, int y, int width, int height, ISurface g);
		public abstract bool IsVisible(IRectangle rect, ISurface g);
		public abstract IRectangleF[] GetRegionScans(IMatrix matrix);
		public abstract IRegion FromHrgn(IntPtr hrgn);
		/// <summary>
		/// Being abstract, this override makes every concrete region supply its own object
		/// equality, separate from the surface-based Equals overload above.
		/// </summary>
		public abstract override bool Equals(object obj);
	}
}
