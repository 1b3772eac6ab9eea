/*
 * Wraps a System.Drawing.Imaging.EncoderParameter behind IEncoderParameter. NumberOfValues and
 * Dispose go straight to the wrapped object. Encoder is wrapped in and out of ClEncoder, and both
 * value-type members are converted through I2W_EncoderParameterValueType.
 */
using System;
using System.Drawing.Imaging;


namespace GUIEngine.WorkBench.ControlContainer {

	/// <summary>
    /// Summary description for ClEncoderParameter.
    /// </summary>
    class ClEncoderParameter : IEncoderParameter
    {
        private System.Drawing.Imaging.EncoderParameter internalObject;

        internal System.Drawing.Imaging.EncoderParameter NativeObject { get { return internalObject; } }

        /// <summary>
        /// Leaves internalObject unset, and every member dereferences it, so only instances built
        /// with the other constructor can be used.
        /// </summary>
        public ClEncoderParameter() {}

        public ClEncoderParameter(System.Drawing.Imaging.EncoderParameter obj)
        {
            internalObject = obj;
        }

        public IEncoder Encoder 
        {
            get
            {
                // Builds a new ClEncoder around the wrapped Encoder on each read.
                return new ClEncoder(this.internalObject.Encoder);
            }
            set
            {
                // The value has to be a ClEncoder; any other IEncoder turns into null here and the
                // next line then fails.
                ClEncoder tmpDest = value as ClEncoder;
                this.internalObject.Encoder = tmpDest.NativeObject;
            }
        }

        public EncoderParameterValueType Type 
        {
            get
            {
                return EnumEncoderParameterValueType.I2W_EncoderParameterValueType(this.internalObject.Type);
            }
        }

        public EncoderParameterValueType ValueType 
        {
            get
            {
                return EnumEncoderParameterValueType.I2W_EncoderParameterValueType(this.internalObject.ValueType);
            }
        }

        public int NumberOfValues 
        {
            get
            {
                return this.internalObject.NumberOfValues;
            }
        }

        /// <summary>
        /// Disposes the wrapped parameter itself, so any other holder of the same EncoderParameter
        /// reference sees it disposed too.
        /// </summary>
        public void Dispose()
        {
            this.internalObject.Dispose();
        }
    }
}
