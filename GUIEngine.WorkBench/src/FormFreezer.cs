/*
 * Hides a form's repainting by covering its client area with a still screenshot shown in a
 * PictureBox on top of the other controls. Freeze and Unfreeze are reference-counted: only the
 * first Freeze takes the picture, and only the Unfreeze that brings the count to zero removes it.
 * Dispose and the timer tick both take the forced path, which drops the cover at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GUIEngine.WorkBench {
    public class FormFreezer : IDisposable {
        private Form form;
        private PictureBox pictureBox;
        /// <summary>
        /// Nesting depth of Freeze calls; it rises even for a minimized form that gets no picture.
        /// </summary>
        int FreezeCount;
        Timer emergencyUnlock;

        public FormFreezer(Form form, bool freezeIt) {
            this.form = form;
            emergencyUnlock = new Timer();
            emergencyUnlock.Enabled = false;
            emergencyUnlock.Interval = 5000;
            emergencyUnlock.Tick += new EventHandler(emergencyUnlock_Tick);

            if(freezeIt)
                Freeze();
        }

        public void Freeze() {
            Freeze(0);
        }

        public void Freeze(int statusStripHeight) {
            // Nested calls only raise the count; e.g. Freeze, Freeze, then Unfreeze(false) leaves
            // the form frozen with a count of 1.
            if(++FreezeCount > 1)
                return;
            if(form.WindowState == FormWindowState.Minimized)
                return;

            pictureBox = new PictureBox();
            pictureBox.Paint += new PaintEventHandler(pictureBox_Paint);
            // AutoSize makes the box take the bitmap's size, and that size is kept when the mode
            // is switched to Normal below.
            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;

            var graphics = form.CreateGraphics();
            var rect = form.ClientRectangle;
            pictureBox.Image = new Bitmap(rect.Width, rect.Height, graphics);
            graphics.Dispose();           
            var graphics2 = Graphics.FromImage(pictureBox.Image);
            try {
                // Copies the form's on-screen client pixels into the bitmap; if the copy throws,
                // the bitmap is filled gray instead.
                graphics2.CopyFromScreen(form.PointToScreen(new Point(rect.Left, rect.Top)), Point.Empty, new System.Drawing.Size(rect.Width, rect.Height));
            } catch(Exception) {

                graphics2.FillRectangle(Brushes.Gray, 0, 0, rect.Width, rect.Height);
            }
            graphics2.Dispose();

            pictureBox.SizeMode = PictureBoxSizeMode.Normal;
            // Trims the bottom so a status strip stays visible: an 800x600 client with
            // statusStripHeight 22 gives an 800x578 cover.
            pictureBox.Size = new Size(pictureBox.Width, pictureBox.Height - statusStripHeight);
            form.Controls.Add(pictureBox);          
            pictureBox.BringToFront();
        }

        void pictureBox_Paint(object sender, PaintEventArgs e) {
            var graphics = e.Graphics;
            graphics.DrawIcon(SystemIcons.WinLogo, new Rectangle(1, 2, 16, 16));
        }

        public void Unfreeze(bool force) {
            if(FreezeCount == 0)
                return;
            FreezeCount--;
            // With force set, the count drops to zero, so one call undoes any depth of Freeze.
            if(force)
                FreezeCount = 0;
            if(FreezeCount > 0)
                return;

            if(pictureBox != null) {
                if(form != null)
                    form.Controls.Remove(pictureBox);
                pictureBox.Paint -= new PaintEventHandler(pictureBox_Paint);
                // The image is kept aside and disposed separately after the box itself is
                // disposed.
                var image = pictureBox.Image;
                pictureBox.Dispose();
                if(image != null)
                    image.Dispose();
                pictureBox = null;
            }
            emergencyUnlock.Enabled = false;
        }

        public bool IsFrozen {
            get {
                return FreezeCount > 0;
            }
        }

        /// <summary>
        /// Reachable only through an IDisposable reference, such as a using block. It unfreezes
        /// fully and then releases the timer, and a second call finds the timer already null.
        /// </summary>
        void IDisposable.Dispose() {
            Unfreeze(true);
            if(emergencyUnlock != null) {
                emergencyUnlock.Stop();
                emergencyUnlock.Dispose();
                emergencyUnlock = null;
            }
        }

        private void emergencyUnlock_Tick(object sender, EventArgs e) {
            Unfreeze(true);
        }
    }
}
