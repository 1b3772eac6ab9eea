/*
 * Draws one small box per bit of a register of Dimension bits, green where the variable's bits lie
 * and red elsewhere. Assigning Variable rebuilds the boxes and fits the control's size to them. A
 * null variable or one with no bits leaves the control hidden.
 */
namespace CommissioningCommon
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     BitField mit variabler Groesse darstellen
    /// </summary>
    public class VarBitField : UserControl
    {
        private System.ComponentModel.IContainer components;

        public VarBitField()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Aufruf von aussen

        /// <summary>
        ///     Variable setzen
        /// </summary>
        public VariableData Variable
        {
            set
            {
                this.var = value;
                // The control is hidden first and shown again only at the end of a rebuild; with
                // null or zero Dimension it stays hidden and keeps its old labels.
                this.Visible = false;
                if (this.var != null && this.var.Dimension > 0)
                {
                    // Control anpassen
                    this.SuspendLayout();
                    Control[] old = new Control[this.Controls.Count];
                    this.Controls.CopyTo(old, 0);
                    this.Controls.Clear();
                    foreach (Control c in old)
                    {
                        c.Dispose();
                    }
                    // The width is later taken from the last label plus 8 px: 16 bits put the last
                    // label at 235, giving 235 + 13 + 8 = 256 px; the height is 7 + 6 = 13 px.
                    Label[] lbl = new Label[this.var.Dimension];

                    // jedes Label ; immer 8 Bits, dann 5 Pixel Luecke
                    Label l;
                    int x = 0;
                    for (int i = 0; i < this.var.Dimension; i++)
                    {
                        // Label-Instanz
                        l = new Label();
                        l.AutoSize = false;

                        // Gruppierung der Bits
                        x = x + ((i % 8 == 0) ? 5 : 0);

                        // Paramater
                        l.Location = new Point(x, 1);
                        // Each bit advances 15 px, so the 13 px labels sit 2 px apart. The extra 5
                        // px added when i is a multiple of 8 opens each byte group, the first
                        // included, so bits 0, 7 and 8 land at x 5, 110 and 130.
                        x = x + 15;
                        l.Size = new Size(13, 7);
                        l.BorderStyle = BorderStyle.FixedSingle;

                        // Bits der Variable gruen, alle anderen rot
                        if ((i >= this.var.BitPosition) && (i < (this.var.BitPosition + this.var.Length)))
                        {
                            // Green covers BitPosition up to, but not including, BitPosition +
                            // Length: BitPosition 4 and Length 3 colour bits 4, 5 and 6. Bit 0 is
                            // the leftmost label.
                            l.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            l.BackColor = Color.Red;
                        }

                        // hinzufügen
                        lbl[i] = l;
                    }

                    // in Control-Collection registrieren
                    this.Controls.AddRange(lbl);

                    // Groesse an aktuelle Anzahl der Bits anpassen
                    this.Size = new Size(lbl[this.var.Dimension - 1].Location.X + lbl[this.var.Dimension - 1].Size.Width + 5 + 3, lbl[this.var.Dimension - 1].Size.Height + 6);

                    // fertig
                    this.ResumeLayout();
                    this.Visible = true;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // VarBitField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Name = "VarBitField";
            this.Size = new System.Drawing.Size(181, 12);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds the last variable assigned, null included; only the Variable setter writes or
        /// reads it.
        /// </summary>
        private VariableData var;
    }
}
