/*
 * Drawing-helper contract for control chrome. It derives lighter and darker shades from a base
 * colour, builds native bitmap handles and masks from an IBitmap, and draws borders, buttons,
 * glyphs, grips, grids and frames onto an ISurface. Most drawing calls come as a pair, one taking
 * x, y, width and height and the other an IRectangle. Among the Draw and Fill calls, only the
 * reversible frame, line and rectangle take no surface.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IControlPaint
    {
        /// <summary>
        /// A fixed colour with no base-colour argument, unlike Dark and Light.
        /// </summary>
        IColor ContrastControlDark { get;}
        /// <summary>
        /// These three calls return native handles as IntPtr. The colour-mask variant takes a
        /// monochrome mask handle as input, such as the IntPtr returned by
        /// CreateHBitmapTransparencyMask.
        /// </summary>
        IntPtr CreateHBitmap16Bit(IBitmap bitmap, IColor background);
        IntPtr CreateHBitmapColorMask(IBitmap bitmap, IntPtr monochromeMask);
        IntPtr CreateHBitmapTransparencyMask(IBitmap bitmap);
        /// <summary>
        /// Dark and Light each have a one-argument form and a form with a float percentage, while
        /// DarkDark and LightLight take only the base colour.
        /// </summary>
        IColor Dark(IColor baseColor);
        IColor Dark(IColor baseColor, float percOfDarkDark);
        IColor DarkDark(IColor baseColor);
        /// <summary>
        /// This overload takes colour, width and style for each side in left, top, right, bottom
        /// order, while the shorter overload uses one colour and style for the whole border.
        /// </summary>
        void DrawBorder(ISurface sur, IRectangle bounds, IColor leftColor, int leftWidth, ButtonBorderStyle leftStyle, IColor topColor, int topWidth, ButtonBorderStyle topStyle, IColor rightColor, int rightWidth, ButtonBorderStyle rightStyle, IColor bottomColor, int bottomWidth, ButtonBorderStyle bottomStyle);
        void DrawBorder(ISurface sur, IRectangle bounds, IColor color, ButtonBorderStyle style);
        /// <summary>
        /// There are three coordinate and three rectangle overloads, which add first a
        /// Border3DStyle and then the Border3DSide set to draw.
        /// </summary>
        void DrawBorder3D(ISurface sur, int x, int y, int width, int height);
        void DrawBorder3D(ISurface sur, int x, int y, int width, int height, Border3DStyle style);
        void DrawBorder3D(ISurface sur, int x, int y, int width, int height, Border3DStyle style, Border3DSide sides);
        void DrawBorder3D(ISurface sur, IRectangle rectangle);
        void DrawBorder3D(ISurface sur, IRectangle rectangle, Border3DStyle style);
        void DrawBorder3D(ISurface sur, IRectangle rectangle, Border3DStyle style, Border3DSide sides);
        /// <summary>
        /// All button-like glyphs here (button, caption button, check box, combo button, mixed
        /// check box, radio button and scroll button) take a ButtonState.
        /// </summary>
        void DrawButton(ISurface sur, int x, int y, int width, int height, ButtonState state);
        void DrawButton(ISurface sur, IRectangle rectangle, ButtonState state);
        void DrawCaptionButton(ISurface sur, int x, int y, int width, int height, CaptionButton button, ButtonState state);
        void DrawCaptionButton(ISurface sur, IRectangle rectangle, CaptionButton button, ButtonState state);
        void DrawCheckBox(ISurface sur, int x, int y, int width, int height, ButtonState state);
        void DrawCheckBox(ISurface sur, IRectangle rectangle, ButtonState state);
        void DrawComboButton(ISurface sur, int x, int y, int width, int height, ButtonState state);
        void DrawComboButton(ISurface sur, IRectangle rectangle, ButtonState state);
        void DrawContainerGrabHandle(ISurface sur, IRectangle bounds);
        /// <summary>
        /// Focus rectangles can be drawn with explicit fore and back colours or without them.
        /// </summary>
        void DrawFocusRectangle(ISurface sur, IRectangle rectangle, IColor foreColor, IColor backColor);
        void DrawFocusRectangle(ISurface sur, IRectangle rectangle);
        void DrawGrabHandle(ISurface sur, IRectangle rectangle, bool primary, bool enabled);
        /// <summary>
        /// Dot spacing comes as an ISize, for example 8 by 8 for a dot every eight pixels in each
        /// direction.
        /// </summary>
        void DrawGrid(ISurface sur, IRectangle area, ISize pixelsBetweenDots, IColor backColor);
        /// <summary>
        /// Draws at a point against a background colour, and has no rectangle overload.
        /// </summary>
        void DrawImageDisabled(ISurface sur, IImage image, int x, int y, IColor background);
        void DrawLockedFrame(ISurface sur, IRectangle rectangle, bool primary);
        /// <summary>
        /// Menu glyphs have four overloads: by coordinates or by rectangle, each with or without
        /// fore and back colours.
        /// </summary>
        void DrawMenuGlyph(ISurface sur, int x, int y, int width, int height, MenuGlyph glyph);
        void DrawMenuGlyph(ISurface sur, int x, int y, int width, int height, MenuGlyph glyph, IColor foreColor, IColor backColor);
        void DrawMenuGlyph(ISurface sur, IRectangle rectangle, MenuGlyph glyph);
        void DrawMenuGlyph(ISurface sur, IRectangle rectangle, MenuGlyph glyph, IColor foreColor, IColor backColor);
        void DrawMixedCheckBox(ISurface sur, int x, int y, int width, int height, ButtonState state);
        void DrawMixedCheckBox(ISurface sur, IRectangle rectangle, ButtonState state);
        void DrawRadioButton(ISurface sur, int x, int y, int width, int height, ButtonState state);
        void DrawRadioButton(ISurface sur, IRectangle rectangle, ButtonState state);
        /// <summary>
        /// The reversible calls take no ISurface, so the target surface is not chosen by the
        /// caller.
        /// </summary>
        void DrawReversibleFrame(IRectangle rectangle, IColor backColor, FrameStyle style);
        void DrawReversibleLine(IPoint start, IPoint end, IColor backColor);
        void DrawScrollButton(ISurface sur, int x, int y, int width, int height, ScrollButton button, ButtonState state);
        void DrawScrollButton(ISurface sur, IRectangle rectangle, ScrollButton button, ButtonState state);
        /// <summary>
        /// Takes both an outside and an inside rectangle, plus an active flag and a back colour.
        /// </summary>
        void DrawSelectionFrame(ISurface sur, bool active, IRectangle outsideRect, IRectangle insideRect, IColor backColor);
        void DrawSizeGrip(ISurface sur, IColor backColor, int x, int y, int width, int height);
        void DrawSizeGrip(ISurface sur, IColor backColor, IRectangle bounds);
        /// <summary>
        /// Text layout uses an IRectangleF and an IStringFormat rather than the IRectangle used by
        /// the other calls.
        /// </summary>
        void DrawStringDisabled(ISurface sur, string s, IFont font, IColor color, IRectangleF layoutRectangle, IStringFormat format);
        void DrawVisualStyleBorder(ISurface sur, IRectangle bounds);
        void FillReversibleRectangle(IRectangle rectangle, IColor backColor);
        IColor Light(IColor baseColor);
        IColor Light(IColor baseColor, float percOfLightLight);
        IColor LightLight(IColor baseColor);
    }
}
