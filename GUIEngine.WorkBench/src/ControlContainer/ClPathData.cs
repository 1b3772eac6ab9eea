/*
 * Wraps a System.Drawing.Drawing2D PathData behind IPathData. Points are converted element by
 * element between ClPointF wrappers and native PointF arrays, while the Types byte array is passed
 * through as it is.
 */
using System.Drawing.Drawing2D;

namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClPathData:IPathData
	{
		private PathData internalObject;
		
		internal PathData NativeObject
		{
			get
			{
				return internalObject;
			}			
		}

		public ClPathData()		
		{
			internalObject=new PathData();
		}

		public ClPathData(PathData obj)
		{
			internalObject=obj;
		}
		#region IPathData Members
		public IPointF[] Points
		{
			get
			{	
				// Each read builds a new wrapper array of the same length as the native points.
				System.Drawing.PointF[] nativePoints=internalObject.Points;
				ClPointF[] clPoints=new ClPointF[nativePoints.Length];
				for(int index=0;index<nativePoints.Length;index++)
				{
					clPoints[index]=new ClPointF(nativePoints[index]);
				}
				return(clPoints);	
			}
			set
			{
				IPointF[] points=value;
				System.Drawing.PointF[] nativePoints=new System.Drawing.PointF[points.Length];
				for(int index=0;index<points.Length;index++)
				{
					// Each element must be a ClPointF; its native PointF is copied into the new
					// array that replaces Points. Types entry i describes point i, so both arrays
					// should be kept the same length.
					ClPointF clP=points[index] as ClPointF;
					nativePoints[index]=clP.NativeObject;
				}
				internalObject.Points=nativePoints;
			}
		}
		public byte[] Types
		{
			get
			{
				return(internalObject.Types);
			}
			set
			{
				internalObject.Types=value;
			}
		}

		public bool Equals(object obj)
		{
			ClPathData other=obj as ClPathData;
			return(internalObject.Equals(other!=null ? other.NativeObject : obj));
		}
		#endregion
	}
}
