/*
 * Wraps a GDI+ ImageCodecInfo so codec details reach engine code through IImageCodecInfo. Each
 * property reads or writes the wrapped object directly, and Flags is converted in each direction
 * between the engine's flag type and the native one. The two list methods turn the native decoder
 * and encoder arrays into arrays of new wrappers.
 */
using System;
using System.Runtime.InteropServices;
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClImageCodecInfo : IImageCodecInfo
	{
		private System.Drawing.Imaging.ImageCodecInfo internalObject;

		internal System.Drawing.Imaging.ImageCodecInfo NativeObject{ get{ return internalObject; } }
		/// <summary>
		/// Leaves the wrapped object null. Every property and Equals then throw
		/// NullReferenceException, while GetImageDecoders, GetImageEncoders and GetType still work
		/// because they never touch it.
		/// </summary>
		public ClImageCodecInfo(){}

		public ClImageCodecInfo(System.Drawing.Imaging.ImageCodecInfo obj)
		{
			internalObject = obj;
		}

		public Guid Clsid
		{
			get { return internalObject.Clsid; }
			set { internalObject.Clsid = value; }
		}

		public Guid FormatID
		{
			get { return internalObject.FormatID; }
			set { internalObject.FormatID = value; }
		}

		public string CodecName
		{
			get { return internalObject.CodecName; }
			set { internalObject.CodecName = value; }
		}

		public string DllName
		{
			get { return internalObject.DllName; }
			set { internalObject.DllName = value; }
		}

		public string FormatDescription
		{
			get { return internalObject.FormatDescription; }
			set { internalObject.FormatDescription = value; }
		}

		public string FilenameExtension
		{
			get { return internalObject.FilenameExtension; }
			set { internalObject.FilenameExtension = value; }
		}

		public string MimeType
		{
			get { return internalObject.MimeType; }
			set { internalObject.MimeType = value; }
		}

		/// <summary>
		/// The getter converts the native flags with I2W_ImageCodecFlags and the setter converts
		/// back with W2I_ImageCodecFlags, so a value that is set and read again passes through both
		/// conversions.
		/// </summary>
		public ImageCodecFlags Flags
		{
			get { return EnumImageCodecFlags.I2W_ImageCodecFlags(internalObject.Flags); }
			set { internalObject.Flags = EnumImageCodecFlags.W2I_ImageCodecFlags(value); }
		}

		public int Version
		{
			get { return internalObject.Version; }
			set { internalObject.Version = value; }
		}

		public byte[][] SignaturePatterns
		{
			get { return internalObject.SignaturePatterns; }
			set { internalObject.SignaturePatterns = value; }
		}

		public byte[][] SignatureMasks
		{
			get { return internalObject.SignatureMasks; }
			set { internalObject.SignatureMasks = value; }
		}

		/// <summary>
		/// Reads nothing from this instance. The result holds one new wrapper per native decoder in
		/// the same order, so 5 native decoders give a 5-element array; GetImageEncoders does the
		/// same for encoders.
		/// </summary>
		public IImageCodecInfo[] GetImageDecoders()
		{
			System.Drawing.Imaging.ImageCodecInfo[] l_lcl = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
			ClImageCodecInfo[] r_lcl = new ClImageCodecInfo[l_lcl.Length];
			for(int i = 0;i < l_lcl.Length;i++)
			{
				r_lcl[i] = new ClImageCodecInfo(l_lcl[i]);
			}
			return r_lcl;
		}

		public IImageCodecInfo[] GetImageEncoders()
		{
			System.Drawing.Imaging.ImageCodecInfo[] l_lcl = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			ClImageCodecInfo[] r_lcl = new ClImageCodecInfo[l_lcl.Length];
			for(int i = 0;i < l_lcl.Length;i++)
			{
				r_lcl[i] = new ClImageCodecInfo(l_lcl[i]);
			}
			return r_lcl;
		}

		/// <summary>
		/// A ClImageCodecInfo argument is unwrapped first, so two wrappers around the same native
		/// object compare equal; any other object is compared with the native object as is.
		/// </summary>
		public bool Equals(object obj)
		{
			ClImageCodecInfo other = obj as ClImageCodecInfo;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}

		Type IImageCodecInfo.GetType()
		{
			return GetType();
		}

	}
}
