/*
 * Wraps a System.Drawing.PointF value behind IPointF and converts between arrays of wrappers and
 * native arrays. PointF is a struct, so the wrapper holds its own copy. The X and Y setters change
 * that copy, and NativeObject hands out a further copy that later setter calls do not reach.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System;
    using System.Drawing;

    public class ClPointF : IPointF
    {
        public PointF NativeObject
        {
            get
            {
                return this.internalObject;
            }
        }

        public ClPointF(float x, float y)
        {
            this.internalObject = new PointF(x, y);
        }

        public ClPointF()
        {
            this.internalObject = new PointF();
        }

        public ClPointF(PointF obj)
        {
            this.internalObject = obj;
        }

        /// <summary>
        /// PointF.IsEmpty is true only when both coordinates are 0, so (0,0) reports empty and
        /// (0,1) does not.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return this.internalObject.IsEmpty;
            }
        }

        public override float X
        {
            get
            {
                return this.internalObject.X;
            }
            set
            {
                this.internalObject.X = value;
            }
        }

        public override float Y
        {
            get
            {
                return this.internalObject.Y;
            }
            set
            {
                this.internalObject.Y = value;
            }
        }

        /// <summary>
        /// A ClPointF argument is unwrapped first, so ClPointF(1,2) equals another ClPointF(1,2).
        /// Anything else is compared directly, so a boxed PointF(1,2) also matches, while an
        /// IPointF of another type does not.
        /// </summary>
        public override bool Equals(object obj)
        {
            ClPointF other = obj as ClPointF;
            return other != null ? this.internalObject.Equals(other.NativeObject) : this.internalObject.Equals(obj);
        }

        /// <summary>
        /// Every element must be a ClPointF. The output keeps the input's order and length, and an
        /// empty input gives an empty array.
        /// </summary>
        public static PointF[] ToNativeArray(IPointF[] points)
        {
            PointF[] tempArray = new PointF[points.Length];

            for (int i = 0; i < points.Length; i++)
            {
                ClPointF temp = points[i] as ClPointF;
                tempArray[i] = temp.NativeObject;
            }

            return tempArray;
        }

        public static IPointF[] FromNativeArray(PointF[] points)
        {
            IPointF[] sendObject = new IPointF[points.Length];

            for (int i = 0; i < points.Length; i++)
            {
                sendObject[i] = new ClPointF(points[i]);
            }

            return sendObject;
        }

        public static explicit operator PointF(ClPointF pt)
        {
            return new PointF(pt.X, pt.Y);
        }
    }
}
