/*
 * Forwards every IHScrollProperties member straight to a wrapped Windows Forms HScrollProperties,
 * so reads and writes act on the horizontal scroll bar of the control that owns that object. The
 * wrapper keeps no state of its own beyond the reference. NativeObject hands the underlying object
 * back to code in this assembly. Range checks, such as Value staying between Minimum and Maximum,
 * are done by the Windows Forms class and surface as its exceptions.
 */
using System;
using System.Security.Permissions;

namespace GUIEngine.WorkBench.ControlContainer
{
    sealed class ClHScrollProperties : IHScrollProperties
    {
        private System.Windows.Forms.HScrollProperties internalObject;

        internal System.Windows.Forms.HScrollProperties NativeObject
        {
            get
            {
                return internalObject;
            }
        }
        /// <summary>
        /// Wraps nothing; every member forwards to internalObject.
        /// </summary>
        public ClHScrollProperties() { }
        /// <summary>
        /// Internal, so only this assembly can wrap a native instance.
        /// </summary>
        internal ClHScrollProperties(System.Windows.Forms.HScrollProperties obj)
        {
            internalObject = obj;
        }
        public bool Enabled
        {
            get
            {
                return internalObject.Enabled;
            }
            set
            {
                internalObject.Enabled = value;
            }
        }
        public int LargeChange
        {
            get
            {
                return internalObject.LargeChange;
            }
            set
            {
                internalObject.LargeChange = value;
            }
        }
        public int Maximum
        {
            get
            {
                return internalObject.Maximum;
            }
            set
            {
                internalObject.Maximum = value;
            }
        }
        public int Minimum
        {
            get
            {
                return internalObject.Minimum;
            }
            set
            {
                internalObject.Minimum = value;
            }
        }
        public int SmallChange
        {
            get
            {
                return internalObject.SmallChange;
            }
            set
            {
                internalObject.SmallChange = value;
            }
        }
        public int Value
        {
            get
            {
                return internalObject.Value;
            }
            set
            {
                internalObject.Value = value;
            }
        }
        public bool Visible
        {
            get
            {
                return internalObject.Visible;
            }
            set
            {
                internalObject.Visible = value;
            }
        }
        /// <summary>
        /// Explicit implementation. Callers holding an IHScrollProperties get the runtime type of
        /// this wrapper, the same result as object.GetType.
        /// </summary>
        Type IHScrollProperties.GetType()
        {
            return this.GetType();
        }
    }
}
