/*
 * Compile-time constants: four image name strings, a plus and minus each with a white variant, and
 * integer grid dimensions.
 */
namespace InterfaceEditor.Constants {
  public class ImageNameCollapse {
    public const string PLUS = "plusbottom";
    public const string MINUS = "minusbottom";
    public const string PLUSWHITE = "plusbottomwhite";
    public const string MINUSWHITE = "minusbottomwhite";
  }
  public class GridSize {
    public const int Height = 190;
    /// <summary>
    /// At 90, this is under half of Height.
    /// </summary>
    public const int MinimizeHeight = 90;
    public const int Width = 250;
    public const int Space = 5;
  }
}
