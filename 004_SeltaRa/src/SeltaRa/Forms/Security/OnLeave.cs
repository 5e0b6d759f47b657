/*
 * A form that spawns a series of small picture windows. Every 500 ms, timer1 creates a new
 * PerPixelAlphaForm and gives it one of thirteen bitmap resources, chosen by a tick counter. It
 * also gives the window a random starting angle, shows it topmost and records it in frm. Closing
 * this form, including by pressing Escape with no modifier held, closes every window recorded in
 * frm. On load, the bordered panel is centred in the client area.
 */
using SeltaRa.Themes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SeltaRa.Forms.Security
{
    //##############################################################################

    public class OnLeave : Form
    {
        private System.Windows.Forms.Timer timer_in = new System.Windows.Forms.Timer() ;
        private System.Windows.Forms.Timer timer_out = new System.Windows.Forms.Timer() ;

        /// <summary>
        /// Cursor position captured by SetMousePosition at construction; each timer1 tick compares
        /// it against the current Cursor.Position.
        /// </summary>
        private int MousePositionLeft = 0;
        private int MousePositionTop ;

        /// <summary>
        /// Every PerPixelAlphaForm created by timer1_Tick. These are separate top-level windows, so
        /// OnClosed closes each one explicitly.
        /// </summary>
        private List<Form> frm = new List<Form>();

        public OnLeave()
        {
            InitializeComponent();
            SetMousePosition();
        }

        private void center()
        {
            // Integer-division centring, for example: a 706x455 client and a 422x264 panel give
            // (353-211, 227-132) = (142, 95). An Anchor of None keeps the panel centred when the
            // form is resized.
            flatPanel1.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (flatPanel1.Size.Width / 2), (this.ClientSize.Height / 2) - (flatPanel1.Size.Height / 2));
            flatPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
        }

        //##############################################################################

        private void ChangeOpacityIn(object sender, EventArgs e)
        {
            GlobalFunctions.OnDebug(Opacity, true);
            // Opacity rises 0.1 per tick until it reaches 1.00. From 0 that takes about ten ticks,
            // after which timer_in stops.
            if (Opacity < 1.00)
            {
                Opacity = Opacity + .1;
                this.Refresh();
            }
            else
            {
                timer_in.Stop();
            }
        }

        private void ChangeOpacityOut(object sender, EventArgs e)
        {
        }

        //##############################################################################

        private void some_action()
        {
            this.flatPanel1.MouseMove += (s, e) =>
            {
            };

            this.flatPanel1.MouseLeave += (s, e) =>
            {
            };
        }

        //##############################################################################

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            some_action();
            center();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape is intercepted; returning true marks the key as handled. Any
            // other key, or Escape with a modifier, falls through to the base handling.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                ESC_Key();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        //##############################################################################
        private void SetMousePosition()
        {
            MousePositionLeft = System.Windows.Forms.Cursor.Position.X;
            MousePositionTop = System.Windows.Forms.Cursor.Position.Y;
        }

        private void ESC_Key()
        {
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            foreach (Form f in frm)
                f.Close();
              
        }

        /// <summary>
        /// Tick counter. It is incremented before the switch, so the first tick loads case 1 and
        /// the thirteenth loads case 13.
        /// </summary>
        int index = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                index++;
                // Once index passes 13, timer1 is stopped. The rest of that tick still runs, and
                // index 14 matches no case, so that window gets no SetBitmap call.
                if (index>13)
                {
                    timer1.Stop();
                }

                if (MousePositionLeft != Cursor.Position.X || MousePositionTop != Cursor.Position.Y)
                {
                }

                PerPixelAlphaForm TopForm = new PerPixelAlphaForm();
                // Window names follow the counter, e.g. "name_1" to "name_14", and are logged
                // before Show.
                TopForm.Name = "name_" + index;
                System.Random ran = new Random();
                switch (index)
                {
                    case 1:
                        TopForm.SetBitmap(Properties.Resources.SS_A30XHA_200x200); break;
                    case 2:
                        TopForm.SetBitmap(Properties.Resources.SS_A30XHAS_200x200); break;
                    case 3:
                        TopForm.SetBitmap(Properties.Resources.SS_A30XHTCO_200x200); break;
                    case 4:
                        TopForm.SetBitmap(Properties.Resources.SS_A30XTA_200x200); break;
                    case 5:
                        TopForm.SetBitmap(Properties.Resources.SS_A30XZSL_base_con_alarma); break;
                    case 6:
                        TopForm.SetBitmap(Properties.Resources.SS_CAEPL_01); break;
                    case 7:
                        TopForm.SetBitmap(Properties.Resources.SS_CAEPLH); break;
                    case 8:
                        TopForm.SetBitmap(Properties.Resources.SS_PIAL); break;
                    case 9:
                        TopForm.SetBitmap(Properties.Resources.SS_PUCAY_200x200); break;
                    case 10:
                        TopForm.SetBitmap(Properties.Resources.SS_SIR24BL); break;
                    case 11:
                        TopForm.SetBitmap(Properties.Resources.SS_SIR24F); break;
                    case 12:
                        TopForm.SetBitmap(Properties.Resources.SS_SIR24P); break;
                    case 13:
                        TopForm.SetBitmap(Properties.Resources.SS_SIRAY_200x200); break;
                }

                TopForm.BackColor = System.Drawing.Color.Red;
                // LocationPosition is an angle in radians in [0, 1.57).
                // PerPixelAlphaForm.timer_tick adds cos of it to Left and subtracts sin of it from
                // Top, so each window starts drifting right and upward.
                TopForm.LocationPosition = 1.57 * ran.NextDouble();
                frm.Add(TopForm);
                TopForm.TopMost = true;
                 
                GlobalFunctions.OnDebug(TopForm.Name, true) ;
                TopForm.Show();
            }
            catch (Exception ex)
            {
                // Exceptions are logged through OnDebug instead of escaping the Tick handler.
                GlobalFunctions.OnDebug("exception : " + ex.Message, true) ;
            };
         }

        //##############################################################################

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // timer1 was constructed with this.components as its container, so disposing
                // components also disposes timer1.
                components.Dispose();
            }


       
            
            base.Dispose(disposing);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private FlatPanel flatPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {

            //##############################################################################

            this.components = new System.ComponentModel.Container();
            this.flatPanel1 = new FlatPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            //##############################################################################

            //Panel1
            this.flatPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flatPanel1.BackgroundColor = System.Drawing.Color.Transparent;
            this.flatPanel1.BorderBottom = 1;
            this.flatPanel1.BorderColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.flatPanel1.BorderLeft = 1;
            this.flatPanel1.BorderRight = 1;
            this.flatPanel1.BorderTop = 1;
            this.flatPanel1.Location = new System.Drawing.Point(133, 102);
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Size = new System.Drawing.Size(422, 264);
            this.flatPanel1.TabIndex = 0;

            //timer 1
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);


            //##############################################################################

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(706, 455);
            this.Controls.Add(this.flatPanel1);
            this.Name = "OnLeave";
            this.Text = "OnLeave";
            this.ResumeLayout(false);



        }

   //##############################################################################
    }

    //##############################################################################
}
