/*
 * An immutable message made of a severity code and a text, where the severity is meant to be one
 * of INFO, WARING or ERROR.
 */
using System;

namespace ObjectStore.message
{
    public class NotifyMessage
    {
        /// <summary>
        /// Codes 1 to 3. The constructor does not check msgType against them, so any int is kept as
        /// the Type.
        /// </summary>
        public static readonly int INFO = 1;
        public static readonly int WARING = 2;
        public static readonly int ERROR = 3;

        private int type = INFO;
        private string text = string.Empty;

        public NotifyMessage(int msgType, string msgTxt) {
            type = msgType;
            text = msgTxt;
        }

        public int Type
        {
            get
            {
                return type;
            }
        }

        public string Text
        {
            get {
                return text;
            }
        }
    }
}
