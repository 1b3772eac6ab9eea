/*
 * Wraps a System.Drawing.FontFamily behind IFontFamily. Methods that take a workbench FontStyle
 * pass it through EnumFontStyle.W2I_FontStyle before calling the native family. Families and the
 * Generic properties build new wrappers around system families without reading the wrapped one.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System;
    using System.Drawing;

    public class ClFontFamily : IFontFamily
    {
        private FontFamily internalObject;

        public FontFamily NativeObject
        {
            get
            {
                return this.internalObject;
            }
        }

        /// <summary>
        /// Leaves the wrapped family null; Families and the three Generic properties still work on
        /// such an instance, since they do not read it.
        /// </summary>
        public ClFontFamily()
        {
        }

        /// <summary>
        /// Stores the given family without copying it, so Dispose on this wrapper disposes the
        /// caller's family too.
        /// </summary>
        public ClFontFamily(FontFamily obj)
        {
            this.internalObject = obj;
        }

        public string Name
        {
            get
            {
                return this.internalObject.Name;
            }
        }

        /// <summary>
        /// Wraps each installed family, in order, into a ClFontFamily array returned as
        /// IFontFamily[]. Through array covariance, storing any other IFontFamily type in that
        /// array throws ArrayTypeMismatchException.
        /// </summary>
        public IFontFamily[] Families
        {
            get
            {
                FontFamily[] tempFamilies = FontFamily.Families;
                ClFontFamily[] retFamilies = new ClFontFamily[tempFamilies.Length];
                for (int i = 0; i < tempFamilies.Length; i++)
                    retFamilies[i] = new ClFontFamily(tempFamilies[i]);

                return retFamilies;
            }
        }

        public IFontFamily GenericSansSerif
        {
            get
            {
                return new ClFontFamily(FontFamily.GenericSansSerif);
            }
        }

        public IFontFamily GenericSerif
        {
            get
            {
                return new ClFontFamily(FontFamily.GenericSerif);
            }
        }

        public IFontFamily GenericMonospace
        {
            get
            {
                return new ClFontFamily(FontFamily.GenericMonospace);
            }
        }

        /// <summary>
        /// The metric methods return values in font design units for the converted style.
        /// </summary>
        public int GetEmHeight(FontStyle style)
        {
            return this.internalObject.GetEmHeight(EnumFontStyle.W2I_FontStyle(style));
        }

        public int GetLineSpacing(FontStyle style)
        {
            return this.internalObject.GetLineSpacing(EnumFontStyle.W2I_FontStyle(style));
        }

        /// <summary>
        /// Unwraps another ClFontFamily, so families compare by native equality whether they are
        /// wrapped or not.
        /// </summary>
        public bool Equals(object obj)
        {
            ClFontFamily other = obj as ClFontFamily;
            return this.internalObject.Equals(other != null ? other.NativeObject : obj);
        }

        public string ToString()
        {
            return this.internalObject.ToString();
        }

        public int GetHashCode()
        {
            return this.internalObject.GetHashCode();
        }

        public void Dispose()
        {
            this.internalObject.Dispose();
        }

        public string GetName(int language)
        {
            return this.internalObject.GetName(language);
        }

        public bool IsStyleAvailable(FontStyle style)
        {
            return this.internalObject.IsStyleAvailable(EnumFontStyle.W2I_FontStyle(style));
        }

        public int GetCellAscent(FontStyle style)
        {
            return this.internalObject.GetCellAscent(EnumFontStyle.W2I_FontStyle(style));
        }

        public int GetCellDescent(FontStyle style)
        {
            return this.internalObject.GetCellDescent(EnumFontStyle.W2I_FontStyle(style));
        }
    }
}
