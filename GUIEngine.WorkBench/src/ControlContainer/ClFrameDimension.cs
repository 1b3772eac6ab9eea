/*
 * Wraps a System.Drawing.Imaging.FrameDimension behind IFrameDimension. Guid and Equals read the
 * wrapped instance. Time, Resolution and Page ignore it and return new wrappers around the
 * library's static dimensions, so they also work on an instance made with the parameterless
 * constructor.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace GUIEngine.WorkBench.ControlContainer {

    /// <summary>
    /// Summary description for ClFrameDimension.
    /// </summary>
    class ClFrameDimension : IFrameDimension
    {
        private System.Drawing.Imaging.FrameDimension internalObject;
    
        internal System.Drawing.Imaging.FrameDimension NativeObject { get { return internalObject; } }
    
        public ClFrameDimension() {}
    
        public ClFrameDimension( System.Drawing.Imaging.FrameDimension obj) { internalObject = obj; }
    
        public System.Guid Guid 
        { 
            get
            {
                return internalObject.Guid;
            }
        }
    
        public IFrameDimension Time 
        { 
            get
            {
                return new ClFrameDimension(System.Drawing.Imaging.FrameDimension.Time);
            }
        }
    
        public IFrameDimension Resolution 
        { 
            get
            {
                return new ClFrameDimension(System.Drawing.Imaging.FrameDimension.Resolution);
            }
        }
    
        public IFrameDimension Page 
        { 
            get
            {
                return new ClFrameDimension(System.Drawing.Imaging.FrameDimension.Page);
            }
        }
    
        /// <summary>
        /// Passes o to FrameDimension.Equals unchanged, so for a match o has to be a
        /// FrameDimension, such as another wrapper's NativeObject, rather than a ClFrameDimension.
        /// </summary>
        public bool Equals(object o)
        {
            return internalObject.Equals(o);
        }
    }
}
