/* Stand-in for etkeymng32.dll, the driver of the Eutron USB protection key used by
   005 EutronKeyManager.ClKeyManager; written from the project's callers. It answers as a PC
   with no key plugged in: KEY_Locate always returns KEY_ERROR.NOT_PRESENT, so the signature
   features stay off. It never reports or makes a key. */
#define NOT_PRESENT 1
short KEY_Locate(short id, short *port) { *port = 0; return NOT_PRESENT; }
