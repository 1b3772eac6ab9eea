/*
 * Exposes the standard Windows Forms cursors through the ICursors interface, each property
 * returning an ICursor built from the matching member of the Cursors class. The class holds no
 * state, its constructor does nothing, and every getter creates a fresh ClCursor wrapper on each
 * call.
 */
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer {
	public class ClCursors : ICursors {

		public ClCursors() {

		}

		#region ICursors Members

		/// <summary>
		/// A new wrapper is made on each access, so comparing two results by reference fails even
		/// when both come from the same property.
		/// </summary>
		public ICursor AppStarting {
			get { return new ClCursor(Cursors.AppStarting); }
		}

		public ICursor Arrow {
			get { return new ClCursor(Cursors.Arrow); }
		}

		public ICursor Cross {
			get { return new ClCursor(Cursors.Cross); }
		}

		public ICursor Default {
			get { return new ClCursor(Cursors.Default); }
		}

		public ICursor IBeam {
			get { return new ClCursor(Cursors.IBeam); }
		}

		public ICursor No {
			get { return new ClCursor(Cursors.No); }
		}

		public ICursor SizeAll {
			get { return new ClCursor(Cursors.SizeAll); }
		}

		public ICursor SizeNESW {
			get { return new ClCursor(Cursors.SizeNESW); }
		}

		public ICursor SizeNS {
			get { return new ClCursor(Cursors.SizeNS); }
		}

		public ICursor SizeNWSE {
			get { return new ClCursor(Cursors.SizeNWSE); }
		}

		public ICursor SizeWE {
			get { return new ClCursor(Cursors.SizeWE); }
		}

		public ICursor UpArrow {
			get { return new ClCursor(Cursors.UpArrow); }
		}

		public ICursor WaitCursor {
			get { return new ClCursor(Cursors.WaitCursor); }
		}

		/// <summary>
		/// Help, the split cursors, and the no-move and pan cursors follow the same pattern as
		/// those above, each mapped to the Cursors member of the same name.
		/// </summary>
		public ICursor Help{
			get {return new ClCursor(Cursors.Help); }
		}

		public ICursor HSplit{
			get {return new ClCursor(Cursors.HSplit); }
		}

		public ICursor VSplit{
			get {return new ClCursor(Cursors.VSplit); }
		}

		public ICursor NoMove2D{
			get {return new ClCursor(Cursors.NoMove2D); }
		}

		public ICursor NoMoveHoriz{
			get {return new ClCursor(Cursors.NoMoveHoriz); }
		}

		public ICursor NoMoveVert{
			get {return new ClCursor(Cursors.NoMoveVert); }
		}

		public ICursor PanEast{
			get {return new ClCursor(Cursors.PanEast); }
		}
	
		public ICursor PanNE{
			get {return new ClCursor(Cursors.PanNE); }
		}

		public ICursor PanNorth{
			get {return new ClCursor(Cursors.PanNorth); }
		}

		public ICursor PanNW{
			get {return new ClCursor(Cursors.PanNW);  }
		}

		public ICursor PanSE{
			get {return new ClCursor(Cursors.PanSE) ;}
		}

		public ICursor PanSouth{
			get {return new ClCursor(Cursors.PanSouth);}
		}

		public ICursor PanSW{
			get {return new ClCursor(Cursors.PanSW); }
		}

		public ICursor PanWest{
			get {return new ClCursor(Cursors.PanWest); }
		}

		/// <summary>
		/// Any member added to ICursors needs a matching getter in this region, or the class no
		/// longer satisfies the interface.
		/// </summary>
		public ICursor Hand{
			get {return new ClCursor(Cursors.Hand); }
		}
		#endregion
	}
}
