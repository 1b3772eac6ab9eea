/*
 * Wraps a System.Drawing.Font behind the IFont interface and converts between the workbench
 * FontStyle and the System.Drawing one. ClFont forwards its properties and methods to the wrapped
 * font. Styles pass through EnumFontStyle on the way in (the style constructor) and on the way out
 * (Style). Any Font or FontFamily it hands back is wrapped in a new ClFont or ClFontFamily.
 * EnumFontStyle maps flag by flag in both directions, so the two enums need not share numeric
 * values.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System;
    using System.Drawing;

    public class ClFont : IFont
    {
        /// <summary>
        /// The wrapped font. Every member reads it and Dispose releases it, so a wrapper must not
        /// be used after Dispose.
        /// </summary>
        private System.Drawing.Font internalObject;

        public System.Drawing.Font NativeObject
        {
            get
            {
                return this.internalObject;
            }
        }

        public ClFont(string familyName, float size)
        {
            this.internalObject = new System.Drawing.Font(familyName, size);
        }

        /// <summary>
        /// W2I_FontStyle translates the workbench style before it reaches the native constructor;
        /// for example Bold|Underline becomes System.Drawing Bold|Underline.
        /// </summary>
        public ClFont(string familyName, float size, FontStyle style)
        {
            this.internalObject = new System.Drawing.Font(familyName, size, EnumFontStyle.W2I_FontStyle(style));
        }

        /// <summary>
        /// Stores the given font itself, not a copy, so the caller and this wrapper share one
        /// native object and disposing either one affects both.
        /// </summary>
        public ClFont(System.Drawing.Font obj)
        {
            this.internalObject = obj;
        }

        /// <summary>
        /// Accepts an untyped native font: anything other than a System.Drawing.Font throws
        /// InvalidCastException here, while null is stored as is.
        /// </summary>
        public ClFont(object objFont)
        {
            this.internalObject = (System.Drawing.Font)objFont;
        }

        /// <summary>
        /// Each read builds a new ClFontFamily around the native font's family, so two reads return
        /// distinct wrappers.
        /// </summary>
        public IFontFamily FontFamily
        {
            get
            {
                return new ClFontFamily(this.internalObject.FontFamily);
            }
        }

        public bool Bold
        {
            get
            {
                return this.internalObject.Bold;
            }
        }

        public byte GdiCharSet
        {
            get
            {
                return this.internalObject.GdiCharSet;
            }
        }

        public bool GdiVerticalFont
        {
            get
            {
                return this.internalObject.GdiVerticalFont;
            }
        }

        public bool Italic
        {
            get
            {
                return this.internalObject.Italic;
            }
        }

        public string Name
        {
            get
            {
                return this.internalObject.Name;
            }
        }

        public bool Strikeout
        {
            get
            {
                return this.internalObject.Strikeout;
            }
        }

        public bool Underline
        {
            get
            {
                return this.internalObject.Underline;
            }
        }

        /// <summary>
        /// Converted back with I2W_FontStyle on each read, so Strikeout and Underline survive
        /// alongside Bold or Italic.
        /// </summary>
        public FontStyle Style
        {
            get
            {
                return EnumFontStyle.I2W_FontStyle(this.internalObject.Style);
            }
        }

        public float Size
        {
            get
            {
                return this.internalObject.Size;
            }
        }

        public float SizeInPoints
        {
            get
            {
                return this.internalObject.SizeInPoints;
            }
        }

        public int Height
        {
            get
            {
                return this.internalObject.Height;
            }
        }

        public bool IsSystemFont
        {
            get
            {
                return this.internalObject.IsSystemFont;
            }
        }

        public string SystemFontName
        {
            get
            {
                return this.internalObject.SystemFontName;
            }
        }

        /// <summary>
        /// FromHfont, both FromLogFont overloads and FromHdc never read this font. They use the
        /// instance only as a factory and return a new wrapper around the font the platform builds.
        /// </summary>
        public IFont FromHfont(IntPtr hfont)
        {
            return new ClFont(System.Drawing.Font.FromHfont(hfont));
        }

        public IFont FromLogFont(object lf)
        {
            return new ClFont(System.Drawing.Font.FromLogFont(lf));
        }

        public IFont FromLogFont(object lf, IntPtr hdc)
        {
            return new ClFont(System.Drawing.Font.FromLogFont(lf, hdc));
        }

        public IntPtr ToHfont()
        {
            return this.internalObject.ToHfont();
        }

        public IFont FromHdc(IntPtr hdc)
        {
            return new ClFont(System.Drawing.Font.FromHdc(hdc));
        }

        /// <summary>
        /// Clones the native font and wraps the copy, so the clone can be disposed apart from this
        /// instance.
        /// </summary>
        public object Clone()
        {
            return new ClFont((System.Drawing.Font)this.internalObject.Clone());
        }

        public void Dispose()
        {
            this.internalObject.Dispose();
        }

        /// <summary>
        /// Unwraps another ClFont before comparing, so a ClFont matches both a ClFont and a raw
        /// System.Drawing.Font by native equality; any other object is passed through unchanged.
        /// </summary>
        public bool Equals(object obj)
        {
            ClFont other = obj as ClFont;
            return this.internalObject.Equals(other != null ? other.NativeObject : obj);
        }

        public int GetHashCode()
        {
            return this.internalObject.GetHashCode();
        }

        public string ToString()
        {
            return this.internalObject.ToString();
        }

        public void ToLogFont(object logFont)
        {
            this.internalObject.ToLogFont(logFont);
        }

        public float GetHeight()
        {
            return this.internalObject.GetHeight();
        }

        /// <summary>
        /// Returns the line spacing for the given dots-per-inch value.
        /// </summary>
        public float GetHeight(float dpi)
        {
            return this.internalObject.GetHeight(dpi);
        }
    }

    /// <summary>
    /// Static helpers that translate font styles flag by flag between the workbench enum and
    /// System.Drawing.FontStyle.
    /// </summary>
    internal class EnumFontStyle
    {
        /// <summary>
        /// Starts from Regular, sets Bold, Italic or both, then ORs in Strikeout and Underline;
        /// other bits of the input are not carried over. Example: Italic|Strikeout takes the else
        /// branch, sets Italic, then adds Strikeout.
        /// </summary>
        public static System.Drawing.FontStyle W2I_FontStyle(GUIEngine.WorkBench.ControlContainer.FontStyle enumObj)
        {
            System.Drawing.FontStyle retStyle = System.Drawing.FontStyle.Regular;

            // When Bold and Italic are both set they are combined here. The else branch therefore
            // sees at most one of them, so its second assignment never overwrites the first.
            if ((enumObj & FontStyle.Bold) == FontStyle.Bold && (enumObj & FontStyle.Italic) == FontStyle.Italic)
            {
                retStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
            }
            else
            {
                if ((enumObj & FontStyle.Bold) == FontStyle.Bold)
                {
                    retStyle = System.Drawing.FontStyle.Bold;
                }
                if ((enumObj & FontStyle.Italic) == FontStyle.Italic)
                {
                    retStyle = System.Drawing.FontStyle.Italic;
                }
            }

            if ((enumObj & FontStyle.Strikeout) == FontStyle.Strikeout)
            {
                retStyle = retStyle | System.Drawing.FontStyle.Strikeout;
            }

            if ((enumObj & FontStyle.Underline) == FontStyle.Underline)
            {
                retStyle = retStyle | System.Drawing.FontStyle.Underline;
            }

            return retStyle;
        }

        /// <summary>
        /// Mirrors W2I_FontStyle in the other direction with the same Bold/Italic handling; for
        /// example System.Drawing Bold|Underline|Strikeout yields workbench
        /// Bold|Strikeout|Underline.
        /// </summary>
        public static GUIEngine.WorkBench.ControlContainer.FontStyle I2W_FontStyle(System.Drawing.FontStyle enumObj)
        {
            GUIEngine.WorkBench.ControlContainer.FontStyle retStyle = GUIEngine.WorkBench.ControlContainer.FontStyle.Regular;

            if ((enumObj & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold && (enumObj & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
            {
                retStyle = FontStyle.Bold | FontStyle.Italic;
            }
            else
            {
                if ((enumObj & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold)
                {
                    retStyle = FontStyle.Bold;
                }
                if ((enumObj & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
                {
                    retStyle = FontStyle.Italic;
                }
            }

            if ((enumObj & System.Drawing.FontStyle.Strikeout) == System.Drawing.FontStyle.Strikeout)
            {
                retStyle = retStyle | FontStyle.Strikeout;
            }

            if ((enumObj & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline)
            {
                retStyle = retStyle | FontStyle.Underline;
            }

            return retStyle;
        }
    }
}
