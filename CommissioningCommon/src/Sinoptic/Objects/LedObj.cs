/*
 * Draws an on/off lamp as a filled ellipse whose colour follows the variable, and lets the user
 * toggle it by clicking. UpdateValue treats "0" as off and any other value as on, while UpdateView
 * reloads position, size and both colours from the item. A click is ignored when the item is
 * read-only, in edit mode or during an update. Otherwise it flips the shown status, recolours the
 * lamp and sends "1" or "0". With virtualization enabled, the click first starts a simulation and
 * shows a red marker; clicking the marker ends the simulation with the same value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class LedObj : BaseObject
    {
        /// <summary>
        /// Holds the state shown, set by a click or by UpdateValue, so a click always sends the
        /// opposite of what the lamp shows.
        /// </summary>
        bool status;
        protected bool virtualizing = false;
        protected Color colorOn;
        protected Color colorOff;
        /// <summary>
        /// Colour painted by OnPaint, always copied from colorOn, colorOff or the item's initial
        /// colour.
        /// </summary>
        protected Color color;
        /// <summary>
        /// Stays set while the click handler's callbacks run, so a nested click during them is
        /// ignored.
        /// </summary>
        bool antibounce;
        
        public LedObj(SinItem item)
            : base(item)
        {
            updating = true;
            InitializeComponent();
            InitializeControls();
            UpdateView();
            updating = false;
        }

        protected virtual void InitializeControls()
        {
            panVirtual.Visible = false;
            color = item.ItemColorOff;
            Invalidate();
        }

        public override void UpdateValue(string value)
        {
            base.UpdateValue(value);
            updating = true;
            // Example: "0" gives colorOff, while "1" or "-1" give colorOn.
            status = value != "0";
            if (value == "0")
            {
                color = colorOff;
            }
            else
            {
                color = colorOn;
            }
            Invalidate();
            updating = false;
        }

        public override void UpdateView()
        {
            base.UpdateView();
            ThisControlCanBeEnabled();
            Location = GetZoomedPoint(item.ItemPos);
            Size = GetZoomedSize(item.ItemSize);
            colorOff = item.ItemColorOff;
            colorOn = item.ItemColorOn;
            // UpdateValue chooses between these two fields, so they must be loaded here; the
            // constructor does this before any value arrives.
            Invalidate();
            BorderStyle = item.ItemBorder ? BorderStyle.FixedSingle : BorderStyle.None;
            panVirtual.Visible = virtualizing;
        }

        public override void CancelVirtualization()
        {
            if (virtualizing == true)
            {
                base.CancelVirtualization();
                panVirtual.Visible = false;
                virtualizing = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width-1 and Height-1 keep the black outline inside the control; for example, a 20 by
            // 20 lamp is drawn in a 19 by 19 box.
            Rectangle rec = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillEllipse(brush, rec);
            }
            e.Graphics.DrawEllipse(Pens.Black, rec);
        }

        protected void LedObj_Click(object sender, EventArgs e)
        {
            if (item.ItemReadOnly) return;
            if (editMode) return;
            if (updating) return;
            if (antibounce) return;
            antibounce = true;
            status = !status;
            if (status == true)
            {
                color = colorOn;
                if (virtualization && item.Virtualizable)
                {
                    // The simulation is started before the set request goes out, in the same order
                    // as in the off branch.
                    CallOnVirtualize(item.ItemVarName, "1", true);
                    panVirtual.Visible = true;
                    virtualizing = true;
                }
                CallOnSetValue(item.ItemVarName, "1");
            }
            else
            {
                color = colorOff;
                if (virtualization && item.Virtualizable)
                {
                    CallOnVirtualize(item.ItemVarName, "0", true);
                    panVirtual.Visible = true;
                    virtualizing = true;
                }
                CallOnSetValue(item.ItemVarName, "0");
            }
            antibounce = false;
        }

        protected void panVirtual_Click(object sender, EventArgs e)
        {
            if (editMode) return;
            if (virtualizing == false) return;
            panVirtual.Visible = false;
            // Refresh repaints at once, so the marker disappears before the end-of-simulation
            // callback runs.
            Refresh();
            if (status)
            {
                CallOnVirtualize(item.ItemVarName, "1", false);
            }
            else
            {
                CallOnVirtualize(item.ItemVarName, "0", false);
            }
            virtualizing = false;
        }

        protected void LedObj_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        protected void LedObj_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            Invalidate();
        }

        protected void LedObj_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        protected void LedObj_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        protected void LedObj_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
			this.panVirtual = new System.Windows.Forms.Panel();
			this.pic = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
			this.SuspendLayout();
			// 
			// panVirtual
			// 
			this.panVirtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panVirtual.BackColor = System.Drawing.Color.Red;
			this.panVirtual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panVirtual.Location = new System.Drawing.Point(62, 7);
			this.panVirtual.Name = "panVirtual";
			this.panVirtual.Size = new System.Drawing.Size(14, 7);
			this.panVirtual.TabIndex = 2;
			this.panVirtual.Click += new System.EventHandler(this.panVirtual_Click);
			// 
			// pic
			// 
			this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pic.Location = new System.Drawing.Point(0, 0);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(83, 26);
			this.pic.TabIndex = 3;
			this.pic.TabStop = false;
			this.pic.Click += new System.EventHandler(this.LedObj_Click);
			this.pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LedObj_MouseDown);
			this.pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LedObj_MouseMove);
			this.pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LedObj_MouseUp);
			this.pic.MouseEnter += new System.EventHandler(this.LedObj_MouseEnter);
			this.pic.MouseLeave += new System.EventHandler(this.LedObj_MouseLeave);
			// 
			// ButtonImageObj
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panVirtual);
			this.Controls.Add(this.pic);
			this.Name = "ButtonImageObj";
			this.Size = new System.Drawing.Size(83, 26);
			((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected Panel panVirtual;
        private PictureBox pic;
    }
}
