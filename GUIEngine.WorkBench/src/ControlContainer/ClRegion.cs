/*
 * Wraps a GDI+ Region behind IRegion so engine code can work with regions without System.Drawing
 * types. The set operations (Intersect, Union, Xor, Exclude and Complement) and Translate and
 * Transform change the wrapped region in place and return nothing. Clone and FromHrgn instead give
 * new wrappers around new native regions. Queries that depend on device coordinates take an
 * ISurface and pass its native graphics object. Each argument is reached through an `as` cast and
 * its NativeObject, so it must be the matching concrete wrapper.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClRegion:IRegion
	{
		private Region internalObject ;

		internal Region NativeObject
		{
			get
			{
				return internalObject;
			}
		}
		/// <summary>
		/// A GDI+ Region created with no arguments covers an infinite area, so intersect it with
		/// something before treating it as bounded.
		/// </summary>
		public ClRegion()
		{
			internalObject=new Region();
		}

		public ClRegion(Region obj)
		{
			internalObject=obj;
		}		
		#region IRegion Members

		/// <summary>
		/// Keeps only the overlap: a region at (0,0,10,10) intersected with one at (5,5,10,10)
		/// becomes (5,5,5,5).
		/// </summary>
		public override void Intersect(IRegion region)
		{
			ClRegion clRegion=region as ClRegion ;
			internalObject.Intersect(clRegion.NativeObject);
		}

		/// <summary>
		/// Returns a new native region handle; pass it back through ReleaseHrgn once you are done
		/// with it.
		/// </summary>
		public override IntPtr GetHrgn(ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.GetHrgn(tsur.NativeObject));
		}

		public override bool IsInfinite(ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsInfinite(tsur.NativeObject));
		}

		/// <summary>
		/// Reads nothing from this instance. The handle's region becomes a new Region inside a new
		/// wrapper, and this region stays unchanged.
		/// </summary>
		public override IRegion FromHrgn(IntPtr hrgn)
		{
			return(new ClRegion(Region.FromHrgn(hrgn)));
		}
		/// <summary>
		/// The clone wraps a separate native copy, so set operations on the clone leave this region
		/// as it was.
		/// </summary>
		public override IRegion Clone()
		{
			return(new ClRegion(internalObject.Clone()));
		}
		/// <summary>
		/// Releases the native region. Any later call on this wrapper, or on another wrapper given
		/// the same Region through the Region constructor, then works on a disposed object.
		/// </summary>
		public override void Dispose()
		{
			internalObject.Dispose();
		}
		public override void MakeInfinite()
		{
			internalObject.MakeInfinite();
		}
		public override void MakeEmpty()
		{
			internalObject.MakeEmpty();
		}
		public override void Intersect(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;	
			internalObject.Intersect(clRect.NativeObject);
		}
		public override void Intersect(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;	
			internalObject.Intersect(clRect.NativeObject);
		}
		public override void Intersect(IGraphicsPath path)
		{
			ClGraphicsPath clPath=path as ClGraphicsPath ;	
			internalObject.Intersect(clPath.NativeObject);
		}
		public override void ReleaseHrgn(IntPtr regionHandle)
		{
			internalObject.ReleaseHrgn(regionHandle);
		}
		public override void Union(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;	
			internalObject.Union(clRect.NativeObject);
		}
		public override void Union(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;	
			internalObject.Union(clRect.NativeObject);
		}
		public override void Union(IGraphicsPath path)
		{
			ClGraphicsPath clPath=path as ClGraphicsPath;
			internalObject.Union(clPath.NativeObject);
		}
		public override void Union(IRegion region)
		{
			ClRegion clRgn=region as ClRegion;
			internalObject.Union(clRgn.NativeObject);
		}
		public override void Xor(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;	
			internalObject.Xor(clRect.NativeObject);
		}
		public override void Xor(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;	
			internalObject.Xor(clRect.NativeObject);
		}
		public override void Xor(IGraphicsPath path)
		{
			ClGraphicsPath clPath=path as ClGraphicsPath ;	
			internalObject.Xor(clPath.NativeObject);		
		}
		public override void Xor(IRegion region)
		{		
			ClRegion clRgn=region as ClRegion;
			internalObject.Xor(clRgn.NativeObject);
		}
		/// <summary>
		/// Exclude removes the argument from this region: (0,0,10,10) excluding (5,0,10,10) leaves
		/// (0,0,5,10).
		/// </summary>
		public override void Exclude(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;	
			internalObject.Exclude(clRect.NativeObject);
		}
		public override void Exclude(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;	
			internalObject.Exclude(clRect.NativeObject);
		}
		public override void Exclude(IGraphicsPath path)
		{
			ClGraphicsPath clPath=path as ClGraphicsPath ;	
			internalObject.Exclude(clPath.NativeObject);		
		}
		public override void Exclude(IRegion region)
		{		
			ClRegion clRgn=region as ClRegion;
			internalObject.Exclude(clRgn.NativeObject);
		}
		/// <summary>
		/// Complement reverses Exclude's roles and sets this region to the argument minus the old
		/// region. With this region at (0,0,10,10), Complement with (5,0,10,10) leaves (10,0,5,10).
		/// </summary>
		public override void Complement(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;	
			internalObject.Complement(clRect.NativeObject);
		}
		public override void Complement(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;	
			internalObject.Complement(clRect.NativeObject);
		}
		public override void Complement(IGraphicsPath path)
		{
			ClGraphicsPath clPath=path as ClGraphicsPath ;	
			internalObject.Complement(clPath.NativeObject);		
		}
		public override void Complement(IRegion region)
		{		
			ClRegion clRgn=region as ClRegion;
			internalObject.Complement(clRgn.NativeObject);
		}
		public override void Translate(float dx, float dy)
		{
			internalObject.Translate(dx,dy);
		}
		/// <summary>
		/// This is the integer overload of Translate. Both overloads shift every point by dx and
		/// dy, so (0,0,10,10) moved by 3,4 becomes (3,4,10,10).
		/// </summary>
		public override void Translate(int dx, int dy)
		{
			internalObject.Translate(dx,dy);
		}
		public override void Transform(IMatrix matrix)
		{
			ClMatrix clMatrix=matrix as ClMatrix;
			internalObject.Transform(clMatrix.NativeObject);
		}
		/// <summary>
		/// The bounds are measured in the given surface's coordinates and returned as a new
		/// ClRectangleF.
		/// </summary>
		public override IRectangleF GetBounds(ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(new ClRectangleF(internalObject.GetBounds(tsur.NativeObject)));
		}
		public override bool IsEmpty(ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsEmpty(tsur.NativeObject));
		}
		/// <summary>
		/// Compares the two regions' areas on the given surface, unlike Equals(object) below, which
		/// compares the wrapped objects.
		/// </summary>
		public override bool Equals(IRegion region,ISurface sur)
		{
			Surface tsur=sur as Surface;
			ClRegion clRgn=region as ClRegion;
			return(internalObject.Equals(clRgn.NativeObject,tsur.NativeObject));		
		}
		public override IRegionData GetRegionData()
		{
			return(new ClRegionData(internalObject.GetRegionData()));
		}
		/// <summary>
		/// The IsVisible overloads without a surface test against the region alone, while those
		/// with a surface also use its native graphics object. A point (5,5) is visible in
		/// (0,0,10,10) and (15,5) is not.
		/// </summary>
		public override bool IsVisible(float x, float y)
		{			
			return(internalObject.IsVisible(x,y));
		}
		public override bool IsVisible(IPointF point)
		{
			ClPointF clPoint=point as ClPointF ;
			return(internalObject.IsVisible(clPoint.NativeObject));
		}
		public override bool IsVisible(float x, float y,ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(x,y,tsur.NativeObject));
		}
		public override bool IsVisible(IPointF point,ISurface sur)
		{
			ClPointF clPoint=point as ClPointF ;
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(clPoint.NativeObject,tsur.NativeObject));
		}
		public override bool IsVisible(float x, float y,float width, float height)
		{
			return(internalObject.IsVisible(x,y,width,height));
		}
		public override bool IsVisible(IRectangleF rect)
		{
			ClRectangleF clRect=rect as ClRectangleF ;
			return(internalObject.IsVisible(clRect.NativeObject));
		}
		public override bool IsVisible(float x, float y, float width, float height,ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(x,y,width,height,tsur.NativeObject));
		}
		public override bool IsVisible(IRectangleF rect,ISurface sur)
		{
			ClRectangleF clRect=rect as ClRectangleF ;
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(clRect.NativeObject,tsur.NativeObject));
		}
		public override bool IsVisible(int x, int y,ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(x,y,tsur.NativeObject));
		}
		public override bool IsVisible(IPoint point)
		{
			ClPoint clPoint=point as ClPoint ;
			return(internalObject.IsVisible(clPoint.NativeObject));
		}
		public override bool IsVisible(IPoint point,ISurface sur)
		{
			Surface tsur=sur as Surface;
			ClPoint clPoint=point as ClPoint ;
			return(internalObject.IsVisible(clPoint.NativeObject,tsur.NativeObject));
		}
		public override bool IsVisible(int x, int y, int width, int height)
		{
			return(internalObject.IsVisible(x,y,width,height));
		}
		public override bool IsVisible(IRectangle rect)
		{
			ClRectangle clRect=rect as ClRectangle ;
			return(internalObject.IsVisible(clRect.NativeObject));
		}
		public override bool IsVisible(int x, int y, int width, int height,ISurface sur)
		{
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(x,y,width,height,tsur.NativeObject));
		}
		public override bool IsVisible(IRectangle rect,ISurface sur)
		{
			ClRectangle clRect=rect as ClRectangle ;
			Surface tsur=sur as Surface;
			return(internalObject.IsVisible(clRect.NativeObject,tsur.NativeObject));
		}
		/// <summary>
		/// Gives one new ClRectangleF per native scan rectangle, in the native order, with the
		/// matrix applied to the region before the scans are taken.
		/// </summary>
		public override IRectangleF[] GetRegionScans(IMatrix matrix)
		{
			ClMatrix clMatrix=matrix as ClMatrix;
			RectangleF[] scans=internalObject.GetRegionScans(clMatrix.NativeObject);
			ClRectangleF[] clScans=new ClRectangleF[scans.Length];
			for(int index=0;index<scans.Length;index++)
			{					
				clScans[index]=new ClRectangleF(scans[index]);
			}
			return(clScans);
		}
		/// <summary>
		/// A ClRegion argument is unwrapped, so two wrappers around the same Region are equal; any
		/// other object is compared with the wrapped Region directly.
		/// </summary>
		public override bool Equals(object obj)
		{
			ClRegion clRgn=obj as ClRegion;
			return(internalObject.Equals(clRgn!=null?(object)clRgn.NativeObject:obj));
		}
		/// <summary>
		/// The hash comes from the wrapped Region, matching Equals(object), which also compares
		/// through the wrapped Region.
		/// </summary>
		public override int GetHashCode()
		{
			return(internalObject.GetHashCode());
		}
		#endregion
	}
}
