/*
 * Declares an image format identified by a Guid, with instance properties that return the other
 * named formats as IImageFormat values and an Equals for comparing them.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IImageFormat
    {
        Guid Guid { get; }
        IImageFormat MemoryBmp { get; }
        IImageFormat Bmp { get; }
        IImageFormat Emf { get; }
        IImageFormat Wmf { get; }
        IImageFormat Gif { get; }
        IImageFormat Jpeg { get; }
        IImageFormat Png { get; }
        IImageFormat Tiff { get; }
        IImageFormat Exif { get; }
        IImageFormat Icon { get; }
        new bool Equals(object o);
    }
}
