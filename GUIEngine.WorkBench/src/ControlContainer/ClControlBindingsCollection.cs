/*
 * Wraps a WinForms ControlBindingsCollection behind IControlBindingsCollection and forwards each
 * member to the wrapped collection. Bindings cross this boundary as ClBinding wrappers. Indexers
 * and Add overloads wrap the returned native Binding in a new ClBinding, while Add(IBinding) and
 * Remove unwrap their argument through NativeObject. DataSourceUpdateMode values are translated in
 * both directions by EnumDataSourceUpdateMode.
 */
namespace GUIEngine.WorkBench.ControlContainer {
    class ClControlBindingsCollection : IControlBindingsCollection {
        private System.Windows.Forms.ControlBindingsCollection internalObject;

        internal System.Windows.Forms.ControlBindingsCollection NativeObject {
            get { return internalObject; }
        }

        /// <summary>
        /// Leaves internalObject null, and every member below dereferences it.
        /// </summary>
        public ClControlBindingsCollection() {
        }

        public ClControlBindingsCollection( System.Windows.Forms.ControlBindingsCollection obj ) {
            internalObject = obj;
        }

        #region IControlBindingsCollection Members

        /// <summary>
        /// Each read builds a new ClBinding, so two reads of the same index return different
        /// wrapper objects around the same native Binding.
        /// </summary>
        public IBinding this[int index] {
            get { return new ClBinding( internalObject[index] ); }
        }

        public IBinding this[string propertyName] {
            get { return new ClBinding( internalObject[propertyName] ); }
        }

        /// <summary>
        /// Reads map the native value through I2W_DataSourceUpdateMode and writes map it back
        /// through W2I_DataSourceUpdateMode, so callers never see the WinForms enum.
        /// </summary>
        public DataSourceUpdateMode DefaultDataSourceUpdateMode {
            get { return EnumDataSourceUpdateMode.I2W_DataSourceUpdateMode( internalObject.DefaultDataSourceUpdateMode ); }
            set { internalObject.DefaultDataSourceUpdateMode = EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode( value ); }
        }

        #endregion
        #region IBindingsCollection Members

        public int Count {
            get { return internalObject.Count; }
        }

        public bool IsReadOnly {
            get { return internalObject.IsReadOnly; }
        }

        public bool IsSynchronized {
            get { return internalObject.IsSynchronized; }
        }

        public object SyncRoot {
            get { return internalObject.SyncRoot; }
        }

        /// <summary>
        /// Only ClBinding arguments work here: for any other IBinding, or for null, the as-cast
        /// yields null and reading b.NativeObject throws NullReferenceException.
        /// </summary>
        public void Add( IBinding binding ) {
            ClBinding b = binding as ClBinding;
            internalObject.Add( b.NativeObject );
        }

        /// <summary>
        /// This and the following overloads pass their arguments straight to the native Add. Where
        /// an updateMode is given, they convert it with W2I_DataSourceUpdateMode, and they wrap the
        /// created Binding in a new ClBinding.
        /// </summary>
        public IBinding Add( string propertyName, object dataSource, string dataMember ) {
            return new ClBinding( internalObject.Add( propertyName, dataSource, dataMember ) );
        }

        public IBinding Add( string propertyName, object dataSource, string dataMember, bool formattingEnabled ) {
            System.Windows.Forms.Binding binding = internalObject.Add( propertyName, dataSource, dataMember, formattingEnabled ) as System.Windows.Forms.Binding;
            return new ClBinding( binding );
        }

        public IBinding Add( string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode ) {
            return new ClBinding( internalObject.Add( propertyName, dataSource, dataMember, formattingEnabled, EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode( updateMode ) ) );
        }

        public IBinding Add( string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, object nullValue ) {

            return new ClBinding( internalObject.Add( propertyName, dataSource, dataMember, formattingEnabled, EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode( updateMode ), nullValue ) );
        }

        public IBinding Add( string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, object nullValue, string formatString ) {
            return new ClBinding( internalObject.Add( propertyName, dataSource, dataMember, formattingEnabled, EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode( updateMode ), nullValue, formatString ) );
        }

        public IBinding Add( string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, object nullValue, string formatString, System.IFormatProvider formatInfo ) {
            return new ClBinding( internalObject.Add( propertyName, dataSource, dataMember, formattingEnabled, EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode( updateMode ), nullValue, formatString, formatInfo ) );
        }

        public void Clear() {
            internalObject.Clear();
        }

        /// <summary>
        /// The rule from Add(IBinding) holds here too: the argument must be a ClBinding, and
        /// removal matches the wrapped native Binding, not the wrapper.
        /// </summary>
        public void Remove( IBinding binding ) {
            ClBinding b = binding as ClBinding;
            internalObject.Remove( b.NativeObject );
        }

        public void RemoveAt( int index ) {
            internalObject.RemoveAt( index );
        }

        /// <summary>
        /// Copies the native System.Windows.Forms.Binding elements, not ClBinding wrappers, so the
        /// target array must accept that type.
        /// </summary>
        public void CopyTo( System.Array ar, int index ) {
            internalObject.CopyTo( ar, index );
        }

        #endregion
    }
}
