/*
 * Converts values between the enums of GUIEngine.WorkBench.ControlContainer and the matching
 * System.Windows.Forms enums, with one stateless class per enum pair and two static methods in
 * each class, one per direction. Every method puts a fallback member of the target enum into an
 * object variable, replaces it in a switch that pairs members by name (the message box icon pairs
 * some by meaning), and unboxes the variable to the target enum on return. Methods that have a
 * default branch carry an unmatched input over as its raw integer, while methods without one
 * return the fallback member instead. Nothing is shared between calls, so the methods can be
 * called in any order.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{  
  /// <summary>
  /// Neither MenuMerge direction has a default branch, so a value outside the four listed members
  /// turns into Add whichever way it is converted.
  /// </summary>
  internal class EnumMenuMerge
  {  
    /// <summary>
    /// Converts the GUIEngine MenuMerge to the WinForms one. An input made by casting an unlisted
    /// integer to the enum skips all four cases and leaves the fallback in place, so it comes back
    /// as Add rather than as its own number.
    /// </summary>
    public static global::System.Windows.Forms.MenuMerge W2I_MenuMerge(MenuMerge enumObj) 
    { 
      // Held as object, as in every method of this file, so that one variable can take either an
      // enum member or, in methods with a default branch, a boxed int. The WinForms Add stored
      // here is the result whenever no case matches.
      global::System.Object c =System.Windows.Forms.MenuMerge.Add;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.MenuMerge.Add:
          c = global::System.Windows.Forms.MenuMerge.Add;
          break;
        case GUIEngine.WorkBench.ControlContainer.MenuMerge.Replace:
          c = global::System.Windows.Forms.MenuMerge.Replace;
          break;
        case GUIEngine.WorkBench.ControlContainer.MenuMerge.MergeItems:
          c = global::System.Windows.Forms.MenuMerge.MergeItems;
          break;
        case GUIEngine.WorkBench.ControlContainer.MenuMerge.Remove:
          c = global::System.Windows.Forms.MenuMerge.Remove;
          break;
      }
      // Every path leaves a WinForms MenuMerge in c, so this unboxing cannot throw here.
      return (global::System.Windows.Forms.MenuMerge) c;
    }
    
    /// <summary>
    /// Converts the WinForms MenuMerge back to the GUIEngine one. A WinForms value other than Add,
    /// Replace, MergeItems and Remove also falls back to Add, so a round trip through both methods
    /// keeps only those four.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.MenuMerge I2W_MenuMerge(global::System.Windows.Forms.MenuMerge enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.MenuMerge.Add;
      
      switch(enumObj) {
        case global::System.Windows.Forms.MenuMerge.Add:
          c = GUIEngine.WorkBench.ControlContainer.MenuMerge.Add;
          break;
        case global::System.Windows.Forms.MenuMerge.Replace:
          c = GUIEngine.WorkBench.ControlContainer.MenuMerge.Replace;
          break;
        case global::System.Windows.Forms.MenuMerge.MergeItems:
          c = GUIEngine.WorkBench.ControlContainer.MenuMerge.MergeItems;
          break;
        case global::System.Windows.Forms.MenuMerge.Remove:
          c = GUIEngine.WorkBench.ControlContainer.MenuMerge.Remove;
          break;
      }
      return (GUIEngine.WorkBench.ControlContainer.MenuMerge) c;
    }
  }

  /// <summary>
  /// The two PictureBoxSizeMode directions handle unknown values differently. Towards WinForms such
  /// a value becomes Normal, and towards GUIEngine it keeps its number.
  /// </summary>
  internal class EnumPictureBoxSizeMode
  {  
    /// <summary>
    /// Pairs the five size modes by name. There is no default branch, so any other GUIEngine value
    /// reaches WinForms as Normal.
    /// </summary>
    public static global::System.Windows.Forms.PictureBoxSizeMode W2I_PictureBoxSizeMode(PictureBoxSizeMode enumObj) 
    { 
      // Fallback for unmatched input, returned only when the input is none of the five cases.
      global::System.Object c =System.Windows.Forms.PictureBoxSizeMode.Normal;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.Normal:
          c = global::System.Windows.Forms.PictureBoxSizeMode.Normal;
          break;
        case GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.StretchImage:
          c = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          break;
        case GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.AutoSize:
          c = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
          break;
        case GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.CenterImage:
          c = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
          break;
        case GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.Zoom:
          c = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
          break;
       }
      return (global::System.Windows.Forms.PictureBoxSizeMode) c;
    }
    
    /// <summary>
    /// Pairs the same five modes from the WinForms side. Unlike the other direction, an unmatched
    /// value is passed through by the default branch below instead of becoming Normal.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode I2W_PictureBoxSizeMode(global::System.Windows.Forms.PictureBoxSizeMode enumObj) 
    { 
      // Every path through the switch overwrites this fallback, because the default branch catches
      // what the cases miss, so it is never returned.
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.Normal;
      
      switch(enumObj) {
        case global::System.Windows.Forms.PictureBoxSizeMode.Normal:
          c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.Normal;
          break;
        case global::System.Windows.Forms.PictureBoxSizeMode.StretchImage:
          c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.StretchImage;
          break;
        case global::System.Windows.Forms.PictureBoxSizeMode.AutoSize:
          c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.AutoSize;
          break;
        case global::System.Windows.Forms.PictureBoxSizeMode.CenterImage:
          c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.CenterImage;
          break;
        case global::System.Windows.Forms.PictureBoxSizeMode.Zoom:
          c = GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode.Zoom;
          break;
        // (int)enumObj boxes an int, not a GUIEngine enum, and the cast at the return then unboxes
        // it. The runtime accepts that only when the GUIEngine enum's underlying type is int;
        // otherwise it throws InvalidCastException. Example: a WinForms value made from the
        // integer 9 comes out as the GUIEngine value 9, whether or not that is a named member.
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      // c holds either a GUIEngine member set by a case or the boxed int from the default branch,
      // and both unbox to the target enum under the condition noted there.
      return (GUIEngine.WorkBench.ControlContainer.PictureBoxSizeMode) c;
    }
  }

  /// <summary>
  /// Both ButtonBorderStyle directions pair the six members by name and have no default branch, so
  /// an unlisted value becomes None either way.
  /// </summary>
  internal class EnumButtonBorderStyle
  {  
    /// <summary>
    /// Converts towards WinForms, and any input outside the six cases returns None.
    /// </summary>
    public static global::System.Windows.Forms.ButtonBorderStyle W2I_ButtonBorderStyle(ButtonBorderStyle enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.ButtonBorderStyle.None;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.None:
          c = global::System.Windows.Forms.ButtonBorderStyle.None;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Dotted:
          c = global::System.Windows.Forms.ButtonBorderStyle.Dotted;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Dashed:
          c = global::System.Windows.Forms.ButtonBorderStyle.Dashed;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Solid:
          c = global::System.Windows.Forms.ButtonBorderStyle.Solid;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Inset:
          c = global::System.Windows.Forms.ButtonBorderStyle.Inset;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Outset:
          c = global::System.Windows.Forms.ButtonBorderStyle.Outset;
          break;
      }
      // Each path stores a WinForms ButtonBorderStyle, so the unboxing cannot throw.
      return (global::System.Windows.Forms.ButtonBorderStyle) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine with the same six pairs and the same None fallback.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle I2W_ButtonBorderStyle(global::System.Windows.Forms.ButtonBorderStyle enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.None;
      
      switch(enumObj) {
        case global::System.Windows.Forms.ButtonBorderStyle.None:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.None;
          break;
        case global::System.Windows.Forms.ButtonBorderStyle.Dotted:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Dotted;
          break;
        case global::System.Windows.Forms.ButtonBorderStyle.Dashed:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Dashed;
          break;
        case global::System.Windows.Forms.ButtonBorderStyle.Solid:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Solid;
          break;
        case global::System.Windows.Forms.ButtonBorderStyle.Inset:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Inset;
          break;
        case global::System.Windows.Forms.ButtonBorderStyle.Outset:
          c = GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle.Outset;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.ButtonBorderStyle) c;
    }
  }

  /// <summary>
  /// Border3DStyle is mapped by name across ten members in both directions. Neither method has a
  /// default branch, so any other value turns into the fallback Adjust.
  /// </summary>
  internal class EnumBorder3DStyle
  {  
    /// <summary>
    /// Converts towards WinForms. For example, a GUIEngine Sunken becomes WinForms Sunken, and an
    /// unlisted value becomes Adjust.
    /// </summary>
    public static global::System.Windows.Forms.Border3DStyle W2I_Border3DStyle(Border3DStyle enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.Border3DStyle.Adjust;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Adjust:
          c = global::System.Windows.Forms.Border3DStyle.Adjust;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Bump:
          c = global::System.Windows.Forms.Border3DStyle.Bump;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Etched:
          c = global::System.Windows.Forms.Border3DStyle.Etched;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Flat:
          c = global::System.Windows.Forms.Border3DStyle.Flat;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Raised:
          c = global::System.Windows.Forms.Border3DStyle.Raised;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.RaisedInner:
          c = global::System.Windows.Forms.Border3DStyle.RaisedInner;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.RaisedOuter:
          c = global::System.Windows.Forms.Border3DStyle.RaisedOuter;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.Sunken:
          c = global::System.Windows.Forms.Border3DStyle.Sunken;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.SunkenInner:
          c = global::System.Windows.Forms.Border3DStyle.SunkenInner;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DStyle.SunkenOuter:
          c = global::System.Windows.Forms.Border3DStyle.SunkenOuter;
          break;
      }
      return (global::System.Windows.Forms.Border3DStyle) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine with the same ten pairs and the same Adjust fallback.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.Border3DStyle I2W_Border3DStyle(global::System.Windows.Forms.Border3DStyle enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Adjust;
      
      switch(enumObj) {
        case global::System.Windows.Forms.Border3DStyle.Adjust:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Adjust;
          break;
        case global::System.Windows.Forms.Border3DStyle.Bump:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Bump;
          break;
        case global::System.Windows.Forms.Border3DStyle.Etched:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Etched;
          break;
        case global::System.Windows.Forms.Border3DStyle.Flat:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Flat;
          break;
        case global::System.Windows.Forms.Border3DStyle.Raised:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Raised;
          break;
        case global::System.Windows.Forms.Border3DStyle.RaisedInner:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.RaisedInner;
          break;
        case global::System.Windows.Forms.Border3DStyle.RaisedOuter:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.RaisedOuter;
          break;
        case global::System.Windows.Forms.Border3DStyle.Sunken:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.Sunken;
          break;
        case global::System.Windows.Forms.Border3DStyle.SunkenInner:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.SunkenInner;
          break;
        case global::System.Windows.Forms.Border3DStyle.SunkenOuter:
          c = GUIEngine.WorkBench.ControlContainer.Border3DStyle.SunkenOuter;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.Border3DStyle) c;
    }
  }

  /// <summary>
  /// WinForms Border3DSide is a flags enum, so one value can name several sides at once. The two
  /// directions treat such combinations differently.
  /// </summary>
  internal class EnumBorder3DSide
  {  
    /// <summary>
    /// Converts towards WinForms. Single sides and All match a case, and anything else goes through
    /// the default branch as its number.
    /// </summary>
    public static global::System.Windows.Forms.Border3DSide W2I_Border3DSide(Border3DSide enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.Border3DSide.Left;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.Left:
          c = global::System.Windows.Forms.Border3DSide.Left;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.Top:
          c = global::System.Windows.Forms.Border3DSide.Top;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.Right:
          c = global::System.Windows.Forms.Border3DSide.Right;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.Bottom:
          c = global::System.Windows.Forms.Border3DSide.Bottom;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.Middle:
          c = global::System.Windows.Forms.Border3DSide.Middle;
          break;
        case GUIEngine.WorkBench.ControlContainer.Border3DSide.All:
          c = global::System.Windows.Forms.Border3DSide.All;
          break;
        // A combination such as Left | Top is not a case label, so it lands here as one integer
        // carrying all its bits. It names the same sides in WinForms only if the GUIEngine enum
        // gives each side the same bit value.
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.Border3DSide) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine without a default branch. A WinForms combination such as Left |
    /// Top matches no case and comes back as Left. All survives because it has its own case.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.Border3DSide I2W_Border3DSide(global::System.Windows.Forms.Border3DSide enumObj) 
    { 
      // Fallback returned for every WinForms value other than the six listed members, combinations
      // included.
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Left;
      
      switch(enumObj) {
        case global::System.Windows.Forms.Border3DSide.Left:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Left;
          break;
        case global::System.Windows.Forms.Border3DSide.Top:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Top;
          break;
        case global::System.Windows.Forms.Border3DSide.Right:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Right;
          break;
        case global::System.Windows.Forms.Border3DSide.Bottom:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Bottom;
          break;
        case global::System.Windows.Forms.Border3DSide.Middle:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.Middle;
          break;
        case global::System.Windows.Forms.Border3DSide.All:
          c = GUIEngine.WorkBench.ControlContainer.Border3DSide.All;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.Border3DSide) c;
    }
  }

  /// <summary>
  /// WinForms ButtonState is also a flags enum. As with the border sides, combinations keep their
  /// number towards WinForms and collapse to the fallback towards GUIEngine.
  /// </summary>
  internal class EnumButtonState
  {  
    public static global::System.Windows.Forms.ButtonState W2I_ButtonState(ButtonState enumObj) 
    { 
	  // Every path through the switch overwrites this value, because the default branch catches
	  // the rest, so Checked here is never returned.
	  global::System.Object c =System.Windows.Forms.ButtonState.Checked;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.ButtonState.Checked:
          c = global::System.Windows.Forms.ButtonState.Checked;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonState.Flat:
          c = global::System.Windows.Forms.ButtonState.Flat;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonState.Inactive:
          c = global::System.Windows.Forms.ButtonState.Inactive;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonState.Normal:
          c = global::System.Windows.Forms.ButtonState.Normal;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonState.Pushed:
          c = global::System.Windows.Forms.ButtonState.Pushed;
          break;
        case GUIEngine.WorkBench.ControlContainer.ButtonState.All:
          c = global::System.Windows.Forms.ButtonState.All;
          break;
        // Handles combined states such as Checked | Pushed, which equal no single member and pass
        // over as their integer.
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.ButtonState) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine with no default branch. A combination such as Checked | Pushed,
    /// or any other unlisted value, comes back as Checked.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.ButtonState I2W_ButtonState(global::System.Windows.Forms.ButtonState enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.ButtonState.Checked;
      
      switch(enumObj) {
        case global::System.Windows.Forms.ButtonState.Checked:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.Checked;
          break;
        case global::System.Windows.Forms.ButtonState.Flat:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.Flat;
          break;
        case global::System.Windows.Forms.ButtonState.Inactive:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.Inactive;
          break;
        case global::System.Windows.Forms.ButtonState.Normal:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.Normal;
          break;
        case global::System.Windows.Forms.ButtonState.Pushed:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.Pushed;
          break;
        case global::System.Windows.Forms.ButtonState.All:
          c = GUIEngine.WorkBench.ControlContainer.ButtonState.All;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.ButtonState) c;
    }
  }

  /// <summary>
  /// CaptionButton is paired by name across five members in both directions with no default branch,
  /// so unlisted values become Close.
  /// </summary>
  internal class EnumCaptionButton
  {  
    /// <summary>
    /// Converts towards WinForms, and input outside the five cases returns Close.
    /// </summary>
    public static global::System.Windows.Forms.CaptionButton W2I_CaptionButton(CaptionButton enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.CaptionButton.Close;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.CaptionButton.Close:
          c = global::System.Windows.Forms.CaptionButton.Close;
          break;
        case GUIEngine.WorkBench.ControlContainer.CaptionButton.Help:
          c = global::System.Windows.Forms.CaptionButton.Help;
          break;
        case GUIEngine.WorkBench.ControlContainer.CaptionButton.Maximize:
          c = global::System.Windows.Forms.CaptionButton.Maximize;
          break;
        case GUIEngine.WorkBench.ControlContainer.CaptionButton.Minimize:
          c = global::System.Windows.Forms.CaptionButton.Minimize;
          break;
        case GUIEngine.WorkBench.ControlContainer.CaptionButton.Restore:
          c = global::System.Windows.Forms.CaptionButton.Restore;
          break;
      }
      return (global::System.Windows.Forms.CaptionButton) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine with the same five pairs and the same Close fallback.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.CaptionButton I2W_CaptionButton(global::System.Windows.Forms.CaptionButton enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Close;
      
      switch(enumObj) {
        case global::System.Windows.Forms.CaptionButton.Close:
          c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Close;
          break;
        case global::System.Windows.Forms.CaptionButton.Help:
          c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Help;
          break;
        case global::System.Windows.Forms.CaptionButton.Maximize:
          c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Maximize;
          break;
        case global::System.Windows.Forms.CaptionButton.Minimize:
          c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Minimize;
          break;
        case global::System.Windows.Forms.CaptionButton.Restore:
          c = GUIEngine.WorkBench.ControlContainer.CaptionButton.Restore;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.CaptionButton) c;
    }
  }

  /// <summary>
  /// MenuGlyph has default branches in both directions, so an unlisted value keeps its number both
  /// ways.
  /// </summary>
  internal class EnumMenuGlyph
  {  
    /// <summary>
    /// Converts towards WinForms. Arrow, Checkmark and Bullet pair by name, and every other value
    /// passes through as an int that the return cast unboxes.
    /// </summary>
    public static global::System.Windows.Forms.MenuGlyph W2I_MenuGlyph(MenuGlyph enumObj) 
    { 
      // The default branch overwrites c on every unmatched path, so this Arrow is never returned.
      global::System.Object c =System.Windows.Forms.MenuGlyph.Arrow;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.MenuGlyph.Arrow:
          c = global::System.Windows.Forms.MenuGlyph.Arrow;
          break;
        case GUIEngine.WorkBench.ControlContainer.MenuGlyph.Checkmark:
          c = global::System.Windows.Forms.MenuGlyph.Checkmark;
          break;
        case GUIEngine.WorkBench.ControlContainer.MenuGlyph.Bullet:
          c = global::System.Windows.Forms.MenuGlyph.Bullet;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.MenuGlyph) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. An unlisted WinForms value comes through the default branch as
    /// its integer, under the same unboxing condition as the other conversions towards GUIEngine.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.MenuGlyph I2W_MenuGlyph(global::System.Windows.Forms.MenuGlyph enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.MenuGlyph.Arrow;
      
      switch(enumObj) {
        case global::System.Windows.Forms.MenuGlyph.Arrow:
          c = GUIEngine.WorkBench.ControlContainer.MenuGlyph.Arrow;
          break;
        case global::System.Windows.Forms.MenuGlyph.Checkmark:
          c = GUIEngine.WorkBench.ControlContainer.MenuGlyph.Checkmark;
          break;
        case global::System.Windows.Forms.MenuGlyph.Bullet:
          c = GUIEngine.WorkBench.ControlContainer.MenuGlyph.Bullet;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.MenuGlyph) c;
    }
  }

  /// <summary>
  /// FrameStyle has two members and default branches both ways, so values other than Dashed and
  /// Thick are carried over by number rather than replaced.
  /// </summary>
  internal class EnumFrameStyle
  {  
    /// <summary>
    /// Converts towards WinForms. For example, GUIEngine Thick becomes WinForms Thick, and an
    /// unlisted value keeps its integer.
    /// </summary>
    public static global::System.Windows.Forms.FrameStyle W2I_FrameStyle(FrameStyle enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.FrameStyle.Dashed;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.FrameStyle.Dashed:
          c = global::System.Windows.Forms.FrameStyle.Dashed;
          break;
        case GUIEngine.WorkBench.ControlContainer.FrameStyle.Thick:
          c = global::System.Windows.Forms.FrameStyle.Thick;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.FrameStyle) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. The Dashed fallback is never returned because the default branch
    /// catches every unmatched value.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.FrameStyle I2W_FrameStyle(global::System.Windows.Forms.FrameStyle enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.FrameStyle.Dashed;
      
      switch(enumObj) {
        case global::System.Windows.Forms.FrameStyle.Dashed:
          c = GUIEngine.WorkBench.ControlContainer.FrameStyle.Dashed;
          break;
        case global::System.Windows.Forms.FrameStyle.Thick:
          c = GUIEngine.WorkBench.ControlContainer.FrameStyle.Thick;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.FrameStyle) c;
    }
  }

  /// <summary>
  /// ScrollButton keeps an unlisted value's number towards WinForms but returns Down for it towards
  /// GUIEngine.
  /// </summary>
  internal class EnumScrollButton
  {  
    /// <summary>
    /// Converts towards WinForms. Down, Left, Right and Up pair by name, and the default branch
    /// passes anything else through as its integer.
    /// </summary>
    public static global::System.Windows.Forms.ScrollButton W2I_ScrollButton(ScrollButton enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.ScrollButton.Down;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.ScrollButton.Down:
          c = global::System.Windows.Forms.ScrollButton.Down;
          break;
        case GUIEngine.WorkBench.ControlContainer.ScrollButton.Left:
          c = global::System.Windows.Forms.ScrollButton.Left;
          break;
        case GUIEngine.WorkBench.ControlContainer.ScrollButton.Right:
          c = global::System.Windows.Forms.ScrollButton.Right;
          break;
        case GUIEngine.WorkBench.ControlContainer.ScrollButton.Up:
          c = global::System.Windows.Forms.ScrollButton.Up;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.ScrollButton) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine without a default branch, so a WinForms value other than the four
    /// directions comes back as Down.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.ScrollButton I2W_ScrollButton(global::System.Windows.Forms.ScrollButton enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.ScrollButton.Down;
      
      switch(enumObj) {
        case global::System.Windows.Forms.ScrollButton.Down:
          c = GUIEngine.WorkBench.ControlContainer.ScrollButton.Down;
          break;
        case global::System.Windows.Forms.ScrollButton.Left:
          c = GUIEngine.WorkBench.ControlContainer.ScrollButton.Left;
          break;
        case global::System.Windows.Forms.ScrollButton.Right:
          c = GUIEngine.WorkBench.ControlContainer.ScrollButton.Right;
          break;
        case global::System.Windows.Forms.ScrollButton.Up:
          c = GUIEngine.WorkBench.ControlContainer.ScrollButton.Up;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.ScrollButton) c;
    }
  }

  /// <summary>
  /// WinForms ControlStyles is a flags enum, and both directions have a default branch, so a
  /// combination of styles is carried over as one integer rather than replaced by a fallback.
  /// </summary>
  internal class EnumControlStyles
  {
    /// <summary>
    /// Converts towards WinForms by pairing seventeen single styles by name. For example, GUIEngine
    /// ResizeRedraw becomes WinForms ResizeRedraw.
    /// </summary>
    public static global::System.Windows.Forms.ControlStyles W2I_ControlStyles(ControlStyles enumObj)
    {
      // Never returned, because the default branch assigns c whenever no case matches.
      global::System.Object c =System.Windows.Forms.ControlStyles.ContainerControl;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.ContainerControl:
          c = global::System.Windows.Forms.ControlStyles.ContainerControl;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.UserPaint:
          c = global::System.Windows.Forms.ControlStyles.UserPaint;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.Opaque:
          c = global::System.Windows.Forms.ControlStyles.Opaque;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.ResizeRedraw:
          c = global::System.Windows.Forms.ControlStyles.ResizeRedraw;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.FixedWidth:
          c = global::System.Windows.Forms.ControlStyles.FixedWidth;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.FixedHeight:
          c = global::System.Windows.Forms.ControlStyles.FixedHeight;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.StandardClick:
          c = global::System.Windows.Forms.ControlStyles.StandardClick;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.Selectable:
          c = global::System.Windows.Forms.ControlStyles.Selectable;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.UserMouse:
          c = global::System.Windows.Forms.ControlStyles.UserMouse;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.SupportsTransparentBackColor:
          c = global::System.Windows.Forms.ControlStyles.SupportsTransparentBackColor;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.StandardDoubleClick:
          c = global::System.Windows.Forms.ControlStyles.StandardDoubleClick;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.AllPaintingInWmPaint:
          c = global::System.Windows.Forms.ControlStyles.AllPaintingInWmPaint;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.CacheText:
          c = global::System.Windows.Forms.ControlStyles.CacheText;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.EnableNotifyMessage:
          c = global::System.Windows.Forms.ControlStyles.EnableNotifyMessage;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.DoubleBuffer:
          c = global::System.Windows.Forms.ControlStyles.DoubleBuffer;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.OptimizedDoubleBuffer:
          c = global::System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer;
          break;
        case GUIEngine.WorkBench.ControlContainer.ControlStyles.UseTextForAccessibility:
          c = global::System.Windows.Forms.ControlStyles.UseTextForAccessibility;
          break;
        // A combined value such as UserPaint | AllPaintingInWmPaint equals no single member and
        // comes here as one integer holding both bits. It means the same styles in WinForms only
        // if the GUIEngine enum uses the same bit for each style.
        default: // campo agregado para completar conversión de tipo
          c = (int)enumObj;
          break;
      }
      return (global::System.Windows.Forms.ControlStyles) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine with the same seventeen pairs.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.ControlStyles I2W_ControlStyles(global::System.Windows.Forms.ControlStyles enumObj) 
    { 
      // This fallback differs from the other direction's ContainerControl, but it is never
      // returned, because the default branch covers every unmatched value.
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.ControlStyles.AllPaintingInWmPaint;
      
      switch(enumObj) {
        case global::System.Windows.Forms.ControlStyles.ContainerControl:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.ContainerControl;
          break;
        case global::System.Windows.Forms.ControlStyles.UserPaint:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.UserPaint;
          break;
        case global::System.Windows.Forms.ControlStyles.Opaque:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.Opaque;
          break;
        case global::System.Windows.Forms.ControlStyles.ResizeRedraw:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.ResizeRedraw;
          break;
        case global::System.Windows.Forms.ControlStyles.FixedWidth:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.FixedWidth;
          break;
        case global::System.Windows.Forms.ControlStyles.FixedHeight:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.FixedHeight;
          break;
        case global::System.Windows.Forms.ControlStyles.StandardClick:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.StandardClick;
          break;
        case global::System.Windows.Forms.ControlStyles.Selectable:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.Selectable;
          break;
        case global::System.Windows.Forms.ControlStyles.UserMouse:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.UserMouse;
          break;
        case global::System.Windows.Forms.ControlStyles.SupportsTransparentBackColor:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.SupportsTransparentBackColor;
          break;
        case global::System.Windows.Forms.ControlStyles.StandardDoubleClick:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.StandardDoubleClick;
          break;
        case global::System.Windows.Forms.ControlStyles.AllPaintingInWmPaint:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.AllPaintingInWmPaint;
          break;
        case global::System.Windows.Forms.ControlStyles.CacheText:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.CacheText;
          break;
        case global::System.Windows.Forms.ControlStyles.EnableNotifyMessage:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.EnableNotifyMessage;
          break;
        case global::System.Windows.Forms.ControlStyles.DoubleBuffer:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.DoubleBuffer;
          break;
        case global::System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.OptimizedDoubleBuffer;
          break;
        case global::System.Windows.Forms.ControlStyles.UseTextForAccessibility:
          c = GUIEngine.WorkBench.ControlContainer.ControlStyles.UseTextForAccessibility;
          break;
        // Carries a WinForms combination over as its integer. The unboxing at the return then
        // needs the GUIEngine enum's underlying type to be int.
        default: // campo agregado para completar conversión de tipo
          c = (int)enumObj;
          break;
       }
      return (GUIEngine.WorkBench.ControlContainer.ControlStyles) c;
    }
  }

  /// <summary>
  /// StatusBarPanelAutoSize pairs None, Spring and Contents by name and has default branches both
  /// ways, so other values keep their number.
  /// </summary>
  internal class EnumStatusBarPanelAutoSize
  {  
    public static global::System.Windows.Forms.StatusBarPanelAutoSize W2I_StatusBarPanelAutoSize(StatusBarPanelAutoSize enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.StatusBarPanelAutoSize.None;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.None:
          c = global::System.Windows.Forms.StatusBarPanelAutoSize.None;
          break;
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.Spring:
          c = global::System.Windows.Forms.StatusBarPanelAutoSize.Spring;
          break;
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.Contents:
          c = global::System.Windows.Forms.StatusBarPanelAutoSize.Contents;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.StatusBarPanelAutoSize) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. The None fallback is never returned because the default branch
    /// assigns c for every unmatched value.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize I2W_StatusBarPanelAutoSize(global::System.Windows.Forms.StatusBarPanelAutoSize enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.None;
      
      switch(enumObj) {
        case global::System.Windows.Forms.StatusBarPanelAutoSize.None:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.None;
          break;
        case global::System.Windows.Forms.StatusBarPanelAutoSize.Spring:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.Spring;
          break;
        case global::System.Windows.Forms.StatusBarPanelAutoSize.Contents:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize.Contents;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.StatusBarPanelAutoSize) c;
    }
  }

  /// <summary>
  /// StatusBarPanelBorderStyle pairs None, Raised and Sunken by name, and both directions pass any
  /// other value through as its integer.
  /// </summary>
  internal class EnumStatusBarPanelBorderStyle
  {  
    public static global::System.Windows.Forms.StatusBarPanelBorderStyle W2I_StatusBarPanelBorderStyle(StatusBarPanelBorderStyle enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.StatusBarPanelBorderStyle.None;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.None:
          c = global::System.Windows.Forms.StatusBarPanelBorderStyle.None;
          break;
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.Raised:
          c = global::System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
          break;
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.Sunken:
          c = global::System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.StatusBarPanelBorderStyle) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. An unmatched WinForms value unboxes into the GUIEngine enum only
    /// if that enum's underlying type is int.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle I2W_StatusBarPanelBorderStyle(global::System.Windows.Forms.StatusBarPanelBorderStyle enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.None;
      
      switch(enumObj) {
        case global::System.Windows.Forms.StatusBarPanelBorderStyle.None:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.None;
          break;
        case global::System.Windows.Forms.StatusBarPanelBorderStyle.Raised:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.Raised;
          break;
        case global::System.Windows.Forms.StatusBarPanelBorderStyle.Sunken:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle.Sunken;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.StatusBarPanelBorderStyle) c;
    }
  }

  /// <summary>
  /// StatusBarPanelStyle pairs Text and OwnerDraw, and both directions carry any other value over
  /// by number.
  /// </summary>
  internal class EnumStatusBarPanelStyle
  {  
    /// <summary>
    /// Converts towards WinForms. For example, GUIEngine OwnerDraw becomes WinForms OwnerDraw.
    /// </summary>
    public static global::System.Windows.Forms.StatusBarPanelStyle W2I_StatusBarPanelStyle(StatusBarPanelStyle enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.StatusBarPanelStyle.Text;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle.Text:
          c = global::System.Windows.Forms.StatusBarPanelStyle.Text;
          break;
        case GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle.OwnerDraw:
          c = global::System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.StatusBarPanelStyle) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. The Text fallback is never returned because the default branch
    /// catches the rest.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle I2W_StatusBarPanelStyle(global::System.Windows.Forms.StatusBarPanelStyle enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle.Text;
      
      switch(enumObj) {
        case global::System.Windows.Forms.StatusBarPanelStyle.Text:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle.Text;
          break;
        case global::System.Windows.Forms.StatusBarPanelStyle.OwnerDraw:
          c = GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle.OwnerDraw;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.StatusBarPanelStyle) c;
    }
  }

  /// <summary>
  /// The GUIEngine enum here is BoxButtons while the WinForms one is MessageBoxButtons. Both
  /// methods pair the six button sets by name and pass any other value through as its integer.
  /// </summary>
  internal class EnumBoxButtons
  {  
    /// <summary>
    /// Converts towards WinForms. For example, BoxButtons.YesNoCancel becomes
    /// MessageBoxButtons.YesNoCancel.
    /// </summary>
    public static global::System.Windows.Forms.MessageBoxButtons W2I_MessageBoxButtons(BoxButtons enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.MessageBoxButtons.OK;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.OK:
          c = global::System.Windows.Forms.MessageBoxButtons.OK;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.OKCancel:
          c = global::System.Windows.Forms.MessageBoxButtons.OKCancel;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.AbortRetryIgnore:
          c = global::System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.YesNoCancel:
          c = global::System.Windows.Forms.MessageBoxButtons.YesNoCancel;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.YesNo:
          c = global::System.Windows.Forms.MessageBoxButtons.YesNo;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxButtons.RetryCancel:
          c = global::System.Windows.Forms.MessageBoxButtons.RetryCancel;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.MessageBoxButtons) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. A WinForms button set outside the six cases keeps its number
    /// through the default branch, under the same unboxing condition as the other conversions
    /// towards GUIEngine.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.BoxButtons I2W_MessageBoxButtons(global::System.Windows.Forms.MessageBoxButtons enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.BoxButtons.OK;
      
      switch(enumObj) {
        case global::System.Windows.Forms.MessageBoxButtons.OK:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.OK;
          break;
        case global::System.Windows.Forms.MessageBoxButtons.OKCancel:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.OKCancel;
          break;
        case global::System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.AbortRetryIgnore;
          break;
        case global::System.Windows.Forms.MessageBoxButtons.YesNoCancel:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.YesNoCancel;
          break;
        case global::System.Windows.Forms.MessageBoxButtons.YesNo:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.YesNo;
          break;
        case global::System.Windows.Forms.MessageBoxButtons.RetryCancel:
          c = GUIEngine.WorkBench.ControlContainer.BoxButtons.RetryCancel;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.BoxButtons) c;
    }
  }

  /// <summary>
  /// BoxIcon is paired with MessageBoxIcon by meaning rather than by name for three of its five
  /// members: Error with Hand, Warning with Exclamation, and Information with Asterisk.
  /// </summary>
  internal class EnumBoxIcon
  {  
    /// <summary>
    /// Converts towards WinForms. In WinForms, Error and Stop share Hand's value, Warning shares
    /// Exclamation's, and Information shares Asterisk's, so the names chosen below do not change
    /// the result.
    /// </summary>
    public static global::System.Windows.Forms.MessageBoxIcon W2I_MessageBoxIcon(BoxIcon enumObj) 
    { 
      global::System.Object c =System.Windows.Forms.MessageBoxIcon.None;
      
      switch(enumObj) {
        case GUIEngine.WorkBench.ControlContainer.BoxIcon.None:
          c = global::System.Windows.Forms.MessageBoxIcon.None;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxIcon.Question:
          c = global::System.Windows.Forms.MessageBoxIcon.Question;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxIcon.Error:
          c = global::System.Windows.Forms.MessageBoxIcon.Hand;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxIcon.Warning:
          c = global::System.Windows.Forms.MessageBoxIcon.Exclamation;
          break;
        case GUIEngine.WorkBench.ControlContainer.BoxIcon.Information:
          c = global::System.Windows.Forms.MessageBoxIcon.Asterisk;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
      }
      return (global::System.Windows.Forms.MessageBoxIcon) c;
    }
    
    /// <summary>
    /// Converts towards GUIEngine. None and Question pair by name, and any value outside the five
    /// cases keeps its number through the default branch.
    /// </summary>
    public static GUIEngine.WorkBench.ControlContainer.BoxIcon I2W_MessageBoxIcon(global::System.Windows.Forms.MessageBoxIcon enumObj) 
    { 
      global::System.Object c = GUIEngine.WorkBench.ControlContainer.BoxIcon.None;
      
      switch(enumObj) {
        case global::System.Windows.Forms.MessageBoxIcon.None:
          c = GUIEngine.WorkBench.ControlContainer.BoxIcon.None;
          break;
        case global::System.Windows.Forms.MessageBoxIcon.Question:
          c = GUIEngine.WorkBench.ControlContainer.BoxIcon.Question;
          break;
        // A switch cannot hold two labels with the same value, so one label catches each group of
        // WinForms aliases. MessageBoxIcon.Error, Stop and Hand all match this case and return
        // BoxIcon.Error.
        case global::System.Windows.Forms.MessageBoxIcon.Hand:
          c = GUIEngine.WorkBench.ControlContainer.BoxIcon.Error;
          break;
        // Warning and Exclamation share one value in WinForms, so either arrives here and becomes
        // BoxIcon.Warning.
        case global::System.Windows.Forms.MessageBoxIcon.Exclamation:
          c = GUIEngine.WorkBench.ControlContainer.BoxIcon.Warning;
          break;
        // Information and Asterisk share one value in WinForms, so either arrives here and becomes
        // BoxIcon.Information.
        case global::System.Windows.Forms.MessageBoxIcon.Asterisk:
          c = GUIEngine.WorkBench.ControlContainer.BoxIcon.Information;
          break;
        default: // campo agregado para completar conversión de tipo
         c = (int)enumObj;
         break;
       }
      return (GUIEngine.WorkBench.ControlContainer.BoxIcon) c;
    }
  }
}
