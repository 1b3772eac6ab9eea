namespace GUIEngine.WorkBench.ControlContainer {
    /// <summary>Prompts the user to open a file and supports OLE drag/drop.</summary>
    public class ClOpenFileDialog : IOpenFileDialog {
        private System.Windows.Forms.OpenFileDialog internalObject;

        internal System.Windows.Forms.OpenFileDialog NativeObject {
            get { return internalObject; }
        }

        public ClOpenFileDialog() {
            internalObject = new System.Windows.Forms.OpenFileDialog();
            InitEvents();
        }

        public ClOpenFileDialog( System.Windows.Forms.OpenFileDialog obj ) {
            internalObject = obj;
            InitEvents();
        }

        #region IOpenFileDialog Members

        public bool CheckFileExists {
            get { return internalObject.CheckFileExists; }
            set { internalObject.CheckFileExists = value; }
        }

        public bool Multiselect {
            get { return internalObject.Multiselect; }
            set { internalObject.Multiselect = value; }
        }

        public bool ReadOnlyChecked {
            get { return internalObject.ReadOnlyChecked; }
            set { internalObject.ReadOnlyChecked = value; }
        }

        public bool ShowReadOnly {
            get { return internalObject.ShowReadOnly; }
            set { internalObject.ShowReadOnly = value; }
        }

        #endregion
        #region IFileDialog Members

        /// <summary>Gets or sets a value indicating whether the dialog box automatically adds an extension to a file name if the user omits the extension.</summary>
        public bool AddExtension {
            get { return internalObject.AddExtension; }
            set { internalObject.AddExtension = value; }
        }

        /// <summary>Gets or sets a value indicating whether the dialog box displays a warning if the user specifies a path that does not exist.</summary>
        public bool CheckPathExists {
            get { return internalObject.CheckPathExists; }
            set { internalObject.CheckPathExists = value; }
        }

        /// <summary>Gets or sets the default file name extension.</summary>
        public string DefaultExt {
            get { return internalObject.DefaultExt; }
            set { internalObject.DefaultExt = value; }
        }

        /// <summary>Gets or sets a value indicating whether the dialog box returns the location of the file referenced by the shortcut or whether it returns the location of the shortcut (.lnk).</summary>
        public bool DereferenceLinks {
            get { return internalObject.DereferenceLinks; }
            set { internalObject.DereferenceLinks = value; }
        }

        /// <summary>Gets or sets a string containing the file name.</summary>
        public string FileName {
            get { return internalObject.FileName; }
            set { internalObject.FileName = value; }
        }

        /// <summary>Gets all file names in a multiple-selection file dialog box.</summary>
        public string[] FileNames {
            get { return internalObject.FileNames; }
        }

        /// <summary>Gets or sets the current file name filter string, which determines the choices that appear in the "Save as file type" or "Files of type" box in the dialog box.</summary>
        public string Filter {
            get { return internalObject.Filter; }
            set { internalObject.Filter = value; }
        }

        /// <summary>Gets or sets the index of the filter currently selected in the file dialog box.</summary>
        public int FilterIndex {
            get { return internalObject.FilterIndex; }
            set { internalObject.FilterIndex = value; }
        }

        /// <summary>Gets or sets the initial directory displayed by the file dialog box.</summary>
        public string InitialDirectory {
            get { return internalObject.InitialDirectory; }
            set { internalObject.InitialDirectory = value; }
        }

        /// <summary>Gets or sets a value indicating whether the dialog box restores the current directory before closing.</summary>
        public bool RestoreDirectory {
            get { return internalObject.RestoreDirectory; }
            set { internalObject.RestoreDirectory = value; }
        }

        /// <summary>Gets or sets a value indicating whether the Help button is displayed in the file dialog.</summary>
        public bool ShowHelp {
            get { return internalObject.ShowHelp; }
            set { internalObject.ShowHelp = value; }
        }

        /// <summary>Gets or sets a value indicating whether the dialog box supports displaying and saving files that have multiple file name extensions.</summary>
        public bool SupportMultiDottedExtensions {
            get { return internalObject.SupportMultiDottedExtensions; }
            set { internalObject.SupportMultiDottedExtensions = value; }
        }

        /// <summary>Gets or sets the file dialog box title.</summary>
        public string Title {
            get { return internalObject.Title; }
            set { internalObject.Title = value; }
        }

        /// <summary>Gets or sets a value indicating whether the dialog box accepts only valid Win32 file names.</summary>
        public bool ValidateNames {
            get { return internalObject.ValidateNames; }
            set { internalObject.ValidateNames = value; }
        }

        public object Tag {
            get { return internalObject.Tag; }
            set { internalObject.Tag = value; }
        }

        /// <summary>Opens the file selected with the Read-only attribute set. This method is equivalent to OpenFile, but it opens the file with read-only permissions.</summary>
        /// <returns>A System.IO.Stream that specifies the read-only file selected by the user.</returns>
        public System.IO.Stream OpenFile() {
            return internalObject.OpenFile();
        }

        /// <summary>Resets all properties to their default values.</summary>
        public void Reset() {
            internalObject.Reset();
        }

        /// <summary>Returns a string representation of the current object.</summary>
        /// <returns>A string representation of the current object.</returns>
        public string ToString() {
            return internalObject.ToString();
        }

        /// <summary>Shows the dialog in default mode (selecting one file at a time).</summary>
        /// <returns>One of the System.Windows.Forms.DialogResult values.</returns>
        public DialogResult ShowDialog() {
            return EnumDialogResult.I2W_DialogResult( internalObject.ShowDialog() );
        }

        #endregion
        #region IDisposable Members

        public void Dispose() {
            internalObject.Dispose();
        }

        private event EventFileOk FileOkHandler;

        public event EventFileOk FileOk {
            add {FileOkHandler += value;}
            remove {FileOkHandler -= value;}
        }

        private void WE_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            if(FileOkHandler != null) {
                FileOkHandler(sender, e);
            }
        }

        private void InitEvents() {
            internalObject.FileOk += new System.ComponentModel.CancelEventHandler( WE_FileOk );
        }

        #endregion
    }
}
