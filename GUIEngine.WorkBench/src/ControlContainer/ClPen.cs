/*
 * Adapts a System.Drawing.Pen to the engine's IPen interface. Numbers and float arrays pass
 * through unchanged. Enum values are converted by the EnumLineCap, EnumDashCap and related
 * helpers: I2W calls on reads, W2I calls on writes. Object-valued properties are wrapped in a new
 * Cl object on every read and unwrapped through NativeObject on every write. Interface arguments
 * must be the matching Cl wrapper types, because each is cast with as and its NativeObject is read
 * directly. Dispose disposes the wrapped pen.
 */
using System;
using System.Security.Permissions;

namespace GUIEngine.WorkBench.ControlContainer
{
    class ClPen : IPen
    {
        private System.Drawing.Pen internalObject;

        internal System.Drawing.Pen NativeObject
        {
            get
            {
                return internalObject;
            }
        }
        /// <summary>
        /// Builds a new pen from the ClColor's native colour, at System.Drawing.Pen's default width
        /// of 1.
        /// </summary>
        public ClPen(IColor color)
        {
            ClColor cscolor = color as ClColor;
            internalObject = new System.Drawing.Pen(cscolor.NativeObject);
        }

        /// <summary>
        /// Wraps the given pen itself, so changes made here or through the original reference
        /// affect the same pen.
        /// </summary>
        public ClPen(System.Drawing.Pen obj)
        {
            internalObject = obj;
        }

