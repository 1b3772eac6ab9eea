using System;
using System.Drawing.Imaging;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    class ClBitmapData : IBitmapData
    {
        internal BitmapData NativeObject { get { return internalObject; } }
        private BitmapData internalObject;

        public ClBitmapData()
        {
            internalObject = new BitmapData();
        }

        public ClBitmapData(BitmapData obj)
        {
            internalObject = obj;
        }

        #region IBitmapData Members

        /// <summary>
        /// Gets or sets the pixel width of the BitmapData object.
        /// This can be different from the width of the Bitmap because of 32-bit alignment issues.
        /// </summary>
        public int Width
        {
            get { return internalObject.Width; }
            set { internalObject.Width = value; }
        }
        /// <summary>
        /// Gets or sets the pixel height of the BitmapData object.
        /// </summary>
        public int Height
        {
            get { return internalObject.Height; }
            set { internalObject.Height = value; }
        }
        /// <summary>
        /// Gets or sets the distance in bytes between two consecutive scan line of bytes in a bitmap. 
        /// If the value is negative, the bytes are in reverse order in the memory block.
        /// Stride = (((width  BitsPerPixel) + 31) / 32) * 4;
        /// </summary>
        public int Stride
        {
            get { return internalObject.Stride; }
            set { internalObject.Stride = value; }
        }
        /// <summary>
        /// Gets or sets the pixel format of the BitmapData object. 
        /// </summary>
        public PixelFormat PixelFormat
        {
            get { return EnumPixelFormat.I2W_PixelFormat(internalObject.PixelFormat); }
            set { internalObject.PixelFormat = EnumPixelFormat.W2I_PixelFormat(value); }
        }
        /// <summary>
        /// Gets or sets the address of the first pixel.
        /// </summary>
        public IntPtr Scan0
        {
            get { return internalObject.Scan0; }
            set { internalObject.Scan0 = value; }
        }
        /// <summary>
        /// Reserved.
        /// </summary>
        public int Reserved
        {
            get { return internalObject.Reserved; }
            set { internalObject.Reserved = value; }
        }

        /// <summary>
        /// Compares the wrapped BitmapData object with the given object.
        /// </summary>
        /// <param name="obj">object to compare</param>
        /// <returns></returns>
        public bool Equals(object obj)
        {
            ClBitmapData other = obj as ClBitmapData;
            return internalObject.Equals(other != null ? other.NativeObject : obj); 
        }
        #endregion

    }
}
