/*
 * Empty 300-by-300 form with no controls; Dispose releases the component container that
 * InitializeComponent creates.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode {
	internal class frmErrorListHandler:Form {
		private System.ComponentModel.Container components = null;
		
		public frmErrorListHandler() {
			this.InitializeComponent();
		}
		
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			this.Size = new System.Drawing.Size(300,300);
			this.Text = "frmErrorListHandler";
		}
	}
}
