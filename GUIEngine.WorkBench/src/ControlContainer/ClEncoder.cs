/*
 * Wraps a System.Drawing.Imaging.Encoder behind IEncoder, exposing its Guid publicly and the
 * wrapped encoder to this assembly.
 */
using System;
using System.Security.Permissions;

namespace GUIEngine.WorkBench.ControlContainer
{
    class ClEncoder : IEncoder
    {
        private System.Drawing.Imaging.Encoder internalObject;

        internal System.Drawing.Imaging.Encoder NativeObject
        {
            get
            {
                return internalObject;
            }
        }
        /// <summary>
        /// Leaves the wrapped encoder null, and Guid reads through it.
        /// </summary>
        public ClEncoder()
        {
        }

        public ClEncoder(System.Drawing.Imaging.Encoder obj)
        {
            internalObject = obj;
        }

        public Guid Guid
        {
            get
            {
                return internalObject.Guid;
            }
        }
        Type IEncoder.GetType()
        {
            return this.GetType();
        }
    }
}
