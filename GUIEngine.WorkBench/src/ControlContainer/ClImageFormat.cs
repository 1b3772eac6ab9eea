/*
 * Wraps a System.Drawing.Imaging.ImageFormat behind IImageFormat, passing Guid through to the
 * wrapped format. Each named format property builds a new wrapper around the matching static
 * ImageFormat, so these properties work even on an instance made with the parameterless
 * constructor.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System;
    using System.Drawing.Imaging;

    class ClImageFormat : IImageFormat
    {
        /// <summary>
        /// The wrapped format; it stays null when the parameterless constructor is used.
        /// </summary>
        private System.Drawing.Imaging.ImageFormat internalObject;

        internal System.Drawing.Imaging.ImageFormat NativeObject
        {
            get { return this.internalObject; }
        }

        public ClImageFormat() { }
        public ClImageFormat(System.Drawing.Imaging.ImageFormat obj)
        {
            internalObject = obj;
        }

        public Guid Guid
        {
            get { return internalObject.Guid; }
        }

        /// <summary>
        /// Each read returns a fresh wrapper, so two reads give different wrapper objects that
        /// report the same Guid through the shared static ImageFormat.
        /// </summary>
        public IImageFormat MemoryBmp { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.MemoryBmp); } }
        public IImageFormat Bmp { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Bmp); } }
        public IImageFormat Emf { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Emf); } }
        public IImageFormat Wmf { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Wmf); } }
        public IImageFormat Gif { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Gif); } }
        public IImageFormat Jpeg { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Jpeg); } }
        public IImageFormat Png { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Png); } }
        public IImageFormat Tiff { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Tiff); } }
        public IImageFormat Exif { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Exif); } }
        public IImageFormat Icon { get { return new ClImageFormat(System.Drawing.Imaging.ImageFormat.Icon); } }

    }
}
