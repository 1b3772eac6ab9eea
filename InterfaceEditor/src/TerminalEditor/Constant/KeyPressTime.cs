namespace TerminalEditor.Constant
{
    /// <summary>
    /// Key pressed timer mapping
    /// Contains default value for KeyPress
    /// </summary>
    public class KeyPressTime
    {
        /// KeyFirstTime = first value | KeyTimeInc = time Increment
        /// KeyPressTime = KeyFirstTime + KeyTimeInc * n (with n from 1 to MAXVALUE_KEYCOUNTER_PRESS) 
        public const double KEYFIRSTTIME = 1000;
        public const double KEYTIMEINC = 200;

        /// MAX Counter loop -> when MAXVALUE_KEYCOUNTER_PRESS = n => KeyPressTime will become contant
        public const int MAXVALUE_KEYCOUNTER_PRESS = 200;
    }
}
