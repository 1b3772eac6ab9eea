/*
 * Wraps System.Drawing Image and Icon objects behind the IImage and IIcon interfaces. Each member
 * forwards to the held native object, and each drawing type it returns is wrapped in its matching
 * Cl class (ClSize, ClBitmap, ClPropertyItem and so on). Interface arguments are unwrapped by
 * casting them to their Cl class and reading NativeObject, so callers must pass objects from this
 * same wrapper family. Enumerations are translated through the Enum helpers: W2I going into the
 * native call and I2W coming back. The factory members (FromFile, FromStream, FromHbitmap,
 * FromHandle, ExtractAssociatedIcon) do not use the held object and return new wrappers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClImage:IImage
	{
		/// <summary>
		/// Native image that every member reads or changes; it is held by reference, so other
		/// wrappers built on the same Image see the same state.
		/// </summary>
		private Image internalObject;

		internal Image NativeObject
		{
			get
			{
				return internalObject;
			}
		}

		public ClImage(Image obj)
		{
			internalObject=obj;
		}
		#region IImage Members

		public IBitmap Bitmap
		{
			get
			{
				// The explicit cast requires the held image to be a Bitmap; any other Image
				// subclass raises InvalidCastException here.
				Bitmap b=(Bitmap)internalObject;	
				return(new ClBitmap(b));			
			}
		}
		public IColor GetPixel(int x,int y)
		{
			// Pixel access needs a Bitmap; x and y must lie in 0..Width-1 and 0..Height-1 of that
			// bitmap.
			Bitmap bm=internalObject as Bitmap;
			Color c=bm.GetPixel(x,y);
			return (new ClColor(c));
		}
		/// <summary>
		/// Takes the native reference of another ClImage rather than copying it, so disposing
		/// either wrapper disposes the image both share; use Clone for an independent copy.
		/// </summary>
		public ClImage(IImage im)
		{
			ClImage cl=im as ClImage;
			internalObject=cl.NativeObject ;
		}

		public object Tag
		{
			get
			{
				return internalObject.Tag;
			}
			set
			{
				internalObject.Tag=value;
			}
		}
		public object InternalObject
		{
			get
			{
				return(internalObject);
			}
		}
		public ISizeF PhysicalDimension
		{
			get
			{
				return(new ClSizeF(internalObject.PhysicalDimension));			
			}
		}
		public ISize Size
		{
			get
			{
				return(new ClSize(internalObject.Size));			
			}
		}

		public int Width
		{
			get
			{
				return (internalObject.Width);			
			}
		}

		public int Height
		{
			get
			{
				return (internalObject.Height);			
			}
		}

		public float HorizontalResolution
		{
			get
			{
				return (internalObject.HorizontalResolution);			
			}
		}

		public float VerticalResolution
		{
			get
			{
				return (internalObject.VerticalResolution);			
			}
		}

		public int Flags
		{
			get
			{
				return (internalObject.Flags);			
			}
		}
		public IImageFormat RawFormat
		{
			get
			{
				return(new ClImageFormat(internalObject.RawFormat));
			}
		}
		public PixelFormat PixelFormat
		{
			get
			{
				// Converts the native pixel format to the interface enum with I2W_PixelFormat; the
				// static pixel-format checks further down convert the other way with
				// W2I_PixelFormat.
				return(EnumPixelFormat.I2W_PixelFormat(internalObject.PixelFormat));
			}
		}
		public IColorPalette Palette
		{
			get
			{
				return(new ClColorPalette(internalObject.Palette));
			}
			set
			{
				// The new palette must come from ClColorPalette, because its native palette is
				// what gets assigned.
				ClColorPalette clPal=value as ClColorPalette;
				internalObject.Palette=clPal.NativeObject;
			}
		}
		public Guid[] FrameDimensionsList
		{
			get
			{
				return(internalObject.FrameDimensionsList);
			}
		}
		public int[] PropertyIdList
		{
			get
			{
				return(internalObject.PropertyIdList);
			}
		}
		public IPropertyItem[] PropertyItems
		{
			get
			{
				// Builds one ClPropertyItem per native item in the same order, so three items give
				// an array of length three. The native PropertyItems property is read again on
				// each pass of the loop.
				ClPropertyItem []pItems=new ClPropertyItem[internalObject.PropertyItems.Length];
				for(int index=0;index<internalObject.PropertyItems.Length;index++)
				{
					pItems[index]=new ClPropertyItem((PropertyItem)internalObject.PropertyItems.GetValue(index));
				}
				return(pItems);
			}
		}

		/// <summary>
		/// This and the other factory overloads ignore internalObject and can be called on any
		/// instance; each returns a wrapper around a newly loaded image.
		/// </summary>
		public IImage FromFile(string filename)
		{
			return( new ClImage(Image.FromFile(filename)));
		}
		public IImage FromFile(string filename,bool useEmbeddedColorManagement)
		{
			return( new ClImage(Image.FromFile(filename,useEmbeddedColorManagement)));			
		}
		public IImage FromStream(System.IO.Stream stream)
		{
			return( new ClImage(Image.FromStream(stream)));
		}
		public IImage FromStream(System.IO.Stream stream,bool useEmbeddedColorManagement)
		{
			return( new ClImage(Image.FromStream(stream,useEmbeddedColorManagement)));			
		}
		public IImage FromStream(System.IO.Stream stream,bool useEmbeddedColorManagement,bool validateImageData)
		{
			return( new ClImage(Image.FromStream(stream,useEmbeddedColorManagement,validateImageData)));			
		}		
		public object Clone()
		{
			// Clones the native image, so the new wrapper owns a separate Image that can be
			// disposed on its own.
			return(new ClImage((Image)internalObject.Clone()));			
		}
		public void Dispose()
		{
			if(internalObject!=null)		
				internalObject.Dispose();			
		}
		public IEncoderParameters GetEncoderParameterList(System.Guid encoder)
		{
			return(new ClEncoderParameters(internalObject.GetEncoderParameterList(encoder)));
		}
		public void Save(string filename)
		{
			 internalObject.Save(filename);
		}
		public void Save(string filename,IImageFormat format)
		{
			// Format must be a ClImageFormat; its native ImageFormat selects the encoder.
			ClImageFormat clFmt=format as ClImageFormat ;
			internalObject.Save(filename,clFmt.NativeObject);
		}
		public void Save(string filename,IImageCodecInfo encoder,IEncoderParameters encoderParams)
		{
			// Both the codec and the parameters must be Cl wrappers, since their native objects
			// are passed on together.
			ClImageCodecInfo clCodec=encoder as ClImageCodecInfo ;
			ClEncoderParameters clEParams=encoderParams as ClEncoderParameters ;
			internalObject.Save(filename,clCodec.NativeObject,clEParams.NativeObject);
		}
		public void Save(System.IO.Stream stream,IImageFormat format)
		{
			ClImageFormat clFmt=format as ClImageFormat ;
			internalObject.Save(stream,clFmt.NativeObject);
		}
		public void Save(System.IO.Stream stream,IImageCodecInfo encoder,IEncoderParameters encoderParams)
		{
			ClImageCodecInfo clCodec=encoder as ClImageCodecInfo ;
			ClEncoderParameters clEParams=encoderParams as ClEncoderParameters ;
			internalObject.Save(stream,clCodec.NativeObject,clEParams.NativeObject);
		}
		/// <summary>
		/// Appends a frame to a multi-frame save that an earlier Save call with encoder parameters
		/// started on this image.
		/// </summary>
		public void SaveAdd(IEncoderParameters encoderParams)
		{
			ClEncoderParameters clEParams=encoderParams as ClEncoderParameters ;
			internalObject.SaveAdd(clEParams.NativeObject);
		}
		public void SaveAdd(IImage image,IEncoderParameters encoderParams)
		{
			ClImage clImg=image as ClImage;
			ClEncoderParameters clEParams=encoderParams as ClEncoderParameters ;
			internalObject.SaveAdd(clImg.NativeObject,clEParams.NativeObject);
		}
		public IRectangleF GetBounds(ref GraphicsUnit pageUnit)
		{
			// The caller's unit is converted to the native enum, GetBounds may overwrite it, and
			// it is converted back. After the call, pageUnit names the unit in which the returned
			// rectangle is expressed.
			System.Drawing.GraphicsUnit pUnit=EnumGraphicsUnit.W2I_GraphicsUnit(pageUnit);
			RectangleF bounds=internalObject.GetBounds(ref pUnit);
			pageUnit=EnumGraphicsUnit.I2W_GraphicsUnit(pUnit);
			return(new ClRectangleF(bounds));
		}
 		public int GetFrameCount(IFrameDimension dimension)
		{
			// Dimension must be a ClFrameDimension; the count is taken along its native
			// FrameDimension.
			ClFrameDimension clDim=dimension as ClFrameDimension;
			return(internalObject.GetFrameCount(clDim.NativeObject));
		}
		public int SelectActiveFrame(IFrameDimension dimension,int frameIndex)
		{
			ClFrameDimension clDim=dimension as ClFrameDimension;
			// frameIndex is zero-based and has to be below GetFrameCount for the same dimension.
			return(internalObject.SelectActiveFrame(clDim.NativeObject,frameIndex));
		}
		public void RotateFlip(RotateFlipType rotateFlipType)
		{
			internalObject.RotateFlip(EnumRotateFlipType.W2I_RotateFlipType(rotateFlipType));		
		}
		public IPropertyItem GetPropertyItem(int propid)
		{
			return(new ClPropertyItem(internalObject.GetPropertyItem(propid)));
		}
		public void RemovePropertyItem(int propid)
		{
			internalObject.RemovePropertyItem(propid);
		}
		public void SetPropertyItem(IPropertyItem propitem)
		{			
			ClPropertyItem clpItem=propitem as ClPropertyItem ;
			internalObject.SetPropertyItem(clpItem.NativeObject);
		}
		public IBitmap FromHbitmap(IntPtr hbitmap)
		{
			// Returns a ClBitmap rather than a ClImage, because Image.FromHbitmap yields a Bitmap.
			return(new ClBitmap(Image.FromHbitmap(hbitmap)));
		}
		public IBitmap FromHbitmap(IntPtr hbitmap,IntPtr hpalette)
		{
			return(new ClBitmap(Image.FromHbitmap(hbitmap,hpalette)));
		}
		public int GetPixelFormatSize(PixelFormat pixfmt)
		{
			return(Image.GetPixelFormatSize(EnumPixelFormat.W2I_PixelFormat(pixfmt)));
		}
		public bool IsAlphaPixelFormat(PixelFormat pixfmt)
		{
			return(Image.IsAlphaPixelFormat(EnumPixelFormat.W2I_PixelFormat(pixfmt)));
		}
		public bool IsExtendedPixelFormat(PixelFormat pixfmt)
		{
			return(Image.IsExtendedPixelFormat(EnumPixelFormat.W2I_PixelFormat(pixfmt)));
		}
		public bool IsCanonicalPixelFormat(PixelFormat pixfmt)
		{
			return(Image.IsCanonicalPixelFormat(EnumPixelFormat.W2I_PixelFormat(pixfmt)));
		}
		public bool Equals(object obj)
		{
			ClImage other=obj as ClImage;
			// Unwraps a ClImage argument so that two wrappers around one native image compare as
			// their images do; any other argument is handed to Image.Equals unchanged.
			return(internalObject.Equals(other!=null ? other.NativeObject : obj));
		}
		#endregion
	}
	internal class ClIcon:IIcon
	{
		private Icon internalObject;
		internal Icon NativeObject
		{
			get
			{
				return internalObject;
			}
		}

		/// <summary>
		/// Loads the icon from the given file path into a new native Icon that this wrapper holds.
		/// </summary>
		public ClIcon(string fileName)
		{
			internalObject=new Icon(fileName);
		}

		public ClIcon(Icon obj)
		{
			internalObject=obj;
		}


		#region IIcon Members

		public IntPtr Handle
		{
			get
			{
				return internalObject.Handle;
			}
		}
		public int Height 
		{
			get
			{
				return internalObject.Height;
			}
		}
		public ISize Size 
		{
			get
			{
				return new ClSize(internalObject.Size);
			}
		}

		public  int Width 
		{
			get
			{
				return internalObject.Width;
			}
		}
		public IIcon ExtractAssociatedIcon(string filePath) 
		{
			// Ignores the held icon and wraps the icon associated with filePath.
			return new ClIcon(Icon.ExtractAssociatedIcon(filePath));
		}
		public object Clone() 
		{
			return new ClIcon((Icon)internalObject.Clone());
		}
		public void Dispose()
		{
			internalObject.Dispose();
		}
		public IIcon FromHandle(IntPtr handle) 
		{
			// Wraps an icon created from an existing native handle; the held icon is not used.
			return new ClIcon(System.Drawing.Icon.FromHandle(handle));
		}
		public void Save(Stream outputStream) 
		{
			internalObject.Save(outputStream);
		}
		public IBitmap ToBitmap()
		{
			return new ClBitmap(internalObject.ToBitmap());
		}
		#endregion
	}
}
