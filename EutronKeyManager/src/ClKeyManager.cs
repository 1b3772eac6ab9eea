using System;
using System.Runtime.InteropServices;

namespace EutronKeyManager {
    public enum PRODUCT_KEYLIST : short {
        EUTRON = 0,
        PRIBERO,
        PRIBERO_1TOOL,
        DS_KEY,
    }

    
    public enum KEY_ERROR : short {
        OK = 0,
        NOT_PRESENT = 0x001,
        LABEL_NOT_CORRECT = 0x002,
        PASSWORD_NOT_CORRECT = 0x003,
        PASSWORD_INSUFF = 0x004
    }

    /// <summary>
    /// Wraps the native key library in instance methods. Call LocateKeyPort first, then pass
    /// KEY_CODE as the ID to the other wrappers.
    /// </summary>
    public class ClKeyManager {
        public short keycode;
        private short keyport;
        private short[] keysequence;
        /// <summary>
        /// Only LocateKeyPort and GetKeyDataBuffer set this. The other wrappers either return the
        /// native status or discard it, so it can still hold an older code.
        /// </summary>
        public short last_error;

        /// <summary>
        /// Each native entry point returns a short status. LocateKeyPort treats zero (KEY_ERROR.OK)
        /// as success.
        /// </summary>
        [DllImport("etkeymng32.dll")]
        public static extern short KEY_DllVersion();

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_Locate (short ID, out short returnPort);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_Scramble (short ID, string Source, out string Destination);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_ReadDataBuffer(short ID, out string Buffer);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_ResetLabelPassword (short ID);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_WriteLabelPassword (short ID);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_WriteDataBuffer(short ID, string Buffer);

        [DllImport("etkeymng32.dll")]
        public static extern short KEY_ReadSerialNumber(short ID, out string Buffer);

        public ClKeyManager() 
        {
            this.keycode = 0;
            this.keyport = 0;
            this.keysequence = null;
        }

        public short KEY_CODE
        {
            get
            {
                return this.keycode;
            }
        }

        public short KEY_PORT
        {
            get
            {
                return this.keyport;
            }
        }

        /// <summary>
        /// The scramble status is discarded and last_error is left unchanged, so Destination is
        /// returned whether or not the call succeeded.
        /// </summary>
        public string ScrambleKeyData(short KeyCode, string Source)
        {
            string Destination;

            KEY_Scramble(KeyCode, Source, out Destination);
            return Destination;
        }

        public string GetKeyDataBuffer(short KeyCode)
        {
            string Buffer;

            // Callers should check last_error before relying on Buffer, because the buffer is
            // returned even when the read fails.
            this.last_error = KEY_ReadDataBuffer(KeyCode, out Buffer);
            return Buffer;
        }

        public string GetKeySerialNumber(short KeyCode)
        {
            string Buffer;

             // The status is discarded here too, so last_error does not reflect this read.
             KEY_ReadSerialNumber(KeyCode, out Buffer);
            return Buffer;
        }

        public short ResetLabelPassword(short KeyCode)
        {
            return KEY_ResetLabelPassword(KeyCode);
        }

        public short WriteLabelPassword(short KeyCode)
        {
            return KEY_WriteLabelPassword(KeyCode);
        }

        public short WriteDataBuffer(short KeyCode, string Buffer)
        {
            return KEY_WriteDataBuffer(KeyCode, Buffer);
        }

        /// <summary>
        /// Tries each ID in array order and stops at the first one the library locates. Example:
        /// for {2, 0}, if 2 fails and 0 succeeds, keycode becomes 0 and the result is true. An
        /// empty array returns false without touching last_error; a null array throws.
        /// </summary>
        public bool LocateKeyPort (short[] Sequence)
        {
            this.keycode = 0;
            this.keyport = 0;
            this.keysequence = Sequence;

            foreach(short seq in Sequence)
            {
                // keyport is overwritten on every attempt. After a full failure it holds whatever
                // the last failed call wrote.
                this.last_error = KEY_Locate (seq, out this.keyport);
                if (this.last_error == (short) KEY_ERROR.OK)
                {
                    this.keycode = seq;
                    return true;
                }
            }

            return false;
        }

        public short KeyDllVersion()
        {
            return KEY_DllVersion();
        }

    }
}
