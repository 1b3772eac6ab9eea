/*
 * Exposes the WinForms ControlPaint drawing helpers through the engine's own interfaces, so
 * callers pass ISurface, IRectangle, IColor and engine enum values instead of native types. Every
 * method unwraps each interface argument to its concrete wrapper with an `as` cast and reads that
 * wrapper's NativeObject. Engine enum values are converted with the matching Enum*.W2I_* method,
 * and the call then goes to a static ControlPaint member. Color results come back inside a new
 * ClColor. The methods write no fields, so calls can come in any order.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Every interface argument must be the concrete wrapper this class casts to: Surface,
	/// ClRectangle, ClColor, ClBitmap, ClImage, ClSize, ClPoint, ClFont, ClRectangleF or
	/// ClStringFormat. If it is null or another implementation, the `as` cast yields null and the
	/// NativeObject read that follows throws NullReferenceException before anything is drawn.
	/// </summary>
	public class ClControlPaint : IControlPaint
	{
		/// <summary>
		/// Holds the ControlPaint given to the second constructor and is exposed as NativeObject;
		/// the parameterless constructor leaves it null.
		/// </summary>
		private System.Windows.Forms.ControlPaint internalObject;

		internal System.Windows.Forms.ControlPaint NativeObject{ get{ return internalObject; } }
		public ClControlPaint(){}

		public ClControlPaint(System.Windows.Forms.ControlPaint obj)
		{
			internalObject = obj;
		}

		/// <summary>
		/// Each read builds a new ClColor around the current ContrastControlDark system color, so
		/// two reads give two distinct wrapper objects.
		/// </summary>
		public IColor ContrastControlDark
		{
			get{return new ClColor(System.Windows.Forms.ControlPaint.ContrastControlDark);}
		}

		/// <summary>
		/// Returns a raw GDI bitmap handle from the native call. Nothing here records or releases
		/// it, so the caller owns the handle and its release.
		/// </summary>
		public IntPtr CreateHBitmapTransparencyMask(IBitmap bitmap)
		{
			ClBitmap bitmap_lcl = bitmap as ClBitmap;
			return System.Windows.Forms.ControlPaint.CreateHBitmapTransparencyMask(bitmap_lcl.NativeObject);
		}

		/// <summary>
		/// bitmap must be a ClBitmap and background a ClColor. Both are unwrapped and handed to the
		/// native call, and the returned handle is the caller's to release, as with
		/// CreateHBitmapTransparencyMask.
		/// </summary>
		public IntPtr CreateHBitmap16Bit(IBitmap bitmap, IColor background)
		{
			ClBitmap bitmap_lcl = bitmap as ClBitmap;
			ClColor background_lcl = background as ClColor;
			return System.Windows.Forms.ControlPaint.CreateHBitmap16Bit(bitmap_lcl.NativeObject, background_lcl.NativeObject);
		}

		/// <summary>
		/// monochromeMask is a raw IntPtr passed straight through with no wrapping, such as the
		/// handle CreateHBitmapTransparencyMask returns.
		/// </summary>
		public IntPtr CreateHBitmapColorMask(IBitmap bitmap, IntPtr monochromeMask)
		{
			ClBitmap bitmap_lcl = bitmap as ClBitmap;
			return System.Windows.Forms.ControlPaint.CreateHBitmapColorMask(bitmap_lcl.NativeObject, monochromeMask);
		}

		/// <summary>
		/// percOfDarkDark goes to the native Dark unchanged, so any rule on its range is the native
		/// method's. The native color is wrapped in a new ClColor.
		/// </summary>
		public IColor Dark(IColor baseColor, float percOfDarkDark)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.Dark(baseColor_lcl.NativeObject, percOfDarkDark));
		}

		/// <summary>
		/// Same unwrap-and-wrap path as the two-argument Dark, but it uses the native default
		/// darkening.
		/// </summary>
		public IColor Dark(IColor baseColor)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.Dark(baseColor_lcl.NativeObject));
		}

		public IColor DarkDark(IColor baseColor)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.DarkDark(baseColor_lcl.NativeObject));
		}

		/// <summary>
		/// ButtonBorderStyle here is the engine's own enum, because this file reaches WinForms only
		/// by full qualification. It is therefore converted with
		/// EnumButtonBorderStyle.W2I_ButtonBorderStyle, and the one color and style apply to all
		/// four sides.
		/// </summary>
		public void DrawBorder(ISurface sur, IRectangle bounds, IColor color, ButtonBorderStyle style)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle bounds_lcl = bounds as ClRectangle;
			ClColor color_lcl = color as ClColor;
			System.Windows.Forms.ControlPaint.DrawBorder(sur_lcl.NativeObject, bounds_lcl.NativeObject, color_lcl.NativeObject, EnumButtonBorderStyle.W2I_ButtonBorderStyle(style));
		}

		/// <summary>
		/// In this per-side overload, each side's color is unwrapped and its style converted on its
		/// own, and the widths go through as ints. For example, leftWidth 2 with the other widths
		/// at 1 thickens only the left edge. All four color arguments must be ClColor, even for a
		/// side the caller does not care about.
		/// </summary>
		public void DrawBorder(ISurface sur, IRectangle bounds, IColor leftColor, int leftWidth, ButtonBorderStyle leftStyle, IColor topColor, int topWidth, ButtonBorderStyle topStyle, IColor rightColor, int rightWidth, ButtonBorderStyle rightStyle, IColor bottomColor, int bottomWidth, ButtonBorderStyle bottomStyle)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle bounds_lcl = bounds as ClRectangle;
			ClColor leftColor_lcl = leftColor as ClColor;
			ClColor topColor_lcl = topColor as ClColor;
			ClColor rightColor_lcl = rightColor as ClColor;
			ClColor bottomColor_lcl = bottomColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawBorder(sur_lcl.NativeObject, bounds_lcl.NativeObject, leftColor_lcl.NativeObject, leftWidth, EnumButtonBorderStyle.W2I_ButtonBorderStyle(leftStyle), topColor_lcl.NativeObject, topWidth, EnumButtonBorderStyle.W2I_ButtonBorderStyle(topStyle), rightColor_lcl.NativeObject, rightWidth, EnumButtonBorderStyle.W2I_ButtonBorderStyle(rightStyle), bottomColor_lcl.NativeObject, bottomWidth, EnumButtonBorderStyle.W2I_ButtonBorderStyle(bottomStyle));
		}

		/// <summary>
		/// The three rectangle overloads differ only in whether style and sides are passed; omitted
		/// ones fall back to the native method's defaults.
		/// </summary>
		public void DrawBorder3D(ISurface sur, IRectangle rectangle)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, rectangle_lcl.NativeObject);
		}

		public void DrawBorder3D(ISurface sur, IRectangle rectangle, Border3DStyle style)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumBorder3DStyle.W2I_Border3DStyle(style));
		}

		public void DrawBorder3D(ISurface sur, IRectangle rectangle, Border3DStyle style, Border3DSide sides)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumBorder3DStyle.W2I_Border3DStyle(style), EnumBorder3DSide.W2I_Border3DSide(sides));
		}

		/// <summary>
		/// The coordinate overloads skip the IRectangle wrapper and pass x, y, width and height as
		/// plain ints, so only the surface needs unwrapping. DrawBorder3D(sur, 0, 0, 10, 10) covers
		/// the same area as a ClRectangle at 0,0 sized 10 by 10.
		/// </summary>
		public void DrawBorder3D(ISurface sur, int x, int y, int width, int height)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, x, y, width, height);
		}

		public void DrawBorder3D(ISurface sur, int x, int y, int width, int height, Border3DStyle style)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, x, y, width, height, EnumBorder3DStyle.W2I_Border3DStyle(style));
		}

		public void DrawBorder3D(ISurface sur, int x, int y, int width, int height, Border3DStyle style, Border3DSide sides)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawBorder3D(sur_lcl.NativeObject, x, y, width, height, EnumBorder3DStyle.W2I_Border3DStyle(style), EnumBorder3DSide.W2I_Border3DSide(sides));
		}

		/// <summary>
		/// ButtonState is the engine's enum and goes through EnumButtonState.W2I_ButtonState. The
		/// same conversion serves DrawCheckBox, DrawComboButton, DrawMixedCheckBox,
		/// DrawRadioButton, DrawCaptionButton and DrawScrollButton.
		/// </summary>
		public void DrawButton(ISurface sur, IRectangle rectangle, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawButton(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawButton(ISurface sur, int x, int y, int width, int height, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawButton(sur_lcl.NativeObject, x, y, width, height, EnumButtonState.W2I_ButtonState(state));
		}

		/// <summary>
		/// Two enum conversions run here: the caption button kind through EnumCaptionButton and the
		/// state through EnumButtonState.
		/// </summary>
		public void DrawCaptionButton(ISurface sur, IRectangle rectangle, CaptionButton button, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawCaptionButton(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumCaptionButton.W2I_CaptionButton(button), EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawCaptionButton(ISurface sur, int x, int y, int width, int height, CaptionButton button, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawCaptionButton(sur_lcl.NativeObject, x, y, width, height, EnumCaptionButton.W2I_CaptionButton(button), EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawCheckBox(ISurface sur, IRectangle rectangle, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawCheckBox(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawCheckBox(ISurface sur, int x, int y, int width, int height, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawCheckBox(sur_lcl.NativeObject, x, y, width, height, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawComboButton(ISurface sur, IRectangle rectangle, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawComboButton(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawComboButton(ISurface sur, int x, int y, int width, int height, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawComboButton(sur_lcl.NativeObject, x, y, width, height, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawContainerGrabHandle(ISurface sur, IRectangle bounds)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle bounds_lcl = bounds as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawContainerGrabHandle(sur_lcl.NativeObject, bounds_lcl.NativeObject);
		}

		public void DrawFocusRectangle(ISurface sur, IRectangle rectangle)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawFocusRectangle(sur_lcl.NativeObject, rectangle_lcl.NativeObject);
		}

		/// <summary>
		/// foreColor and backColor must both be ClColor; the two-argument overload above takes no
		/// colors at all.
		/// </summary>
		public void DrawFocusRectangle(ISurface sur, IRectangle rectangle, IColor foreColor, IColor backColor)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			ClColor foreColor_lcl = foreColor as ClColor;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawFocusRectangle(sur_lcl.NativeObject, rectangle_lcl.NativeObject, foreColor_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		public void DrawGrabHandle(ISurface sur, IRectangle rectangle, bool primary, bool enabled)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawGrabHandle(sur_lcl.NativeObject, rectangle_lcl.NativeObject, primary, enabled);
		}

		/// <summary>
		/// pixelsBetweenDots must be a ClSize, and its native size sets the dot spacing; for
		/// example, 8 by 8 puts a dot every 8 pixels across area.
		/// </summary>
		public void DrawGrid(ISurface sur, IRectangle area, ISize pixelsBetweenDots, IColor backColor)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle area_lcl = area as ClRectangle;
			ClSize pixelsBetweenDots_lcl = pixelsBetweenDots as ClSize;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawGrid(sur_lcl.NativeObject, area_lcl.NativeObject, pixelsBetweenDots_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		/// <summary>
		/// image must be a ClImage and background a ClColor. Only x and y are passed for placement;
		/// no size is given.
		/// </summary>
		public void DrawImageDisabled(ISurface sur, IImage image, int x, int y, IColor background)
		{
			Surface sur_lcl = sur as Surface;
			ClImage image_lcl = image as ClImage;
			ClColor background_lcl = background as ClColor;
			System.Windows.Forms.ControlPaint.DrawImageDisabled(sur_lcl.NativeObject, image_lcl.NativeObject, x, y, background_lcl.NativeObject);
		}

		public void DrawLockedFrame(ISurface sur, IRectangle rectangle, bool primary)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawLockedFrame(sur_lcl.NativeObject, rectangle_lcl.NativeObject, primary);
		}

		/// <summary>
		/// There are four DrawMenuGlyph overloads, by rectangle or by coordinates, each with or
		/// without fore and back colors. Every one converts glyph with EnumMenuGlyph.W2I_MenuGlyph.
		/// </summary>
		public void DrawMenuGlyph(ISurface sur, IRectangle rectangle, MenuGlyph glyph)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawMenuGlyph(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumMenuGlyph.W2I_MenuGlyph(glyph));
		}

		public void DrawMenuGlyph(ISurface sur, IRectangle rectangle, MenuGlyph glyph, IColor foreColor, IColor backColor)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			ClColor foreColor_lcl = foreColor as ClColor;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawMenuGlyph(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumMenuGlyph.W2I_MenuGlyph(glyph), foreColor_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		public void DrawMenuGlyph(ISurface sur, int x, int y, int width, int height, MenuGlyph glyph)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawMenuGlyph(sur_lcl.NativeObject, x, y, width, height, EnumMenuGlyph.W2I_MenuGlyph(glyph));
		}

		public void DrawMenuGlyph(ISurface sur, int x, int y, int width, int height, MenuGlyph glyph, IColor foreColor, IColor backColor)
		{
			Surface sur_lcl = sur as Surface;
			ClColor foreColor_lcl = foreColor as ClColor;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawMenuGlyph(sur_lcl.NativeObject, x, y, width, height, EnumMenuGlyph.W2I_MenuGlyph(glyph), foreColor_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		public void DrawMixedCheckBox(ISurface sur, IRectangle rectangle, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawMixedCheckBox(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawMixedCheckBox(ISurface sur, int x, int y, int width, int height, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawMixedCheckBox(sur_lcl.NativeObject, x, y, width, height, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawRadioButton(ISurface sur, IRectangle rectangle, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawRadioButton(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawRadioButton(ISurface sur, int x, int y, int width, int height, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawRadioButton(sur_lcl.NativeObject, x, y, width, height, EnumButtonState.W2I_ButtonState(state));
		}

		/// <summary>
		/// Takes no surface: native reversible drawing works in screen coordinates, and drawing the
		/// same frame again with the same arguments reverses the first drawing.
		/// </summary>
		public void DrawReversibleFrame(IRectangle rectangle, IColor backColor, FrameStyle style)
		{
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawReversibleFrame(rectangle_lcl.NativeObject, backColor_lcl.NativeObject, EnumFrameStyle.W2I_FrameStyle(style));
		}

		/// <summary>
		/// Like DrawReversibleFrame, this takes no surface and works in screen coordinates; both
		/// points must be ClPoint.
		/// </summary>
		public void DrawReversibleLine(IPoint start, IPoint end, IColor backColor)
		{
			ClPoint start_lcl = start as ClPoint;
			ClPoint end_lcl = end as ClPoint;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawReversibleLine(start_lcl.NativeObject, end_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		public void DrawScrollButton(ISurface sur, IRectangle rectangle, ScrollButton button, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawScrollButton(sur_lcl.NativeObject, rectangle_lcl.NativeObject, EnumScrollButton.W2I_ScrollButton(button), EnumButtonState.W2I_ButtonState(state));
		}

		public void DrawScrollButton(ISurface sur, int x, int y, int width, int height, ScrollButton button, ButtonState state)
		{
			Surface sur_lcl = sur as Surface;
			System.Windows.Forms.ControlPaint.DrawScrollButton(sur_lcl.NativeObject, x, y, width, height, EnumScrollButton.W2I_ScrollButton(button), EnumButtonState.W2I_ButtonState(state));
		}

		/// <summary>
		/// outsideRect and insideRect are unwrapped separately and both must be ClRectangle; active
		/// passes through unchanged.
		/// </summary>
		public void DrawSelectionFrame(ISurface sur, bool active, IRectangle outsideRect, IRectangle insideRect, IColor backColor)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle outsideRect_lcl = outsideRect as ClRectangle;
			ClRectangle insideRect_lcl = insideRect as ClRectangle;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawSelectionFrame(sur_lcl.NativeObject, active, outsideRect_lcl.NativeObject, insideRect_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		/// <summary>
		/// The argument order here is surface, color, then bounds, unlike most methods in this
		/// class, which put the rectangle before the colors.
		/// </summary>
		public void DrawSizeGrip(ISurface sur, IColor backColor, IRectangle bounds)
		{
			Surface sur_lcl = sur as Surface;
			ClColor backColor_lcl = backColor as ClColor;
			ClRectangle bounds_lcl = bounds as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawSizeGrip(sur_lcl.NativeObject, backColor_lcl.NativeObject, bounds_lcl.NativeObject);
		}

		public void DrawSizeGrip(ISurface sur, IColor backColor, int x, int y, int width, int height)
		{
			Surface sur_lcl = sur as Surface;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.DrawSizeGrip(sur_lcl.NativeObject, backColor_lcl.NativeObject, x, y, width, height);
		}

		/// <summary>
		/// Five wrappers are unwrapped here, including IRectangleF as ClRectangleF and
		/// IStringFormat as ClStringFormat. s is the only argument passed without conversion.
		/// </summary>
		public void DrawStringDisabled(ISurface sur, string s, IFont font, IColor color, IRectangleF layoutRectangle, IStringFormat format)
		{
			Surface sur_lcl = sur as Surface;
			ClFont font_lcl = font as ClFont;
			ClColor color_lcl = color as ClColor;
			ClRectangleF layoutRectangle_lcl = layoutRectangle as ClRectangleF;
			ClStringFormat format_lcl = format as ClStringFormat;
			System.Windows.Forms.ControlPaint.DrawStringDisabled(sur_lcl.NativeObject, s, font_lcl.NativeObject, color_lcl.NativeObject, layoutRectangle_lcl.NativeObject, format_lcl.NativeObject);
		}

		public void DrawVisualStyleBorder(ISurface sur, IRectangle bounds)
		{
			Surface sur_lcl = sur as Surface;
			ClRectangle bounds_lcl = bounds as ClRectangle;
			System.Windows.Forms.ControlPaint.DrawVisualStyleBorder(sur_lcl.NativeObject, bounds_lcl.NativeObject);
		}

		/// <summary>
		/// Another surface-free reversible call in screen coordinates; filling the same rectangle
		/// again with the same color reverses it.
		/// </summary>
		public void FillReversibleRectangle(IRectangle rectangle, IColor backColor)
		{
			ClRectangle rectangle_lcl = rectangle as ClRectangle;
			ClColor backColor_lcl = backColor as ClColor;
			System.Windows.Forms.ControlPaint.FillReversibleRectangle(rectangle_lcl.NativeObject, backColor_lcl.NativeObject);
		}

		/// <summary>
		/// percOfLightLight mirrors percOfDarkDark in Dark and goes to the native Light unchanged.
		/// </summary>
		public IColor Light(IColor baseColor, float percOfLightLight)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.Light(baseColor_lcl.NativeObject, percOfLightLight));
		}

		public IColor Light(IColor baseColor)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.Light(baseColor_lcl.NativeObject));
		}

		public IColor LightLight(IColor baseColor)
		{
			ClColor baseColor_lcl = baseColor as ClColor;
			return new ClColor(System.Windows.Forms.ControlPaint.LightLight(baseColor_lcl.NativeObject));
		}
	}
}
