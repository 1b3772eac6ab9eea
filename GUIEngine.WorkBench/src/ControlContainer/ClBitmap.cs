/*
 * Wraps a System.Drawing.Bitmap behind the engine's IBitmap interface and forwards each member to
 * the native bitmap held in internalObject. Interface arguments are cast to their Cl wrapper
 * classes so the native object can be read through NativeObject, and results come back wrapped in
 * new Cl objects. Enum values in both directions pass through the Enum* converter classes.
 * Instance members share one native bitmap, so each LockBits call must be matched by UnlockBits
 * with the data it returned, and Dispose ends that bitmap for every holder of the reference.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClBitmap.
	/// </summary>
	internal class ClBitmap:IBitmap
	{
		/// <summary>
		/// The native bitmap that members forward to. Several constructors and the NativeObject
		/// setter store a reference they were given, so it may be shared with the caller or with
		/// other wrappers.
		/// </summary>
		private System.Drawing.Bitmap internalObject;
		/// <summary>
		/// Gives the other wrapper classes access to the native bitmap; assigning a new one
		/// replaces it without disposing the old one.
		/// </summary>
		internal  System.Drawing.Bitmap NativeObject
		{
			get{return internalObject;}
			set{internalObject = value;}
		}

		/// <summary>
		/// Creates an empty bitmap of the given pixel size, in the native default format of 32 bits
		/// per pixel with alpha.
		/// </summary>
		public ClBitmap(int width, int height)
		{
			internalObject = new Bitmap(width,height);
		}
		
		/// <summary>
		/// Creates a copy of source scaled to size. Source must be a ClImage and size a ClSize; any
		/// other implementation leaves the cast result null and the next line throws a
		/// NullReferenceException. The same cast rule holds for every interface argument below.
		/// </summary>
		public ClBitmap(IImage source, ISize size)
		{
			ClImage cSource = source as ClImage;
			ClSize cSize = size as ClSize;
			internalObject = new Bitmap(cSource.NativeObject,cSize.NativeObject);
		}

		/// <summary>
		/// Same as the size overload with plain numbers; for example, 32 and 32 gives a 32x32
		/// scaled copy.
		/// </summary>
		public ClBitmap(IImage source, int width, int height)
		{
			ClImage cSource = source as ClImage;
			internalObject = new Bitmap(cSource.NativeObject,width,height);
		}

		/// <summary>
		/// Loads the file and copies its pixels into a new bitmap, so the loaded one can be
		/// disposed at the end. A Bitmap opened from a file keeps that file locked until it is
		/// disposed, so the copy leaves the file free. Only the drawn pixels carry over, not the
		/// file's format, resolution or metadata.
		/// </summary>
		public ClBitmap(string fileName)
		{
			System.Drawing.Bitmap original = new Bitmap(fileName);
			internalObject = new Bitmap(original.Width,original.Height);
			Graphics g = Graphics.FromImage(internalObject);
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Draws at the original pixel size whatever its DPI, clipped to the same rectangle, so
			// a 640x480 file fills the 640x480 copy exactly.
			g.DrawImageUnscaledAndClipped(original, new Rectangle(0,0,original.Width,original.Height));
			// Releases the drawing surface, then the loaded bitmap, which frees the file.
			g.Dispose();
			original.Dispose();
		}

		/// <summary>
		/// Copies im's image into a new bitmap of the same size.
		/// </summary>
		public ClBitmap(IImage im)
		{
			ClImage cIm = im as ClImage;
			internalObject = new Bitmap(cIm.NativeObject);
		}

		/// <summary>
		/// Accepts either a ClImage or a raw Bitmap and shares its native bitmap without copying. A
		/// ClImage whose native image is not a Bitmap gives null from the cast, and any other
		/// object sets nothing, so NativeObject stays null.
		/// </summary>
		public ClBitmap(object obj )
		{
			if(obj is ClImage)
				internalObject = ((ClImage)obj).NativeObject as System.Drawing.Bitmap;
			if(obj is System.Drawing.Bitmap)
				internalObject = obj as Bitmap;
		}

		/// <summary>
		/// Stores obj itself, so the wrapper and the caller share one bitmap and disposing either
		/// affects both.
		/// </summary>
		public ClBitmap(System.Drawing.Bitmap obj)
		{
			 internalObject = obj;
		}

		public object Tag
		{
			get{return internalObject.Tag;}
			set{internalObject.Tag = value;}
		}

		public ISizeF PhysicalDimension
		{
			get{return new ClSizeF(internalObject.PhysicalDimension);}
		}

		public ISize Size
		{
			get{return new ClSize(internalObject.Size);}
		}
		
		public int Width
		{
			get{return internalObject.Width;}
		}
		
		public int Height
		{
			get{return internalObject.Height;}
		}

		public float HorizontalResolution
		{
			get{return internalObject.HorizontalResolution;}
		}

		public float VerticalResolution
		{
			get{return internalObject.VerticalResolution;}
		}

		public int Flags
		{
			get{return internalObject.Flags;}
		}

		public IImageFormat RawFormat
		{
			get{return new ClImageFormat(internalObject.RawFormat);}
		}

		public IImage Image
		{
			// Gives a new ClImage the same native object, typed as Image, on each read.
			get{System.Drawing.Image imag = internalObject; return new ClImage(imag);}
		}

		public PixelFormat PixelFormat
		{
			get{return EnumPixelFormat.I2W_PixelFormat(internalObject.PixelFormat);}
		}

		public IColorPalette Palette
		{
			// System.Drawing returns a copy of the palette, so changes to it reach the bitmap only
			// after the palette is assigned back through the setter.
			get{return new ClColorPalette(internalObject.Palette);}
			set{ClColorPalette cValue = value as ClColorPalette; internalObject.Palette = cValue.NativeObject;}
		}

		public Guid[] FrameDimensionsList
		{
			get{return internalObject.FrameDimensionsList;}
		}

		public int[] PropertyIdList
		{
			get{return internalObject.PropertyIdList;}
		}

		public IPropertyItem[] PropertyItems
		{
			get
			{
				// Builds one ClPropertyItem for each native metadata item, in native order; a
				// bitmap with no metadata gives an empty array. The native PropertyItems property
				// is read again for each length check and each element.
				ClPropertyItem[] Props = new ClPropertyItem[internalObject.PropertyItems.Length];
				for(int x = 0;x < internalObject.PropertyItems.Length;x++)
				Props[x] = new ClPropertyItem((System.Drawing.Imaging.PropertyItem) internalObject.PropertyItems.GetValue(x));
				return Props;
			}
		}

		/// <summary>
		/// Returns a new GDI bitmap handle, which the caller owns and must release with the Windows
		/// DeleteObject call.
		/// </summary>
		public IntPtr GetHbitmap()
		{
			return internalObject.GetHbitmap();
		}

		public void MakeTransparent()
		{internalObject.MakeTransparent();}

		public void MakeTransparent(IColor transparentColor)
		{
			ClColor cCol = transparentColor as ClColor;
			internalObject.MakeTransparent(cCol.NativeObject);
		}

		/// <summary>
		/// Locks the pixel memory inside rect after converting flags and format to System.Drawing
		/// values. The returned ClBitmapData must later be passed to UnlockBits.
		/// </summary>
		public IBitmapData LockBits(IRectangle rect,ImageLockMode flags,PixelFormat format)
		{
			ClRectangle crect = rect as ClRectangle;
			return new ClBitmapData(internalObject.LockBits(crect.NativeObject,EnumImageLockMode.W2I_ImageLockMode(flags),EnumPixelFormat.W2I_PixelFormat(format)));
		}

		public void UnlockBits(IBitmapData bitmapdata)
		{
			// bitmapdata must be the ClBitmapData that LockBits returned for this bitmap.
			ClBitmapData bdata = bitmapdata as ClBitmapData;
			internalObject.UnlockBits(bdata.NativeObject);
		}

		/// <summary>
		/// Does not touch this instance's bitmap; it builds a bitmap from the icon handle and wraps
		/// it in a new ClBitmap. FromResource below works the same way.
		/// </summary>
		public IBitmap FromHicon(IntPtr hicon)
		{
			return new ClBitmap(System.Drawing.Bitmap.FromHicon(hicon));
		}

		public IBitmap FromResource(IntPtr hinstance,string bitmapName)
		{
			return new ClBitmap(System.Drawing.Bitmap.FromResource(hinstance,bitmapName));
		}

		public IntPtr GetHbitmap(IColor background)
		{
			ClColor cBackground = background as ClColor;
			return internalObject.GetHbitmap(cBackground.NativeObject);
		}
		
		/// <summary>
		/// Returns a new icon handle, which the caller must release with DestroyIcon.
		/// </summary>
		public IntPtr GetHicon()
		{
			return internalObject.GetHicon() ;
		}
		
		/// <summary>
		/// Copies the pixels inside rect into a new bitmap of the requested format. rect must lie
		/// within the bitmap; for example, (0,0,16,16) on a 32x32 image copies its top-left
		/// quarter.
		/// </summary>
		public IBitmap Clone (IRectangle rect, PixelFormat format)
		{
			ClRectangle crect = rect as ClRectangle;
			return new ClBitmap(internalObject.Clone(crect.NativeObject,EnumPixelFormat.W2I_PixelFormat(format)));
		}
		
		public IBitmap Clone(IRectangleF rect, PixelFormat format)
		{
			ClRectangleF crect = rect as ClRectangleF;
			return new ClBitmap(internalObject.Clone(crect.NativeObject,EnumPixelFormat.W2I_PixelFormat(format)));
		}
		
		/// <summary>
		/// Locks into the caller-supplied buffer described by bitmapData and wraps the native data
		/// it gets back in a new ClBitmapData.
		/// </summary>
		public IBitmapData LockBits(IRectangle rect, ImageLockMode flags, PixelFormat format, IBitmapData bitmapData)
		{
			ClBitmapData bdata = bitmapData as ClBitmapData;
			ClRectangle crect = rect as ClRectangle;
			return new ClBitmapData(internalObject.LockBits(crect.NativeObject,EnumImageLockMode.W2I_ImageLockMode(flags),EnumPixelFormat.W2I_PixelFormat(format),bdata.NativeObject));
		}
		
		/// <summary>
		/// x must lie in 0..Width-1 and y in 0..Height-1.
		/// </summary>
		public IColor GetPixel(int x, int y)
		{
			return new ClColor(internalObject.GetPixel(x,y));
		}
		
		public void SetPixel(int x, int y, IColor color)
		{
			ClColor cCol = color as ClColor;
			internalObject.SetPixel(x,y,cCol.NativeObject);
		}
		
		public void SetResolution(float xDpi, float yDpi)
		{
			internalObject.SetResolution(xDpi,yDpi);
		}
		/// <summary>
		/// Returns a full copy owned by the new wrapper, so disposing the clone leaves this bitmap
		/// intact.
		/// </summary>
		public object Clone()
		{
			return new ClBitmap((Bitmap)internalObject.Clone());
		}
		
		/// <summary>
		/// Disposes the native bitmap, which also ends it for any other wrapper or caller holding
		/// the same reference.
		/// </summary>
		public void Dispose()
		{
			internalObject.Dispose();
		}

		public IEncoderParameters GetEncoderParameterList(System.Guid encoder)
		{
			return new ClEncoderParameters(internalObject.GetEncoderParameterList(encoder));
		}

		public void Save(string filename)
		{
			internalObject.Save(filename);
		}

		public void Save(string filename, IImageFormat format)
		{
			ClImageFormat cFormat = format as ClImageFormat;
			internalObject.Save(filename,cFormat.NativeObject);
		}

		public void Save(string filename, IImageCodecInfo encoder,IEncoderParameters encoderParams)
		{
			ClImageCodecInfo cCodec = encoder as ClImageCodecInfo;
			ClEncoderParameters cParam = encoderParams as ClEncoderParameters;
			internalObject.Save(filename,cCodec.NativeObject,cParam.NativeObject);
		}

		public void Save(System.IO.Stream stream, IImageFormat format)
		{
			ClImageFormat cFormat = format as ClImageFormat;
			internalObject.Save(stream,cFormat.NativeObject);
		}
		
		public void Save(System.IO.Stream stream, IImageCodecInfo encoder, IEncoderParameters encoderParams)
		{
			ClImageCodecInfo cCodec = encoder as ClImageCodecInfo;
			ClEncoderParameters cParam = encoderParams as ClEncoderParameters;
			internalObject.Save(stream,cCodec.NativeObject,cParam.NativeObject);
		}

		/// <summary>
		/// Appends a frame to the file or stream written by an earlier multi-frame Save.
		/// </summary>
		public void SaveAdd(IEncoderParameters encoderParams)
		{
			ClEncoderParameters cParam = encoderParams as ClEncoderParameters;
			internalObject.SaveAdd(cParam.NativeObject);
		}
		
		public void SaveAdd(IImage image, IEncoderParameters encoderParams)
		{
			ClImage cImage = image as ClImage;
			ClEncoderParameters cParam = encoderParams as ClEncoderParameters;
			internalObject.SaveAdd(cImage.NativeObject,cParam.NativeObject);}

		/// <summary>
		/// The converted unit is passed by reference to the native call, which can set it to the
		/// unit of the returned bounds. That update stays in the local variable, so pageUnit keeps
		/// the value it was called with.
		/// </summary>
		public IRectangleF GetBounds(ref GraphicsUnit pageUnit)
		{
			System.Drawing.GraphicsUnit unit = EnumGraphicsUnit.W2I_GraphicsUnit(pageUnit);
			return new ClRectangleF(internalObject.GetBounds(ref unit));
		}
		
		public int GetFrameCount(IFrameDimension dimension)
		{
			ClFrameDimension cDimension = dimension as ClFrameDimension;
			return internalObject.GetFrameCount(cDimension.NativeObject);
		}
		
		public int SelectActiveFrame(IFrameDimension dimension,int frameIndex)
		{
			ClFrameDimension cDimension = dimension as ClFrameDimension;
			return internalObject.SelectActiveFrame(cDimension.NativeObject,frameIndex);
		}
		
		public void RotateFlip(RotateFlipType rotateFlipType)
		{
			internalObject.RotateFlip(EnumRotateFlipType.W2I_RotateFlipType(rotateFlipType));
		}
		public IPropertyItem GetPropertyItem(int propid)
		{
			return new ClPropertyItem(internalObject.GetPropertyItem(propid));
		}
		
		public void RemovePropertyItem(int propid)
		{
			internalObject.RemovePropertyItem(propid);
		}
		
		public void SetPropertyItem(IPropertyItem propitem)
		{
			ClPropertyItem cProp = propitem as ClPropertyItem;
			internalObject.SetPropertyItem(cProp.NativeObject);
		}

		/// <summary>
		/// Two wrappers are equal when they hold the same native bitmap; any other argument, such
		/// as a raw Bitmap, is compared with the native bitmap directly. Bitmap uses object
		/// reference equality, so pixel contents are never compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			ClBitmap other = obj as ClBitmap;
			if(other != null)
				return internalObject.Equals(other.internalObject);
			return internalObject.Equals(obj);
		}
	}
}
