/*
 * Holds a System.Drawing.Drawing2D.GraphicsState behind IGraphicsState and compares wrappers by
 * the state they hold.
 */
using System;
using System.Drawing.Drawing2D;

namespace GUIEngine.WorkBench.ControlContainer {

    /// <summary>
    /// Summary description for ClGraphicsState.
    /// </summary>
    class ClGraphicsState : 
        IGraphicsState
    {
        private System.Drawing.Drawing2D.GraphicsState internalObject;
    
        internal System.Drawing.Drawing2D.GraphicsState NativeObject { get { return internalObject; } }
    
        public ClGraphicsState() {}
    
        public ClGraphicsState( System.Drawing.Drawing2D.GraphicsState obj) { internalObject = obj; }
    
        public bool Equals(object obj)
        {
            ClGraphicsState other = obj as ClGraphicsState;
            // Unwraps a ClGraphicsState argument so that two wrappers of one state compare equal;
            // object.Equals also returns true when both sides are null.
            return object.Equals(internalObject, other != null ? (object)other.internalObject : obj);
        }
    }
}
