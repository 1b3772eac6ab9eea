/*
 * Exposes a 2-D transform matrix as an interface. Invert, Multiply, Rotate, Scale, Shear and
 * Translate return void, so they change the instance itself, and a caller that needs the old value
 * must call Clone first. The overloads taking MatrixOrder let the caller choose the side on which
 * each new step is composed.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IMatrix
    {
        void Dispose();

        bool Equals(Object obj);

        float[] Elements {get;}

        bool IsIdentity { get; }

        bool IsInvertible { get; }
        
        IMatrix Clone();

        /// <summary>
        /// Invert reports nothing back, so IsInvertible is the member to check beforehand.
        /// </summary>
        void Invert();
        
        void Multiply(IMatrix matrix);
        void Multiply(IMatrix matrix, MatrixOrder order);

        float OffsetX { get; }
        float OffsetY { get; }
        void Reset();

        void Rotate(float angle);
        void Rotate(float angle, MatrixOrder order);

        void RotateAt(float angle, IPointF point);
        void RotateAt(float angle, IPointF point, MatrixOrder order);

        void Scale(float scaleX, float scaleY);
        void Scale(float scaleX, float scaleY, MatrixOrder order);

        void Shear(float shearX, float shearY);
        void Shear(float shearX, float shearY, MatrixOrder order);

        void TransformPoints(IPointF[] pts);
        void TransformPoints(IPoint[] pts);

        void VectorTransformPoints(IPoint[] pts);

        void TransformVectors(IPointF[] pts);
        void TransformVectors(IPoint[] pts);

        void Translate(float offsetX, float offsetY);
        void Translate(float offsetX, float offsetY, MatrixOrder order);
    }
}
