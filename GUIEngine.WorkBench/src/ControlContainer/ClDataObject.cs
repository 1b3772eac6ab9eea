/*
 * Wraps a WinForms DataObject behind the engine's IDataObject, so clipboard and drag-and-drop data
 * can be read and written without WinForms types. Each method forwards to the wrapped object. Only
 * images cross the boundary as wrappers: they go in as a ClImage and come back as a new ClImage.
 */
using System;
using System.IO;
namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClDataObject : IDataObject
	{
		private System.Windows.Forms.DataObject internalObject;

		internal System.Windows.Forms.DataObject NativeObject{ get{ return internalObject; } }
		/// <summary>
		/// Leaves the wrapped object null, so every method on an instance made this way throws
		/// NullReferenceException.
		/// </summary>
		public ClDataObject(){}

		public ClDataObject(System.Windows.Forms.DataObject obj)
		{
			internalObject = obj;
		}

		public object GetData(string format, bool autoConvert)
		{
			return internalObject.GetData(format, autoConvert);
		}

		public object GetData(string format)
		{
			return internalObject.GetData(format);
		}

		public object GetData(Type format)
		{
			return internalObject.GetData(format);
		}

		public bool GetDataPresent(Type format)
		{
			return internalObject.GetDataPresent(format);
		}

		public bool GetDataPresent(string format, bool autoConvert)
		{
			return internalObject.GetDataPresent(format, autoConvert);
		}

		public bool GetDataPresent(string format)
		{
			return internalObject.GetDataPresent(format);
		}

		public string[] GetFormats(bool autoConvert)
		{
			return internalObject.GetFormats(autoConvert);
		}

		public string[] GetFormats()
		{
			return internalObject.GetFormats();
		}

		public bool ContainsAudio()
		{
			return internalObject.ContainsAudio();
		}

		public bool ContainsFileDropList()
		{
			return internalObject.ContainsFileDropList();
		}

		public bool ContainsImage()
		{
			return internalObject.ContainsImage();
		}

		public bool ContainsText()
		{
			return internalObject.ContainsText();
		}

		public Stream GetAudioStream()
		{
			return internalObject.GetAudioStream();
		}

		/// <summary>
		/// The result is always a new ClImage and never null, so check ContainsImage first instead
		/// of testing the result for null.
		/// </summary>
		public IImage GetImage()
		{
			return new ClImage(internalObject.GetImage());
		}

		public string GetText()
		{
			return internalObject.GetText();
		}

		public void SetAudio(byte[] audioBytes)
		{
			internalObject.SetAudio(audioBytes);
		}

		public void SetAudio(Stream audioStream)
		{
			internalObject.SetAudio(audioStream);
		}

		/// <summary>
		/// image must be a ClImage; null or another IImage makes the cast yield null and the
		/// NativeObject read throw NullReferenceException.
		/// </summary>
		public void SetImage(IImage image)
		{
			ClImage image_lcl = image as ClImage;
			internalObject.SetImage(image_lcl.NativeObject);
		}

		public void SetText(string textData)
		{
			internalObject.SetText(textData);
		}

		public void SetData(string format, bool autoConvert, object data)
		{
			internalObject.SetData(format, autoConvert, data);
		}

		public void SetData(string format, object data)
		{
			internalObject.SetData(format, data);
		}

		public void SetData(Type format, object data)
		{
			internalObject.SetData(format, data);
		}

		public void SetData(object data)
		{
			internalObject.SetData(data);
		}
	}
}
