/*
 * Declares an image abstraction covering size and resolution, pixel format and palette, frame
 * selection, metadata property items, saving and rotating, plus loaders that return images. The
 * loaders and the pixel-format helpers are instance members, so callers reach them through an
 * existing IImage.
 */
using System;
using System.IO;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IImage
    {
        object Tag { get; set; }
        ISizeF PhysicalDimension { get; }
        ISize Size { get; }
        IBitmap Bitmap { get; }
        int Width { get; }
        int Height { get; }
        float HorizontalResolution { get; }
        float VerticalResolution { get; }
        int Flags { get; }
        IImageFormat RawFormat { get; }
        PixelFormat PixelFormat { get; }
        IColorPalette Palette { get; set; }
        Guid[] FrameDimensionsList { get; }
        /// <summary>
        /// PropertyIdList supplies int ids of the same kind that GetPropertyItem and
        /// RemovePropertyItem take as propid.
        /// </summary>
        int[] PropertyIdList { get; }
        IPropertyItem[] PropertyItems { get; }
        object Clone();
        void Dispose();
        IEncoderParameters GetEncoderParameterList(Guid encoder);
        /// <summary>
        /// The Save overloads choose a destination (a file name or a Stream) and optionally either
        /// an IImageFormat or a codec with encoder parameters. The Stream forms always require one
        /// of those two.
        /// </summary>
        void Save(string filename);
        void Save(string filename, IImageFormat format);
        void Save(string filename, IImageCodecInfo encoder, IEncoderParameters encoderParams);
        void Save(Stream stream, IImageFormat format);
        void Save(Stream stream, IImageCodecInfo encoder, IEncoderParameters encoderParams);
        void SaveAdd(IEncoderParameters encoderParams);
        void SaveAdd(IImage image, IEncoderParameters encoderParams);
        /// <summary>
        /// pageUnit is passed by ref, so the call can write a value back into the caller's
        /// variable.
        /// </summary>
        IRectangleF GetBounds(ref GraphicsUnit pageUnit);
        IColor GetPixel(int x, int y);
        int GetFrameCount(IFrameDimension dimension);
        /// <summary>
        /// GetFrameCount and SelectActiveFrame take the same IFrameDimension, so a caller can get
        /// the count for a dimension before picking a frameIndex in it.
        /// </summary>
        int SelectActiveFrame(IFrameDimension dimension, int frameIndex);
        void RotateFlip(RotateFlipType rotateFlipType);
        IPropertyItem GetPropertyItem(int propid);
        void RemovePropertyItem(int propid);
        void SetPropertyItem(IPropertyItem propitem);
        IBitmap FromHbitmap(IntPtr hbitmap);
        IBitmap FromHbitmap(IntPtr hbitmap, IntPtr hpalette);
        int GetPixelFormatSize(PixelFormat pixfmt);
        bool IsAlphaPixelFormat(PixelFormat pixfmt);
        bool IsExtendedPixelFormat(PixelFormat pixfmt);
        bool IsCanonicalPixelFormat(PixelFormat pixfmt);
        IImage FromFile(string filename);
        IImage FromFile(string filename, bool useEmbeddedColorManagement);
        IImage FromStream(System.IO.Stream stream);
        IImage FromStream(System.IO.Stream stream, bool useEmbeddedColorManagement);
        IImage FromStream(System.IO.Stream stream, bool useEmbeddedColorManagement, bool validateImageData);
        /// <summary>
        /// InternalObject is typed as object, so callers must cast it before using it.
        /// </summary>
        object InternalObject { get; }

    }
}
