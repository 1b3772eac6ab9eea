/*
 * Wraps a System.Drawing.Imaging.WmfPlaceableFileHeader, the header that precedes a placeable
 * Windows metafile. Each of its fields is forwarded as a get/set property on the wrapped object:
 * Key, Hmf, the four Bbox values, Inch, Reserved and Checksum. Setting these values changes only
 * the wrapped header, and nothing here computes or checks Checksum.
 */
namespace GUIEngine.WorkBench.ControlContainer {
    class ClWmfPlaceableFileHeader : IWmfPlaceableFileHeader {
        private System.Drawing.Imaging.WmfPlaceableFileHeader internalObject;

        internal System.Drawing.Imaging.WmfPlaceableFileHeader NativeObject {
            get { return internalObject; }
        }

        /// <summary>
        /// Leaves internalObject null, and every property below, along with Equals, dereferences
        /// it.
        /// </summary>
        public ClWmfPlaceableFileHeader() {
        }

        public ClWmfPlaceableFileHeader( System.Drawing.Imaging.WmfPlaceableFileHeader obj ) {
            internalObject = obj;
        }

        #region IWmfPlaceableFileHeader Members

        public int Key {
            get { return internalObject.Key; }
            set { internalObject.Key = value; }
        }

        public short Hmf {
            get { return internalObject.Hmf; }
            set { internalObject.Hmf = value; }
        }

        public short BboxLeft {
            get { return internalObject.BboxLeft; }
            set { internalObject.BboxLeft = value; }
        }

        public short BboxTop {
            get { return internalObject.BboxTop; }
            set { internalObject.BboxTop = value; }
        }

        public short BboxRight {
            get { return internalObject.BboxRight; }
            set { internalObject.BboxRight = value; }
        }

        public short BboxBottom {
            get { return internalObject.BboxBottom; }
            set { internalObject.BboxBottom = value; }
        }

        public short Inch {
            get { return internalObject.Inch; }
            set { internalObject.Inch = value; }
        }

        public int Reserved {
            get { return internalObject.Reserved; }
            set { internalObject.Reserved = value; }
        }

        public short Checksum {
            get { return internalObject.Checksum; }
            set { internalObject.Checksum = value; }
        }

        /// <summary>
        /// Delegates to the wrapped header's Equals, so obj is compared with the native header
        /// rather than with this wrapper.
        /// </summary>
        public bool Equals( object obj ) { return internalObject.Equals( obj ); }

        #endregion
    }
}
