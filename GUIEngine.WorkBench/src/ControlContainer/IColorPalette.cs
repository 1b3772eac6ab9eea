/*
 * Describes a read-only color palette through an integer flags value and an array of colors, plus
 * redeclared standard object members.
 */
using System;
using System.Drawing.Imaging;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// class ColorPalette
    /// </summary>
    public interface IColorPalette
    {
        System.Int32 Flags { get; }

        System.Drawing.Color[] Entries { get;}

        Type GetType();

        System.String ToString();

        Boolean Equals(System.Object obj);

        Int32 GetHashCode();
    }
}
