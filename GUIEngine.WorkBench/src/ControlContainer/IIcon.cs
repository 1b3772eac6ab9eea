/*
 * Declares an icon wrapper with a read-only size and handle, cloning, disposal, saving to a stream
 * and conversion to IBitmap. Its lookup methods are instance members, so a caller needs an IIcon
 * in hand to reach them.
 */
using System;
using System.IO;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IIcon
    {
        IntPtr Handle { get; }
        int Height { get; }
        ISize Size { get; }
        int Width { get; }
        object Clone();
        void Dispose();
        void Save(Stream outputStream);
        IIcon ExtractAssociatedIcon(string filePath);
        IIcon FromHandle(IntPtr handle);
        IBitmap ToBitmap();
    }
}
