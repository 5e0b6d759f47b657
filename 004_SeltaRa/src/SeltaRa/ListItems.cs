/*
 * Hosts child forms inside panels instead of in the window's own client area. MdiClientPanel is a
 * Panel that owns an MdiClient and hands out a hidden Form whose private client field points at
 * that MdiClient, so forms given that Form as MdiParent are placed in the panel. MdiClientForm
 * reports its activation and closing back to the panel that added it; the panel keeps the list of
 * children and raises OnChildActivated. The buttons place a Temp3 form in different ways: as an
 * MDI child of this window, as a child of an MdiClientPanel, or as a non-top-level control in
 * flatPanel1. Two helpers look up open forms by Name, one only checking and one closing the match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SeltaRa
{
    public class ListItems : SeltaRa.Themes.FormSkins
    {
        public class MdiClientPanel : Panel
        {
            public delegate void ActivateHandler(object sender, MdiClientForm child);
            public event ActivateHandler OnChildActivated;
            public Form ActiveMDIWnd { get; set; }
            MdiClient _ctlClient = new MdiClient();
            /// <summary>
            /// Filled only by AddChild and emptied by ChildClosed, so it lists the added children
            /// that have not yet closed.
            /// </summary>
            public List<MdiClientForm> ChildForms = new List<MdiClientForm>();
            Form _mdiForm = null;
            public MdiClientPanel()
            {
                Controls.Add(_ctlClient);
            }

            /// <summary>
            /// Built lazily on first access and reused afterwards, so every child added to this
            /// panel shares one parent Form.
            /// </summary>
            public Form MdiForm
            {
                get
                {
                    if (_mdiForm == null)
                    {
                        _mdiForm = new Form();
                        // Stores this panel's MdiClient in the Form's non-public ctlClient field,
                        // so a form whose MdiParent is this Form is hosted by that MdiClient and
                        // appears inside the panel.
                        FieldInfo fi = typeof(Form).GetField("ctlClient", BindingFlags.NonPublic | BindingFlags.Instance);
                        fi.SetValue(_mdiForm, _ctlClient);
                    }
                    return _mdiForm;
                }
            }

            void InitializeComponent()
            {
                this.SuspendLayout();

                this.ResumeLayout(false);
            }

            /// <summary>
            /// MyMdiContainer is set before MdiParent because the child's Activated and FormClosed
            /// handlers call back through it. A MdiClientForm that is activated or closed without
            /// going through AddChild has no container to call.
            /// </summary>
            public MdiClientForm AddChild(MdiClientForm child)
            {
                child.MyMdiContainer = this;
                child.MdiParent = MdiForm;
                ChildForms.Add(child);
                return child;
            }

            /// <summary>
            /// Puts each tracked child back to the normal window state and turns its minimize and
            /// maximize boxes back on.
            /// </summary>
            public void RestoreChildForms()
            {
                foreach (MdiClientForm subForm in ChildForms)
                {
                    subForm.WindowState = FormWindowState.Normal;
                    subForm.MaximizeBox = true;
                    subForm.MinimizeBox = true;
                }
            }
            /// <summary>
            /// ActiveMDIWnd is updated before the event is raised, so handlers already see the new
            /// active child.
            /// </summary>
            public void ChildActivated(MdiClientForm child)
            {
                ActiveMDIWnd = child;
                if (OnChildActivated != null)
                    OnChildActivated(this, child);
            }

            public void ChildClosed(MdiClientForm child)
            {
                // Removing a child that is not in the list leaves the list unchanged.
                ChildForms.Remove(child);
            }
        }
        public class MdiClientForm : Form
        {
            public MdiClientPanel MyMdiContainer { get; set; }
            public MdiClientForm() : base()
            {
                this.Activated += new EventHandler(OnFormActivated);
                this.FormClosed += new FormClosedEventHandler(OnFormClosed);
            }
            void OnFormClosed(object sender, FormClosedEventArgs e)
            {
                MyMdiContainer.ChildClosed(this);
            }
            void OnFormActivated(object sender, EventArgs e)
            {
                MyMdiContainer.ChildActivated(this);
            }
        }
        private Button button1;
        private Panel panel1;
        private Button button2;
        private Button button3;
        private Button button4;
        private SeltaRa.Themes.FlatPanel flatPanel1;
        private Button button5;
        private System.ComponentModel.IContainer components = null;

        public ListItems()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam;
                handleparam = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the window and all its child controls
                // bottom-to-top through one off-screen buffer, which reduces flicker when child
                // forms are redrawn.
                handleparam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED   
                return handleparam;
            }
        }

        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x0112;
            int SC_MAXIMIZE = 0xF030;


            switch (m.Msg)
            {
                case 0x0112:
                    // The low four bits of a system-command wParam are used by Windows itself, so
                    // they are masked off before comparing. For example, 0xF032 & 0xFFF0 gives
                    // 0xF030, which still counts as SC_MAXIMIZE.
                    int wParam = (m.WParam.ToInt32() & 0xFFF0);
                    if (wParam == SC_MAXIMIZE)
                    {
                        // Returning without calling base.WndProc drops the maximize command, so
                        // the window cannot be maximized from the title bar or system menu. Every
                        // other message still reaches the base handler.
                        return;
                    }
                    else
                    {
                        break;
                    }
                default:
                    break;

            }
            base.WndProc(ref m);

        }


        private void button1_Click(object sender, EventArgs e)
        {
            MdiClientPanel m = new MdiClientPanel();
            this.AutoScroll = true;
            // MdiParent = this further down is only accepted once this window is an MDI container.
            IsMdiContainer = true;                    

          

            SeltaRa.Forms.Temp3 Start1234 = new SeltaRa.Forms.Temp3();
            Start1234.Size = new Size(400, 2000);
           Start1234.FormBorderStyle = FormBorderStyle.None;     

            Start1234.MdiParent = this;
            Splitter s = new Splitter();

            panel1.Controls.Add(Start1234);
            Start1234.Show();

            panel1.Invalidate();
            panel1.Refresh();

        }

    

        private void ListItems_Load(object sender, EventArgs e)
        {
           
        }

        private void button2_Click(object sender, EventArgs e)
        {
            MdiClientPanel m = new MdiClientPanel();

            m.Size = new Size(300, 300);
            m.Location = new Point(200, 50);
            m.BackColor = Color.Red;
            this.Controls.Add(m);

            SeltaRa.Forms.Temp3 Start1234 = new SeltaRa.Forms.Temp3();

            // Makes the new form an MDI child of the red panel's hidden Form, so the form is drawn
            // inside that panel.
            Start1234.MdiParent = m.MdiForm;
            Start1234.Tag = "ctlClient";
            Start1234.Show();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            SeltaRa.Forms.Temp3 w = new SeltaRa.Forms.Temp3();
            w.FormBorderStyle = FormBorderStyle.None;
            w.Height = 2000;

            MdiClientPanel m = new MdiClientPanel();

            // Docked to fill panel1, so the child form's MDI area covers the whole of panel1.
            MdiClientPanel m2 = new MdiClientPanel() { Dock = DockStyle.Fill };
            panel1.Controls.Add(m2);
            w.MdiParent = m2.MdiForm;
            w.Show();


        }


        private bool IsFormOpend(String FormName)
        {
            try
            {
                // Returns true at the first form whose Name matches, and false when nothing
                // matches or the lookup throws; a throw is shown in a message box first.
                FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    if (frm.Name == FormName)
                    {

                        return true;

                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("exception: " + e.Message);

            }

            return false;
        }


        private bool IsOpenClose(String FormName)
        {
            try
            {
                FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    if (frm.Name == FormName)
                    {
                        // Returns right after Close, so the loop does not keep iterating over
                        // OpenForms once closing may have changed it.
                        frm.Close();
                        return true;

                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("exception: " + e.Message);

            }

            return false;
        }

        private void button4_Click(object sender, EventArgs e)
        {

            flatPanel1.AutoScroll = true;

            SeltaRa.Forms.Temp3 w = new SeltaRa.Forms.Temp3();

            // w itself has not been shown yet, so this check only finds another open form that has
            // the same Name.
            if (IsFormOpend(w.Name))
            {

                return;

            }
            else
            {

                w.FormBorderStyle = FormBorderStyle.None;
                w.Height = 2000;
                // A Form has to stop being top-level before it can be added to another control's
                // Controls collection.
                w.TopLevel = false;
                w.AutoScroll = true;
                flatPanel1.Controls.Add(w);
                w.Location = new Point(1, 1);
                w.Show();

            
            }

        }

        private void button5_Click(object sender, EventArgs e)
        {

            this.Size= new Size(200,200);


            // Closes only the first open form named Temp3.
            if (IsOpenClose("Temp3"))
            {
                return;

            }

        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose() rather than
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: five buttons in a column on the right, each wired to its own Click
        /// handler, with flatPanel1 above panel1 on the left.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.panel1 = new Panel();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.flatPanel1 = new SeltaRa.Themes.FlatPanel();
            this.button5 = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(539, 242);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlLightLight;
            this.panel1.Location = new Point(26, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(468, 138);
            this.panel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new Point(539, 271);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(539, 300);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(539, 329);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 4;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // flatPanel1
            // 
            this.flatPanel1.BackColor = Color.Transparent;
            this.flatPanel1.BackgroundColor = Color.Wheat;
            this.flatPanel1.BorderBottom = 1;
            this.flatPanel1.BorderColor = Color.YellowGreen;
            this.flatPanel1.BorderLeft = 1;
            this.flatPanel1.BorderRight = 1;
            this.flatPanel1.BorderTop = 1;
            this.flatPanel1.Location = new Point(26, 45);
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Size = new Size(468, 191);
            this.flatPanel1.TabIndex = 5;
            // 
            // button5
            // 
            this.button5.Location = new Point(539, 358);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 6;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // ListItems
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(636, 427);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.flatPanel1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Name = "ListItems";
            this.Text = "ListItems";
            this.Load += new EventHandler(this.ListItems_Load);
            this.ResumeLayout(false);
        }

    }
}
