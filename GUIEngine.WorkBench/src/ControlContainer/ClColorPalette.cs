/*
 * Wraps a System.Drawing.Imaging.ColorPalette behind IColorPalette. Flags and Entries are read
 * straight from the wrapped palette, and NativeObject hands that palette to other wrappers in this
 * assembly.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System;
    using System.Drawing.Imaging;

    class ClColorPalette : IColorPalette
    {
        System.Drawing.Imaging.ColorPalette internalObject;

        internal System.Drawing.Imaging.ColorPalette NativeObject
        {
            get { return this.internalObject; }
        }

        public ClColorPalette() { }
        public ClColorPalette(System.Drawing.Imaging.ColorPalette obj)
        {
            internalObject = obj;
        }

        public int Flags
        {
            get { return internalObject.Flags; }
        }

        public System.Drawing.Color[] Entries
        {
            get { return internalObject.Entries; }
        }

        /// <summary>
        /// Unwraps another ClColorPalette so that two native palettes are compared with each other;
        /// any other object is passed to the native Equals as it is.
        /// </summary>
        public bool Equals(Object obj)
        {
            ClColorPalette other = obj as ClColorPalette;
            return internalObject.Equals(other != null ? other.NativeObject : obj);
        }

        Type IColorPalette.GetType()
        {
            return this.GetType();
        }
    }
}
