using System.Collections.Generic;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Defines values that specify whether to display a sizing grip for a form in the lower right corner of the form.
    /// </summary>
    public enum SizeGripStyle
    {
        /// <summary>
        /// Uses the default sizing grip for the operating system when a window sizing border is present at the lower right corner of the form. Otherwise, no sizing grip is shown.
        /// </summary>
        Auto = 0,
        /// <summary>
        /// Displays a sizing grip in the lower right corner of the form.
        /// </summary>
        Show = 1,
        /// <summary>
        /// Does not show a sizing grip in the lower right corner of the form.
        /// </summary>
        Hide = 2,
    }

    /// <summary>
    /// Specifies whether smoothing (antialiasing) is applied to lines, curves and the edges of filled areas.
    /// </summary>
    public enum SmoothingMode
    {
        /// <summary>
        /// SmoothingMode is set to an invalid value.
        /// </summary>
        Invalid = -1,
        /// <summary>
        /// Specifies the default smoothing mode.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Specifies high-speed, low-quality rendering.
        /// </summary>
        HighSpeed = 1,
        /// <summary>
        /// Specifies high-quality, low-speed rendering.
        /// </summary>
        HighQuality = 2,
        /// <summary>
        /// Specifies no smoothing.
        /// </summary>
        None = 3,
        /// <summary>
        /// Specifies anti-aliased rendering.
        /// </summary>
        AntiAlias = 4,
    }

    /// <summary>
    /// Specifies the mode by which the status panel determines its size.
    /// </summary>
    public enum StatusBarPanelAutoSize
    {
        /// <summary>
        /// The StatusBarPanel is not automatically resized.
        /// </summary>
        None = 1,
        /// <summary>
        /// The StatusBarPanel shares the available space on the StatusBar with the other panels that have their AutoSize property set to Spring.
        /// </summary>
        Spring = 2,
        /// <summary>
        /// The StatusBarPanel is resized to fit its contents.
        /// </summary>
        Contents = 3,
    }

    /// <summary>
    /// Specifies the border style for a StatusBarPanel.
    /// </summary>
    public enum StatusBarPanelBorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None = 1,
        /// <summary>
        /// The panel has a raised border that gives it a 3D appearance.
        /// </summary>
        Raised = 2,
        /// <summary>
        /// The panel has a sunken border that gives it a 3D appearance.
        /// </summary>
        Sunken = 3,
    }

    /// <summary>
    /// Specifies the style of the StatusBarPanel.
    /// </summary>
    public enum StatusBarPanelStyle
    {
        /// <summary>
        /// The StatusBarPanel has straight text.
        /// </summary>
        Text = 1,
        /// <summary>
        /// The StatusBarPanel is owner drawn, so its appearance can be modified in a DrawItem event handler.
        /// </summary>
        OwnerDraw = 2,
    }

    /// <summary>
    /// Specifies the alignment of text when drawn relative to a bounding rectangle.
    /// </summary>
    public enum StringAlignment
    {
        /// <summary>
        /// Specifies the text be located near the origin of the bounding rectangle: in a horizontal left-to-right layout, the text is flush left; in a horizontal right-to-left layout, the text is flush right; and in a vertical layout, the text is flush top.
        /// </summary>
        Near = 0,
        /// <summary>
        /// Specifies the text be located at the center of the bounding rectangle.
        /// </summary>
        Center = 1,
        /// <summary>
        /// Specifies the text be located near the end (right side) of the bounding rectangle.
        /// </summary>
        Far = 2,
    }

    /// <summary>
    /// Specifies the user's digit substitution settings.
    /// </summary>
    public enum StringDigitSubstitute
    {
        /// <summary>
        /// Substitution is dependent upon the LOCALE_SNATIVEDIGITS value of the locale associated with the font used to display the text ("European digits," or 0x30 through 0x39 is the default for this locale).
        /// </summary>
        User = 0,
        /// <summary>
        /// Specifies no substitutions: code points 0x30 through 0x39 always are rendered as European digits.
        /// </summary>
        None = 1,
        /// <summary>
        /// Specifies substitutions based on the LOCALE_SNATIVEDIGITS value of the locale associated with the font used to display the text. If this value is 0, substitutions are taken from the locale associated with Windows display language.
        /// </summary>
        National = 2,
        /// <summary>
        /// Specifies substitutions based on the script of the text. If the preceding character is Western numeral, this value is ignored; if it is an Arabic numeral, this value is assumed to be ArabicTraditional; and if it is a Thai numeral, this value is assumed to be Thai. Use this value to override the default substitution method and require that Hindu substitution occurs even if the locale matches the text direction. ArabicTraditional means that there is substitution only if the script is Arabic. Traditional means substitution if the script is Arabic, Thai, or Hebrew.
        /// </summary>
        Traditional = 3,
    }

    /// <summary>
    /// Specifies how to trim characters from a string that does not completely fit into a layout shape.
    /// </summary>
    public enum StringTrimming
    {
        /// <summary>
        /// Specifies no trimming.
        /// </summary>
        None = 0,
        /// <summary>
        /// Specifies that the text is trimmed to the nearest character.
        /// </summary>
        Character = 1,
        /// <summary>
        /// Specifies that the text is trimmed to the nearest word.
        /// </summary>
        Word = 2,
        /// <summary>
        /// Specifies that the text is trimmed to the nearest character, and an ellipsis is inserted at the end of a trimmed line.
        /// </summary>
        EllipsisCharacter = 3,
        /// <summary>
        /// Specifies that the text is trimmed to the nearest word, and an ellipsis is inserted at the end of a trimmed line.
        /// </summary>
        EllipsisWord = 4,
        /// <summary>
        /// Specifies that the center is removed from the trimmed line and replaced by an ellipsis. The algorithm keeps as much of the last portion of the line as possible.
        /// </summary>
        EllipsisPath = 5,
    }

    /// <summary>
    /// Defines values that specify the font smoothing (antialiasing) settings for use with a Graphics object.
    /// </summary>
    public enum TextRenderingHint
    {
        /// <summary>
        /// Specifies that text rendering should use the current system setting.
        /// </summary>
        SystemDefault = 0,
        /// <summary>
        /// Specifies that each character is drawn using its glyph bitmap, with hinting and without smoothing (antialiasing).
        /// </summary>
        SingleBitPerPixelGridFit = 1,
        /// <summary>
        /// Specifies that each character is drawn using its glyph bitmap, without hinting and without smoothing (antialiasing).
        /// </summary>
        SingleBitPerPixel = 2,
        /// <summary>
        /// Specifies that a smoothing (antialiasing) filter is applied to text. If the text is on a complex background, the resulting text edges are smoothed to eliminate jagged edges. The hinting of the glyphs is taken into account when rasterizing. This often results in clearer text at smaller text sizes.
        /// </summary>
        AntiAliasGridFit = 3,
        /// <summary>
        /// Specifies that a smoothing (antialiasing) filter is applied to text. If the text is on a complex background, the resulting text edges are smoothed to eliminate jagged edges. Glyph hinting of the glyphs is not taken into account when rendering. This results in better quality text for larger text sizes.
        /// </summary>
        AntiAlias = 4,
        /// <summary>
        /// Specifies that a smoothing (antialiasing) filter is applied to text. If the text is on a complex background, the resulting text edges are smoothed to eliminate jagged edges. The hinting of the glyphs is taken into account when rasterizing. This often results in clearer text at smaller text sizes. The rendering engine also produces sub-pixel rendering for LCD screens. Available only on Windows XP with a monitor with LCD screen.
        /// </summary>
        ClearTypeGridFit = 5,
    }

    /// <summary>
    /// Defines constraints on which child controls are validated.
    /// </summary>
    public enum ValidationConstraints
    {
        /// <summary>
        /// No constraints.
        /// </summary>
        None = 0,
        /// <summary>
        /// Derived control is to be validated if it is selectable.
        /// </summary>
        Selectable = 1,
        /// <summary>
        /// Derived control is to be validated only if it is enabled.
        /// </summary>
        Enabled = 2,
        /// <summary>
        /// Derived control is to be validated only if it is visible.
        /// </summary>
        Visible = 4,
        /// <summary>
        /// Derived control is to be validated only if it has a TabStop value of true.
        /// </summary>
        TabStop = 8,
        /// <summary>
        /// Only immediate children on the container are validated.
        /// </summary>
        ImmediateChildren = 16,
    }

    /// <summary>
    /// Defines values that specify how items are displayed in a GUIListView.
    /// </summary>
    public enum View
    {
        /// <summary>
        /// Each item appears in a row with a list of subitems in columns that may include many lines.
        /// </summary>
        Details = 0,
        /// <summary>
        /// Each item appears as a full-size icon with a label below it.
        /// </summary>
        LargeIcon = 1,
        /// <summary>
        /// Each item appears as a small icon with its label to the right of it. Items are arranged in columns with no column headers.
        /// </summary>
        List = 2,
        /// <summary>
        /// Each item appears as a small icon with its label to the right of it.
        /// </summary>
        SmallIcon = 3,
    }

    /// <summary>
    /// Defines values that specify how an image is transformed when it is drawn.
    /// </summary>
    public enum WarpMode
    {
        /// <summary>
        /// Specifies that the image seen through one output polygon is warped.
        /// </summary>
        Perspective = 0,
        /// <summary>
        /// Specifies that the pixels seen through one output polygon are interpolated through a bilinear model.
        /// </summary>
        Bilinear = 1,
    }

    /// <summary>
    /// Defines values that specify how an image is tiled.
    /// </summary>
    public enum WrapMode
    {
        /// <summary>
        /// Tiles the image.
        /// </summary>
        Tile = 0,
        /// <summary>
        /// Reverses the image horizontally, which doubles the image width and results in a mirrored image.
        /// </summary>
        TileFlipX = 1,
        /// <summary>
        /// Reverses the image vertically, which doubles the image height and results in a mirrored image.
        /// </summary>
        TileFlipY = 2,
        /// <summary>
        /// Reverses the image horizontally and vertically, which quadruples the size of the image and results in a doubly mirrored image.
        /// </summary>
        TileFlipXY = 3,
        /// <summary>
        /// Does not tile the image.
        /// </summary>
        Clamp = 4,
    }
}
