// Copies of the WinForms/GDI+ enums that the engine's interfaces and translators (Enum*.cs) name; written from those callers.
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer {
	/// <summary>
	/// Members carry no initializers, so they are numbered from 0 in declaration order (World 0,
	/// Pixel 2, Millimeter 6). Inserting or reordering a member shifts every later number, which
	/// matters to anything that casts these by integer.
	/// </summary>
	public enum GraphicsUnit {
		World, Display, Pixel, Point, Inch, Document, Millimeter
	}
	/// <summary>
	/// Numbered 0 to 10 in listed order, so RoundAnchor is 6, Custom 9 and AnchorMask 10; these are
	/// plain sequence numbers, not bit patterns.
	/// </summary>
	public enum LineCap {
		Flat, Square, Round, Triangle, NoAnchor, SquareAnchor, RoundAnchor, DiamondAnchor, ArrowAnchor, Custom, AnchorMask
	}
	/// <summary>
	/// Sequential from 0 in listed order: Default 0, Bitmap 1, Text 4, Count 5, Any 6.
	/// </summary>
	public enum ColorAdjustType {
		Default, Bitmap, Brush, Pen, Text, Count, Any
	}
	/// <summary>
	/// Numbered 0 to 21 by position, so Indexed is 0, Format32bppArgb 16 and Max 21; the integer
	/// records only the position and holds no packed format bits.
	/// </summary>
	public enum PixelFormat {
		Indexed, Gdi, Alpha, PAlpha, Extended, Canonical, Undefined, Format1bppIndexed, Format4bppIndexed, Format8bppIndexed, Format16bppGrayScale,
		Format16bppRgb555, Format16bppRgb565, Format16bppArgb1555, Format24bppRgb, Format32bppRgb, Format32bppArgb, Format32bppPArgb, Format48bppRgb,
		Format64bppArgb, Format64bppPArgb, Max
	}
	/// <summary>
	/// Sequential from 0: None 0, OK 1, Cancel 2, up to No 7.
	/// </summary>
	public enum DialogResult {
		None, OK, Cancel, Abort, Retry, Ignore, Yes, No
	}
	/// <summary>
	/// Numbered 0 to 9 in listed order, from Adjust 0 to SunkenOuter 9.
	/// </summary>
	public enum Border3DStyle {
		Adjust, Bump, Etched, Flat, Raised, RaisedInner, RaisedOuter, Sunken, SunkenInner, SunkenOuter
	}
	/// <summary>
	/// Unlike the sequential enums, each member copies its integer from WinForms ControlStyles. An
	/// int cast between the two keeps every bit, so a combination such as UserPaint |
	/// AllPaintingInWmPaint converts unchanged. Only the bits named here have a member on this
	/// side.
	/// </summary>
	[System.Flags] public enum ControlStyles {
		ContainerControl = (int)WF.ControlStyles.ContainerControl, UserPaint = (int)WF.ControlStyles.UserPaint, Opaque = (int)WF.ControlStyles.Opaque,
		ResizeRedraw = (int)WF.ControlStyles.ResizeRedraw, FixedWidth = (int)WF.ControlStyles.FixedWidth,
		FixedHeight = (int)WF.ControlStyles.FixedHeight, StandardClick = (int)WF.ControlStyles.StandardClick,
		Selectable = (int)WF.ControlStyles.Selectable, UserMouse = (int)WF.ControlStyles.UserMouse,
		SupportsTransparentBackColor = (int)WF.ControlStyles.SupportsTransparentBackColor,
		StandardDoubleClick = (int)WF.ControlStyles.StandardDoubleClick, AllPaintingInWmPaint = (int)WF.ControlStyles.AllPaintingInWmPaint,
		CacheText = (int)WF.ControlStyles.CacheText, EnableNotifyMessage = (int)WF.ControlStyles.EnableNotifyMessage,
		DoubleBuffer = (int)WF.ControlStyles.DoubleBuffer, OptimizedDoubleBuffer = (int)WF.ControlStyles.OptimizedDoubleBuffer,
		UseTextForAccessibility = (int)WF.ControlStyles.UseTextForAccessibility
	}
	/// <summary>
	/// Sequential positions 0 to 16, for example Blackness 0, SourceCopy 12 and Whiteness 16.
	/// </summary>
	public enum CopyPixelOperation {
		Blackness, CaptureBlt, DestinationInvert, MergeCopy, MergePaint, NoMirrorBitmap, NotSourceCopy, NotSourceErase, PatCopy, PatInvert, PatPaint,
		SourceAnd, SourceCopy, SourceErase, SourceInvert, SourcePaint, Whiteness
	}
	/// <summary>
	/// Values are taken from System.Drawing's ContentAlignment, so casts keep the number. No member
	/// is 0, so default(ContentAlignment) matches none of the names.
	/// </summary>
	[System.Flags] public enum ContentAlignment {
		BottomCenter = (int)SD.ContentAlignment.BottomCenter, BottomLeft = (int)SD.ContentAlignment.BottomLeft,
		BottomRight = (int)SD.ContentAlignment.BottomRight, MiddleCenter = (int)SD.ContentAlignment.MiddleCenter,
		MiddleLeft = (int)SD.ContentAlignment.MiddleLeft, MiddleRight = (int)SD.ContentAlignment.MiddleRight,
		TopCenter = (int)SD.ContentAlignment.TopCenter, TopLeft = (int)SD.ContentAlignment.TopLeft, TopRight = (int)SD.ContentAlignment.TopRight
	}
	/// <summary>
	/// Sequential from 0, so Invalid is 0 here, Default 1 and Half 5.
	/// </summary>
	public enum PixelOffsetMode {
		Invalid, Default, HighSpeed, HighQuality, None, Half
	}
	/// <summary>
	/// Sequential from 0: Invalid 0, Bilinear 4, HighQualityBicubic 8.
	/// </summary>
	public enum InterpolationMode {
		Invalid, Default, Low, High, Bilinear, Bicubic, NearestNeighbor, HighQualityBilinear, HighQualityBicubic
	}
	/// <summary>
	/// Each flag takes its integer from the System.Drawing.Imaging enum of the same name, so
	/// combined flags such as Encoder | Decoder cast across unchanged.
	/// </summary>
	[System.Flags] public enum ImageCodecFlags {
		Encoder = (int)SD.Imaging.ImageCodecFlags.Encoder, Decoder = (int)SD.Imaging.ImageCodecFlags.Decoder,
		SupportBitmap = (int)SD.Imaging.ImageCodecFlags.SupportBitmap, SupportVector = (int)SD.Imaging.ImageCodecFlags.SupportVector,
		SeekableEncode = (int)SD.Imaging.ImageCodecFlags.SeekableEncode, BlockingDecode = (int)SD.Imaging.ImageCodecFlags.BlockingDecode,
		Builtin = (int)SD.Imaging.ImageCodecFlags.Builtin, System = (int)SD.Imaging.ImageCodecFlags.System,
		User = (int)SD.Imaging.ImageCodecFlags.User
	}
	/// <summary>
	/// Sequential from 0: ValueTypeByte 0 through ValueTypeRationalRange 7.
	/// </summary>
	public enum EncoderParameterValueType {
		ValueTypeByte, ValueTypeAscii, ValueTypeShort, ValueTypeLong, ValueTypeRational, ValueTypeLongRange, ValueTypeUndefined,
		ValueTypeRationalRange
	}
	/// <summary>
	/// Numbered from 0 in listed order, so ActiveBorder is 0 and Transparent 26. The system colours
	/// sit both before Transparent and after YellowGreen, so no single integer range separates them
	/// from the named colours. Appending a member keeps the existing numbers, while inserting one
	/// shifts all that follow.
	/// </summary>
	public enum KnownColor {
		ActiveBorder, ActiveCaption, ActiveCaptionText, AppWorkspace, Control, ControlDark, ControlDarkDark, ControlLight, ControlLightLight,
		ControlText, Desktop, GrayText, Highlight, HighlightText, HotTrack, InactiveBorder, InactiveCaption, InactiveCaptionText, Info, InfoText, Menu,
		MenuText, ScrollBar, Window, WindowFrame, WindowText, Transparent, AliceBlue, AntiqueWhite, Aqua, Aquamarine, Azure, Beige, Bisque, Black,
		BlanchedAlmond, Blue, BlueViolet, Brown, BurlyWood, CadetBlue, Chartreuse, Chocolate, Coral, CornflowerBlue, Cornsilk, Crimson, Cyan, DarkBlue,
		DarkCyan, DarkGoldenrod, DarkGray, DarkGreen, DarkKhaki, DarkMagenta, DarkOliveGreen, DarkOrange, DarkOrchid, DarkRed, DarkSalmon,
		DarkSeaGreen, DarkSlateBlue, DarkSlateGray, DarkTurquoise, DarkViolet, DeepPink, DeepSkyBlue, DimGray, DodgerBlue, Firebrick, FloralWhite,
		ForestGreen, Fuchsia, Gainsboro, GhostWhite, Gold, Goldenrod, Gray, Green, GreenYellow, Honeydew, HotPink, IndianRed, Indigo, Ivory, Khaki,
		Lavender, LavenderBlush, LawnGreen, LemonChiffon, LightBlue, LightCoral, LightCyan, LightGoldenrodYellow, LightGray, LightGreen, LightPink,
		LightSalmon, LightSeaGreen, LightSkyBlue, LightSlateGray, LightSteelBlue, LightYellow, Lime, LimeGreen, Linen, Magenta, Maroon,
		MediumAquamarine, MediumBlue, MediumOrchid, MediumPurple, MediumSeaGreen, MediumSlateBlue, MediumSpringGreen, MediumTurquoise, MediumVioletRed,
		MidnightBlue, MintCream, MistyRose, Moccasin, NavajoWhite, Navy, OldLace, Olive, OliveDrab, Orange, OrangeRed, Orchid, PaleGoldenrod,
		PaleGreen, PaleTurquoise, PaleVioletRed, PapayaWhip, PeachPuff, Peru, Pink, Plum, PowderBlue, Purple, Red, RosyBrown, RoyalBlue, SaddleBrown,
		Salmon, SandyBrown, SeaGreen, SeaShell, Sienna, Silver, SkyBlue, SlateBlue, SlateGray, Snow, SpringGreen, SteelBlue, Tan, Teal, Thistle,
		Tomato, Turquoise, Violet, Wheat, White, WhiteSmoke, Yellow, YellowGreen, ButtonFace, ButtonHighlight, ButtonShadow, GradientActiveCaption,
		GradientInactiveCaption, MenuBar, MenuHighlight
	}
	/// <summary>
	/// The flags are copied bit for bit from System.Drawing's StringFormatFlags, so a combination
	/// like NoWrap | LineLimit converts by a plain cast.
	/// </summary>
	[System.Flags] public enum StringFormatFlags {
		DirectionRightToLeft = (int)SD.StringFormatFlags.DirectionRightToLeft, DirectionVertical = (int)SD.StringFormatFlags.DirectionVertical,
		FitBlackBox = (int)SD.StringFormatFlags.FitBlackBox, DisplayFormatControl = (int)SD.StringFormatFlags.DisplayFormatControl,
		NoFontFallback = (int)SD.StringFormatFlags.NoFontFallback, MeasureTrailingSpaces = (int)SD.StringFormatFlags.MeasureTrailingSpaces,
		NoWrap = (int)SD.StringFormatFlags.NoWrap, LineLimit = (int)SD.StringFormatFlags.LineLimit, NoClip = (int)SD.StringFormatFlags.NoClip
	}
	/// <summary>
	/// Sequential from 0: None 0, Sizable 4, SizableToolWindow 6.
	/// </summary>
	public enum FormBorderStyle {
		None, FixedSingle, Fixed3D, FixedDialog, Sizable, FixedToolWindow, SizableToolWindow
	}
	/// <summary>
	/// Sequential from 0, from None 0 through Information 4.
	/// </summary>
	public enum BoxIcon {
		None, Question, Error, Warning, Information
	}
	/// <summary>
	/// Only the modifier bits have names. Key codes live in the low 16 bits as unnamed values that
	/// EnumKeys casts in, for example (Keys)67, and Control | (Keys)67 is 0x20043. EnumKeys matches
	/// whole values, so such a combination has no case there.
	/// </summary>
	[System.Flags] public enum Keys {
		None = 0, Shift = 0x10000, Control = 0x20000, Alt = 0x40000
	}
	/// <summary>
	/// Sequential from 0: None 0, F1 1 through F12 12, then ShiftF1 13 onward in listed order.
	/// </summary>
	public enum Shortcut {
		None, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, ShiftF1, ShiftF2, ShiftF3, ShiftF4, ShiftF5, ShiftF6, ShiftF7, ShiftF8, ShiftF9,
		ShiftF10, ShiftF11, ShiftF12, Ins, ShiftIns, Del, ShiftDel, CtrlA, CtrlB, CtrlC, CtrlD, CtrlE, CtrlF, CtrlG, CtrlH, CtrlI, CtrlJ, CtrlK, CtrlL,
		CtrlM, CtrlN, CtrlO, CtrlP, CtrlQ, CtrlR, CtrlS, CtrlT, CtrlU, CtrlV, CtrlW, CtrlX, CtrlY, CtrlZ, CtrlShiftA, CtrlShiftB, CtrlShiftC,
		CtrlShiftD, CtrlShiftE, CtrlShiftF, CtrlShiftG, CtrlShiftH, CtrlShiftI, CtrlShiftJ, CtrlShiftK, CtrlShiftL, CtrlShiftM, CtrlShiftN, CtrlShiftO,
		CtrlShiftP, CtrlShiftQ, CtrlShiftR, CtrlShiftS, CtrlShiftT, CtrlShiftU, CtrlShiftV, CtrlShiftW, CtrlShiftX, CtrlShiftY, CtrlShiftZ, CtrlF1,
		CtrlF2, CtrlF3, CtrlF4, CtrlF5, CtrlF6, CtrlF7, CtrlF8, CtrlF9, CtrlF10, CtrlF11, CtrlF12, CtrlShiftF1, CtrlShiftF2, CtrlShiftF3, CtrlShiftF4,
		CtrlShiftF5, CtrlShiftF6, CtrlShiftF7, CtrlShiftF8, CtrlShiftF9, CtrlShiftF10, CtrlShiftF11, CtrlShiftF12, CtrlIns, CtrlDel, AltRightArrow,
		AltLeftArrow, AltUpArrow, AltDownArrow, AltBksp, AltF1, AltF2, AltF3, AltF4, AltF5, AltF6, AltF7, AltF8, AltF9, AltF10, AltF11, AltF12, Alt0,
		Alt1, Alt2, Alt3, Alt4, Alt5, Alt6, Alt7, Alt8, Alt9, Ctrl0, Ctrl1, Ctrl2, Ctrl3, Ctrl4, Ctrl5, Ctrl6, Ctrl7, Ctrl8, Ctrl9, CtrlShift0,
		CtrlShift1, CtrlShift2, CtrlShift3, CtrlShift4, CtrlShift5, CtrlShift6, CtrlShift7, CtrlShift8, CtrlShift9
	}
	/// <summary>
	/// Numbered by position, from WmfRecordBase 0 to Total at the end, with no explicit values;
	/// inserting a member renumbers every member that follows.
	/// </summary>
	public enum EmfPlusRecordType {
		WmfRecordBase, WmfSetBkColor, WmfSetBkMode, WmfSetMapMode, WmfSetROP2, WmfSetRelAbs, WmfSetPolyFillMode, WmfSetStretchBltMode,
		WmfSetTextCharExtra, WmfSetTextColor, WmfSetTextJustification, WmfSetWindowOrg, WmfSetWindowExt, WmfSetViewportOrg, WmfSetViewportExt,
		WmfOffsetWindowOrg, WmfScaleWindowExt, WmfOffsetViewportOrg, WmfScaleViewportExt, WmfLineTo, WmfMoveTo, WmfExcludeClipRect,
		WmfIntersectClipRect, WmfEllipse, WmfFloodFill, WmfRectangle, WmfRoundRect, WmfPatBlt, WmfSaveDC, WmfSetPixel, WmfOffsetCilpRgn, WmfTextOut,
		WmfPolygon, WmfPolyline, WmfEscape, WmfRestoreDC, WmfFillRegion, WmfFrameRegion, WmfInvertRegion, WmfPaintRegion, WmfSelectClipRegion,
		WmfSelectObject, WmfSetTextAlign, WmfSetMapperFlags, WmfSelectPalette, WmfRealizePalette, WmfAnimatePalette, WmfSetPalEntries, WmfPolyPolygon,
		WmfResizePalette, WmfDibCreatePatternBrush, WmfExtFloodFill, WmfSetLayout, WmfDeleteObject, WmfCreatePalette, WmfCreatePatternBrush,
		WmfCreatePenIndirect, WmfCreateFontIndirect, WmfCreateBrushIndirect, WmfCreateRegion, WmfArc, WmfPie, WmfChord, WmfBitBlt, WmfDibBitBlt,
		WmfExtTextOut, WmfStretchBlt, WmfDibStretchBlt, WmfSetDibToDev, WmfStretchDib, EmfHeader, EmfPolyBezier, EmfPolygon, EmfPolyline,
		EmfPolyBezierTo, EmfPolyLineTo, EmfPolyPolyline, EmfPolyPolygon, EmfSetWindowExtEx, EmfSetWindowOrgEx, EmfSetViewportExtEx,
		EmfSetViewportOrgEx, EmfSetBrushOrgEx, EmfEof, EmfSetPixelV, EmfSetMapperFlags, EmfSetMapMode, EmfSetBkMode, EmfSetPolyFillMode, EmfSetROP2,
		EmfSetStretchBltMode, EmfSetTextAlign, EmfSetColorAdjustment, EmfSetTextColor, EmfSetBkColor, EmfOffsetClipRgn, EmfMoveToEx, EmfSetMetaRgn,
		EmfExcludeClipRect, EmfIntersectClipRect, EmfScaleViewportExtEx, EmfScaleWindowExtEx, EmfSaveDC, EmfRestoreDC, EmfSetWorldTransform,
		EmfModifyWorldTransform, EmfSelectObject, EmfCreatePen, EmfCreateBrushIndirect, EmfDeleteObject, EmfAngleArc, EmfEllipse, EmfRectangle,
		EmfRoundRect, EmfRoundArc, EmfChord, EmfPie, EmfSelectPalette, EmfCreatePalette, EmfSetPaletteEntries, EmfResizePalette, EmfRealizePalette,
		EmfExtFloodFill, EmfLineTo, EmfArcTo, EmfPolyDraw, EmfSetArcDirection, EmfSetMiterLimit, EmfBeginPath, EmfEndPath, EmfCloseFigure, EmfFillPath,
		EmfStrokeAndFillPath, EmfStrokePath, EmfFlattenPath, EmfWidenPath, EmfSelectClipPath, EmfAbortPath, EmfReserved069, EmfGdiComment, EmfFillRgn,
		EmfFrameRgn, EmfInvertRgn, EmfPaintRgn, EmfExtSelectClipRgn, EmfBitBlt, EmfStretchBlt, EmfMaskBlt, EmfPlgBlt, EmfSetDIBitsToDevice,
		EmfStretchDIBits, EmfExtCreateFontIndirect, EmfExtTextOutA, EmfExtTextOutW, EmfPolyBezier16, EmfPolygon16, EmfPolyline16, EmfPolyBezierTo16,
		EmfPolylineTo16, EmfPolyPolyline16, EmfPolyPolygon16, EmfPolyDraw16, EmfCreateMonoBrush, EmfCreateDibPatternBrushPt, EmfExtCreatePen,
		EmfPolyTextOutA, EmfPolyTextOutW, EmfSetIcmMode, EmfCreateColorSpace, EmfSetColorSpace, EmfDeleteColorSpace, EmfGlsRecord, EmfGlsBoundedRecord,
		EmfPixelFormat, EmfDrawEscape, EmfExtEscape, EmfStartDoc, EmfSmallTextOut, EmfForceUfiMapping, EmfNamedEscpae, EmfColorCorrectPalette,
		EmfSetIcmProfileA, EmfSetIcmProfileW, EmfAlphaBlend, EmfSetLayout, EmfTransparentBlt, EmfReserved117, EmfGradientFill, EmfSetLinkedUfis,
		EmfSetTextJustification, EmfColorMatchToTargetW, EmfCreateColorSpaceW, EmfPlusRecordBase, Header, EndOfFile, Comment, GetDC, MultiFormatStart,
		MultiFormatSection, MultiFormatEnd, Object, Clear, FillRects, DrawRects, FillPolygon, DrawLines, FillEllipse, DrawEllipse, FillPie, DrawPie,
		DrawArc, FillRegion, FillPath, DrawPath, FillClosedCurve, DrawClosedCurve, DrawCurve, DrawBeziers, DrawImage, DrawImagePoints, DrawString,
		SetRenderingOrigin, SetAntiAliasMode, SetTextRenderingHint, SetTextContrast, SetInterpolationMode, SetPixelOffsetMode, SetCompositingMode,
		SetCompositingQuality, Save, Restore, BeginContainer, BeginContainerNoParams, EndContainer, SetWorldTransform, ResetWorldTransform,
		MultiplyWorldTransform, TranslateWorldTransform, ScaleWorldTransform, RotateWorldTransform, SetPageTransform, ResetClip, SetClipRect,
		SetClipPath, SetClipRegion, SetVisibleClip, DrawDriverString, Total
	}
}

namespace GUIEngine.WorkBench.ControlEventArgs {
	/// <summary>
	/// Sequential from 0: SmallDecrement 0, ThumbTrack 5, EndScroll 8.
	/// </summary>
	public enum GUIScrollEventType {
		SmallDecrement, SmallIncrement, LargeDecrement, LargeIncrement, ThumbPosition, ThumbTrack, First, Last, EndScroll
	}
	/// <summary>
	/// Sequential from 0: None 0, UserClosing 3, ApplicationExitCall 6.
	/// </summary>
	public enum GUICloseReason {
		None, WindowsShutDown, MdiFormClosing, UserClosing, TaskManagerClosing, FormOwnerClosing, ApplicationExitCall
	}
	/// <summary>
	/// Flags with literal powers of two. 1024 and 2048 have no member, so ComboBoxEdit 4096 is the
	/// next named bit after NoFocusRect 512, and Selected | Focus is 17.
	/// </summary>
	[System.Flags] public enum GUIDrawItemState {
		None = 0, Selected = 1, Grayed = 2, Disabled = 4, Checked = 8, Focus = 16, Default = 32, HotLight = 64, Inactive = 128, NoAccelerator = 256,
		NoFocusRect = 512, ComboBoxEdit = 4096
	}
}
