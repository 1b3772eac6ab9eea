/*
 * Exposes a Windows Forms Message through IWin32Message. Message is a struct, so this wrapper
 * holds its own copy. Setters change only that copy, and NativeObject returns yet another copy, so
 * neither reaches the message the wrapper was built from.
 */
using System;
using System.Security.Permissions;

namespace GUIEngine.WorkBench.ControlContainer
{
    public class Win32Message : IWin32Message
    {
        private System.Windows.Forms.Message internalObject;

        internal System.Windows.Forms.Message NativeObject
        {
            get
            {
                return internalObject;
            }
        }

        /// <summary>
        /// Starts from a default Message whose handle, id, parameters and result are all zero.
        /// </summary>
        public Win32Message()
        {
        }

        public Win32Message(System.Windows.Forms.Message obj)
        {
            internalObject = obj;
        }

        public IntPtr HWnd
        {
            get
            {
                return internalObject.HWnd;
            }
            set
            {
                internalObject.HWnd = value;
            }
        }
        public int Msg
        {
            get
            {
                return internalObject.Msg;
            }
            set
            {
                internalObject.Msg = value;
            }
        }
        public IntPtr WParam
        {
            get
            {
                return internalObject.WParam;
            }
            set
            {
                internalObject.WParam = value;
            }
        }
        public IntPtr LParam
        {
            get
            {
                return internalObject.LParam;
            }
            set
            {
                internalObject.LParam = value;
            }
        }
        public IntPtr Result
        {
            get
            {
                return internalObject.Result;
            }
            set
            {
                internalObject.Result = value;
            }
        }
        /// <summary>
        /// Converts the structure that LParam points to into an instance of cls, as
        /// Message.GetLParam does.
        /// </summary>
        public object GetLParam(Type cls)
        {
            return internalObject.GetLParam(cls);
        }
        /// <summary>
        /// Uses Message's equality operator, so wrappers built from messages with equal fields
        /// compare true. message must be a Win32Message, because its NativeObject is read after an
        /// as cast.
        /// </summary>
        public bool Compare(IWin32Message message)
        {
            Win32Message numessage = message as Win32Message;
            return this.internalObject == numessage.NativeObject;
        }
    }
}
