/*
 * Wraps a GDI+ MetafileHeader behind IMetafileHeader, passing each size, resolution and format
 * query straight to the wrapped instance. The metafile type is converted through EnumMetafileType,
 * and the bounds and WMF header are returned as new ClRectangle and ClMetaHeader wrappers.
 */
using System;
using System.Drawing.Imaging;


namespace GUIEngine.WorkBench.ControlContainer {
	class ClMetafileHeader : IMetafileHeader {
		private MetafileHeader internalObject;

		internal MetafileHeader NativeObject { get { return internalObject; } }

		public ClMetafileHeader() {
		}

		public ClMetafileHeader(MetafileHeader obj) {
			internalObject = obj;
		}

		#region IMetafileHeader Members

		public GUIEngine.WorkBench.ControlContainer.MetafileType Type {
			get {  return EnumMetafileType.I2W_MetafileType(internalObject.Type); }
		}

		public int MetafileSize {
			get { return internalObject.MetafileSize; }
		}

		public int Version {
			get { return internalObject.Version; }
		}

		public float DpiX {
			get { return internalObject.DpiX; }
		}

		public float DpiY {
			get { return internalObject.DpiY; }
		}

		/// <summary>
		/// Bounds and WmfHeader build a new wrapper on each read rather than keeping one.
		/// </summary>
		public IRectangle Bounds {
			get { return new ClRectangle(internalObject.Bounds); }
		}

		public IMetaHeader WmfHeader {
			get { return new ClMetaHeader(internalObject.WmfHeader); }
		}

		public int EmfPlusHeaderSize {
			get { return internalObject.EmfPlusHeaderSize; }
		}

		public int LogicalDpiX {
			get { return internalObject.LogicalDpiX; }
		}

		public int LogicalDpiY {
			get { return internalObject.LogicalDpiY; }
		}

		/// <summary>
		/// The Is* checks report the metafile format recorded in the header; for example,
		/// IsEmfOrEmfPlus covers both EMF and EMF+.
		/// </summary>
		public bool IsWmf() {
			return internalObject.IsWmf();
		}

		public bool IsWmfPlaceable() {
			return internalObject.IsWmfPlaceable();
		}

		public bool IsEmf() {
			return internalObject.IsEmf();
		}

		public bool IsEmfOrEmfPlus() {
			return internalObject.IsEmfOrEmfPlus();
		}

		public bool IsEmfPlus() {
			return internalObject.IsEmfPlus();
		}

		public bool IsEmfPlusDual() {
			return internalObject.IsEmfPlusDual();
		}

		public bool IsEmfPlusOnly() {
			return internalObject.IsEmfPlusOnly();
		}

		public bool IsDisplay() {
			return internalObject.IsDisplay();
		}

		/// <summary>
		/// Unwraps another ClMetafileHeader so that its inner header is compared with this one's;
		/// any other argument, including a raw MetafileHeader, is passed to the inner Equals
		/// unchanged.
		/// </summary>
		public bool Equals(object obj) {
			ClMetafileHeader other = obj as ClMetafileHeader;
			return internalObject.Equals(other != null ? other.internalObject : obj);
		}


		#endregion
	}
}
