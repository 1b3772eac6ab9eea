/*
 * Declares graphics contracts. IBitmap combines bitmap members with image saving, frame and
 * property-item access, and factory-style members; IBitmapData is what its LockBits returns and
 * its UnlockBits takes. Alongside these sit a message-box contract and enums for fill mode, flush
 * intent, font style and hotkey prefix. Native handles travel as nint, so their width follows the
 * process.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IBitmap
    {
        object Tag { get; set; }
        ISizeF PhysicalDimension { get; }
        ISize Size { get; }
        int Width { get; }
        int Height { get; }
        float HorizontalResolution { get; }
        float VerticalResolution { get; }
        int Flags { get; }
        IImageFormat RawFormat { get; }
        PixelFormat PixelFormat { get; }
        IColorPalette Palette { get; set; }
        System.Guid[] FrameDimensionsList { get; }
        int[] PropertyIdList { get; }
        IPropertyItem[] PropertyItems { get; }

        nint GetHbitmap();
        void MakeTransparent();
        void MakeTransparent(IColor transparentColor);
        void UnlockBits(IBitmapData bitmapdata);
        nint GetHbitmap(IColor background);
        nint GetHicon();
        IBitmap Clone(IRectangle rect, PixelFormat format);
        IBitmap Clone(IRectangleF rect, PixelFormat format);
        /// <summary>
        /// The interface does not tie LockBits to UnlockBits, so pairing the two calls and passing
        /// the returned IBitmapData back is left to callers.
        /// </summary>
        IBitmapData LockBits(IRectangle rect, ImageLockMode flags, PixelFormat format, IBitmapData bitmapData);

        IColor GetPixel(int x, int y);
        void SetPixel(int x, int y, IColor color);
        void SetResolution(float xDpi, float yDpi);
        /// <summary>
        /// Returns object, so callers must cast; the typed Clone overloads above copy a region into
        /// a given pixel format instead.
        /// </summary>
        object Clone();
        void Dispose();
        /// <summary>
        /// Clasess Image methods
        /// </summary>
        IEncoderParameters GetEncoderParameterList(System.Guid encoder);
        void Save(string filename);
        void Save(string filename, IImageFormat format);
        void Save(string filename, IImageCodecInfo encoder, IEncoderParameters encoderParams);
        void Save(System.IO.Stream stream, IImageFormat format);
        void Save(System.IO.Stream stream, IImageCodecInfo encoder, IEncoderParameters encoderParams);
        void SaveAdd(IEncoderParameters encoderParams);
        void SaveAdd(IImage image, IEncoderParameters encoderParams);
        /// <summary>
        /// pageUnit is passed by ref, so the caller must supply an initialized variable, and the
        /// implementation may overwrite it.
        /// </summary>
        IRectangleF GetBounds(ref GraphicsUnit pageUnit);
        int GetFrameCount(IFrameDimension dimension);
        int SelectActiveFrame(IFrameDimension dimension, int frameIndex);
        void RotateFlip(RotateFlipType rotateFlipType);
        IPropertyItem GetPropertyItem(int propid);
        void RemovePropertyItem(int propid);
        void SetPropertyItem(IPropertyItem propitem);
        /// <summary>
        /// Every implementing class already satisfies this member through System.Object's public
        /// virtual Equals.
        /// </summary>
        bool Equals(object obj);

        IImage Image { get; }
        /// <summary>
        /// These are instance members, so an existing IBitmap is needed to create another.
        /// </summary>
        IBitmap FromHicon(nint hicon);
        IBitmap FromResource(nint hinstance, string bitmapName);
    }
    public interface IBitmapData
    {
        int Width { get; set; }
        int Height { get; set; }
        int Stride { get; set; }
        PixelFormat PixelFormat { get; set; }
        nint Scan0 { get; set; }
        int Reserved { get; set; }
        bool Equals(object obj);
    }

    #region  = Tools =

    public interface IBox
    {
        DialogResult Show(string text, string caption);
        DialogResult Show(string text);
        DialogResult Show(string text, string caption, BoxButtons buttons, BoxIcon icon);
        DialogResult Show(string text, string caption, BoxButtons buttons);
    }
    #endregion
    /// <summary>
    /// BRUSH
    /// </summary>
    public enum FillMode
    {
        Alternate,   // 0
        Winding,   // 1,
    }
    public interface IBrush
    {
        object Clone();
        void Dispose();
        bool Equals(object obj);
    }

    public enum FlushIntention
    {
        Flush = 0,
        Sync = 1,
    }
    /// <summary>
    /// Values are separate bits, so styles combine with bitwise OR: Bold | Underline is 5, and a
    /// test for Italic must mask with &amp; rather than compare with ==.
    /// </summary>
    public enum FontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8,
    }
    public enum HotkeyPrefix
    {
        None = 0,
        Show = 1,
        Hide = 2,
    }
}
