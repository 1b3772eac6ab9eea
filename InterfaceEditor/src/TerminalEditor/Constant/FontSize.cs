/*
 * Font and cell sizes; BIGSIZE doubles NORMALSIZE, and the float base sizes equal the integer cell
 * sizes.
 */
namespace TerminalEditor.Constant
{

	public class FontSize
	{
		public const float NORMALSIZE = 24;  
		public const float BIGSIZE   = 48;
        public const float BASEHEIGHT  = 25f;
        public const float BASEWIDTH  = 19f;
        public const int HCELL = 25;
        public const int WCELL = 19;
	}
}
