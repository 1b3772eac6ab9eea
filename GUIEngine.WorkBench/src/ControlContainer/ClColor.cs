/*
 * Wraps one System.Drawing.Color value behind the IColor base type, which this class extends
 * through overrides. The wrapped value is assigned only in the constructors and then read by every
 * property and method, so an instance acts as a fixed color. The named-color properties each build
 * a fresh ClColor around the matching System.Drawing constant, so callers reach them through any
 * instance, for example new ClColor().Red. The channel, flag, HSB and ARGB members forward to the
 * wrapped value. ToKnownColor and Equals convert between the wrapper and the native type as they
 * go.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Every override reads internalObject, and only the constructors assign it, so nothing here
	/// changes a color after it is built.
	/// </summary>
	public class ClColor : IColor
	{

		/// <summary>
		/// Exposes the wrapped value to code that needs the native type, such as the IColor
		/// constructor and Equals below. Color is a struct, so the getter returns a copy, and
		/// callers cannot change this instance through it.
		/// </summary>
		public System.Drawing.Color NativeObject
		{
			get{ return this.internalObject; }
		}
	#region Constructor

    /// <summary>
    /// Wraps the default Color, which equals Color.Empty: all four channels are 0, IsEmpty is true
    /// and IsKnownColor is false. This is also the simplest way to get an instance just to read one
    /// of the named color properties.
    /// </summary>
    public ClColor()
    {
      this.internalObject=new System.Drawing.Color();
    }
    /// <summary>
    /// Stores the native color as given. A Color argument binds here rather than to the object
    /// overload, because an exact struct match is preferred over boxing.
    /// </summary>
    public ClColor( System.Drawing.Color obj )
    {
      this.internalObject=obj;
    }
    /// <summary>
    /// Unboxes its argument, so it accepts only a boxed System.Drawing.Color: null throws
    /// NullReferenceException and any other type throws InvalidCastException. A ClColor argument
    /// never arrives here, because the IColor overload is the more specific match.
    /// </summary>
    public ClColor( object objColor )
    {
      this.internalObject=(System.Drawing.Color)objColor;
    }
    /// <summary>
    /// Copies the native value out of another wrapper rather than sharing the object.
    /// </summary>
    public ClColor( IColor objColor )
    {
      // Only a ClColor argument works here: the as cast turns any other IColor, or null, into
      // null, and the next line then throws NullReferenceException when it reads NativeObject.
      ClColor cl=objColor as ClColor;
      this.internalObject=cl.NativeObject;
    }
  #endregion   

  #region properties

    /// <summary>
    /// Each named property allocates a new wrapper on every read, so two reads of Transparent give
    /// distinct objects; compare them with Equals, which checks the wrapped values. Transparent has
    /// alpha 0, unlike the opaque colors that follow.
    /// </summary>
    public override IColor Transparent
    {
      get{return new ClColor(System.Drawing.Color.Transparent);}
    }

    /// <summary>
    /// The same pattern repeats for each named color down to YellowGreen: a new ClColor around the
    /// System.Drawing constant of the same name. The result has IsKnownColor and IsNamedColor true,
    /// and Name is set to that color's name.
    /// </summary>
    public override IColor AliceBlue
    {
      get {return new ClColor( System.Drawing.Color.AliceBlue );}
    }
    
    public override IColor AntiqueWhite
    {
      get { return new ClColor( System.Drawing.Color.AntiqueWhite );}
    } 
    public override IColor Aqua
    {
      get { return new ClColor( System.Drawing.Color.Aqua );}
    } 
    public override IColor Aquamarine
    {
      get { return new ClColor( System.Drawing.Color.Aquamarine );}
    } 
    public override IColor Azure
    {
      get { return new ClColor( System.Drawing.Color.Azure );}
    } 
    public override IColor Beige
    {
      get { return new ClColor( System.Drawing.Color.Beige );}
    }
    public override IColor Bisque
    {
      get { return new ClColor( System.Drawing.Color.Bisque );}
    }
    public override IColor Black
    {
      get { return new ClColor( System.Drawing.Color.Black );}
    }
    public override IColor BlanchedAlmond
    {
      get { return new ClColor( System.Drawing.Color.BlanchedAlmond );}
    }
    public override IColor Blue
    {
      get { return new ClColor( System.Drawing.Color.Blue );}
    }
    public override IColor BlueViolet
    {
      get { return new ClColor( System.Drawing.Color.BlueViolet );}
    }
    public override IColor Brown
    { 
      get { return new ClColor( System.Drawing.Color.Brown );}
    }
    public override IColor BurlyWood
    {
      get { return new ClColor( System.Drawing.Color.BurlyWood );}
    }
    public override IColor CadetBlue
    {
      get { return new ClColor( System.Drawing.Color.CadetBlue );}
    }
    public override IColor Chartreuse
    {
      get { return new ClColor( System.Drawing.Color.Chartreuse );}
    }
    public override IColor Chocolate
    {
      get { return new ClColor( System.Drawing.Color.Chocolate );}
    }
    public override IColor Coral
    {
      get { return new ClColor( System.Drawing.Color.Coral );}
    }
    public override IColor CornflowerBlue
    {
      get { return new ClColor( System.Drawing.Color.CornflowerBlue );}
    }
    public override IColor Cornsilk
    {
      get { return new ClColor( System.Drawing.Color.Cornsilk );}
    }
    public override IColor Crimson
    {
      get { return new ClColor( System.Drawing.Color.Crimson );}
    }
    public override IColor Cyan
    {
      get { return new ClColor( System.Drawing.Color.Cyan );}
    }
    public override IColor DarkBlue
    {
      get { return new ClColor( System.Drawing.Color.DarkBlue );}
    }
    public override IColor DarkCyan
    {
      get { return new ClColor( System.Drawing.Color.DarkCyan );}
    }
    public override IColor DarkGoldenrod
    {
      get { return new ClColor( System.Drawing.Color.DarkGoldenrod );}
    }
    public override IColor DarkGray
    {
      get { return new ClColor( System.Drawing.Color.DarkGray );}
    }
    public override IColor DarkGreen
    {
      get { return new ClColor( System.Drawing.Color.DarkGreen );}
    }
    public override IColor DarkKhaki
    {
      get { return new ClColor( System.Drawing.Color.DarkKhaki );}
    }
    public override IColor DarkMagenta
    {
      get { return new ClColor( System.Drawing.Color.DarkMagenta );}
    }
    public override IColor DarkOliveGreen
    {
      get { return new ClColor( System.Drawing.Color.DarkOliveGreen );}
    }
    public override IColor DarkOrange
    {
      get { return new ClColor( System.Drawing.Color.DarkOrange );}
    }
    public override IColor DarkOrchid
    {
      get { return new ClColor( System.Drawing.Color.DarkOrchid );}
    }
    public override IColor DarkRed
    {
      get { return new ClColor( System.Drawing.Color.DarkRed );}
    }
    public override IColor DarkSalmon
    {
      get { return new ClColor( System.Drawing.Color.DarkSalmon );}
    }
    public override IColor DarkSeaGreen
    {
      get { return new ClColor( System.Drawing.Color.DarkSeaGreen );}
    }
    public override IColor DarkSlateBlue
    {
      get { return new ClColor( System.Drawing.Color.DarkSlateBlue );}
    }
    public override IColor DarkSlateGray
    {
      get { return new ClColor( System.Drawing.Color.DarkSlateGray );}
    }
    public override IColor DarkTurquoise
    {
      get { return new ClColor( System.Drawing.Color.DarkTurquoise );}
    }
    public override IColor DarkViolet
    {
      get { return new ClColor( System.Drawing.Color.DarkViolet );}
    }
    public override IColor DeepPink
    {
      get { return new ClColor( System.Drawing.Color.DeepPink );}
    }
    public override IColor DeepSkyBlue
    {
      get { return new ClColor( System.Drawing.Color.DeepSkyBlue );}
    }
    public override IColor DimGray
    {
      get { return new ClColor( System.Drawing.Color.DimGray );}
    }
    public override IColor DodgerBlue
    {
      get { return new ClColor( System.Drawing.Color.DodgerBlue );}
    }
    public override IColor Firebrick
    {
      get { return new ClColor( System.Drawing.Color.Firebrick );}
    }
    public override IColor FloralWhite
    {
      get { return new ClColor( System.Drawing.Color.FloralWhite );}
    }
    public override IColor ForestGreen
    {
      get { return new ClColor( System.Drawing.Color.ForestGreen );}
    }
    public override IColor Fuchsia
    {
      get { return new ClColor( System.Drawing.Color.Fuchsia );}
    }
    public override IColor Gainsboro
    {
      get { return new ClColor( System.Drawing.Color.Gainsboro );}
    }
    public override IColor GhostWhite
    {
      get { return new ClColor( System.Drawing.Color.GhostWhite );}
    }
    public override IColor Gold
    {
      get { return new ClColor( System.Drawing.Color.Gold );}
    }
    public override IColor Goldenrod
    {
      get { return new ClColor( System.Drawing.Color.Goldenrod );}
    }
    public override IColor Gray
    {
      get { return new ClColor( System.Drawing.Color.Gray );}
    }
    public override IColor Green
    {
      get { return new ClColor( System.Drawing.Color.Green );}
    }
    public override IColor GreenYellow
    {
      get { return new ClColor( System.Drawing.Color.GreenYellow );}
    }
    public override IColor Honeydew
    {
      get { return new ClColor( System.Drawing.Color.Honeydew );}
    }
    public override IColor HotPink
    {
      get { return new ClColor( System.Drawing.Color.HotPink );}
    }
    public override IColor IndianRed
    {
      get { return new ClColor( System.Drawing.Color.IndianRed );}
    }
    public override IColor Indigo
    {
      get { return new ClColor( System.Drawing.Color.Indigo );}
    }
    public override IColor Ivory
    {
      get { return new ClColor( System.Drawing.Color.Ivory );}
    }
    public override IColor Khaki
    {
      get { return new ClColor( System.Drawing.Color.Khaki );}
    }
    public override IColor Lavender
    {
      get { return new ClColor( System.Drawing.Color.Lavender );}
    }
    public override IColor LavenderBlush
    {
      get { return new ClColor( System.Drawing.Color.LavenderBlush );}
    }
    public override IColor LawnGreen
    {
      get { return new ClColor( System.Drawing.Color.LawnGreen );}
    }
    public override IColor LemonChiffon
    {
      get { return new ClColor( System.Drawing.Color.LemonChiffon );}
    }
    public override IColor LightBlue
    {
      get { return new ClColor( System.Drawing.Color.LightBlue );}
    }
    public override IColor LightCoral
    {
      get { return new ClColor( System.Drawing.Color.LightCoral );}
    }
    public override IColor LightCyan
    {
      get { return new ClColor( System.Drawing.Color.LightCyan );}
    }
    public override IColor LightGoldenrodYellow
    {
      get { return new ClColor( System.Drawing.Color.LightGoldenrodYellow );}
    }
    public override IColor LightGreen
    {
      get { return new ClColor( System.Drawing.Color.LightGreen );}
    }
    public override IColor LightGray
    {
      get { return new ClColor( System.Drawing.Color.LightGray );}
    }
    public override IColor LightPink
    {
      get { return new ClColor( System.Drawing.Color.LightPink );}
    }
    public override IColor LightSalmon
    {
      get { return new ClColor( System.Drawing.Color.LightSalmon );}
    }
    public override IColor LightSeaGreen
    {
      get { return new ClColor( System.Drawing.Color.LightSeaGreen );}
    }
    public override IColor LightSkyBlue
    {
      get { return new ClColor( System.Drawing.Color.LightSkyBlue );}
    }
    public override IColor LightSlateGray
    {
      get { return new ClColor( System.Drawing.Color.LightSlateGray );}
    }
    public override IColor LightSteelBlue
    {
      get { return new ClColor( System.Drawing.Color.LightSteelBlue );}
    }
    public override IColor LightYellow
    {
      get { return new ClColor( System.Drawing.Color.LightYellow );}
    }
    public override IColor Lime
    {
      get { return new ClColor( System.Drawing.Color.Lime );}
    }
    public override IColor LimeGreen
    {
      get { return new ClColor( System.Drawing.Color.LimeGreen );}
    }
    public override IColor Linen
    {
      get { return new ClColor( System.Drawing.Color.Linen );}
    }
    public override IColor Magenta
    {
      get { return new ClColor( System.Drawing.Color.Magenta );}
    }
    public override IColor Maroon
    {
      get { return new ClColor( System.Drawing.Color.Maroon );}
    }
    public override IColor MediumAquamarine
    {
      get { return new ClColor( System.Drawing.Color.MediumAquamarine );}
    }
    public override IColor MediumBlue
    {
      get { return new ClColor( System.Drawing.Color.MediumBlue );}
    }
    public override IColor MediumOrchid
    {
      get { return new ClColor( System.Drawing.Color.MediumOrchid );}
    }
    public override IColor MediumPurple
    {
      get { return new ClColor( System.Drawing.Color.MediumPurple );}
    }
    public override IColor MediumSeaGreen
    {
      get { return new ClColor( System.Drawing.Color.MediumSeaGreen );}
    }
    public override IColor MediumSlateBlue
    {
      get { return new ClColor( System.Drawing.Color.MediumSlateBlue );}
    }
    public override IColor MediumSpringGreen
    {
      get { return new ClColor( System.Drawing.Color.MediumSpringGreen );}
    }
    public override IColor MediumTurquoise
    {
      get { return new ClColor( System.Drawing.Color.MediumTurquoise );}
    }
    public override IColor MediumVioletRed
    {
      get { return new ClColor( System.Drawing.Color.MediumVioletRed );}
    }
    public override IColor MidnightBlue
    {
      get { return new ClColor( System.Drawing.Color.MidnightBlue );}
    }
    public override IColor MintCream
    {
      get { return new ClColor( System.Drawing.Color.MintCream );}
    }
    public override IColor MistyRose
    {
      get { return new ClColor( System.Drawing.Color.MistyRose );}
    }
    public override IColor Moccasin
    {
      get { return new ClColor( System.Drawing.Color.Moccasin );}
    }
    public override IColor NavajoWhite
    {
      get { return new ClColor( System.Drawing.Color.NavajoWhite );}
    }
    public override IColor Navy
    {
      get { return new ClColor( System.Drawing.Color.Navy );}
    }
    public override IColor OldLace
    {
      get { return new ClColor( System.Drawing.Color.OldLace );}
    }
    public override IColor Olive
    {
      get { return new ClColor( System.Drawing.Color.Olive );}
    }
    public override IColor OliveDrab
    {
      get { return new ClColor( System.Drawing.Color.OliveDrab );}
    }
    public override IColor Orange
    {
      get { return new ClColor( System.Drawing.Color.Orange );}
    }
    public override IColor OrangeRed
    {
      get { return new ClColor( System.Drawing.Color.OrangeRed );}
    }
    public override IColor Orchid
    {
      get { return new ClColor( System.Drawing.Color.Orchid );}
    }
    public override IColor PaleGoldenrod
    {
      get { return new ClColor( System.Drawing.Color.PaleGoldenrod );}
    }
    public override IColor PaleGreen
    {
      get { return new ClColor( System.Drawing.Color.PaleGreen );}
    }
    public override IColor PaleTurquoise
    {
      get { return new ClColor( System.Drawing.Color.PaleTurquoise );}
    }
    public override IColor PaleVioletRed
    {
      get { return new ClColor( System.Drawing.Color.PaleVioletRed );}
    }
    public override IColor PapayaWhip
    {
      get { return new ClColor( System.Drawing.Color.PapayaWhip );}
    }
    public override IColor PeachPuff
    {
      get { return new ClColor( System.Drawing.Color.PeachPuff );}
    }
    public override IColor Peru
    {
      get { return new ClColor( System.Drawing.Color.Peru );}
    }
    public override IColor Pink
    {
      get { return new ClColor( System.Drawing.Color.Pink );}
    }
    public override IColor Plum
    {
      get { return new ClColor( System.Drawing.Color.Plum );}
    }
    public override IColor PowderBlue
    {
      get { return new ClColor( System.Drawing.Color.PowderBlue );}
    }
    public override IColor Purple
    {
      get { return new ClColor( System.Drawing.Color.Purple );}
    }
    /// <summary>
    /// Example: Red wraps A=255, R=255, G=0, B=0, so ToArgb on it gives 0xFFFF0000, which is -65536
    /// as a signed int.
    /// </summary>
    public override IColor Red
    {
      get { return new ClColor( System.Drawing.Color.Red );}
    }
    public override IColor RosyBrown
    {
      get { return new ClColor( System.Drawing.Color.RosyBrown );}
    }
    public override IColor RoyalBlue
    {
      get { return new ClColor( System.Drawing.Color.RoyalBlue );}
    }
    public override IColor SaddleBrown
    {
      get { return new ClColor( System.Drawing.Color.SaddleBrown );}
    }
    public override IColor Salmon
    {
      get { return new ClColor( System.Drawing.Color.Salmon );}
    }
    public override IColor SandyBrown
    {
      get { return new ClColor( System.Drawing.Color.SandyBrown );}
    }
    public override IColor SeaGreen
    {
      get { return new ClColor( System.Drawing.Color.SeaGreen );}
    }
    public override IColor SeaShell
    {
      get { return new ClColor( System.Drawing.Color.SeaShell );}
    }
    public override IColor Sienna
    {
      get { return new ClColor( System.Drawing.Color.Sienna );}
    }
    public override IColor Silver
    {
      get { return new ClColor( System.Drawing.Color.Silver );}
    }
    public override IColor SkyBlue
    {
      get { return new ClColor( System.Drawing.Color.SkyBlue );}
    }
    public override IColor SlateBlue
    {
      get { return new ClColor( System.Drawing.Color.SlateBlue );}
    }
    public override IColor SlateGray
    {
      get { return new ClColor( System.Drawing.Color.SlateGray );}
    }
    public override IColor Snow
    {
      get { return new ClColor( System.Drawing.Color.Snow );}
    }
    public override IColor SpringGreen
    {
      get { return new ClColor( System.Drawing.Color.SpringGreen );}
    }
    public override IColor SteelBlue
    {
      get { return new ClColor( System.Drawing.Color.SteelBlue );}
    }
    public override IColor Tan
    {
      get { return new ClColor( System.Drawing.Color.Tan );}
    }
    public override IColor Teal
    {
      get { return new ClColor( System.Drawing.Color.Teal );}
    }
    public override IColor Thistle
    {
      get { return new ClColor( System.Drawing.Color.Thistle );}
    }
    public override IColor Tomato
    {
      get { return new ClColor( System.Drawing.Color.Tomato );}
    }
    public override IColor Turquoise
    {
      get { return new ClColor( System.Drawing.Color.Turquoise );}
    }
    public override IColor Violet
    {
      get { return new ClColor( System.Drawing.Color.Violet );}
    }
    public override IColor Wheat
    {
      get { return new ClColor( System.Drawing.Color.Wheat );}
    }
    public override IColor White
    {
      get { return new ClColor( System.Drawing.Color.White );}
    }
    public override IColor WhiteSmoke
    {
      get { return new ClColor( System.Drawing.Color.WhiteSmoke );}
    }
    public override IColor Yellow
    {
      get { return new ClColor( System.Drawing.Color.Yellow );}
    }
    public override IColor YellowGreen
    {
      // YellowGreen closes the named set; a color outside it must come in through a constructor
      // instead.
      get { return new ClColor( System.Drawing.Color.YellowGreen );}
    }                          

    /// <summary>
    /// The channel properties return the wrapped bytes unchanged, each between 0 and 255. On a
    /// default-constructed instance all four read 0.
    /// </summary>
    public override byte R
    {
      get{ return internalObject.R; }
    }

    public override byte G
    {
      get{ return internalObject.G; }
    }

    public override byte B
    {
      get{ return internalObject.B; }
    }

    /// <summary>
    /// Alpha is 255 for the opaque named colors and 0 for Transparent and for the
    /// default-constructed instance.
    /// </summary>
    public override byte A
    {
      get{ return internalObject.A; }
    }

    /// <summary>
    /// True when the wrapped value came from a known color, such as any named property above. A
    /// color built from raw ARGB numbers reports false even when its channels match a named color.
    /// </summary>
    public override bool IsKnownColor
    {
      get{ return internalObject.IsKnownColor; }
    }

    /// <summary>
    /// True for the default-constructed instance or a wrapped Color.Empty. Transparent is not empty
    /// even though its alpha is 0, because emptiness depends on how the value was made, not on its
    /// channels.
    /// </summary>
    public override bool IsEmpty
    {
      get{ return internalObject.IsEmpty; }
    }

    /// <summary>
    /// True for known colors and for colors created by name; false for colors built only from ARGB
    /// numbers and for the empty color.
    /// </summary>
    public override bool IsNamedColor
    {
      get{ return internalObject.IsNamedColor; }
    }

    /// <summary>
    /// True only for System.Drawing's system UI color entries. None of the named properties in this
    /// class produce one, so it reads false for all of them.
    /// </summary>
    public override bool IsSystemColor
    {
      get{ return internalObject.IsSystemColor; }
    }

    /// <summary>
    /// For a known or named color this is its name, for example "Red". For a color built from raw
    /// ARGB values, System.Drawing gives the value in hexadecimal instead.
    /// </summary>
    public override string Name
    {
      get{ return internalObject.Name; }
    }

    #endregion
  #region methods

    /// <summary>
    /// The three HSB methods use System.Drawing's formulas on R, G and B only, ignoring alpha.
    /// Brightness is the average of the largest and smallest channel, each scaled to 0..1; for Red
    /// this is (1+0)/2 = 0.5.
    /// </summary>
    public override float GetBrightness()
    {
      return internalObject.GetBrightness();
    }

    /// <summary>
    /// Hue is in degrees, from 0 up to 360. For Blue it is 240. For any gray, where R, G and B are
    /// equal, it is 0 because there is no dominant channel.
    /// </summary>
    public override float GetHue()
    {      
      return internalObject.GetHue();
    }

    /// <summary>
    /// Saturation runs from 0 to 1. Red gives 1, and any gray gives 0 because its largest and
    /// smallest channels are equal.
    /// </summary>
    public override float GetSaturation()
    {      
      return internalObject.GetSaturation();
    }

    /// <summary>
    /// Packs the channels as A&lt;&lt;24 | R&lt;&lt;16 | G&lt;&lt;8 | B. Any color with alpha 255
    /// sets the sign bit and so comes out negative, while Transparent and the default instance give
    /// non-negative values.
    /// </summary>
    public override int ToArgb()
    {
      return internalObject.ToArgb();
    }

    /// <summary>
    /// Asks System.Drawing for its KnownColor and maps it through EnumKnownColor.I2W_KnownColor
    /// into the KnownColor type this method returns. For a color not made from a known color,
    /// System.Drawing yields 0, and that value goes through the same mapping.
    /// </summary>
    public override KnownColor ToKnownColor()
    {
      return EnumKnownColor.I2W_KnownColor(internalObject.ToKnownColor());
    }

    /// <summary>
    /// Accepts either another ClColor or a native value, so a wrapper can be compared with both
    /// kinds of argument.
    /// </summary>
    public override bool Equals( object obj )
    {
      ClColor cl=obj as ClColor;
      // A ClColor argument is unwrapped so that two struct values are compared; any other
      // argument, including a boxed Color, goes straight to Color.Equals. Color.Equals also
      // compares how the value was made: Red from the named property and a color built from 255,
      // 255, 0, 0 hold the same channels but are not equal.
      return cl!=null ? internalObject.Equals(cl.NativeObject) : internalObject.Equals(obj);
    }
		#endregion

	}
}
