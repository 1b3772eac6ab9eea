/*
 * Wraps a System.Drawing.Imaging.PropertyItem, which holds one metadata entry of an image, and
 * exposes its Id, Len, Type and Value as pass-through properties that read and write the wrapped
 * item.
 */
namespace GUIEngine.WorkBench.ControlContainer {
    class ClPropertyItem : IPropertyItem {
        private System.Drawing.Imaging.PropertyItem internalObject;

        internal System.Drawing.Imaging.PropertyItem NativeObject {
            get { return internalObject; }
        }

        /// <summary>
        /// Leaves internalObject null, and every member below reads it.
        /// </summary>
        public ClPropertyItem() {
        }

        public ClPropertyItem( System.Drawing.Imaging.PropertyItem obj ) {
            internalObject = obj;
        }

        #region IPropertyItem Members

        public int Id {
            get { return internalObject.Id; }
            set { internalObject.Id = value; }
        }

        public int Len {
            get { return internalObject.Len; }
            set { internalObject.Len = value; }
        }

        public short Type {
            get { return internalObject.Type; }
            set { internalObject.Type = value; }
        }

        public byte[] Value {
            get { return internalObject.Value; }
            set { internalObject.Value = value; }
        }

        /// <summary>
        /// Compares obj against the wrapped PropertyItem, not against this wrapper.
        /// </summary>
        public bool Equals( object obj ) { return internalObject.Equals( obj ); }

        #endregion
    }
}
