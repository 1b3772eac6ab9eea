/*
 * Item of an overview screen that shows the image of its SinItem in a picture box filling the
 * whole control. UpdateView copies the color, image, name and border from the item, along with its
 * position and size scaled by the current zoom. The picture box covers the control completely, so
 * its mouse events are re-raised on the control itself, where BaseObject handlers can see them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class ImageObj : BaseObject
    {
        private PictureBox picBox;

        #region Inizializzazione componenti Windows
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }		
        private void InitializeComponent()
        {
            this.picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Location = new System.Drawing.Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(150, 150);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseDown);
            this.picBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseMove);
            this.picBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseUp);
            this.picBox.MouseEnter += new System.EventHandler(this.picBox_MouseEnter);
            this.picBox.MouseLeave += new System.EventHandler(this.picBox_MouseLeave);
            // 
            // ImageObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picBox);
            this.Name = "ImageObj";
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The updating flag stays true while the controls are created and the first UpdateView
        /// runs, and is cleared afterwards.
        /// </summary>
        public ImageObj(SinItem item)
            : base(item)
        {
            this.updating = true;
            this.InitializeComponent();
            this.InitializeControls();
            this.UpdateView();
            this.updating = false;
        }


        private void InitializeControls()
        {
            
        }

        /// <summary>
        /// The base UpdateView runs first. Location and Size pass through GetZoomedPoint and
        /// GetZoomedSize so the item follows the zoom.
        /// </summary>
        public override void UpdateView()
        {
            base.UpdateView();
            
            this.picBox.BackColor = this.item.ItemBackColor;
            this.picBox.Image = this.item.ItemImage;
            this.picBox.Name = this.item.ItemName;
            this.Location = this.GetZoomedPoint(this.item.ItemPos);
            this.Size = this.GetZoomedSize(this.item.ItemSize);
            this.BorderStyle = this.item.ItemBorder ? BorderStyle.FixedSingle : BorderStyle.None;

        }





        #region picBox Events
        /// <summary>
        /// The picture box sits at (0,0) and fills the control, so the forwarded event coordinates
        /// already match the control's own coordinates.
        /// </summary>
        private void picBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void picBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void picBox_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void picBox_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void picBox_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }
        #endregion
    }
}
