/*
 * Declares the description of one image codec, with all properties settable: identifiers, names,
 * file extension and MIME type, flags, version, and jagged arrays of byte signature patterns and
 * masks. It also has instance methods that return arrays of decoders and encoders.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IImageCodecInfo
    {
        Guid Clsid { get; set; }
        Guid FormatID { get; set; }
        string CodecName { get; set; }
        string DllName { get; set; }
        string FormatDescription { get; set; }
        string FilenameExtension { get; set; }
        string MimeType { get; set; }
        ImageCodecFlags Flags { get; set; }
        int Version { get; set; }
        byte[][] SignaturePatterns { get; set; }
        byte[][] SignatureMasks { get; set; }
        new Type GetType();
        string ToString();
        new bool Equals(object obj);
        int GetHashCode();
        IImageCodecInfo[] GetImageDecoders();
        IImageCodecInfo[] GetImageEncoders();
    }
}
