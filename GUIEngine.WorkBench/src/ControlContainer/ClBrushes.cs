/*
 * Exposes the named solid brushes of System.Drawing through the IBrush interface, with one static
 * read-only property per color. Each getter takes the matching Brushes member, passes it to the
 * ClBrush constructor and returns that wrapper. The class stores nothing, so two reads of the same
 * property give two distinct IBrush objects, and comparing them by reference reports them as
 * different. The class has no instance members, so callers use it only through its static
 * properties. Every color is fully opaque except Transparent.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GUIEngine.WorkBench.ControlContainer
{

	/// <summary>
    /// Summary description for ClBrushes.
    /// </summary>
    class ClBrushes
    {
        /// <summary>
        /// Alpha 0 with white channels, ARGB (0, 255, 255, 255).
        /// </summary>
        static public IBrush Transparent
        {
            get
            {
                // Because alpha is 0, a fill with this brush under the default source-over
                // compositing leaves the target pixels unchanged.
                return new ClBrush(Brushes.Transparent);
            }
        }

        /// <summary>
        /// Opaque #F0F8FF, that is R 240, G 248, B 255.
        /// </summary>
        static public IBrush AliceBlue
        {
            get
            {
                // A new ClBrush is built on each read, so a caller that needs one shared instance
                // has to keep the returned value itself.
                return new ClBrush(Brushes.AliceBlue);
            }
        }

        /// <summary>
        /// Opaque #FAEBD7, that is R 250, G 235, B 215.
        /// </summary>
        static public IBrush AntiqueWhite
        {
            get
            {
                return new ClBrush(Brushes.AntiqueWhite);
            }
        }

        /// <summary>
        /// Opaque #00FFFF, the same color as Cyan; the two properties differ only in name.
        /// </summary>
        static public IBrush Aqua
        {
            get
            {
                return new ClBrush(Brushes.Aqua);
            }
        }

        /// <summary>
        /// Opaque #7FFFD4, that is R 127, G 255, B 212.
        /// </summary>
        static public IBrush Aquamarine
        {
            get
            {
                return new ClBrush(Brushes.Aquamarine);
            }
        }

        /// <summary>
        /// Opaque color #F0FFFF.
        /// </summary>
        static public IBrush Azure
        {
            get
            {
                return new ClBrush(Brushes.Azure);
            }
        }

        /// <summary>
        /// Opaque color #F5F5DC.
        /// </summary>
        static public IBrush Beige
        {
            get
            {
                return new ClBrush(Brushes.Beige);
            }
        }

        /// <summary>
        /// Opaque color #FFE4C4.
        /// </summary>
        static public IBrush Bisque
        {
            get
            {
                return new ClBrush(Brushes.Bisque);
            }
        }

        /// <summary>
        /// Opaque #000000, all three channels at 0.
        /// </summary>
        static public IBrush Black
        {
            get
            {
                return new ClBrush(Brushes.Black);
            }
        }

        /// <summary>
        /// Opaque color #FFEBCD.
        /// </summary>
        static public IBrush BlanchedAlmond
        {
            get
            {
                return new ClBrush(Brushes.BlanchedAlmond);
            }
        }

        /// <summary>
        /// Opaque #0000FF, full blue only.
        /// </summary>
        static public IBrush Blue
        {
            get
            {
                return new ClBrush(Brushes.Blue);
            }
        }

        /// <summary>
        /// Opaque color #8A2BE2.
        /// </summary>
        static public IBrush BlueViolet
        {
            get
            {
                return new ClBrush(Brushes.BlueViolet);
            }
        }

        /// <summary>
        /// Opaque color #A52A2A.
        /// </summary>
        static public IBrush Brown
        {
            get
            {
                return new ClBrush(Brushes.Brown);
            }
        }

        /// <summary>
        /// Opaque color #DEB887.
        /// </summary>
        static public IBrush BurlyWood
        {
            get
            {
                return new ClBrush(Brushes.BurlyWood);
            }
        }

        /// <summary>
        /// Opaque color #5F9EA0.
        /// </summary>
        static public IBrush CadetBlue
        {
            get
            {
                return new ClBrush(Brushes.CadetBlue);
            }
        }

        /// <summary>
        /// Opaque color #7FFF00.
        /// </summary>
        static public IBrush Chartreuse
        {
            get
            {
                return new ClBrush(Brushes.Chartreuse);
            }
        }

        /// <summary>
        /// Opaque color #D2691E.
        /// </summary>
        static public IBrush Chocolate
        {
            get
            {
                return new ClBrush(Brushes.Chocolate);
            }
        }

        /// <summary>
        /// Opaque color #FF7F50.
        /// </summary>
        static public IBrush Coral
        {
            get
            {
                return new ClBrush(Brushes.Coral);
            }
        }

        /// <summary>
        /// Opaque color #6495ED.
        /// </summary>
        static public IBrush CornflowerBlue
        {
            get
            {
                return new ClBrush(Brushes.CornflowerBlue);
            }
        }

        /// <summary>
        /// Opaque color #FFF8DC.
        /// </summary>
        static public IBrush Cornsilk
        {
            get
            {
                return new ClBrush(Brushes.Cornsilk);
            }
        }

        /// <summary>
        /// Opaque color #DC143C.
        /// </summary>
        static public IBrush Crimson
        {
            get
            {
                return new ClBrush(Brushes.Crimson);
            }
        }

        /// <summary>
        /// Opaque #00FFFF, identical to Aqua.
        /// </summary>
        static public IBrush Cyan
        {
            get
            {
                return new ClBrush(Brushes.Cyan);
            }
        }

        /// <summary>
        /// Opaque color #00008B.
        /// </summary>
        static public IBrush DarkBlue
        {
            get
            {
                return new ClBrush(Brushes.DarkBlue);
            }
        }

        /// <summary>
        /// Opaque color #008B8B.
        /// </summary>
        static public IBrush DarkCyan
        {
            get
            {
                return new ClBrush(Brushes.DarkCyan);
            }
        }

        /// <summary>
        /// Opaque color #B8860B.
        /// </summary>
        static public IBrush DarkGoldenrod
        {
            get
            {
                return new ClBrush(Brushes.DarkGoldenrod);
            }
        }

        /// <summary>
        /// Opaque #A9A9A9, which is lighter than Gray (#808080) despite the name.
        /// </summary>
        static public IBrush DarkGray
        {
            get
            {
                return new ClBrush(Brushes.DarkGray);
            }
        }

        /// <summary>
        /// Opaque color #006400.
        /// </summary>
        static public IBrush DarkGreen
        {
            get
            {
                return new ClBrush(Brushes.DarkGreen);
            }
        }

        /// <summary>
        /// Opaque color #BDB76B.
        /// </summary>
        static public IBrush DarkKhaki
        {
            get
            {
                return new ClBrush(Brushes.DarkKhaki);
            }
        }

        /// <summary>
        /// Opaque color #8B008B.
        /// </summary>
        static public IBrush DarkMagenta
        {
            get
            {
                return new ClBrush(Brushes.DarkMagenta);
            }
        }

        /// <summary>
        /// Opaque color #556B2F.
        /// </summary>
        static public IBrush DarkOliveGreen
        {
            get
            {
                return new ClBrush(Brushes.DarkOliveGreen);
            }
        }

        /// <summary>
        /// Opaque color #FF8C00.
        /// </summary>
        static public IBrush DarkOrange
        {
            get
            {
                return new ClBrush(Brushes.DarkOrange);
            }
        }

        /// <summary>
        /// Opaque color #9932CC.
        /// </summary>
        static public IBrush DarkOrchid
        {
            get
            {
                return new ClBrush(Brushes.DarkOrchid);
            }
        }

        /// <summary>
        /// Opaque color #8B0000.
        /// </summary>
        static public IBrush DarkRed
        {
            get
            {
                return new ClBrush(Brushes.DarkRed);
            }
        }

        /// <summary>
        /// Opaque color #E9967A.
        /// </summary>
        static public IBrush DarkSalmon
        {
            get
            {
                return new ClBrush(Brushes.DarkSalmon);
            }
        }

        static public IBrush DarkSeaGreen
        {
            get
            {
                return new ClBrush(Brushes.DarkSeaGreen);
            }
        }

        /// <summary>
        /// Opaque color #483D8B.
        /// </summary>
        static public IBrush DarkSlateBlue
        {
            get
            {
                return new ClBrush(Brushes.DarkSlateBlue);
            }
        }

        /// <summary>
        /// Opaque color #2F4F4F.
        /// </summary>
        static public IBrush DarkSlateGray
        {
            get
            {
                return new ClBrush(Brushes.DarkSlateGray);
            }
        }

        /// <summary>
        /// Opaque color #00CED1.
        /// </summary>
        static public IBrush DarkTurquoise
        {
            get
            {
                return new ClBrush(Brushes.DarkTurquoise);
            }
        }

        /// <summary>
        /// Opaque color #9400D3.
        /// </summary>
        static public IBrush DarkViolet
        {
            get
            {
                return new ClBrush(Brushes.DarkViolet);
            }
        }

        /// <summary>
        /// Opaque color #FF1493.
        /// </summary>
        static public IBrush DeepPink
        {
            get
            {
                return new ClBrush(Brushes.DeepPink);
            }
        }

        /// <summary>
        /// Opaque color #00BFFF.
        /// </summary>
        static public IBrush DeepSkyBlue
        {
            get
            {
                return new ClBrush(Brushes.DeepSkyBlue);
            }
        }

        /// <summary>
        /// Opaque #696969, darker than both Gray and DarkGray.
        /// </summary>
        static public IBrush DimGray
        {
            get
            {
                return new ClBrush(Brushes.DimGray);
            }
        }

        /// <summary>
        /// Opaque color #1E90FF.
        /// </summary>
        static public IBrush DodgerBlue
        {
            get
            {
                return new ClBrush(Brushes.DodgerBlue);
            }
        }

        /// <summary>
        /// Opaque color #B22222.
        /// </summary>
        static public IBrush Firebrick
        {
            get
            {
                return new ClBrush(Brushes.Firebrick);
            }
        }

        /// <summary>
        /// Opaque color #FFFAF0.
        /// </summary>
        static public IBrush FloralWhite
        {
            get
            {
                return new ClBrush(Brushes.FloralWhite);
            }
        }

        /// <summary>
        /// Opaque color #228B22.
        /// </summary>
        static public IBrush ForestGreen
        {
            get
            {
                return new ClBrush(Brushes.ForestGreen);
            }
        }

        /// <summary>
        /// Opaque #FF00FF, the same color as Magenta.
        /// </summary>
        static public IBrush Fuchsia
        {
            get
            {
                return new ClBrush(Brushes.Fuchsia);
            }
        }

        /// <summary>
        /// Opaque color #DCDCDC.
        /// </summary>
        static public IBrush Gainsboro
        {
            get
            {
                return new ClBrush(Brushes.Gainsboro);
            }
        }

        /// <summary>
        /// Opaque color #F8F8FF.
        /// </summary>
        static public IBrush GhostWhite
        {
            get
            {
                return new ClBrush(Brushes.GhostWhite);
            }
        }

        /// <summary>
        /// Opaque color #FFD700.
        /// </summary>
        static public IBrush Gold
        {
            get
            {
                return new ClBrush(Brushes.Gold);
            }
        }

        /// <summary>
        /// Opaque color #DAA520.
        /// </summary>
        static public IBrush Goldenrod
        {
            get
            {
                return new ClBrush(Brushes.Goldenrod);
            }
        }

        /// <summary>
        /// Opaque #808080, with each channel at 128, so it is darker than DarkGray.
        /// </summary>
        static public IBrush Gray
        {
            get
            {
                return new ClBrush(Brushes.Gray);
            }
        }

        /// <summary>
        /// Opaque #008000, green at 128 only, so it is half the intensity of Lime (#00FF00).
        /// </summary>
        static public IBrush Green
        {
            get
            {
                return new ClBrush(Brushes.Green);
            }
        }

        /// <summary>
        /// Opaque color #ADFF2F.
        /// </summary>
        static public IBrush GreenYellow
        {
            get
            {
                return new ClBrush(Brushes.GreenYellow);
            }
        }

        /// <summary>
        /// Opaque color #F0FFF0.
        /// </summary>
        static public IBrush Honeydew
        {
            get
            {
                return new ClBrush(Brushes.Honeydew);
            }
        }

        /// <summary>
        /// Opaque color #FF69B4.
        /// </summary>
        static public IBrush HotPink
        {
            get
            {
                return new ClBrush(Brushes.HotPink);
            }
        }

        /// <summary>
        /// Opaque color #CD5C5C.
        /// </summary>
        static public IBrush IndianRed
        {
            get
            {
                return new ClBrush(Brushes.IndianRed);
            }
        }

        /// <summary>
        /// Opaque color #4B0082.
        /// </summary>
        static public IBrush Indigo
        {
            get
            {
                return new ClBrush(Brushes.Indigo);
            }
        }

        /// <summary>
        /// Opaque color #FFFFF0.
        /// </summary>
        static public IBrush Ivory
        {
            get
            {
                return new ClBrush(Brushes.Ivory);
            }
        }

        /// <summary>
        /// Opaque color #F0E68C.
        /// </summary>
        static public IBrush Khaki
        {
            get
            {
                return new ClBrush(Brushes.Khaki);
            }
        }

        /// <summary>
        /// Opaque color #E6E6FA.
        /// </summary>
        static public IBrush Lavender
        {
            get
            {
                return new ClBrush(Brushes.Lavender);
            }
        }

        /// <summary>
        /// Opaque color #FFF0F5.
        /// </summary>
        static public IBrush LavenderBlush
        {
            get
            {
                return new ClBrush(Brushes.LavenderBlush);
            }
        }

        /// <summary>
        /// Opaque color #7CFC00.
        /// </summary>
        static public IBrush LawnGreen
        {
            get
            {
                return new ClBrush(Brushes.LawnGreen);
            }
        }

        /// <summary>
        /// Opaque color #FFFACD.
        /// </summary>
        static public IBrush LemonChiffon
        {
            get
            {
                return new ClBrush(Brushes.LemonChiffon);
            }
        }

        /// <summary>
        /// Opaque color #ADD8E6.
        /// </summary>
        static public IBrush LightBlue
        {
            get
            {
                return new ClBrush(Brushes.LightBlue);
            }
        }

        /// <summary>
        /// Opaque color #F08080.
        /// </summary>
        static public IBrush LightCoral
        {
            get
            {
                return new ClBrush(Brushes.LightCoral);
            }
        }

        /// <summary>
        /// Opaque color #E0FFFF.
        /// </summary>
        static public IBrush LightCyan
        {
            get
            {
                return new ClBrush(Brushes.LightCyan);
            }
        }

        /// <summary>
        /// Opaque color #FAFAD2.
        /// </summary>
        static public IBrush LightGoldenrodYellow
        {
            get
            {
                return new ClBrush(Brushes.LightGoldenrodYellow);
            }
        }

        /// <summary>
        /// Opaque color #90EE90.
        /// </summary>
        static public IBrush LightGreen
        {
            get
            {
                return new ClBrush(Brushes.LightGreen);
            }
        }

        /// <summary>
        /// Opaque #D3D3D3, lighter than DarkGray.
        /// </summary>
        static public IBrush LightGray
        {
            get
            {
                return new ClBrush(Brushes.LightGray);
            }
        }

        /// <summary>
        /// Opaque color #FFB6C1.
        /// </summary>
        static public IBrush LightPink
        {
            get
            {
                return new ClBrush(Brushes.LightPink);
            }
        }

        /// <summary>
        /// Opaque color #FFA07A.
        /// </summary>
        static public IBrush LightSalmon
        {
            get
            {
                return new ClBrush(Brushes.LightSalmon);
            }
        }

        /// <summary>
        /// Opaque color #20B2AA.
        /// </summary>
        static public IBrush LightSeaGreen
        {
            get
            {
                return new ClBrush(Brushes.LightSeaGreen);
            }
        }

        /// <summary>
        /// Opaque color #87CEFA.
        /// </summary>
        static public IBrush LightSkyBlue
        {
            get
            {
                return new ClBrush(Brushes.LightSkyBlue);
            }
        }

        /// <summary>
        /// Opaque color #778899.
        /// </summary>
        static public IBrush LightSlateGray
        {
            get
            {
                return new ClBrush(Brushes.LightSlateGray);
            }
        }

        /// <summary>
        /// Opaque color #B0C4DE.
        /// </summary>
        static public IBrush LightSteelBlue
        {
            get
            {
                return new ClBrush(Brushes.LightSteelBlue);
            }
        }

        /// <summary>
        /// Opaque color #FFFFE0.
        /// </summary>
        static public IBrush LightYellow
        {
            get
            {
                return new ClBrush(Brushes.LightYellow);
            }
        }

        /// <summary>
        /// Opaque #00FF00, full green only, unlike Green.
        /// </summary>
        static public IBrush Lime
        {
            get
            {
                return new ClBrush(Brushes.Lime);
            }
        }

        /// <summary>
        /// Opaque color #32CD32.
        /// </summary>
        static public IBrush LimeGreen
        {
            get
            {
                return new ClBrush(Brushes.LimeGreen);
            }
        }

        /// <summary>
        /// Opaque color #FAF0E6.
        /// </summary>
        static public IBrush Linen
        {
            get
            {
                return new ClBrush(Brushes.Linen);
            }
        }

        /// <summary>
        /// Opaque #FF00FF, identical to Fuchsia.
        /// </summary>
        static public IBrush Magenta
        {
            get
            {
                return new ClBrush(Brushes.Magenta);
            }
        }

        /// <summary>
        /// Opaque color #800000.
        /// </summary>
        static public IBrush Maroon
        {
            get
            {
                return new ClBrush(Brushes.Maroon);
            }
        }

        /// <summary>
        /// Opaque color #66CDAA.
        /// </summary>
        static public IBrush MediumAquamarine
        {
            get
            {
                return new ClBrush(Brushes.MediumAquamarine);
            }
        }

        /// <summary>
        /// Opaque color #0000CD.
        /// </summary>
        static public IBrush MediumBlue
        {
            get
            {
                return new ClBrush(Brushes.MediumBlue);
            }
        }

        /// <summary>
        /// Opaque color #BA55D3.
        /// </summary>
        static public IBrush MediumOrchid
        {
            get
            {
                return new ClBrush(Brushes.MediumOrchid);
            }
        }

        /// <summary>
        /// Opaque color #9370DB.
        /// </summary>
        static public IBrush MediumPurple
        {
            get
            {
                return new ClBrush(Brushes.MediumPurple);
            }
        }

        /// <summary>
        /// Opaque color #3CB371.
        /// </summary>
        static public IBrush MediumSeaGreen
        {
            get
            {
                return new ClBrush(Brushes.MediumSeaGreen);
            }
        }

        /// <summary>
        /// Opaque color #7B68EE.
        /// </summary>
        static public IBrush MediumSlateBlue
        {
            get
            {
                return new ClBrush(Brushes.MediumSlateBlue);
            }
        }

        /// <summary>
        /// Opaque color #00FA9A.
        /// </summary>
        static public IBrush MediumSpringGreen
        {
            get
            {
                return new ClBrush(Brushes.MediumSpringGreen);
            }
        }

        /// <summary>
        /// Opaque color #48D1CC.
        /// </summary>
        static public IBrush MediumTurquoise
        {
            get
            {
                return new ClBrush(Brushes.MediumTurquoise);
            }
        }

        /// <summary>
        /// Opaque color #C71585.
        /// </summary>
        static public IBrush MediumVioletRed
        {
            get
            {
                return new ClBrush(Brushes.MediumVioletRed);
            }
        }

        /// <summary>
        /// Opaque color #191970.
        /// </summary>
        static public IBrush MidnightBlue
        {
            get
            {
                return new ClBrush(Brushes.MidnightBlue);
            }
        }

        /// <summary>
        /// Opaque color #F5FFFA.
        /// </summary>
        static public IBrush MintCream
        {
            get
            {
                return new ClBrush(Brushes.MintCream);
            }
        }

        /// <summary>
        /// Opaque color #FFE4E1.
        /// </summary>
        static public IBrush MistyRose
        {
            get
            {
                return new ClBrush(Brushes.MistyRose);
            }
        }

        /// <summary>
        /// Opaque color #FFE4B5.
        /// </summary>
        static public IBrush Moccasin
        {
            get
            {
                return new ClBrush(Brushes.Moccasin);
            }
        }

        /// <summary>
        /// Opaque color #FFDEAD.
        /// </summary>
        static public IBrush NavajoWhite
        {
            get
            {
                return new ClBrush(Brushes.NavajoWhite);
            }
        }

        /// <summary>
        /// Opaque color #000080.
        /// </summary>
        static public IBrush Navy
        {
            get
            {
                return new ClBrush(Brushes.Navy);
            }
        }

        /// <summary>
        /// Opaque color #FDF5E6.
        /// </summary>
        static public IBrush OldLace
        {
            get
            {
                return new ClBrush(Brushes.OldLace);
            }
        }

        /// <summary>
        /// Opaque color #808000.
        /// </summary>
        static public IBrush Olive
        {
            get
            {
                return new ClBrush(Brushes.Olive);
            }
        }

        /// <summary>
        /// Opaque color #6B8E23.
        /// </summary>
        static public IBrush OliveDrab
        {
            get
            {
                return new ClBrush(Brushes.OliveDrab);
            }
        }

        /// <summary>
        /// Opaque color #FFA500.
        /// </summary>
        static public IBrush Orange
        {
            get
            {
                return new ClBrush(Brushes.Orange);
            }
        }

        /// <summary>
        /// Opaque color #FF4500.
        /// </summary>
        static public IBrush OrangeRed
        {
            get
            {
                return new ClBrush(Brushes.OrangeRed);
            }
        }

        /// <summary>
        /// Opaque color #DA70D6.
        /// </summary>
        static public IBrush Orchid
        {
            get
            {
                return new ClBrush(Brushes.Orchid);
            }
        }

        /// <summary>
        /// Opaque color #EEE8AA.
        /// </summary>
        static public IBrush PaleGoldenrod
        {
            get
            {
                return new ClBrush(Brushes.PaleGoldenrod);
            }
        }

        /// <summary>
        /// Opaque color #98FB98.
        /// </summary>
        static public IBrush PaleGreen
        {
            get
            {
                return new ClBrush(Brushes.PaleGreen);
            }
        }

        /// <summary>
        /// Opaque color #AFEEEE.
        /// </summary>
        static public IBrush PaleTurquoise
        {
            get
            {
                return new ClBrush(Brushes.PaleTurquoise);
            }
        }

        /// <summary>
        /// Opaque color #DB7093.
        /// </summary>
        static public IBrush PaleVioletRed
        {
            get
            {
                return new ClBrush(Brushes.PaleVioletRed);
            }
        }

        /// <summary>
        /// Opaque color #FFEFD5.
        /// </summary>
        static public IBrush PapayaWhip
        {
            get
            {
                return new ClBrush(Brushes.PapayaWhip);
            }
        }

        /// <summary>
        /// Opaque color #FFDAB9.
        /// </summary>
        static public IBrush PeachPuff
        {
            get
            {
                return new ClBrush(Brushes.PeachPuff);
            }
        }

        /// <summary>
        /// Opaque color #CD853F.
        /// </summary>
        static public IBrush Peru
        {
            get
            {
                return new ClBrush(Brushes.Peru);
            }
        }

        /// <summary>
        /// Opaque color #FFC0CB.
        /// </summary>
        static public IBrush Pink
        {
            get
            {
                return new ClBrush(Brushes.Pink);
            }
        }

        /// <summary>
        /// Opaque color #DDA0DD.
        /// </summary>
        static public IBrush Plum
        {
            get
            {
                return new ClBrush(Brushes.Plum);
            }
        }

        /// <summary>
        /// Opaque color #B0E0E6.
        /// </summary>
        static public IBrush PowderBlue
        {
            get
            {
                return new ClBrush(Brushes.PowderBlue);
            }
        }

        /// <summary>
        /// Opaque color #800080.
        /// </summary>
        static public IBrush Purple
        {
            get
            {
                return new ClBrush(Brushes.Purple);
            }
        }

        /// <summary>
        /// Opaque #FF0000, full red only.
        /// </summary>
        static public IBrush Red
        {
            get
            {
                return new ClBrush(Brushes.Red);
            }
        }

        /// <summary>
        /// Opaque color #BC8F8F.
        /// </summary>
        static public IBrush RosyBrown
        {
            get
            {
                return new ClBrush(Brushes.RosyBrown);
            }
        }

        /// <summary>
        /// Opaque color #4169E1.
        /// </summary>
        static public IBrush RoyalBlue
        {
            get
            {
                return new ClBrush(Brushes.RoyalBlue);
            }
        }

        /// <summary>
        /// Opaque color #8B4513.
        /// </summary>
        static public IBrush SaddleBrown
        {
            get
            {
                return new ClBrush(Brushes.SaddleBrown);
            }
        }

        /// <summary>
        /// Opaque color #FA8072.
        /// </summary>
        static public IBrush Salmon
        {
            get
            {
                return new ClBrush(Brushes.Salmon);
            }
        }

        /// <summary>
        /// Opaque color #F4A460.
        /// </summary>
        static public IBrush SandyBrown
        {
            get
            {
                return new ClBrush(Brushes.SandyBrown);
            }
        }

        /// <summary>
        /// Opaque color #2E8B57.
        /// </summary>
        static public IBrush SeaGreen
        {
            get
            {
                return new ClBrush(Brushes.SeaGreen);
            }
        }

        /// <summary>
        /// Opaque color #FFF5EE.
        /// </summary>
        static public IBrush SeaShell
        {
            get
            {
                return new ClBrush(Brushes.SeaShell);
            }
        }

        /// <summary>
        /// Opaque color #A0522D.
        /// </summary>
        static public IBrush Sienna
        {
            get
            {
                return new ClBrush(Brushes.Sienna);
            }
        }

        /// <summary>
        /// Opaque #C0C0C0, between DarkGray and LightGray.
        /// </summary>
        static public IBrush Silver
        {
            get
            {
                return new ClBrush(Brushes.Silver);
            }
        }

        /// <summary>
        /// Opaque color #87CEEB.
        /// </summary>
        static public IBrush SkyBlue
        {
            get
            {
                return new ClBrush(Brushes.SkyBlue);
            }
        }

        /// <summary>
        /// Opaque color #6A5ACD.
        /// </summary>
        static public IBrush SlateBlue
        {
            get
            {
                return new ClBrush(Brushes.SlateBlue);
            }
        }

        /// <summary>
        /// Opaque color #708090.
        /// </summary>
        static public IBrush SlateGray
        {
            get
            {
                return new ClBrush(Brushes.SlateGray);
            }
        }

        /// <summary>
        /// Opaque color #FFFAFA.
        /// </summary>
        static public IBrush Snow
        {
            get
            {
                return new ClBrush(Brushes.Snow);
            }
        }

        /// <summary>
        /// Opaque color #00FF7F.
        /// </summary>
        static public IBrush SpringGreen
        {
            get
            {
                return new ClBrush(Brushes.SpringGreen);
            }
        }

        /// <summary>
        /// Opaque color #4682B4.
        /// </summary>
        static public IBrush SteelBlue
        {
            get
            {
                return new ClBrush(Brushes.SteelBlue);
            }
        }

        /// <summary>
        /// Opaque color #D2B48C.
        /// </summary>
        static public IBrush Tan
        {
            get
            {
                return new ClBrush(Brushes.Tan);
            }
        }

        /// <summary>
        /// Opaque color #008080.
        /// </summary>
        static public IBrush Teal
        {
            get
            {
                return new ClBrush(Brushes.Teal);
            }
        }

        /// <summary>
        /// Opaque color #D8BFD8.
        /// </summary>
        static public IBrush Thistle
        {
            get
            {
                return new ClBrush(Brushes.Thistle);
            }
        }

        /// <summary>
        /// Opaque color #FF6347.
        /// </summary>
        static public IBrush Tomato
        {
            get
            {
                return new ClBrush(Brushes.Tomato);
            }
        }

        /// <summary>
        /// Opaque color #40E0D0.
        /// </summary>
        static public IBrush Turquoise
        {
            get
            {
                return new ClBrush(Brushes.Turquoise);
            }
        }

        /// <summary>
        /// Opaque color #EE82EE.
        /// </summary>
        static public IBrush Violet
        {
            get
            {
                return new ClBrush(Brushes.Violet);
            }
        }

        /// <summary>
        /// Opaque color #F5DEB3.
        /// </summary>
        static public IBrush Wheat
        {
            get
            {
                return new ClBrush(Brushes.Wheat);
            }
        }

        /// <summary>
        /// Opaque #FFFFFF, all channels at 255; same RGB as Transparent, but with alpha 255 instead
        /// of 0.
        /// </summary>
        static public IBrush White
        {
            get
            {
                // As with every property here, the wrapper is new on each call, while the
                // Brushes.White it wraps comes from the library.
                return new ClBrush(Brushes.White);
            }
        }

        /// <summary>
        /// Opaque color #F5F5F5.
        /// </summary>
        static public IBrush WhiteSmoke
        {
            get
            {
                return new ClBrush(Brushes.WhiteSmoke);
            }
        }

        /// <summary>
        /// Opaque #FFFF00, full red and green.
        /// </summary>
        static public IBrush Yellow
        {
            get
            {
                return new ClBrush(Brushes.Yellow);
            }
        }

        /// <summary>
        /// Opaque color #9ACD32.
        /// </summary>
        static public IBrush YellowGreen
        {
            get
            {
                // Like each getter above, the result depends only on the library brush, so the
                // order of calls across properties does not matter.
                return new ClBrush(Brushes.YellowGreen);
            }
        }
    }
}
