using System;
using System.Data;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Login dialog: the user name and password are checked against the users of settings.config.
    /// A match makes that user the current one; anything else is refused with a message and the
    /// dialog stays open.
    /// </summary>
    public class FormLogin : FormStyle
    {
        private static string wrong_login = "Wrong user name or password.";

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_user;
        private System.Windows.Forms.TextBox text_user;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.TextBox text_password;
        private System.Windows.Forms.Button ButtonLogin_10357;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The window the dialog is shown over.
        /// </summary>
        public Form FormOwner
        {
            get { return Owner; }
            set { Owner = value; }
        }

        public FormLogin()
        {
            InitializeComponent();
            Text = FormMain.login;
            ButtonLogin_10357.Text = FormMain.login;
        }

        /// <summary>
        /// Sets UserID, UserName, UserLevel and the language from the users row that matches the
        /// name and password, and returns true. With no match nothing changes and it returns false.
        /// </summary>
        public static bool DoLogin(string user_name, string password)
        {
            DataTable user = SQLiteDBC.Login(user_name, password);
            // A null table and an empty one both count as a refused login. Only the first row is
            // read, so any further matching rows are ignored.
            if (user == null || user.Rows.Count == 0)
            {
                return false;
            }
            DataRow row = user.Rows[0];
            GlobalVariables.UserID = row["id"].ToString();
            GlobalVariables.UserName = row["username"].ToString();
            GlobalVariables.UserLevel = row["level"].ToString();
            // LoginUser is given the same value as UserName.
            GlobalVariables.LoginUser = GlobalVariables.UserName;
            GlobalVariables.UserLanguage = row["language"].ToString();
            // An empty language leaves LanguageGUI as it was, so the interface keeps its current
            // language.
            if (!string.IsNullOrEmpty(GlobalVariables.UserLanguage))
            {
                GlobalVariables.LanguageGUI = GlobalVariables.UserLanguage;
            }
            return true;
        }

        private void ButtonLogin_Click(object sender, EventArgs e)
        {
            if (!DoLogin(text_user.Text, text_password.Text))
            {
                MessageBox.Show(wrong_login);
                // Only the password is cleared. The user name stays, so another try needs just the
                // password.
                text_password.Clear();
                text_password.Focus();
                return;
            }
            // The texts follow the language of the user who logged in.
            if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
            {
                FormMain.LanguageSet.SetLanguage();
            }
            // The dialog closes only after a match; every refusal above returns with it still
            // open.
            this.Close();
        }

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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_user = new System.Windows.Forms.Label();
            this.text_user = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.text_password = new System.Windows.Forms.TextBox();
            this.ButtonLogin_10357 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SeltaRa.Properties.Resources.login_manager_128;
            this.pictureBox1.Location = new System.Drawing.Point(12, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label_user
            // 
            this.label_user.AutoSize = true;
            this.label_user.Location = new System.Drawing.Point(156, 50);
            this.label_user.Name = "label_user";
            this.label_user.Size = new System.Drawing.Size(29, 13);
            this.label_user.TabIndex = 1;
            this.label_user.Text = "User";
            // 
            // text_user
            // 
            this.text_user.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_user.Location = new System.Drawing.Point(159, 68);
            this.text_user.MaxLength = 50;
            this.text_user.Name = "text_user";
            this.text_user.Size = new System.Drawing.Size(220, 20);
            this.text_user.TabIndex = 2;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Location = new System.Drawing.Point(156, 98);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(53, 13);
            this.label_password.TabIndex = 3;
            this.label_password.Text = "Password";
            // 
            // text_password
            // 
            this.text_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_password.Location = new System.Drawing.Point(159, 116);
            this.text_password.MaxLength = 50;
            this.text_password.Name = "text_password";
            this.text_password.PasswordChar = '*';
            this.text_password.Size = new System.Drawing.Size(220, 20);
            this.text_password.TabIndex = 4;
            // 
            // ButtonLogin_10357
            // 
            this.ButtonLogin_10357.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonLogin_10357.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonLogin_10357.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonLogin_10357.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonLogin_10357.ForeColor = System.Drawing.Color.Black;
            this.ButtonLogin_10357.Image = SeltaRa.Properties.Resources.session_switch_32;
            this.ButtonLogin_10357.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonLogin_10357.Location = new System.Drawing.Point(218, 146);
            this.ButtonLogin_10357.Name = "ButtonLogin_10357";
            this.ButtonLogin_10357.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonLogin_10357.Size = new System.Drawing.Size(161, 43);
            this.ButtonLogin_10357.TabIndex = 5;
            this.ButtonLogin_10357.Text = "Login";
            this.ButtonLogin_10357.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonLogin_10357.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonLogin_10357.UseVisualStyleBackColor = false;
            this.ButtonLogin_10357.Click += new System.EventHandler(this.ButtonLogin_Click);
            // 
            // FormLogin
            // 
            this.AcceptButton = this.ButtonLogin_10357;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 200);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonLogin_10357);
            this.Controls.Add(this.text_password);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.text_user);
            this.Controls.Add(this.label_user);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
