/*
 * Two static switch tables translate single key values between the engine's Keys enum and
 * System.Windows.Forms.Keys. The engine enum names only the modifier bits, so its key codes travel
 * as bare integers. Inside this namespace the unqualified name Keys resolves to the engine enum,
 * not the imported WinForms one, which is why every WinForms value is written fully qualified.
 * Both methods compare the whole value, so a key code combined with modifier bits matches no case.
 * They share no state and can be called in any order.
 */
using System;
using System.Windows.Forms;


namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts between the application's key values and System.Windows.Forms.Keys.
	/// </summary>
	internal class EnumKeys
	{
		/// <summary>
		/// Converts an engine value to WinForms by matching the exact integer. Case order below has
		/// no effect, and a duplicate constant would not compile. Example: (Keys)65 gives A and
		/// (Keys)112 gives F1, while (Keys)7 or Control | (Keys)65 (0x20041) reaches no case and
		/// comes back as None.
		/// </summary>
		public static System.Windows.Forms.Keys W2I_Keys(Keys enumObj)
		{
			// This boxed None is the result for values with no case. Each case overwrites it with
			// a WinForms value, so the unboxing cast at the end sees the right type.
			object o = System.Windows.Forms.Keys.None;
			switch (enumObj)
			{
				// 0 to 6 give None, LButton, RButton, Cancel, MButton and the two XButton values;
				// 7 has no case.
				case (Keys)0 : 
					o = System.Windows.Forms.Keys.None ;
					break ;
				case (Keys)1 : 
					o = System.Windows.Forms.Keys.LButton ;
					break ;
				case (Keys)2 : 
					o = System.Windows.Forms.Keys.RButton ;
					break ;
				case (Keys)3 : 
					o = System.Windows.Forms.Keys.Cancel ;
					break ;
				case (Keys)4 : 
					o = System.Windows.Forms.Keys.MButton ;
					break ;
				case (Keys)5 : 
					o = System.Windows.Forms.Keys.XButton1 ;
					break ;
				case (Keys)6 : 
					o = System.Windows.Forms.Keys.XButton2 ;
					break ;
				// 8, 9, 10 and 12 follow, with 11 skipped.
				case (Keys)8 : 
					o = System.Windows.Forms.Keys.Back ;
					break ;
				case (Keys)9 : 
					o = System.Windows.Forms.Keys.Tab ;
					break ;
				case (Keys)10 : 
					o = System.Windows.Forms.Keys.LineFeed ;
					break ;
				case (Keys)12 : 
					o = System.Windows.Forms.Keys.Clear ;
					break ;
				// Both 13 and 14 give Return, but I2W_Keys sends Return back only as 13, so 14
				// does not survive a round trip.
				case (Keys)13 : 
					o = System.Windows.Forms.Keys.Return ;
					break ;
				case (Keys)14 : 
					o = System.Windows.Forms.Keys.Return ;
					break ;
				// 16, 17 and 18 give ShiftKey, ControlKey and Menu. These are ordinary key codes,
				// not the engine's Shift, Control and Alt bits, which have no case in this method.
				case (Keys)16 : 
					o = System.Windows.Forms.Keys.ShiftKey ;
					break ;
				case (Keys)17 : 
					o = System.Windows.Forms.Keys.ControlKey ;
					break ;
				case (Keys)18 : 
					o = System.Windows.Forms.Keys.Menu ;
					break ;
				case (Keys)19 : 
					o = System.Windows.Forms.Keys.Pause ;
					break ;
				// 27 is listed before 20, but switch order has no effect. 20 is paired with Space
				// in both directions, and 21 to 26 and 28 to 34 have no case.
				case (Keys)27 : 
					o = System.Windows.Forms.Keys.Escape ;
					break ;
				case (Keys)20 : 
					o = System.Windows.Forms.Keys.Space ;
					break ;
				// 35 to 43 run without gaps, End through Execute; 44 has no case, then 45 to 47
				// follow.
				case (Keys)35 : 
					o = System.Windows.Forms.Keys.End ;
					break ;
				case (Keys)36 : 
					o = System.Windows.Forms.Keys.Home ;
					break ;
				case (Keys)37 : 
					o = System.Windows.Forms.Keys.Left ;
					break ;
				case (Keys)38 : 
					o = System.Windows.Forms.Keys.Up ;
					break ;
				case (Keys)39 : 
					o = System.Windows.Forms.Keys.Right ;
					break ;
				case (Keys)40 : 
					o = System.Windows.Forms.Keys.Down ;
					break ;
				case (Keys)41 : 
					o = System.Windows.Forms.Keys.Select ;
					break ;
				case (Keys)42 : 
					o = System.Windows.Forms.Keys.Print ;
					break ;
				case (Keys)43 : 
					o = System.Windows.Forms.Keys.Execute ;
					break ;
				case (Keys)45 : 
					o = System.Windows.Forms.Keys.Insert ;
					break ;
				case (Keys)46 : 
					o = System.Windows.Forms.Keys.Delete ;
					break ;
				case (Keys)47 : 
					o = System.Windows.Forms.Keys.Help ;
					break ;
				// D0 to D9 take 48 to 57, so Dn is 48 + n; for example, 55 gives D7.
				case (Keys)48 : 
					o = System.Windows.Forms.Keys.D0 ;
					break ;
				case (Keys)49 : 
					o = System.Windows.Forms.Keys.D1 ;
					break ;
				case (Keys)50 : 
					o = System.Windows.Forms.Keys.D2 ;
					break ;
				case (Keys)51 : 
					o = System.Windows.Forms.Keys.D3 ;
					break ;
				case (Keys)52 : 
					o = System.Windows.Forms.Keys.D4 ;
					break ;
				case (Keys)53 : 
					o = System.Windows.Forms.Keys.D5 ;
					break ;
				case (Keys)54 : 
					o = System.Windows.Forms.Keys.D6 ;
					break ;
				case (Keys)55 : 
					o = System.Windows.Forms.Keys.D7 ;
					break ;
				case (Keys)56 : 
					o = System.Windows.Forms.Keys.D8 ;
					break ;
				case (Keys)57 : 
					o = System.Windows.Forms.Keys.D9 ;
					break ;
				// Letters take 65 to 90 in alphabet order, so the k-th letter, counting A as 0, is
				// 65 + k; for example, 77 gives M. 58 to 64 have no case.
				case (Keys)65 : 
					o = System.Windows.Forms.Keys.A ;
					break ;
				case (Keys)66 : 
					o = System.Windows.Forms.Keys.B ;
					break ;
				case (Keys)67 : 
					o = System.Windows.Forms.Keys.C ;
					break ;
				case (Keys)68 : 
					o = System.Windows.Forms.Keys.D ;
					break ;
				case (Keys)69 : 
					o = System.Windows.Forms.Keys.E ;
					break ;
				case (Keys)70 : 
					o = System.Windows.Forms.Keys.F ;
					break ;
				case (Keys)71 : 
					o = System.Windows.Forms.Keys.G ;
					break ;
				case (Keys)72 : 
					o = System.Windows.Forms.Keys.H ;
					break ;
				case (Keys)73 : 
					o = System.Windows.Forms.Keys.I ;
					break ;
				case (Keys)74 : 
					o = System.Windows.Forms.Keys.J ;
					break ;
				case (Keys)75 : 
					o = System.Windows.Forms.Keys.K ;
					break ;
				case (Keys)76 : 
					o = System.Windows.Forms.Keys.L ;
					break ;
				case (Keys)77 : 
					o = System.Windows.Forms.Keys.M ;
					break ;
				case (Keys)78 : 
					o = System.Windows.Forms.Keys.N ;
					break ;
				case (Keys)79 : 
					o = System.Windows.Forms.Keys.O ;
					break ;
				case (Keys)80 : 
					o = System.Windows.Forms.Keys.P ;
					break ;
				case (Keys)81 : 
					o = System.Windows.Forms.Keys.Q ;
					break ;
				case (Keys)82 : 
					o = System.Windows.Forms.Keys.R ;
					break ;
				case (Keys)83 : 
					o = System.Windows.Forms.Keys.S ;
					break ;
				case (Keys)84 : 
					o = System.Windows.Forms.Keys.T ;
					break ;
				case (Keys)85 : 
					o = System.Windows.Forms.Keys.U ;
					break ;
				case (Keys)86 : 
					o = System.Windows.Forms.Keys.V ;
					break ;
				case (Keys)87 : 
					o = System.Windows.Forms.Keys.W ;
					break ;
				case (Keys)88 : 
					o = System.Windows.Forms.Keys.X ;
					break ;
				case (Keys)89 : 
					o = System.Windows.Forms.Keys.Y ;
					break ;
				case (Keys)90 : 
					o = System.Windows.Forms.Keys.Z ;
					break ;
				// 91, 92 and 93 map, then 95; 94 has no case.
				case (Keys)91 : 
					o = System.Windows.Forms.Keys.LWin ;
					break ;
				case (Keys)92 : 
					o = System.Windows.Forms.Keys.RWin ;
					break ;
				case (Keys)93 : 
					o = System.Windows.Forms.Keys.Apps ;
					break ;
				case (Keys)95 : 
					o = System.Windows.Forms.Keys.Sleep ;
					break ;
				// NumPad0 to NumPad9 take 96 to 105, so NumPadn is 96 + n; for example, 100 gives
				// NumPad4.
				case (Keys)96 : 
					o = System.Windows.Forms.Keys.NumPad0 ;
					break ;
				case (Keys)97 : 
					o = System.Windows.Forms.Keys.NumPad1 ;
					break ;
				case (Keys)98 : 
					o = System.Windows.Forms.Keys.NumPad2 ;
					break ;
				case (Keys)99 : 
					o = System.Windows.Forms.Keys.NumPad3 ;
					break ;
				case (Keys)100 : 
					o = System.Windows.Forms.Keys.NumPad4 ;
					break ;
				case (Keys)101 : 
					o = System.Windows.Forms.Keys.NumPad5 ;
					break ;
				case (Keys)102 : 
					o = System.Windows.Forms.Keys.NumPad6 ;
					break ;
				case (Keys)103 : 
					o = System.Windows.Forms.Keys.NumPad7 ;
					break ;
				case (Keys)104 : 
					o = System.Windows.Forms.Keys.NumPad8 ;
					break ;
				case (Keys)105 : 
					o = System.Windows.Forms.Keys.NumPad9 ;
					break ;
				// 106 to 111 cover the six entries Multiply through Divide in order.
				case (Keys)106 : 
					o = System.Windows.Forms.Keys.Multiply ;
					break ;
				case (Keys)107 : 
					o = System.Windows.Forms.Keys.Add ;
					break ;
				case (Keys)108 : 
					o = System.Windows.Forms.Keys.Separator ;
					break ;
				case (Keys)109 : 
					o = System.Windows.Forms.Keys.Subtract ;
					break ;
				case (Keys)110 : 
					o = System.Windows.Forms.Keys.Decimal ;
					break ;
				case (Keys)111 : 
					o = System.Windows.Forms.Keys.Divide ;
					break ;
				// F keys run 112 to 135 without a gap, so Fn is 111 + n: 116 gives F5 and 135
				// gives F24. 136 to 143 have no case.
				case (Keys)112 : 
					o = System.Windows.Forms.Keys.F1 ;
					break ;
				case (Keys)113 : 
					o = System.Windows.Forms.Keys.F2 ;
					break ;
				case (Keys)114 : 
					o = System.Windows.Forms.Keys.F3 ;
					break ;
				case (Keys)115 : 
					o = System.Windows.Forms.Keys.F4 ;
					break ;
				case (Keys)116 : 
					o = System.Windows.Forms.Keys.F5 ;
					break ;
				case (Keys)117 : 
					o = System.Windows.Forms.Keys.F6 ;
					break ;
				case (Keys)118 : 
					o = System.Windows.Forms.Keys.F7 ;
					break ;
				case (Keys)119 : 
					o = System.Windows.Forms.Keys.F8 ;
					break ;
				case (Keys)120 : 
					o = System.Windows.Forms.Keys.F9 ;
					break ;
				case (Keys)121 : 
					o = System.Windows.Forms.Keys.F10 ;
					break ;
				case (Keys)122 : 
					o = System.Windows.Forms.Keys.F11 ;
					break ;
				case (Keys)123 : 
					o = System.Windows.Forms.Keys.F12 ;
					break ;
				case (Keys)124 : 
					o = System.Windows.Forms.Keys.F13 ;
					break ;
				case (Keys)125 : 
					o = System.Windows.Forms.Keys.F14 ;
					break ;
				case (Keys)126 : 
					o = System.Windows.Forms.Keys.F15 ;
					break ;
				case (Keys)127 : 
					o = System.Windows.Forms.Keys.F16 ;
					break ;
				case (Keys)128 : 
					o = System.Windows.Forms.Keys.F17 ;
					break ;
				case (Keys)129 : 
					o = System.Windows.Forms.Keys.F18 ;
					break ;
				case (Keys)130 : 
					o = System.Windows.Forms.Keys.F19 ;
					break ;
				case (Keys)131 : 
					o = System.Windows.Forms.Keys.F20 ;
					break ;
				case (Keys)132 : 
					o = System.Windows.Forms.Keys.F21 ;
					break ;
				case (Keys)133 : 
					o = System.Windows.Forms.Keys.F22 ;
					break ;
				case (Keys)134 : 
					o = System.Windows.Forms.Keys.F23 ;
					break ;
				case (Keys)135 : 
					o = System.Windows.Forms.Keys.F24 ;
					break ;
				// 144 and 145 stand alone; 146 to 159 have no case.
				case (Keys)144 : 
					o = System.Windows.Forms.Keys.NumLock ;
					break ;
				case (Keys)145 : 
					o = System.Windows.Forms.Keys.Scroll ;
					break ;
				// 160 to 165 give the left and right variants in pairs, left first; for example,
				// 162 gives LControlKey and 163 RControlKey.
				case (Keys)160 : 
					o = System.Windows.Forms.Keys.LShiftKey ;
					break ;
				case (Keys)161 : 
					o = System.Windows.Forms.Keys.RShiftKey ;
					break ;
				case (Keys)162 : 
					o = System.Windows.Forms.Keys.LControlKey ;
					break ;
				case (Keys)163 : 
					o = System.Windows.Forms.Keys.RControlKey ;
					break ;
				case (Keys)164 : 
					o = System.Windows.Forms.Keys.LMenu ;
					break ;
				case (Keys)165 : 
					o = System.Windows.Forms.Keys.RMenu ;
					break ;

				// -65536 is 0xFFFF0000, which covers all three engine modifier bits, and 65535 is
				// 0x0000FFFF, the low half where key codes sit. Both match only as exact values,
				// never as masks over a combined value.
				case (Keys)(-65536) : 
					o = System.Windows.Forms.Keys.Modifiers ;
					break ;
				case (Keys)65535 : 
					o = System.Windows.Forms.Keys.KeyCode ;
					break ;
			}
			// o only ever holds a WinForms Keys value, so this unboxing cast cannot fail.
			return (System.Windows.Forms.Keys)o ;
		}

		/// <summary>
		/// Reverse table, again matching the whole WinForms value. Enter shares Return's value in
		/// WinForms, so it lands in the Return case. Combined values such as Control | A, the
		/// modifier flags Shift, Control and Alt, and keys with no case such as PageUp all get the
		/// default 65535.
		/// </summary>
		public static Keys I2W_Keys(System.Windows.Forms.Keys enumObj)
		{
			// This default equals what KeyCode maps to, so the result alone cannot tell an
			// unmatched key from KeyCode.
			object o = (Keys)65535;
			switch (enumObj)
			{
				// Each case returns the same integer that W2I_Keys maps to this key. So engine to
				// WinForms to engine round-trips for every value W2I_Keys has a case for, except
				// 14.
				case System.Windows.Forms.Keys.None : 
					o = (Keys)0;
					break ;
				case System.Windows.Forms.Keys.LButton : 
					o = (Keys)1;
					break ;
				case System.Windows.Forms.Keys.RButton : 
					o = (Keys)2;
					break ;
				case System.Windows.Forms.Keys.Cancel : 
					o = (Keys)3;
					break ;
				case System.Windows.Forms.Keys.MButton : 
					o = (Keys)4;
					break ;
				case System.Windows.Forms.Keys.XButton1 : 
					o = (Keys)5;
					break ;
				case System.Windows.Forms.Keys.XButton2 : 
					o = (Keys)6;
					break ;
				case System.Windows.Forms.Keys.Back : 
					o = (Keys)8;
					break ;
				case System.Windows.Forms.Keys.Tab : 
					o = (Keys)9;
					break ;
				case System.Windows.Forms.Keys.LineFeed : 
					o = (Keys)10;
					break ;
				case System.Windows.Forms.Keys.Clear : 
					o = (Keys)12;
					break ;
				// Return, and with it Enter, goes back only as 13, so the engine's 14 is never
				// produced.
				case System.Windows.Forms.Keys.Return : 
					o = (Keys)13;
					break ;
				case System.Windows.Forms.Keys.ShiftKey : 
					o = (Keys)16;
					break ;
				case System.Windows.Forms.Keys.ControlKey : 
					o = (Keys)17;
					break ;
				case System.Windows.Forms.Keys.Menu : 
					o = (Keys)18;
					break ;
				case System.Windows.Forms.Keys.Pause : 
					o = (Keys)19;
					break ;
				case System.Windows.Forms.Keys.Escape : 
					o = (Keys)27;
					break ;
				// Space goes to 20, the value W2I_Keys reads as Space, so the pair stays symmetric
				// even though it sits between Escape 27 and End 35.
				case System.Windows.Forms.Keys.Space : 
					o = (Keys)20;
					break ;
				case System.Windows.Forms.Keys.End : 
					o = (Keys)35;
					break ;
				case System.Windows.Forms.Keys.Home : 
					o = (Keys)36;
					break ;
				case System.Windows.Forms.Keys.Left : 
					o = (Keys)37;
					break ;
				case System.Windows.Forms.Keys.Up : 
					o = (Keys)38;
					break ;
				case System.Windows.Forms.Keys.Right : 
					o = (Keys)39;
					break ;
				case System.Windows.Forms.Keys.Down : 
					o = (Keys)40;
					break ;
				case System.Windows.Forms.Keys.Select : 
					o = (Keys)41;
					break ;
				case System.Windows.Forms.Keys.Print : 
					o = (Keys)42;
					break ;
				case System.Windows.Forms.Keys.Execute : 
					o = (Keys)43;
					break ;
				case System.Windows.Forms.Keys.Insert : 
					o = (Keys)45;
					break ;
				case System.Windows.Forms.Keys.Delete : 
					o = (Keys)46;
					break ;
				case System.Windows.Forms.Keys.Help : 
					o = (Keys)47;
					break ;
				// D0 to D9 give 48 + n, the inverse of the W2I_Keys table.
				case System.Windows.Forms.Keys.D0 : 
					o = (Keys)48;
					break ;
				case System.Windows.Forms.Keys.D1 : 
					o = (Keys)49;
					break ;
				case System.Windows.Forms.Keys.D2 : 
					o = (Keys)50;
					break ;
				case System.Windows.Forms.Keys.D3 : 
					o = (Keys)51;
					break ;
				case System.Windows.Forms.Keys.D4 : 
					o = (Keys)52;
					break ;
				case System.Windows.Forms.Keys.D5 : 
					o = (Keys)53;
					break ;
				case System.Windows.Forms.Keys.D6 : 
					o = (Keys)54;
					break ;
				case System.Windows.Forms.Keys.D7 : 
					o = (Keys)55;
					break ;
				case System.Windows.Forms.Keys.D8 : 
					o = (Keys)56;
					break ;
				case System.Windows.Forms.Keys.D9 : 
					o = (Keys)57;
					break ;
				// Letters give 65 plus their alphabet index; for example, Q gives 81.
				case System.Windows.Forms.Keys.A : 
					o = (Keys)65;
					break ;
				case System.Windows.Forms.Keys.B : 
					o = (Keys)66;
					break ;
				case System.Windows.Forms.Keys.C : 
					o = (Keys)67;
					break ;
				case System.Windows.Forms.Keys.D : 
					o = (Keys)68;
					break ;
				case System.Windows.Forms.Keys.E : 
					o = (Keys)69;
					break ;
				case System.Windows.Forms.Keys.F : 
					o = (Keys)70;
					break ;
				case System.Windows.Forms.Keys.G : 
					o = (Keys)71;
					break ;
				case System.Windows.Forms.Keys.H : 
					o = (Keys)72;
					break ;
				case System.Windows.Forms.Keys.I : 
					o = (Keys)73;
					break ;
				case System.Windows.Forms.Keys.J : 
					o = (Keys)74;
					break ;
				case System.Windows.Forms.Keys.K : 
					o = (Keys)75;
					break ;
				case System.Windows.Forms.Keys.L : 
					o = (Keys)76;
					break ;
				case System.Windows.Forms.Keys.M : 
					o = (Keys)77;
					break ;
				case System.Windows.Forms.Keys.N : 
					o = (Keys)78;
					break ;
				case System.Windows.Forms.Keys.O : 
					o = (Keys)79;
					break ;
				case System.Windows.Forms.Keys.P : 
					o = (Keys)80;
					break ;
				case System.Windows.Forms.Keys.Q : 
					o = (Keys)81;
					break ;
				case System.Windows.Forms.Keys.R : 
					o = (Keys)82;
					break ;
				case System.Windows.Forms.Keys.S : 
					o = (Keys)83;
					break ;
				case System.Windows.Forms.Keys.T : 
					o = (Keys)84;
					break ;
				case System.Windows.Forms.Keys.U : 
					o = (Keys)85;
					break ;
				case System.Windows.Forms.Keys.V : 
					o = (Keys)86;
					break ;
				case System.Windows.Forms.Keys.W : 
					o = (Keys)87;
					break ;
				case System.Windows.Forms.Keys.X : 
					o = (Keys)88;
					break ;
				case System.Windows.Forms.Keys.Y : 
					o = (Keys)89;
					break ;
				case System.Windows.Forms.Keys.Z : 
					o = (Keys)90;
					break ;
				case System.Windows.Forms.Keys.LWin : 
					o = (Keys)91;
					break ;
				case System.Windows.Forms.Keys.RWin : 
					o = (Keys)92;
					break ;
				case System.Windows.Forms.Keys.Apps : 
					o = (Keys)93;
					break ;
				case System.Windows.Forms.Keys.Sleep : 
					o = (Keys)95;
					break ;
				// NumPad keys give 96 + n; for example, NumPad9 gives 105.
				case System.Windows.Forms.Keys.NumPad0 : 
					o = (Keys)96;
					break ;
				case System.Windows.Forms.Keys.NumPad1 : 
					o = (Keys)97;
					break ;
				case System.Windows.Forms.Keys.NumPad2 : 
					o = (Keys)98;
					break ;
				case System.Windows.Forms.Keys.NumPad3 : 
					o = (Keys)99;
					break ;
				case System.Windows.Forms.Keys.NumPad4 : 
					o = (Keys)100;
					break ;
				case System.Windows.Forms.Keys.NumPad5 : 
					o = (Keys)101;
					break ;
				case System.Windows.Forms.Keys.NumPad6 : 
					o = (Keys)102;
					break ;
				case System.Windows.Forms.Keys.NumPad7 : 
					o = (Keys)103;
					break ;
				case System.Windows.Forms.Keys.NumPad8 : 
					o = (Keys)104;
					break ;
				case System.Windows.Forms.Keys.NumPad9 : 
					o = (Keys)105;
					break ;
				case System.Windows.Forms.Keys.Multiply : 
					o = (Keys)106;
					break ;
				case System.Windows.Forms.Keys.Add : 
					o = (Keys)107;
					break ;
				case System.Windows.Forms.Keys.Separator : 
					o = (Keys)108;
					break ;
				case System.Windows.Forms.Keys.Subtract : 
					o = (Keys)109;
					break ;
				case System.Windows.Forms.Keys.Decimal : 
					o = (Keys)110;
					break ;
				case System.Windows.Forms.Keys.Divide : 
					o = (Keys)111;
					break ;
				// F keys give 111 + n: F12 gives 123 and F24 gives 135.
				case System.Windows.Forms.Keys.F1 : 
					o = (Keys)112;
					break ;
				case System.Windows.Forms.Keys.F2 : 
					o = (Keys)113;
					break ;
				case System.Windows.Forms.Keys.F3 : 
					o = (Keys)114;
					break ;
				case System.Windows.Forms.Keys.F4 : 
					o = (Keys)115;
					break ;
				case System.Windows.Forms.Keys.F5 : 
					o = (Keys)116;
					break ;
				case System.Windows.Forms.Keys.F6 : 
					o = (Keys)117;
					break ;
				case System.Windows.Forms.Keys.F7 : 
					o = (Keys)118;
					break ;
				case System.Windows.Forms.Keys.F8 : 
					o = (Keys)119;
					break ;
				case System.Windows.Forms.Keys.F9 : 
					o = (Keys)120;
					break ;
				case System.Windows.Forms.Keys.F10 : 
					o = (Keys)121;
					break ;
				case System.Windows.Forms.Keys.F11 : 
					o = (Keys)122;
					break ;
				case System.Windows.Forms.Keys.F12 : 
					o = (Keys)123;
					break ;
				case System.Windows.Forms.Keys.F13 : 
					o = (Keys)124;
					break ;
				case System.Windows.Forms.Keys.F14 : 
					o = (Keys)125;
					break ;
				case System.Windows.Forms.Keys.F15 : 
					o = (Keys)126;
					break ;
				case System.Windows.Forms.Keys.F16 : 
					o = (Keys)127;
					break ;
				case System.Windows.Forms.Keys.F17 : 
					o = (Keys)128;
					break ;
				case System.Windows.Forms.Keys.F18 : 
					o = (Keys)129;
					break ;
				case System.Windows.Forms.Keys.F19 : 
					o = (Keys)130;
					break ;
				case System.Windows.Forms.Keys.F20 : 
					o = (Keys)131;
					break ;
				case System.Windows.Forms.Keys.F21 : 
					o = (Keys)132;
					break ;
				case System.Windows.Forms.Keys.F22 : 
					o = (Keys)133;
					break ;
				case System.Windows.Forms.Keys.F23 : 
					o = (Keys)134;
					break ;
				case System.Windows.Forms.Keys.F24 : 
					o = (Keys)135;
					break ;
				// NumLock gives 144 and Scroll 145, and the left/right pairs that follow give 160
				// to 165.
				case System.Windows.Forms.Keys.NumLock : 
					o = (Keys)144;
					break ;
				case System.Windows.Forms.Keys.Scroll : 
					o = (Keys)145;
					break ;
				case System.Windows.Forms.Keys.LShiftKey : 
					o = (Keys)160;
					break ;
				case System.Windows.Forms.Keys.RShiftKey : 
					o = (Keys)161;
					break ;
				case System.Windows.Forms.Keys.LControlKey : 
					o = (Keys)162;
					break ;
				case System.Windows.Forms.Keys.RControlKey : 
					o = (Keys)163;
					break ;
				case System.Windows.Forms.Keys.LMenu : 
					o = (Keys)164;
					break ;
				case System.Windows.Forms.Keys.RMenu : 
					o = (Keys)165;
					break ;
				// Modifiers gives -65536 and KeyCode gives 65535, each only when passed alone as
				// that exact value.
				case System.Windows.Forms.Keys.Modifiers : 
					o = (Keys)(-65536);
					break ;
				case System.Windows.Forms.Keys.KeyCode : 
					o = (Keys)65535;
					break ;
			}
			// o holds an engine Keys value on every path, default included, so this unboxing cast
			// succeeds.
			return (Keys)o;
		}
	}
}
