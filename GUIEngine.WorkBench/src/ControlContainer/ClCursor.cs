using System;


namespace GUIEngine.WorkBench.ControlContainer {

	/// <summary>
	/// Summary description for ClCursor.
	/// </summary>
    internal sealed class ClCursor : ICursor
	{
		private System.Windows.Forms.Cursor internalObject;

        internal System.Windows.Forms.Cursor NativeObject { get { return internalObject; } }

        /// <summary>
        /// construtor for ClCursor
        /// </summary>
        public ClCursor()
		{
			internalObject = System.Windows.Forms.Cursor.Current;
        }

        /// <summary>
        /// construtor for ClCursor
        /// </summary>
        public ClCursor(System.Windows.Forms.Cursor obj)
        {
            internalObject = obj;
        }

        /// <summary>
        /// construtors for ClCursor
        /// </summary>
        /// <param name="handle">handle of the cursor</param>
        public ClCursor(IntPtr handle)
		{
			internalObject = new System.Windows.Forms.Cursor(handle);
		}

        /// <summary>
        /// gets the current cursor
        /// </summary>
        public ICursor Current 
		{ 
			get
			{
				return new ClCursor(System.Windows.Forms.Cursor.Current);
			}
			set
			{
				ClCursor tmpDest = value as ClCursor;
				System.Windows.Forms.Cursor.Current = tmpDest.NativeObject;
			}
		}
	
		/// <summary>
		/// gets or sets a value indicating the bounding rectangle of the cursor
		/// </summary>
		public IRectangle Clip 
		{ 
			get
			{
                return new ClRectangle(System.Windows.Forms.Cursor.Clip);
			}
			set
			{
				ClRectangle tmpDest = value as ClRectangle;
				System.Windows.Forms.Cursor.Clip = tmpDest.NativeObject;
			}
		}
	
		/// <summary>
		/// gets a value indicating the handle of the cursor image
		/// </summary>
		public IntPtr Handle 
		{ 
			get
			{
				return internalObject.Handle;
			}
		}
	
		/// <summary>
		/// gets a value indicating the hot spot of the cursor
		/// </summary>
		public IPoint HotSpot 
		{ 
			get
			{
				return new ClPoint(internalObject.HotSpot);
			}
		}
	
		/// <summary>
		/// gets or sets a value indicating the position of the cursor
		/// </summary>
		public IPoint Position 
		{ 
			get
			{
				return new ClPoint(System.Windows.Forms.Cursor.Position);
			}
			set
			{
				ClPoint tmpDest = value as ClPoint;
				System.Windows.Forms.Cursor.Position = tmpDest.NativeObject;
			}
		}
	
		/// <summary>
		/// gets a value indicating the size of the cursor
		/// </summary>
		public ISize Size 
		{ 
			get
			{
				return new ClSize(internalObject.Size);
			}
		}
	
		/// <summary>
		/// gets or sets an object that contains data about the cursor
		/// </summary>
		public object Tag 
		{ 
			get
			{
				return internalObject.Tag;
			}
			set
			{
				internalObject.Tag = value;
			}
		}
	
		/// <summary>
		/// copies the handle of the cursor
		/// </summary>
		/// <returns>the handle of the copied cursor</returns>
		public IntPtr CopyHandle()
		{
			return internalObject.CopyHandle();
		}
	
		/// <summary>
		/// this method releases the resources of the cursor
		/// </summary>
		public void Dispose()
		{
			internalObject.Dispose();
		}
	
		/// <summary>
		/// this method draws the cursor normally
		/// </summary>
		/// <param name="sur">surface to be drawn on</param>
		/// <param name="targetRect">rectangle to be fitted into</param>
		public void Draw(ISurface sur, IRectangle targetRect)
		{
			Surface tmpSur = sur as Surface;
			ClRectangle tmpDest = targetRect as ClRectangle;
			internalObject.Draw(tmpSur.NativeObject, tmpDest.NativeObject);
		}
	
		/// <summary>
		/// this method draws the cursor to fit into a specified rectangle
		/// </summary>
		/// <param name="sur">surface to be drawn on</param>
		/// <param name="targetRect">rectangle to be fitted into</param>
		public void DrawStretched(ISurface sur, IRectangle targetRect)
		{
			Surface tmpSur = sur as Surface;
			ClRectangle tmpDest = targetRect as ClRectangle;
			internalObject.DrawStretched(tmpSur.NativeObject, tmpDest.NativeObject);
		}
	
		/// <summary>
		/// this method checks whether this cursor is equal to the specified object
		/// </summary>
		/// <param name="obj">object to be compared</param>
		/// <returns>true if this cursor is equal to the specified object</returns>
		public override bool Equals(object obj)
		{
			ClCursor other = obj as ClCursor;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
