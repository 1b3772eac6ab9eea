/*
 * Converts wrap modes in both directions between the unqualified WrapMode type and
 * System.Drawing.Drawing2D.WrapMode, pairing members that share a name. Both static methods work
 * the same way: each starts from Tile and overwrites it only for the five named cases. Neither
 * keeps any state.
 */
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
    class EnumWrapMode
    {
        public static System.Drawing.Drawing2D.WrapMode W2I_WrapMode(WrapMode enumObj)
        {
            // Tile is the fallback, so a value that matches no case below, such as an undefined
            // integer cast to the enum, comes back as Tile.
            System.Drawing.Drawing2D.WrapMode _WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            // Tile, TileFlipX, TileFlipY, TileFlipXY and Clamp each map to the drawing member with
            // the same name.
            switch (enumObj)
            {
                case WrapMode.Tile:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    break;
                case WrapMode.TileFlipX:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                    break;
                case WrapMode.TileFlipY:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipY;
                    break;
                case WrapMode.TileFlipXY:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
                    break;
                case WrapMode.Clamp:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
                    break;
            }
            return _WrapMode;
        }

        public static WrapMode I2W_WrapMode(System.Drawing.Drawing2D.WrapMode enumObj)
        {
            // The reverse mapping has the same Tile fallback, so a round trip keeps the five named
            // members but turns any other value into Tile.
            WrapMode _WrapMode = WrapMode.Tile;
            switch (enumObj)
            {
                case System.Drawing.Drawing2D.WrapMode.Tile:
                    _WrapMode = WrapMode.Tile;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipX:
                    _WrapMode = WrapMode.TileFlipX;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipY:
                    _WrapMode = WrapMode.TileFlipY;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipXY:
                    _WrapMode = WrapMode.TileFlipXY;
                    break;
                case System.Drawing.Drawing2D.WrapMode.Clamp:
                    _WrapMode = WrapMode.Clamp;
                    break;
            }
            return _WrapMode;
        }
    }
}
