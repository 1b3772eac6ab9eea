using System;
using System.IO;

namespace GUIEngine.WorkBench.ControlContainer
{
    //
    // Summary:
    //     Provides a format-independent mechanism for transferring data.
    public interface IDataObject
    {
        //
        // Summary:
        //     Determines whether data stored in the IDataObject is in
        //     or can be converted to the specified format.
        bool GetDataPresent(Type format);
        //
        // Summary:
        //     Determines whether data stored in this instance is associated with, or can be
        //     converted to, the specified format using the automatic conversion parameter
        //     to determine whether to convert the data to the format.
        bool GetDataPresent(string format, bool autoConvert);
        //
        // Summary:
        //     Determines whether data stored in this instance is associated with, or can be
        //     converted to , the specified format.
        bool GetDataPresent(string format);
        //
        // Summary:
        //     Gets a value indicating whether audio data is available.
        bool ContainsAudio();
        //
        // Summary:
        //     Gets a value indicating whether a list of files is available.
        bool ContainsFileDropList();
        //
        // Summary:
        //     Gets a value indicating whether an image is available.
        bool ContainsImage();
        //
        // Summary:
        //     Gets a value indicating whether text is available.
        bool ContainsText();
        //
        // Summary:
        //     Returns the audio data as a stream.
        System.IO.Stream GetAudioStream();
        //
        // Summary:
        //     Returns the data associated with the specified data format, using an automatic
        //     conversion parameter to determine whether to convert the data to the format.
        object GetData(string format, bool autoConvert);
        //
        // Summary:
        //     Returns the data associated with the specified data format.
        object GetData(string format);
        //
        // Summary:
        //     Returns the data associated with the specified class type format.
        object GetData(Type format);
        //
        // Summary:
        //     Returns a list of all formats that data stored in this instance is associated
        //     with or can be converted to.
        string[] GetFormats(bool autoConvert);
        //
        // Summary:
        //     Returns a list of formats that are stored in this instance, or that can be
        //     converted to native formats.
        string[] GetFormats();
        //
        // Summary:
        //     Returns the stored image.
        IImage GetImage();
        //
        // Summary:
        //     Returns the stored text.
        string GetText();
        //
        // Summary:
        //     Stores sound data from a byte array.
        void SetAudio(byte[] audioBytes);
        //
        // Summary:
        //     Stores sound data from a stream.
        void SetAudio(System.IO.Stream audioStream);
        //
        // Summary:
        //     Stores data in the specified data format.
        void SetData(string format, object data);
        //
        // Summary:
        //     Stores the specified data and its associated format.
        void SetData(Type format, object data);
        //
        // Summary:
        //     Stores the specified data.
        void SetData(object data);
        //
        // Summary:
        //     Stores data in the specified data format, using the specified parameter to determine
        //     whether to convert the data to the format.
        void SetData(string format, bool autoConvert, object data);
        //
        // Summary:
        //     Stores an image.
        void SetImage(IImage image);
        //
        // Summary:
        //     Stores text data.
        void SetText(string textData);
    }
}
