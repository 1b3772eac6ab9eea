using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
    class EnumWrapMode
    {
        public static System.Drawing.Drawing2D.WrapMode W2I_WrapMode(EngineNS.WrapMode enumObj)
        {
            System.Drawing.Drawing2D.WrapMode _WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            switch (enumObj)
            {
                case EngineNS.WrapMode.Tile:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    break;
                case EngineNS.WrapMode.TileFlipX:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                    break;
                case EngineNS.WrapMode.TileFlipY:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipY;
                    break;
                case EngineNS.WrapMode.TileFlipXY:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
                    break;
                case EngineNS.WrapMode.Clamp:
                    _WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
                    break;
            }
            return _WrapMode;
        }

        public static EngineNS.WrapMode I2W_WrapMode(System.Drawing.Drawing2D.WrapMode enumObj)
        {
            EngineNS.WrapMode _WrapMode = EngineNS.WrapMode.Tile;
            switch (enumObj)
            {
                case System.Drawing.Drawing2D.WrapMode.Tile:
                    _WrapMode = EngineNS.WrapMode.Tile;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipX:
                    _WrapMode = EngineNS.WrapMode.TileFlipX;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipY:
                    _WrapMode = EngineNS.WrapMode.TileFlipY;
                    break;
                case System.Drawing.Drawing2D.WrapMode.TileFlipXY:
                    _WrapMode = EngineNS.WrapMode.TileFlipXY;
                    break;
                case System.Drawing.Drawing2D.WrapMode.Clamp:
                    _WrapMode = EngineNS.WrapMode.Clamp;
                    break;
            }
            return _WrapMode;
        }
    }
}
