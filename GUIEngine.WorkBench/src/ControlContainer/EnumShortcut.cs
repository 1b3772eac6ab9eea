/*
 * Converts keyboard shortcut values in both directions between System.Windows.Forms.Shortcut and
 * whatever type the unqualified name Shortcut resolves to in this namespace. Each direction is a
 * single switch that matches one member name and returns the member of the same name on the other
 * side. W2I_Shortcut goes from Shortcut to the Windows Forms type, and I2W_Shortcut goes back.
 * Both switches list the same 154 names in the same order, so a listed value passed through one
 * method and then the other comes back as it started. Neither method keeps or shares any state.
 * Any input that matches no case comes out as None.
 */
using System.Windows.Forms;



namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Holds no fields and only static methods, so the two conversions never depend on an instance
	/// or on earlier calls. Internal limits callers to this assembly. C# resolves the unqualified
	/// name Shortcut in two steps. It first checks types declared in
	/// GUIEngine.WorkBench.ControlContainer and its enclosing namespaces. Only after that does it
	/// use the System.Windows.Forms import at the top. A Shortcut type declared in those namespaces
	/// therefore wins. If there is none, Shortcut is the Windows Forms type itself, and every
	/// listed case returns the same member it received.
	/// </summary>
	internal class EnumShortcut
	{
		//Static Methods
		public static System.Windows.Forms.Shortcut W2I_Shortcut (Shortcut enumObj)
		{
			// Starts the result at None, so an input no case matches returns None instead of
			// throwing, because there is no default branch. An example is an integer cast to the
			// enum that names no member. The conversion goes by name, not by number. Each case
			// reads one member and writes the member of the same name, so the pairing holds even
			// if the two types give a name different underlying values.
			System.Windows.Forms.Shortcut intEnum=System.Windows.Forms.Shortcut.None;
			// Each case label must be a distinct constant of the parameter type, and only one can
			// match a given input, so the order of the cases does not change any result. A member
			// added to either type needs a matching case here and in I2W_Shortcut. Without both,
			// that member converts to None.
			switch (enumObj)
			{
				// Listed even though the result already starts at None. This keeps the case list
				// one-to-one with the member names. Taking it out would not change what None
				// converts to.
				case Shortcut.None:
					intEnum=System.Windows.Forms.Shortcut.None;
					break;
				// Twelve plain function keys, F1 through F12. For example, F7 matches only the F7
				// case, sets the result to the Windows Forms F7, and breaks out to the single
				// return.
				case Shortcut.F1:
					intEnum=System.Windows.Forms.Shortcut.F1;
					break;
				case Shortcut.F2:
					intEnum=System.Windows.Forms.Shortcut.F2;
					break;
				case Shortcut.F3:
					intEnum=System.Windows.Forms.Shortcut.F3;
					break;
				case Shortcut.F4:
					intEnum=System.Windows.Forms.Shortcut.F4;
					break;
				case Shortcut.F5:
					intEnum=System.Windows.Forms.Shortcut.F5;
					break;
				case Shortcut.F6:
					intEnum=System.Windows.Forms.Shortcut.F6;
					break;
				case Shortcut.F7:
					intEnum=System.Windows.Forms.Shortcut.F7;
					break;
				case Shortcut.F8:
					intEnum=System.Windows.Forms.Shortcut.F8;
					break;
				case Shortcut.F9:
					intEnum=System.Windows.Forms.Shortcut.F9;
					break;
				case Shortcut.F10:
					intEnum=System.Windows.Forms.Shortcut.F10;
					break;
				case Shortcut.F11:
					intEnum=System.Windows.Forms.Shortcut.F11;
					break;
				case Shortcut.F12:
					intEnum=System.Windows.Forms.Shortcut.F12;
					break;
				// Twelve Shift plus function key cases. Each maps to the name with the same Shift
				// prefix, so ShiftF5 in gives ShiftF5 out and never the plain F5.
				case Shortcut.ShiftF1:
					intEnum=System.Windows.Forms.Shortcut.ShiftF1;
					break;
				case Shortcut.ShiftF2:
					intEnum=System.Windows.Forms.Shortcut.ShiftF2;
					break;
				case Shortcut.ShiftF3:
					intEnum=System.Windows.Forms.Shortcut.ShiftF3;
					break;
				case Shortcut.ShiftF4:
					intEnum=System.Windows.Forms.Shortcut.ShiftF4;
					break;
				case Shortcut.ShiftF5:
					intEnum=System.Windows.Forms.Shortcut.ShiftF5;
					break;
				case Shortcut.ShiftF6:
					intEnum=System.Windows.Forms.Shortcut.ShiftF6;
					break;
				case Shortcut.ShiftF7:
					intEnum=System.Windows.Forms.Shortcut.ShiftF7;
					break;
				case Shortcut.ShiftF8:
					intEnum=System.Windows.Forms.Shortcut.ShiftF8;
					break;
				case Shortcut.ShiftF9:
					intEnum=System.Windows.Forms.Shortcut.ShiftF9;
					break;
				case Shortcut.ShiftF10:
					intEnum=System.Windows.Forms.Shortcut.ShiftF10;
					break;
				case Shortcut.ShiftF11:
					intEnum=System.Windows.Forms.Shortcut.ShiftF11;
					break;
				case Shortcut.ShiftF12:
					intEnum=System.Windows.Forms.Shortcut.ShiftF12;
					break;
				// Four cases for Insert and Delete, plain and with Shift. The Ctrl forms of these
				// two keys come much later, after the Ctrl+Shift function keys. Where they sit
				// makes no difference, since the switch matches by label and not by position.
				case Shortcut.Ins:
					intEnum=System.Windows.Forms.Shortcut.Ins;
					break;
				case Shortcut.ShiftIns:
					intEnum=System.Windows.Forms.Shortcut.ShiftIns;
					break;
				case Shortcut.Del:
					intEnum=System.Windows.Forms.Shortcut.Del;
					break;
				case Shortcut.ShiftDel:
					intEnum=System.Windows.Forms.Shortcut.ShiftDel;
					break;
				// Twenty-six Ctrl plus letter cases, CtrlA through CtrlZ. For example, CtrlS in
				// reaches the CtrlS case and returns the Windows Forms CtrlS. A letter whose case
				// is left out would fall through to None.
				case Shortcut.CtrlA:
					intEnum=System.Windows.Forms.Shortcut.CtrlA;
					break;
				case Shortcut.CtrlB:
					intEnum=System.Windows.Forms.Shortcut.CtrlB;
					break;
				case Shortcut.CtrlC:
					intEnum=System.Windows.Forms.Shortcut.CtrlC;
					break;
				case Shortcut.CtrlD:
					intEnum=System.Windows.Forms.Shortcut.CtrlD;
					break;
				case Shortcut.CtrlE:
					intEnum=System.Windows.Forms.Shortcut.CtrlE;
					break;
				case Shortcut.CtrlF:
					intEnum=System.Windows.Forms.Shortcut.CtrlF;
					break;
				case Shortcut.CtrlG:
					intEnum=System.Windows.Forms.Shortcut.CtrlG;
					break;
				case Shortcut.CtrlH:
					intEnum=System.Windows.Forms.Shortcut.CtrlH;
					break;
				case Shortcut.CtrlI:
					intEnum=System.Windows.Forms.Shortcut.CtrlI;
					break;
				case Shortcut.CtrlJ:
					intEnum=System.Windows.Forms.Shortcut.CtrlJ;
					break;
				case Shortcut.CtrlK:
					intEnum=System.Windows.Forms.Shortcut.CtrlK;
					break;
				case Shortcut.CtrlL:
					intEnum=System.Windows.Forms.Shortcut.CtrlL;
					break;
				case Shortcut.CtrlM:
					intEnum=System.Windows.Forms.Shortcut.CtrlM;
					break;
				case Shortcut.CtrlN:
					intEnum=System.Windows.Forms.Shortcut.CtrlN;
					break;
				case Shortcut.CtrlO:
					intEnum=System.Windows.Forms.Shortcut.CtrlO;
					break;
				case Shortcut.CtrlP:
					intEnum=System.Windows.Forms.Shortcut.CtrlP;
					break;
				case Shortcut.CtrlQ:
					intEnum=System.Windows.Forms.Shortcut.CtrlQ;
					break;
				case Shortcut.CtrlR:
					intEnum=System.Windows.Forms.Shortcut.CtrlR;
					break;
				case Shortcut.CtrlS:
					intEnum=System.Windows.Forms.Shortcut.CtrlS;
					break;
				case Shortcut.CtrlT:
					intEnum=System.Windows.Forms.Shortcut.CtrlT;
					break;
				case Shortcut.CtrlU:
					intEnum=System.Windows.Forms.Shortcut.CtrlU;
					break;
				case Shortcut.CtrlV:
					intEnum=System.Windows.Forms.Shortcut.CtrlV;
					break;
				case Shortcut.CtrlW:
					intEnum=System.Windows.Forms.Shortcut.CtrlW;
					break;
				case Shortcut.CtrlX:
					intEnum=System.Windows.Forms.Shortcut.CtrlX;
					break;
				case Shortcut.CtrlY:
					intEnum=System.Windows.Forms.Shortcut.CtrlY;
					break;
				case Shortcut.CtrlZ:
					intEnum=System.Windows.Forms.Shortcut.CtrlZ;
					break;
				// Twenty-six Ctrl+Shift plus letter cases. These are separate names from the
				// Ctrl-only cases above, so CtrlShiftA and CtrlA convert on their own and never to
				// each other.
				case Shortcut.CtrlShiftA:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftA;
					break;
				case Shortcut.CtrlShiftB:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftB;
					break;
				case Shortcut.CtrlShiftC:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftC;
					break;
				case Shortcut.CtrlShiftD:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftD;
					break;
				case Shortcut.CtrlShiftE:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftE;
					break;
				case Shortcut.CtrlShiftF:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF;
					break;
				case Shortcut.CtrlShiftG:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftG;
					break;
				case Shortcut.CtrlShiftH:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftH;
					break;
				case Shortcut.CtrlShiftI:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftI;
					break;
				case Shortcut.CtrlShiftJ:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftJ;
					break;
				case Shortcut.CtrlShiftK:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftK;
					break;
				case Shortcut.CtrlShiftL:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftL;
					break;
				case Shortcut.CtrlShiftM:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftM;
					break;
				case Shortcut.CtrlShiftN:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftN;
					break;
				case Shortcut.CtrlShiftO:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftO;
					break;
				case Shortcut.CtrlShiftP:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftP;
					break;
				case Shortcut.CtrlShiftQ:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftQ;
					break;
				case Shortcut.CtrlShiftR:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftR;
					break;
				case Shortcut.CtrlShiftS:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftS;
					break;
				case Shortcut.CtrlShiftT:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftT;
					break;
				case Shortcut.CtrlShiftU:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftU;
					break;
				case Shortcut.CtrlShiftV:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftV;
					break;
				case Shortcut.CtrlShiftW:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftW;
					break;
				case Shortcut.CtrlShiftX:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftX;
					break;
				case Shortcut.CtrlShiftY:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftY;
					break;
				case Shortcut.CtrlShiftZ:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftZ;
					break;
				// Twelve Ctrl plus function key cases, CtrlF1 through CtrlF12. CtrlF4 in, for
				// example, returns the Windows Forms CtrlF4.
				case Shortcut.CtrlF1:
					intEnum=System.Windows.Forms.Shortcut.CtrlF1;
					break;
				case Shortcut.CtrlF2:
					intEnum=System.Windows.Forms.Shortcut.CtrlF2;
					break;
				case Shortcut.CtrlF3:
					intEnum=System.Windows.Forms.Shortcut.CtrlF3;
					break;
				case Shortcut.CtrlF4:
					intEnum=System.Windows.Forms.Shortcut.CtrlF4;
					break;
				case Shortcut.CtrlF5:
					intEnum=System.Windows.Forms.Shortcut.CtrlF5;
					break;
				case Shortcut.CtrlF6:
					intEnum=System.Windows.Forms.Shortcut.CtrlF6;
					break;
				case Shortcut.CtrlF7:
					intEnum=System.Windows.Forms.Shortcut.CtrlF7;
					break;
				case Shortcut.CtrlF8:
					intEnum=System.Windows.Forms.Shortcut.CtrlF8;
					break;
				case Shortcut.CtrlF9:
					intEnum=System.Windows.Forms.Shortcut.CtrlF9;
					break;
				case Shortcut.CtrlF10:
					intEnum=System.Windows.Forms.Shortcut.CtrlF10;
					break;
				case Shortcut.CtrlF11:
					intEnum=System.Windows.Forms.Shortcut.CtrlF11;
					break;
				case Shortcut.CtrlF12:
					intEnum=System.Windows.Forms.Shortcut.CtrlF12;
					break;
				// Twelve Ctrl+Shift plus function key cases. Together with the plain, Shift and
				// Ctrl groups, this gives 48 function key names on this side.
				case Shortcut.CtrlShiftF1:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF1;
					break;
				case Shortcut.CtrlShiftF2:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF2;
					break;
				case Shortcut.CtrlShiftF3:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF3;
					break;
				case Shortcut.CtrlShiftF4:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF4;
					break;
				case Shortcut.CtrlShiftF5:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF5;
					break;
				case Shortcut.CtrlShiftF6:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF6;
					break;
				case Shortcut.CtrlShiftF7:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF7;
					break;
				case Shortcut.CtrlShiftF8:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF8;
					break;
				case Shortcut.CtrlShiftF9:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF9;
					break;
				case Shortcut.CtrlShiftF10:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF10;
					break;
				case Shortcut.CtrlShiftF11:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF11;
					break;
				case Shortcut.CtrlShiftF12:
					intEnum=System.Windows.Forms.Shortcut.CtrlShiftF12;
					break;
				// Ctrl plus Insert and Ctrl plus Delete, two cases. They complete the six Insert
				// and Delete names along with the four plain and Shift ones earlier.
				case Shortcut.CtrlIns:
					intEnum=System.Windows.Forms.Shortcut.CtrlIns;
					break;
				case Shortcut.CtrlDel:
					intEnum=System.Windows.Forms.Shortcut.CtrlDel;
					break;
				// Five Alt cases that are not letters or digits: the four arrow keys and
				// Backspace. AltLeftArrow in, for example, returns the Windows Forms AltLeftArrow.
				case Shortcut.AltRightArrow:
					intEnum=System.Windows.Forms.Shortcut.AltRightArrow;
					break;
				case Shortcut.AltLeftArrow:
					intEnum=System.Windows.Forms.Shortcut.AltLeftArrow;
					break;
				case Shortcut.AltUpArrow:
					intEnum=System.Windows.Forms.Shortcut.AltUpArrow;
					break;
				case Shortcut.AltDownArrow:
					intEnum=System.Windows.Forms.Shortcut.AltDownArrow;
					break;
				case Shortcut.AltBksp:
					intEnum=System.Windows.Forms.Shortcut.AltBksp;
					break;
				// Twelve Alt plus function key cases. AltF4 in reaches the AltF4 case and returns
				// the Windows Forms AltF4.
				case Shortcut.AltF1:
					intEnum=System.Windows.Forms.Shortcut.AltF1;
					break;
				case Shortcut.AltF2:
					intEnum=System.Windows.Forms.Shortcut.AltF2;
					break;
				case Shortcut.AltF3:
					intEnum=System.Windows.Forms.Shortcut.AltF3;
					break;
				case Shortcut.AltF4:
					intEnum=System.Windows.Forms.Shortcut.AltF4;
					break;
				case Shortcut.AltF5:
					intEnum=System.Windows.Forms.Shortcut.AltF5;
					break;
				case Shortcut.AltF6:
					intEnum=System.Windows.Forms.Shortcut.AltF6;
					break;
				case Shortcut.AltF7:
					intEnum=System.Windows.Forms.Shortcut.AltF7;
					break;
				case Shortcut.AltF8:
					intEnum=System.Windows.Forms.Shortcut.AltF8;
					break;
				case Shortcut.AltF9:
					intEnum=System.Windows.Forms.Shortcut.AltF9;
					break;
				case Shortcut.AltF10:
					intEnum=System.Windows.Forms.Shortcut.AltF10;
					break;
				case Shortcut.AltF11:
					intEnum=System.Windows.Forms.Shortcut.AltF11;
					break;
				case Shortcut.AltF12:
					intEnum=System.Windows.Forms.Shortcut.AltF12;
					break;
				// Ten Alt plus digit cases, Alt0 through Alt9. Only these ten digit names exist
				// for Alt, and there is no Alt+Shift digit group.
				case Shortcut.Alt0:
					intEnum=System.Windows.Forms.Shortcut.Alt0;
					break;
				case Shortcut.Alt1:
					intEnum=System.Windows.Forms.Shortcut.Alt1;
					break;
				case Shortcut.Alt2:
					intEnum=System.Windows.Forms.Shortcut.Alt2;
					break;
				case Shortcut.Alt3:
					intEnum=System.Windows.Forms.Shortcut.Alt3;
					break;
				case Shortcut.Alt4:
					intEnum=System.Windows.Forms.Shortcut.Alt4;
					break;
				case Shortcut.Alt5:
					intEnum=System.Windows.Forms.Shortcut.Alt5;
					break;
				case Shortcut.Alt6:
					intEnum=System.Windows.Forms.Shortcut.Alt6;
					break;
				case Shortcut.Alt7:
					intEnum=System.Windows.Forms.Shortcut.Alt7;
					break;
				case Shortcut.Alt8:
					intEnum=System.Windows.Forms.Shortcut.Alt8;
					break;
				case Shortcut.Alt9:
					intEnum=System.Windows.Forms.Shortcut.Alt9;
					break;
				// Ten Ctrl plus digit cases, Ctrl0 through Ctrl9. Ctrl3 in, for example, returns
				// the Windows Forms Ctrl3.
				case Shortcut.Ctrl0:
					intEnum=System.Windows.Forms.Shortcut.Ctrl0;
					break;
				case Shortcut.Ctrl1:
					intEnum=System.Windows.Forms.Shortcut.Ctrl1;
					break;
				case Shortcut.Ctrl2:
					intEnum=System.Windows.Forms.Shortcut.Ctrl2;
					break;
				case Shortcut.Ctrl3:
					intEnum=System.Windows.Forms.Shortcut.Ctrl3;
					break;
				case Shortcut.Ctrl4:
					intEnum=System.Windows.Forms.Shortcut.Ctrl4;
					break;
				case Shortcut.Ctrl5:
					intEnum=System.Windows.Forms.Shortcut.Ctrl5;
					break;
				case Shortcut.Ctrl6:
					intEnum=System.Windows.Forms.Shortcut.Ctrl6;
					break;
				case Shortcut.Ctrl7:
					intEnum=System.Windows.Forms.Shortcut.Ctrl7;
					break;
				case Shortcut.Ctrl8:
					intEnum=System.Windows.Forms.Shortcut.Ctrl8;
					break;
				case Shortcut.Ctrl9:
					intEnum=System.Windows.Forms.Shortcut.Ctrl9;
					break;
				// Ten Ctrl+Shift plus digit cases, the last group. This brings the total to 154
				// names, the same count and order as the switch in I2W_Shortcut.
				case Shortcut.CtrlShift0:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift0;
					break;
				case Shortcut.CtrlShift1:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift1;
					break;
				case Shortcut.CtrlShift2:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift2;
					break;
				case Shortcut.CtrlShift3:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift3;
					break;
				case Shortcut.CtrlShift4:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift4;
					break;
				case Shortcut.CtrlShift5:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift5;
					break;
				case Shortcut.CtrlShift6:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift6;
					break;
				case Shortcut.CtrlShift7:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift7;
					break;
				case Shortcut.CtrlShift8:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift8;
					break;
				case Shortcut.CtrlShift9:
					intEnum=System.Windows.Forms.Shortcut.CtrlShift9;
					break;
			}
			// This is the single exit, reached for every input. Each matched case breaks out with
			// the result already set, and an unmatched input arrives here still holding None.
			return intEnum;
		}

		/// <summary>
		/// Does the reverse of W2I_Shortcut. It takes a System.Windows.Forms.Shortcut and returns
		/// the Shortcut member of the same name, walking the same 154 names in the same order. For
		/// every listed name, W2I_Shortcut applied to this method's result gives back enumObj. For
		/// example, CtrlShiftS becomes CtrlShiftS and then CtrlShiftS again.
		/// </summary>
		public static Shortcut I2W_Shortcut (System.Windows.Forms.Shortcut enumObj)
		{
			// Starts at None, so a Windows Forms value outside the listed cases converts to None
			// and does not throw, because there is no default branch. This matches W2I_Shortcut,
			// so an unmatched value in either direction ends up as None.
			Shortcut winEnum=Shortcut.None;
			// Matches by member name just like the other switch. A member added to the Windows
			// Forms side or to Shortcut needs a case here as well as in W2I_Shortcut. If not, a
			// round trip through the two methods turns it into None.
			switch (enumObj)
			{
				// Listed explicitly so the case list matches the other switch name for name. The
				// result would be None anyway through the initial value.
				case System.Windows.Forms.Shortcut.None:
					winEnum=Shortcut.None;
					break;
				// Twelve plain function keys. F10 in, for example, returns Shortcut.F10, and
				// passing that to W2I_Shortcut gives back the Windows Forms F10.
				case System.Windows.Forms.Shortcut.F1:
					winEnum=Shortcut.F1;
					break;
				case System.Windows.Forms.Shortcut.F2:
					winEnum=Shortcut.F2;
					break;
				case System.Windows.Forms.Shortcut.F3:
					winEnum=Shortcut.F3;
					break;
				case System.Windows.Forms.Shortcut.F4:
					winEnum=Shortcut.F4;
					break;
				case System.Windows.Forms.Shortcut.F5:
					winEnum=Shortcut.F5;
					break;
				case System.Windows.Forms.Shortcut.F6:
					winEnum=Shortcut.F6;
					break;
				case System.Windows.Forms.Shortcut.F7:
					winEnum=Shortcut.F7;
					break;
				case System.Windows.Forms.Shortcut.F8:
					winEnum=Shortcut.F8;
					break;
				case System.Windows.Forms.Shortcut.F9:
					winEnum=Shortcut.F9;
					break;
				case System.Windows.Forms.Shortcut.F10:
					winEnum=Shortcut.F10;
					break;
				case System.Windows.Forms.Shortcut.F11:
					winEnum=Shortcut.F11;
					break;
				case System.Windows.Forms.Shortcut.F12:
					winEnum=Shortcut.F12;
					break;
				// Twelve Shift plus function key cases. The Shift prefix carries over unchanged:
				// ShiftF12 in gives Shortcut.ShiftF12 out.
				case System.Windows.Forms.Shortcut.ShiftF1:
					winEnum=Shortcut.ShiftF1;
					break;
				case System.Windows.Forms.Shortcut.ShiftF2:
					winEnum=Shortcut.ShiftF2;
					break;
				case System.Windows.Forms.Shortcut.ShiftF3:
					winEnum=Shortcut.ShiftF3;
					break;
				case System.Windows.Forms.Shortcut.ShiftF4:
					winEnum=Shortcut.ShiftF4;
					break;
				case System.Windows.Forms.Shortcut.ShiftF5:
					winEnum=Shortcut.ShiftF5;
					break;
				case System.Windows.Forms.Shortcut.ShiftF6:
					winEnum=Shortcut.ShiftF6;
					break;
				case System.Windows.Forms.Shortcut.ShiftF7:
					winEnum=Shortcut.ShiftF7;
					break;
				case System.Windows.Forms.Shortcut.ShiftF8:
					winEnum=Shortcut.ShiftF8;
					break;
				case System.Windows.Forms.Shortcut.ShiftF9:
					winEnum=Shortcut.ShiftF9;
					break;
				case System.Windows.Forms.Shortcut.ShiftF10:
					winEnum=Shortcut.ShiftF10;
					break;
				case System.Windows.Forms.Shortcut.ShiftF11:
					winEnum=Shortcut.ShiftF11;
					break;
				case System.Windows.Forms.Shortcut.ShiftF12:
					winEnum=Shortcut.ShiftF12;
					break;
				// Four cases for Insert and Delete, plain and with Shift. They sit in the same
				// place as in W2I_Shortcut, which keeps the two lists easy to compare line by
				// line.
				case System.Windows.Forms.Shortcut.Ins:
					winEnum=Shortcut.Ins;
					break;
				case System.Windows.Forms.Shortcut.ShiftIns:
					winEnum=Shortcut.ShiftIns;
					break;
				case System.Windows.Forms.Shortcut.Del:
					winEnum=Shortcut.Del;
					break;
				case System.Windows.Forms.Shortcut.ShiftDel:
					winEnum=Shortcut.ShiftDel;
					break;
				// Twenty-six Ctrl plus letter cases. CtrlZ in reaches the CtrlZ case and returns
				// Shortcut.CtrlZ.
				case System.Windows.Forms.Shortcut.CtrlA:
					winEnum=Shortcut.CtrlA;
					break;
				case System.Windows.Forms.Shortcut.CtrlB:
					winEnum=Shortcut.CtrlB;
					break;
				case System.Windows.Forms.Shortcut.CtrlC:
					winEnum=Shortcut.CtrlC;
					break;
				case System.Windows.Forms.Shortcut.CtrlD:
					winEnum=Shortcut.CtrlD;
					break;
				case System.Windows.Forms.Shortcut.CtrlE:
					winEnum=Shortcut.CtrlE;
					break;
				case System.Windows.Forms.Shortcut.CtrlF:
					winEnum=Shortcut.CtrlF;
					break;
				case System.Windows.Forms.Shortcut.CtrlG:
					winEnum=Shortcut.CtrlG;
					break;
				case System.Windows.Forms.Shortcut.CtrlH:
					winEnum=Shortcut.CtrlH;
					break;
				case System.Windows.Forms.Shortcut.CtrlI:
					winEnum=Shortcut.CtrlI;
					break;
				case System.Windows.Forms.Shortcut.CtrlJ:
					winEnum=Shortcut.CtrlJ;
					break;
				case System.Windows.Forms.Shortcut.CtrlK:
					winEnum=Shortcut.CtrlK;
					break;
				case System.Windows.Forms.Shortcut.CtrlL:
					winEnum=Shortcut.CtrlL;
					break;
				case System.Windows.Forms.Shortcut.CtrlM:
					winEnum=Shortcut.CtrlM;
					break;
				case System.Windows.Forms.Shortcut.CtrlN:
					winEnum=Shortcut.CtrlN;
					break;
				case System.Windows.Forms.Shortcut.CtrlO:
					winEnum=Shortcut.CtrlO;
					break;
				case System.Windows.Forms.Shortcut.CtrlP:
					winEnum=Shortcut.CtrlP;
					break;
				case System.Windows.Forms.Shortcut.CtrlQ:
					winEnum=Shortcut.CtrlQ;
					break;
				case System.Windows.Forms.Shortcut.CtrlR:
					winEnum=Shortcut.CtrlR;
					break;
				case System.Windows.Forms.Shortcut.CtrlS:
					winEnum=Shortcut.CtrlS;
					break;
				case System.Windows.Forms.Shortcut.CtrlT:
					winEnum=Shortcut.CtrlT;
					break;
				case System.Windows.Forms.Shortcut.CtrlU:
					winEnum=Shortcut.CtrlU;
					break;
				case System.Windows.Forms.Shortcut.CtrlV:
					winEnum=Shortcut.CtrlV;
					break;
				case System.Windows.Forms.Shortcut.CtrlW:
					winEnum=Shortcut.CtrlW;
					break;
				case System.Windows.Forms.Shortcut.CtrlX:
					winEnum=Shortcut.CtrlX;
					break;
				case System.Windows.Forms.Shortcut.CtrlY:
					winEnum=Shortcut.CtrlY;
					break;
				case System.Windows.Forms.Shortcut.CtrlZ:
					winEnum=Shortcut.CtrlZ;
					break;
				// Twenty-six Ctrl+Shift plus letter cases. These stay apart from the Ctrl-only
				// names, so CtrlShiftV in gives CtrlShiftV and never CtrlV.
				case System.Windows.Forms.Shortcut.CtrlShiftA:
					winEnum=Shortcut.CtrlShiftA;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftB:
					winEnum=Shortcut.CtrlShiftB;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftC:
					winEnum=Shortcut.CtrlShiftC;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftD:
					winEnum=Shortcut.CtrlShiftD;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftE:
					winEnum=Shortcut.CtrlShiftE;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF:
					winEnum=Shortcut.CtrlShiftF;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftG:
					winEnum=Shortcut.CtrlShiftG;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftH:
					winEnum=Shortcut.CtrlShiftH;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftI:
					winEnum=Shortcut.CtrlShiftI;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftJ:
					winEnum=Shortcut.CtrlShiftJ;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftK:
					winEnum=Shortcut.CtrlShiftK;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftL:
					winEnum=Shortcut.CtrlShiftL;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftM:
					winEnum=Shortcut.CtrlShiftM;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftN:
					winEnum=Shortcut.CtrlShiftN;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftO:
					winEnum=Shortcut.CtrlShiftO;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftP:
					winEnum=Shortcut.CtrlShiftP;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftQ:
					winEnum=Shortcut.CtrlShiftQ;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftR:
					winEnum=Shortcut.CtrlShiftR;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftS:
					winEnum=Shortcut.CtrlShiftS;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftT:
					winEnum=Shortcut.CtrlShiftT;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftU:
					winEnum=Shortcut.CtrlShiftU;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftV:
					winEnum=Shortcut.CtrlShiftV;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftW:
					winEnum=Shortcut.CtrlShiftW;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftX:
					winEnum=Shortcut.CtrlShiftX;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftY:
					winEnum=Shortcut.CtrlShiftY;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftZ:
					winEnum=Shortcut.CtrlShiftZ;
					break;
				// Twelve Ctrl plus function key cases. CtrlF12 in, for example, returns
				// Shortcut.CtrlF12.
				case System.Windows.Forms.Shortcut.CtrlF1:
					winEnum=Shortcut.CtrlF1;
					break;
				case System.Windows.Forms.Shortcut.CtrlF2:
					winEnum=Shortcut.CtrlF2;
					break;
				case System.Windows.Forms.Shortcut.CtrlF3:
					winEnum=Shortcut.CtrlF3;
					break;
				case System.Windows.Forms.Shortcut.CtrlF4:
					winEnum=Shortcut.CtrlF4;
					break;
				case System.Windows.Forms.Shortcut.CtrlF5:
					winEnum=Shortcut.CtrlF5;
					break;
				case System.Windows.Forms.Shortcut.CtrlF6:
					winEnum=Shortcut.CtrlF6;
					break;
				case System.Windows.Forms.Shortcut.CtrlF7:
					winEnum=Shortcut.CtrlF7;
					break;
				case System.Windows.Forms.Shortcut.CtrlF8:
					winEnum=Shortcut.CtrlF8;
					break;
				case System.Windows.Forms.Shortcut.CtrlF9:
					winEnum=Shortcut.CtrlF9;
					break;
				case System.Windows.Forms.Shortcut.CtrlF10:
					winEnum=Shortcut.CtrlF10;
					break;
				case System.Windows.Forms.Shortcut.CtrlF11:
					winEnum=Shortcut.CtrlF11;
					break;
				case System.Windows.Forms.Shortcut.CtrlF12:
					winEnum=Shortcut.CtrlF12;
					break;
				// Twelve Ctrl+Shift plus function key cases. They complete the 48 function key
				// names, the same set W2I_Shortcut converts in the other direction.
				case System.Windows.Forms.Shortcut.CtrlShiftF1:
					winEnum=Shortcut.CtrlShiftF1;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF2:
					winEnum=Shortcut.CtrlShiftF2;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF3:
					winEnum=Shortcut.CtrlShiftF3;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF4:
					winEnum=Shortcut.CtrlShiftF4;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF5:
					winEnum=Shortcut.CtrlShiftF5;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF6:
					winEnum=Shortcut.CtrlShiftF6;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF7:
					winEnum=Shortcut.CtrlShiftF7;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF8:
					winEnum=Shortcut.CtrlShiftF8;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF9:
					winEnum=Shortcut.CtrlShiftF9;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF10:
					winEnum=Shortcut.CtrlShiftF10;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF11:
					winEnum=Shortcut.CtrlShiftF11;
					break;
				case System.Windows.Forms.Shortcut.CtrlShiftF12:
					winEnum=Shortcut.CtrlShiftF12;
					break;
				// Ctrl plus Insert and Ctrl plus Delete. As in W2I_Shortcut, they come after the
				// function keys and away from the other Insert and Delete cases.
				case System.Windows.Forms.Shortcut.CtrlIns:
					winEnum=Shortcut.CtrlIns;
					break;
				case System.Windows.Forms.Shortcut.CtrlDel:
					winEnum=Shortcut.CtrlDel;
					break;
				// Five Alt cases for the four arrow keys and Backspace. AltBksp in, for example,
				// returns Shortcut.AltBksp.
				case System.Windows.Forms.Shortcut.AltRightArrow:
					winEnum=Shortcut.AltRightArrow;
					break;
				case System.Windows.Forms.Shortcut.AltLeftArrow:
					winEnum=Shortcut.AltLeftArrow;
					break;
				case System.Windows.Forms.Shortcut.AltUpArrow:
					winEnum=Shortcut.AltUpArrow;
					break;
				case System.Windows.Forms.Shortcut.AltDownArrow:
					winEnum=Shortcut.AltDownArrow;
					break;
				case System.Windows.Forms.Shortcut.AltBksp:
					winEnum=Shortcut.AltBksp;
					break;
				// Twelve Alt plus function key cases. AltF1 in reaches the AltF1 case and returns
				// Shortcut.AltF1.
				case System.Windows.Forms.Shortcut.AltF1:
					winEnum=Shortcut.AltF1;
					break;
				case System.Windows.Forms.Shortcut.AltF2:
					winEnum=Shortcut.AltF2;
					break;
				case System.Windows.Forms.Shortcut.AltF3:
					winEnum=Shortcut.AltF3;
					break;
				case System.Windows.Forms.Shortcut.AltF4:
					winEnum=Shortcut.AltF4;
					break;
				case System.Windows.Forms.Shortcut.AltF5:
					winEnum=Shortcut.AltF5;
					break;
				case System.Windows.Forms.Shortcut.AltF6:
					winEnum=Shortcut.AltF6;
					break;
				case System.Windows.Forms.Shortcut.AltF7:
					winEnum=Shortcut.AltF7;
					break;
				case System.Windows.Forms.Shortcut.AltF8:
					winEnum=Shortcut.AltF8;
					break;
				case System.Windows.Forms.Shortcut.AltF9:
					winEnum=Shortcut.AltF9;
					break;
				case System.Windows.Forms.Shortcut.AltF10:
					winEnum=Shortcut.AltF10;
					break;
				case System.Windows.Forms.Shortcut.AltF11:
					winEnum=Shortcut.AltF11;
					break;
				case System.Windows.Forms.Shortcut.AltF12:
					winEnum=Shortcut.AltF12;
					break;
				// Ten Alt plus digit cases. Alt9 in, for example, returns Shortcut.Alt9.
				case System.Windows.Forms.Shortcut.Alt0:
					winEnum=Shortcut.Alt0;
					break;
				case System.Windows.Forms.Shortcut.Alt1:
					winEnum=Shortcut.Alt1;
					break;
				case System.Windows.Forms.Shortcut.Alt2:
					winEnum=Shortcut.Alt2;
					break;
				case System.Windows.Forms.Shortcut.Alt3:
					winEnum=Shortcut.Alt3;
					break;
				case System.Windows.Forms.Shortcut.Alt4:
					winEnum=Shortcut.Alt4;
					break;
				case System.Windows.Forms.Shortcut.Alt5:
					winEnum=Shortcut.Alt5;
					break;
				case System.Windows.Forms.Shortcut.Alt6:
					winEnum=Shortcut.Alt6;
					break;
				case System.Windows.Forms.Shortcut.Alt7:
					winEnum=Shortcut.Alt7;
					break;
				case System.Windows.Forms.Shortcut.Alt8:
					winEnum=Shortcut.Alt8;
					break;
				case System.Windows.Forms.Shortcut.Alt9:
					winEnum=Shortcut.Alt9;
					break;
				// Ten Ctrl plus digit cases, Ctrl0 through Ctrl9, each paired with the Shortcut
				// member of the same name.
				case System.Windows.Forms.Shortcut.Ctrl0:
					winEnum=Shortcut.Ctrl0;
					break;
				case System.Windows.Forms.Shortcut.Ctrl1:
					winEnum=Shortcut.Ctrl1;
					break;
				case System.Windows.Forms.Shortcut.Ctrl2:
					winEnum=Shortcut.Ctrl2;
					break;
				case System.Windows.Forms.Shortcut.Ctrl3:
					winEnum=Shortcut.Ctrl3;
					break;
				case System.Windows.Forms.Shortcut.Ctrl4:
					winEnum=Shortcut.Ctrl4;
					break;
				case System.Windows.Forms.Shortcut.Ctrl5:
					winEnum=Shortcut.Ctrl5;
					break;
				case System.Windows.Forms.Shortcut.Ctrl6:
					winEnum=Shortcut.Ctrl6;
					break;
				case System.Windows.Forms.Shortcut.Ctrl7:
					winEnum=Shortcut.Ctrl7;
					break;
				case System.Windows.Forms.Shortcut.Ctrl8:
					winEnum=Shortcut.Ctrl8;
					break;
				case System.Windows.Forms.Shortcut.Ctrl9:
					winEnum=Shortcut.Ctrl9;
					break;
				// Ten Ctrl+Shift plus digit cases, the last group. They end the list at 154 names,
				// one for one with the cases in W2I_Shortcut.
				case System.Windows.Forms.Shortcut.CtrlShift0:
					winEnum=Shortcut.CtrlShift0;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift1:
					winEnum=Shortcut.CtrlShift1;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift2:
					winEnum=Shortcut.CtrlShift2;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift3:
					winEnum=Shortcut.CtrlShift3;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift4:
					winEnum=Shortcut.CtrlShift4;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift5:
					winEnum=Shortcut.CtrlShift5;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift6:
					winEnum=Shortcut.CtrlShift6;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift7:
					winEnum=Shortcut.CtrlShift7;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift8:
					winEnum=Shortcut.CtrlShift8;
					break;
				case System.Windows.Forms.Shortcut.CtrlShift9:
					winEnum=Shortcut.CtrlShift9;
					break;
			}
			// This is the single exit for matched and unmatched input alike. A matched case has
			// already set the result before its break, and an unmatched value returns the initial
			// None.
			return winEnum;
		}

	}
}
