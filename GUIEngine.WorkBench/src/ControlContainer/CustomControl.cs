/*
 * A UserControl that reports, as an int through OnKeyCodeRecieved, every key WinForms checks with
 * IsInputKey. It skips background painting and passes each paint pass to OnRepaint subscribers as
 * a ClPaintEventArgs before the base painting runs.
 */
namespace GUIEngine.WorkBench.ControlContainer {
    public  class CustomControl : System.Windows.Forms.UserControl {
        // custom event declaration
        public delegate void PreProcessKey( object sender, int KeyCode );
        public event PreProcessKey OnKeyCodeRecieved;

        // Override IsInputKey, thus giving us a chance to explicitly capture the special keys
        protected override bool IsInputKey( System.Windows.Forms.Keys keyData ) {
            if(OnKeyCodeRecieved != null) {
                OnKeyCodeRecieved( this, (int) keyData );
            }

            // The base result is returned unchanged, so the event never changes which keys count
            // as input keys.
            return base.IsInputKey( keyData );
        }

        private event EventPaint PaintHandler;

        public event EventPaint OnRepaint {
            add {PaintHandler += value;}
            remove {PaintHandler -= value;}
        }

        /// <summary>
        /// Left empty so that the background is not erased before OnPaint.
        /// </summary>
        protected override void OnPaintBackground( System.Windows.Forms.PaintEventArgs pevent ) {
        }

        protected override void OnPaint( System.Windows.Forms.PaintEventArgs e ) {
            if(PaintHandler != null) {
                GUIEngine.WorkBench.ControlEventArgs.ClPaintEventArgs evt = new GUIEngine.WorkBench.ControlEventArgs.ClPaintEventArgs( e );
                PaintHandler( this, evt );
            }

            base.OnPaint( e );
        }

        public void UpdateZOrder() {
            base.UpdateZOrder();
        }
    }
}
