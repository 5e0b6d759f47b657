/*
 * Shows a 400x400 splash image centered on the primary screen, and three seconds later opens Form1
 * and closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Setup.Properties;

namespace Setup
{
    public class SplashScreen : Setup.PerPixelAlphaForm
    {
        private Timer timer1;
        private IContainer components = null;

        public SplashScreen()
        {
            InitializeComponent();
            Set();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Location is computed from the working area's size, the bitmap resource goes to
        /// SelectBitmap, and the timer starts here, so the countdown begins during construction
        /// rather than when the form appears.
        /// </summary>
        private void Set()
        {
            try
            {
                Size = new Size(400, 400);

                Size screensize = Screen.PrimaryScreen.WorkingArea.Size;

                Location = new Point((screensize.Width - Width) / 2, (screensize.Height - Height) / 2);
                SelectBitmap(Resources.cddv_v3d);
                StartPosition = FormStartPosition.CenterScreen;

                timer1.Interval = 3000;
                timer1.Start();
            }
            catch (Exception ex) { MessageBox.Show("Exception SS-0x00: " + ex.Message); }
        }

        /// <summary>
        /// Form1 is shown before this form closes, so a window stays on screen during the hand-off.
        /// </summary>
        private void new_setup()
        {
            try
            {
                Form1 f1 = new Form1();
                f1.Show();
                this.Close();
            }
            catch (Exception ex) { MessageBox.Show("Exception SS-NS-0x00: " + ex.Message); }
        }

        #region timer

        /// <summary>
        /// Stopping first makes the tick act only once, even if opening Form1 fails.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Stop();
                new_setup();
            }
            catch (Exception ex) { MessageBox.Show("Exception SS-t-0x00: " + ex.Message); }
        }
        #endregion

        #region C#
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Setup.Properties.Resources.cddv_v3d;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.DoubleBuffered = true;
            this.Name = "SplashScreen";
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
