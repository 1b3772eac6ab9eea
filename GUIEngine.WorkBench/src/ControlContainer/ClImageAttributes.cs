/*
 * Wraps a System.Drawing.Imaging.ImageAttributes, the set of color adjustments applied when an
 * image is drawn, and forwards each call to it. Most adjustments come as Set and Clear pairs.
 * Overloads without a ColorAdjustType act on the default category, and those with one act only on
 * that category, for example bitmaps or brushes. Interface enums are converted through the Enum*
 * classes, and matrix, color and palette arguments must be the matching Cl wrappers so their
 * native objects can be read.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClImageAttributes.
	/// </summary>
	internal class ClImageAttributes:IImageAttributes
	{
		private System.Drawing.Imaging.ImageAttributes internalObject;

		internal ImageAttributes NativeObject
		{
			get{return internalObject;}
		}

		public ClImageAttributes()
		{
			internalObject = new ImageAttributes();
		}
		
		public ClImageAttributes(System.Drawing.Imaging.ImageAttributes obj)
		{
			internalObject = obj;
		}

		public void Dispose()
		{
			internalObject.Dispose();
		}
		
		/// <summary>
		/// The copy belongs to the new wrapper and is disposed separately from this one.
		/// </summary>
		public object Clone()
		{
			return new ClImageAttributes((ImageAttributes)internalObject.Clone());
		}
		
		public void SetColorMatrix(IColorMatrix newColorMatrix)
		{
			ClColorMatrix cNewColorMatrix = newColorMatrix as ClColorMatrix;
			internalObject.SetColorMatrix(cNewColorMatrix.NativeObject);
		}
		
		public void SetColorMatrix(IColorMatrix newColorMatrix, ColorMatrixFlag flags)
		{
			ClColorMatrix cNewColorMatrix = newColorMatrix as ClColorMatrix;
			internalObject.SetColorMatrix(cNewColorMatrix.NativeObject,EnumColorMatrixFlag.W2I_ColorMatrixFlag(flags));
		}
		
		public void SetColorMatrix(IColorMatrix newColorMatrix, ColorMatrixFlag mode, ColorAdjustType type)
		{
			ClColorMatrix cNewColorMatrix = newColorMatrix as ClColorMatrix;
			internalObject.SetColorMatrix(cNewColorMatrix.NativeObject,EnumColorMatrixFlag.W2I_ColorMatrixFlag(mode),EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearColorMatrix()
		{
			internalObject.ClearColorMatrix();
		}
		
		public void ClearColorMatrix(ColorAdjustType type)
		{
			internalObject.ClearColorMatrix(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// grayMatrix is used for gray pixels when the flags select separate handling of grays.
		/// </summary>
		public void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix)
		{
			ClColorMatrix cNewMatrix = newColorMatrix as ClColorMatrix;
			ClColorMatrix cGrayMatrix = grayMatrix as ClColorMatrix;
			internalObject.SetColorMatrices(cNewMatrix.NativeObject,cGrayMatrix.NativeObject);
		}
		
		public void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix, ColorMatrixFlag flags)
		{
			ClColorMatrix cNewMatrix = newColorMatrix as ClColorMatrix;
			ClColorMatrix cGrayMatrix = grayMatrix as ClColorMatrix;
			internalObject.SetColorMatrices(cNewMatrix.NativeObject,cGrayMatrix.NativeObject,EnumColorMatrixFlag.W2I_ColorMatrixFlag(flags));
		}
		
		public void SetColorMatrices(IColorMatrix newColorMatrix, IColorMatrix grayMatrix, ColorMatrixFlag mode, ColorAdjustType type)
		{
			ClColorMatrix cNewMatrix = newColorMatrix as ClColorMatrix;
			ClColorMatrix cGrayMatrix = grayMatrix as ClColorMatrix;
			internalObject.SetColorMatrices(cNewMatrix.NativeObject,cGrayMatrix.NativeObject,EnumColorMatrixFlag.W2I_ColorMatrixFlag(mode),EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// Each channel above threshold (0..1) becomes full and each channel below it becomes zero.
		/// With 0.5, a red of 200 (0.78) becomes 255 and a green of 100 (0.39) becomes 0.
		/// </summary>
		public void SetThreshold(float threshold)
		{
			internalObject.SetThreshold(threshold);
		}
		
		public void SetThreshold(float threshold, ColorAdjustType type)
		{
			internalObject.SetThreshold(threshold,EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearThreshold()
		{
			internalObject.ClearThreshold();
		}
		
		public void ClearThreshold(ColorAdjustType type)
		{
			internalObject.ClearThreshold(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// Applies gamma correction to the category; 1.0 leaves colors unchanged.
		/// </summary>
		public void SetGamma(float gamma)
		{
			internalObject.SetGamma(gamma);
		}
		
		public void SetGamma(float gamma, ColorAdjustType type)
		{
			internalObject.SetGamma(gamma,EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearGamma()
		{
			internalObject.ClearGamma();
		}
		
		public void ClearGamma(ColorAdjustType type)
		{
			internalObject.ClearGamma(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// Turns off color adjustment for the category but keeps the stored settings; ClearNoOp
		/// turns adjustment back on.
		/// </summary>
		public void SetNoOp()
		{
			internalObject.SetNoOp();
		}
		
		public void SetNoOp(ColorAdjustType type)
		{
			internalObject.SetNoOp(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearNoOp()
		{
			internalObject.ClearNoOp();
		}
		
		public void ClearNoOp(ColorAdjustType type)
		{
			internalObject.ClearNoOp(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// Pixels whose every channel lies between the matching channels of colorLow and colorHigh
		/// become transparent. With (0,0,0) and (10,10,10), the pixel (5,8,3) is dropped and
		/// (5,20,3) is kept.
		/// </summary>
		public void SetColorKey(IColor colorLow, IColor colorHigh)
		{
			ClColor cColLow = colorLow as ClColor;
			ClColor cColHigh = colorHigh as ClColor;
				internalObject.SetColorKey(cColLow.NativeObject,cColHigh.NativeObject);
		}
		
		public void SetColorKey(IColor colorLow, IColor colorHigh,ColorAdjustType type)
		{
			ClColor cColLow = colorLow as ClColor;
			ClColor cColHigh = colorHigh as ClColor;
			internalObject.SetColorKey(cColLow.NativeObject,cColHigh.NativeObject,EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearColorKey()
		{
			internalObject.ClearColorKey();
		}
		
		public void ClearColorKey(ColorAdjustType type)
		{
			internalObject.ClearColorKey(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// Limits drawn output to a single CMYK channel, chosen by the converted flag.
		/// </summary>
		public void SetOutputChannel(ColorChannelFlag flags)
		{
			internalObject.SetOutputChannel(EnumColorChannelFlag.W2I_ColorChannelFlag(flags));
		}
		
		public void SetOutputChannel(ColorChannelFlag flags, ColorAdjustType type)
		{
			internalObject.SetOutputChannel(EnumColorChannelFlag.W2I_ColorChannelFlag(flags),EnumColorAdjustType.W2I_ColorAdjustType(type));
		}

		public void ClearOutputChannel()
		{
			internalObject.ClearOutputChannel();
		}
		
		public void ClearOutputChannel(ColorAdjustType type)
		{
			internalObject.ClearOutputChannel(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		/// <summary>
		/// colorProfileFilename names the color profile file used with the output channel setting.
		/// </summary>
		public void SetOutputChannelColorProfile(string colorProfileFilename)
		{
			internalObject.SetOutputChannelColorProfile(colorProfileFilename);
		}
		
		public void SetOutputChannelColorProfile(string colorProfileFilename, ColorAdjustType type)
		{
			internalObject.SetOutputChannelColorProfile(colorProfileFilename,EnumColorAdjustType.W2I_ColorAdjustType(type));
		}

		public void ClearOutputChannelColorProfile()
		{
			internalObject.ClearOutputChannelColorProfile();
		}
		
		public void ClearOutputChannelColorProfile(ColorAdjustType type)
		{
			internalObject.ClearOutputChannelColorProfile(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearRemapTable()
		{
			internalObject.ClearRemapTable();
		}
		public void ClearRemapTable(ColorAdjustType type)
		{
			internalObject.ClearRemapTable(EnumColorAdjustType.W2I_ColorAdjustType(type));
		}
		
		public void ClearBrushRemapTable()
		{internalObject.ClearBrushRemapTable();}
		
		public void SetWrapMode(WrapMode mode)
		{
			internalObject.SetWrapMode(EnumWrapMode.W2I_WrapMode(mode));
		}
		
		/// <summary>
		/// Unlike the other members, this takes a System.Drawing.Color directly; that color fills
		/// the border when mode is Clamp.
		/// </summary>
		public void SetWrapMode(WrapMode mode, System.Drawing.Color color)
		{
			internalObject.SetWrapMode(EnumWrapMode.W2I_WrapMode(mode),color);
		}
		
		public void SetWrapMode(WrapMode mode, System.Drawing.Color color, bool clamp)
		{
			internalObject.SetWrapMode(EnumWrapMode.W2I_WrapMode(mode),color,clamp);
		}
		
		/// <summary>
		/// Adjusts palette in place using this object's settings for type; nothing is returned.
		/// </summary>
		public void GetAdjustedPalette(IColorPalette palette,ColorAdjustType type)
		{
			ClColorPalette cPal = palette as ClColorPalette;
			internalObject.GetAdjustedPalette(cPal.NativeObject,EnumColorAdjustType.W2I_ColorAdjustType(type));
		}

		public bool Equals(object obj)
		{
			ClImageAttributes other = obj as ClImageAttributes;
			// Compares against the other wrapper's native attributes, or against obj itself when
			// obj is not a ClImageAttributes.
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}

		/// <summary>
		/// Explicit IImageAttributes implementation that returns the runtime type of this object,
		/// ClImageAttributes or a subclass of it.
		/// </summary>
		System.Type IImageAttributes.GetType()
		{
			return this.GetType();
		}
	}
}
