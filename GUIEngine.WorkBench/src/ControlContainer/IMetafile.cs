/*
 * Describes a metafile image as an interface. It combines general image members, such as size,
 * resolution, palette, property items, frames and saving, with metafile ones such as the header
 * and record playback. Nearly all reference types in the signatures are themselves interfaces, so
 * callers stay off the concrete drawing classes. Header data comes from GetMetafileHeader, either
 * for this instance or for an outside handle, file or stream.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IMetafile
	{
		Guid[] FrameDimensionsList { get; }

		object Clone();

		void Dispose();

		int[] PropertyIdList { get; }

		IPropertyItem[] PropertyItems { get; }

		bool Equals(object obj);

		//GetEncoderParameterList
		IEncoderParameters GetEncoderParameterList(Guid encoder);
		
		//GetFrameCount
		int GetFrameCount(IFrameDimension dimension);

		//GetHenhmetafile
		IntPtr GetHenhmetafile();

		//GetMetafileHeader
		IMetafileHeader GetMetafileHeader();
		/// <summary>
		/// This overload needs both a metafile handle and a placeable WMF header. The overloads
		/// below take an enhanced-metafile handle, a file name or a stream on their own.
		/// </summary>
		IMetafileHeader GetMetafileHeader(IntPtr hmetafile, IWmfPlaceableFileHeader wmfHeader);
		IMetafileHeader GetMetafileHeader(IntPtr henhmetafile);
		IMetafileHeader GetMetafileHeader(string fileName);
		IMetafileHeader GetMetafileHeader(System.IO.Stream stream);

		//GetPropertyItem
		IPropertyItem GetPropertyItem(int propid);

		/// <summary>
		/// GetBounds takes the unit by ref, so the implementation can write back the unit that the
		/// returned rectangle is measured in.
		/// </summary>
		IRectangleF GetBounds(ref GraphicsUnit pageUnit);

		//PlayRecord
		void PlayRecord(EmfPlusRecordType recordType, int flags, int dataSize, byte[] data);

		//RemovePropertyItem
		void RemovePropertyItem(int propid);

		//RotateFlip
		void RotateFlip(RotateFlipType rotateFlipType);
		
		//Save
		void Save(string filename);
        void Save(string filename, IImageFormat format);
		void Save(string filename, IImageCodecInfo encoder, IEncoderParameters encoderParams);
		void Save(System.IO.Stream stream, IImageFormat format);
		void Save(System.IO.Stream stream, IImageCodecInfo encoder, IEncoderParameters encoderParams);

		//SaveAdd
		void SaveAdd(IEncoderParameters encoderParams);
		void SaveAdd(IImage image, IEncoderParameters encoderParams);

		//SelectActiveFrame
		int SelectActiveFrame(IFrameDimension dimension, int frameIndex);

		//SetPropertyItem
		void SetPropertyItem(IPropertyItem propitem);

		Object Tag { get; set; }

		//PhysicalDimension
		ISizeF PhysicalDimension { get; }

		int Height { get; }

		float HorizontalResolution { get; }

		int Width { get; }

		IImageFormat RawFormat { get; }

		ISize Size { get; }

		float VerticalResolution { get; }

		IColorPalette Palette { get; set; }

		int Flags { get; }

		PixelFormat PixelFormat { get; }

	}
}
