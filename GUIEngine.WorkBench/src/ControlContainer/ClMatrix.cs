/*
 * Adapts a System.Drawing.Drawing2D.Matrix to the IMatrix interface by forwarding each property
 * and operation to the wrapped native matrix. Arguments given as interfaces are cast back to
 * ClMatrix, ClPointF or ClPoint to reach their native values, and each MatrixOrder goes through
 * EnumMatrixOrder.W2I_MatrixOrder before the native call. Point arrays are copied out to native
 * arrays, transformed there, and written back into the caller's array.
 */
using System;
using GUIEngine.WorkBench;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    class ClMatrix : IMatrix
    {
        /// <summary>
        /// The wrapped native matrix that every member forwards to.
        /// </summary>
        System.Drawing.Drawing2D.Matrix internalObject;

        internal System.Drawing.Drawing2D.Matrix NativeObject
        {
            get { return this.internalObject; }
        }

        /// <summary>
        /// Wraps no matrix; the members need one supplied through the other constructor.
        /// </summary>
        public ClMatrix()
        {
        }
        public ClMatrix(Matrix obj)
        {
            this.internalObject = obj;
        }

        #region IMatrix Members
        /// <summary>
        /// The six native elements: the four linear terms followed by OffsetX and OffsetY.
        /// </summary>
        public float[] Elements
        {
	        get { return this.internalObject.Elements;}
        }
        public float OffsetX
        {
	        get { return this.internalObject.OffsetX;}
        }
        public float OffsetY
        {
	        get { return this.internalObject.OffsetY;}
        }
        public bool IsInvertible
        {
	        get { return this.internalObject.IsInvertible;}
        }
        public bool IsIdentity
        {
	        get { return this.internalObject.IsIdentity;}
        }
        /// <summary>
        /// Releases the native matrix, after which this wrapper can no longer be used.
        /// </summary>
        public void Dispose()
        {
	        this.internalObject.Dispose();
        }
        public IMatrix Clone()
        {
            // Clones the native matrix, so later changes to the copy leave this one untouched.
            return new ClMatrix(this.internalObject.Clone());
	        
        }
        public void Reset()
        {
	        this.internalObject.Reset();
        }
        public void Multiply(IMatrix matrix)
        {
            // The argument has to be a ClMatrix so its native matrix can be reached; without an
            // order the native default order applies.
            ClMatrix clObj = matrix as ClMatrix;
            this.internalObject.Multiply(clObj.NativeObject);
        }
        public void Multiply(IMatrix matrix, MatrixOrder order)
        {
            ClMatrix clObj = matrix as ClMatrix;
            this.internalObject.Multiply(clObj.NativeObject, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void Translate(float offsetX, float offsetY)
        {
            this.internalObject.Translate(offsetX, offsetY);
        }
        public void Translate(float offsetX, float offsetY, MatrixOrder order)
        {
            this.internalObject.Translate(offsetX, offsetY, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void Scale(float scaleX, float scaleY)
        {
            this.internalObject.Scale(scaleX, scaleY);
        }
        public void Scale(float scaleX, float scaleY, MatrixOrder order)
        {
            this.internalObject.Scale(scaleX, scaleY, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void Rotate(float angle)
        {
	        this.internalObject.Rotate(angle);
        }
        public void Rotate(float angle, MatrixOrder order)
        {
            this.internalObject.Rotate(angle, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void RotateAt(float angle, IPointF point)
        {
            // The pivot point has to be a ClPointF.
            ClPointF clObj = point as ClPointF;
            this.internalObject.RotateAt(angle, clObj.NativeObject);
        }
        public void RotateAt(float angle, IPointF point, MatrixOrder order)
        {
            ClPointF clObj = point as ClPointF;
            this.internalObject.RotateAt(angle, clObj.NativeObject, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void Shear(float shearX, float shearY)
        {
	        this.internalObject.Shear(shearX, shearY);
        }
        public void Shear(float shearX, float shearY, MatrixOrder order)
        {
            this.internalObject.Shear(shearX, shearY, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void Invert()
        {
	        this.internalObject.Invert();
        }
        /// <summary>
        /// Each element has to be a ClPointF. The points are transformed in a new native array,
        /// then what FromNativeArray returns is copied over pts from index 0, so the caller's array
        /// holds the results; an empty array passes through unchanged.
        /// </summary>
        public void TransformPoints(IPointF[] pts)
        {
            PointF [] nativePtfs = new PointF[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                ClPointF clPt = pts[i] as ClPointF;
                nativePtfs[i] = clPt.NativeObject;
            }
            this.internalObject.TransformPoints(nativePtfs);
            ClPointF.FromNativeArray(nativePtfs).CopyTo(pts, 0);
        }
        /// <summary>
        /// The same round trip for integer points, where each element has to be a ClPoint.
        /// </summary>
        public void TransformPoints(IPoint[] pts)
        {
            Point[] nativePts = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                ClPoint clPt = pts[i] as ClPoint;
                nativePts[i] = clPt.NativeObject;
            }
            this.internalObject.TransformPoints(nativePts);
            ClPoint.FromNativeArray(nativePts).CopyTo(pts, 0);
        }
        /// <summary>
        /// The vector forms apply the matrix without its translation, so OffsetX and OffsetY have
        /// no effect on the results.
        /// </summary>
        public void TransformVectors(IPointF[] pts)
        {
            PointF[] nativePtfs = new PointF[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                ClPointF clPt = pts[i] as ClPointF;
                nativePtfs[i] = clPt.NativeObject;
            }
            this.internalObject.TransformVectors(nativePtfs);
            ClPointF.FromNativeArray(nativePtfs).CopyTo(pts, 0);
        }
        public void VectorTransformPoints(IPoint[] pts)
        {
            Point[] nativePts = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                ClPoint clPt = pts[i] as ClPoint;
                nativePts[i] = clPt.NativeObject;
            }
            this.internalObject.VectorTransformPoints(nativePts);
            ClPoint.FromNativeArray(nativePts).CopyTo(pts, 0);
        }
        public void TransformVectors(IPoint[] pts)
        {
            Point[] nativePts = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++)
            {
                ClPoint clPt = pts[i] as ClPoint;
                nativePts[i] = clPt.NativeObject;
            }
            this.internalObject.TransformVectors(nativePts);
            ClPoint.FromNativeArray(nativePts).CopyTo(pts, 0);
        }
        public bool Equals(object obj)
        {
            // A ClMatrix is compared through its native matrix, and any other object is handed to
            // the native Equals as it is.
            ClMatrix other = obj as ClMatrix;
            return internalObject.Equals(other != null ? other.NativeObject : obj);
        }

        #endregion
    }
}