        public float Width
        {
            get
            {
                return internalObject.Width;
            }
            set
            {
                internalObject.Width = value;
            }
        }
        public LineCap StartCap
        {
            get
            {
                return EnumLineCap.I2W_LineCap(internalObject.StartCap);
            }
            set
            {
                internalObject.StartCap = EnumLineCap.W2I_LineCap(value);
            }
        }
        public LineCap EndCap
        {
            get
            {
                return EnumLineCap.I2W_LineCap(internalObject.EndCap);
            }
            set
            {
                internalObject.EndCap = EnumLineCap.W2I_LineCap(value);
            }
        }
        public DashCap DashCap
        {
            get
            {
                return EnumDashCap.I2W_DashCap(internalObject.DashCap);
            }
            set
            {
                internalObject.DashCap = EnumDashCap.W2I_DashCap(value);
            }
        }
        public LineJoin LineJoin
        {
            get
            {
                return EnumLineJoin.I2W_LineJoin(internalObject.LineJoin);
            }
            set
            {
                internalObject.LineJoin = EnumLineJoin.W2I_LineJoin(value);
            }
        }
        /// <summary>
        /// Each read returns a new ClCustomLineCap wrapper, so two reads never give the same
        /// wrapper object.
        /// </summary>
        public ICustomLineCap CustomStartCap
        {
            get
            {
                return new ClCustomLineCap(internalObject.CustomStartCap);
            }
            set
            {
                ClCustomLineCap cscustomlinecap = value as ClCustomLineCap;
                internalObject.CustomStartCap = cscustomlinecap.NativeObject;
            }
        }
        public ICustomLineCap CustomEndCap
        {
            get
            {
                return new ClCustomLineCap(internalObject.CustomEndCap);
            }
            set
            {
                ClCustomLineCap cscustomlinecap = value as ClCustomLineCap;
                internalObject.CustomEndCap = cscustomlinecap.NativeObject;
            }
        }
        public float MiterLimit
        {
            get
            {
                return internalObject.MiterLimit;
            }
            set
            {
                internalObject.MiterLimit = value;
            }
        }
        public PenAlignment Alignment
        {
            get
            {
                return EnumPenAlignment.I2W_PenAlignment(internalObject.Alignment);
            }
            set
            {
                internalObject.Alignment = EnumPenAlignment.W2I_PenAlignment(value);
            }
        }
        /// <summary>
        /// Reads wrap the matrix the pen returns. Writes take the native matrix out of a ClMatrix.
        /// </summary>
        public IMatrix Transform
        {
            get
            {
                return new ClMatrix(internalObject.Transform);
            }
            set
            {
                ClMatrix clMatrix = value as ClMatrix;
                internalObject.Transform = clMatrix.NativeObject;
            }
        }
        public PenType PenType
        {
            get
            {
                return EnumPenType.I2W_PenType(internalObject.PenType);
            }
        }
        /// <summary>
        /// Each read builds a new ClColor from the pen's current colour value.
        /// </summary>
        public IColor Color
        {
            get
            {
                return new ClColor(internalObject.Color);
            }
            set
            {
                ClColor scolor = value as ClColor;
                internalObject.Color = scolor.NativeObject;
            }
        }
        /// <summary>
        /// Each read wraps the pen's current brush in a new ClBrush. Writes need a ClBrush.
        /// </summary>
        public IBrush Brush
        {
            get
            {
                return new ClBrush(internalObject.Brush);
            }
            set
            {
                ClBrush brush = value as ClBrush;
                internalObject.Brush = brush.NativeObject;
            }
        }
        public DashStyle DashStyle
        {
            get
            {
                return EnumDashStyle.I2W_DashStyle(internalObject.DashStyle);
            }
            set
            {
                internalObject.DashStyle = EnumDashStyle.W2I_DashStyle(value);
            }
        }
        public float DashOffset
        {
            get
            {
                return internalObject.DashOffset;
            }
            set
            {
                internalObject.DashOffset = value;
            }
        }
        public float[] DashPattern
        {
            get
            {
                return internalObject.DashPattern;
            }
            set
            {
                internalObject.DashPattern = value;
            }
        }
        public float[] CompoundArray
        {
            get
            {
                return internalObject.CompoundArray;
            }
            set
            {
                internalObject.CompoundArray = value;
            }
        }
        /// <summary>
        /// Clones the native pen and wraps the clone, so the copy can be changed or disposed
        /// independently of this one.
        /// </summary>
        public object Clone()
        {
            return new ClPen((System.Drawing.Pen)internalObject.Clone());
        }
        /// <summary>
        /// Disposes the wrapped pen; every member that forwards to it is then unusable.
        /// </summary>
        public void Dispose()
        {
            internalObject.Dispose();
        }
        /// <summary>
        /// Sets all three caps in one call, converting each value with W2I first.
        /// </summary>
        public void SetLineCap(LineCap startCap, LineCap endCap, DashCap dashCap)
        {
            internalObject.SetLineCap(EnumLineCap.W2I_LineCap(startCap), EnumLineCap.W2I_LineCap(endCap), EnumDashCap.W2I_DashCap(dashCap));
        }
        public void ResetTransform()
        {
            internalObject.ResetTransform();
        }
        public void MultiplyTransform(IMatrix matrix)
        {
            ClMatrix clMatrix = matrix as ClMatrix;
            internalObject.MultiplyTransform(clMatrix.NativeObject);
        }
        /// <summary>
        /// order, converted with EnumMatrixOrder, chooses whether matrix is applied before or after
        /// the current transform; the same holds for the other overloads taking an order.
        /// </summary>
        public void MultiplyTransform(IMatrix matrix, MatrixOrder order)
        {
            ClMatrix clMatrix = matrix as ClMatrix;
            internalObject.MultiplyTransform(clMatrix.NativeObject, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void TranslateTransform(float dx, float dy)
        {
            internalObject.TranslateTransform(dx, dy);
        }
        public void TranslateTransform(float dx, float dy, MatrixOrder order)
        {
            internalObject.TranslateTransform(dx, dy, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void ScaleTransform(float sx, float sy)
        {
            internalObject.ScaleTransform(sx, sy);
        }
        public void ScaleTransform(float sx, float sy, MatrixOrder order)
        {
            internalObject.ScaleTransform(sx, sy, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        public void RotateTransform(float angle)
        {
            internalObject.RotateTransform(angle);
        }
        public void RotateTransform(float angle, MatrixOrder order)
        {
            internalObject.RotateTransform(angle, EnumMatrixOrder.W2I_MatrixOrder(order));
        }
        /// <summary>
        /// Unwraps another ClPen before comparing, so two wrappers of the same pen are equal. Any
        /// other object is passed to the native Equals as it is.
        /// </summary>
        public bool Equals(object obj)
        {
            ClPen other = obj as ClPen;
            return internalObject.Equals(other != null ? other.NativeObject : obj);
        }
    }
}
