using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// The user accounts of settings.config (users: username, password, level 1/2/3, language).
    /// An administrator lists, adds, changes and deletes every account; another user sees and
    /// changes only his own. An empty name or password is refused, and so is a name that exists.
    /// </summary>
    public class FormCreateAccounts : FormStyle
    {
        private static string empty_user = "Set a user name and a password.";
        private static string user_exists = "This user name already exists.";
        private static string delete_user = "Delete this account?";
        private static string delete_yourself = "The account in use cannot be deleted.";

        private System.Windows.Forms.ListView list_users;
        private System.Windows.Forms.ColumnHeader column_user;
        private System.Windows.Forms.ColumnHeader column_level;
        private System.Windows.Forms.ColumnHeader column_language;
        private System.Windows.Forms.Label label_user;
        private System.Windows.Forms.TextBox text_user;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.TextBox text_password;
        private System.Windows.Forms.Label label_level;
        private System.Windows.Forms.ComboBox combo_level;
        private System.Windows.Forms.Label label_language;
        private System.Windows.Forms.ComboBox combo_language;
        private System.Windows.Forms.Button ButtonAdd_33;
        private System.Windows.Forms.Button ButtonModify_34;
        private System.Windows.Forms.Button ButtonDelete_35;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Name of the window that opened it.
        /// </summary>
        public string InovedBy { get; set; }

        /// <summary>
        /// The title and the delete confirmation caption both use FormMain.user_config. Each
        /// button's text comes from GlobalFunctions.GetByID with the number in that button's name.
        /// </summary>
        public FormCreateAccounts()
        {
            InitializeComponent();
            Text = FormMain.user_config;
            ButtonAdd_33.Text = GlobalFunctions.GetByID(33, "");
            ButtonModify_34.Text = GlobalFunctions.GetByID(34, "");
            ButtonDelete_35.Text = GlobalFunctions.GetByID(35, "");
        }

        /// <summary>
        /// This is read again on each use, so it always follows the current
        /// GlobalVariables.UserLevel.
        /// </summary>
        private static bool IsAdministrator
        {
            get { return GlobalVariables.UserLevel == GlobalVariables.AccountLevel.Administrator; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The languages are the language columns of the languages table.
            if (SQLiteDBC.Tables.ApplicationLanguages != null)
            {
                foreach (DataColumn column in SQLiteDBC.Tables.ApplicationLanguages.Columns)
                {
                    // Every column except id is taken as a language name.
                    if (column.ColumnName != "id") combo_language.Items.Add(column.ColumnName);
                }
            }
            combo_level.SelectedItem = GlobalVariables.AccountLevel.User;
            combo_language.SelectedItem = GlobalVariables.LanguageGUI;

            // A non-administrator can only modify. Add, Delete and the level stay off, so he
            // cannot raise his own level.
            ButtonAdd_33.Enabled = IsAdministrator;
            ButtonDelete_35.Enabled = IsAdministrator;
            combo_level.Enabled = IsAdministrator;
            ReadUsers();
        }

        private void ReadUsers()
        {
            list_users.Items.Clear();
            DataTable users = SQLiteDBC.SelectQuery("SELECT id, username, password, level, language FROM " + SQLiteDBC.Tables.Name.Users, SQLiteDBC.SettingsName);
            foreach (DataRow r in users.Rows)
            {
                // A non-administrator gets only the row whose id, as text, equals
                // GlobalVariables.UserID.
                if (!IsAdministrator && r["id"].ToString() != GlobalVariables.UserID) continue;
                var item = new ListViewItem(new[] { r["username"].ToString(), r["level"].ToString(), r["language"].ToString() });
                // The row is kept in Tag so SelectedUser can read it back. Every ReadUsers builds
                // new items, so the selection is lost after each change.
                item.Tag = r;
                list_users.Items.Add(item);
            }
        }

        private DataRow SelectedUser
        {
            // MultiSelect is off, so there is at most one item; this is null when none is chosen.
            get { return list_users.SelectedItems.Count == 0 ? null : (DataRow)list_users.SelectedItems[0].Tag; }
        }

        private void list_users_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow r = SelectedUser;
            if (r == null) return;
            text_user.Text = r["username"].ToString();
            text_password.Text = r["password"].ToString();
            // The level items are the strings "1", "2" and "3", so the level is matched as text.
            combo_level.SelectedItem = r["level"].ToString();
            combo_language.SelectedItem = r["language"].ToString();
        }

        private bool CheckFields()
        {
            // Only empty text is refused; a name made of spaces passes.
            if (string.IsNullOrEmpty(text_user.Text) || string.IsNullOrEmpty(text_password.Text))
            {
                MessageBox.Show(empty_user);
                return false;
            }
            return true;
        }

        private List<SQLiteParameter> Fields()
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("username", text_user.Text),
                new SQLiteParameter("password", text_password.Text),
                new SQLiteParameter("level", combo_level.Text),
                new SQLiteParameter("language", combo_language.Text)
            };
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            if (!CheckFields()) return;
            // Registration mode writes to settings.config and refuses a name that is there already.
            int id = SQLiteDBC.Insert_Special(Fields(), SQLiteDBC.Tables.Name.Users,
                new Dictionary<string, string> { { "username", text_user.Text } }, RegistrationMode: true);
            // The list is read again only when the insert returns a positive id.
            if (id > 0) ReadUsers();
        }

        private void ButtonModify_Click(object sender, EventArgs e)
        {
            DataRow r = SelectedUser;
            if (r == null || !CheckFields()) return;
            // The name is checked only when it changed; otherwise the row itself would count as
            // the existing name.
            if (text_user.Text != r["username"].ToString()
                && SQLiteDBC.IsExistsUser(SQLiteDBC.Tables.Name.Users, text_user.Text, RegistrationMode: true) == SQLiteDBC.BoolINT.True)
            {
                MessageBox.Show(user_exists);
                return;
            }
            var fields = Fields();
            // The id is its own parameter, so only the selected row is updated.
            fields.Add(new SQLiteParameter("@id", r["id"]));
            SQLiteDBC.ExecuteParameters("UPDATE " + SQLiteDBC.Tables.Name.Users +
                " SET username=@username, password=@password, level=@level, language=@language WHERE id=@id",
                fields, SQLiteDBC.ConnectionStringSQLiteGetSettings);
            ReadUsers();
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            DataRow r = SelectedUser;
            if (r == null) return;
            // Deleting the account in use is refused before the question is asked.
            if (r["id"].ToString() == GlobalVariables.UserID)
            {
                MessageBox.Show(delete_yourself);
                return;
            }
            if (MessageBox.Show(delete_user, FormMain.user_config, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            SQLiteDBC.ExecuteParameters("DELETE FROM " + SQLiteDBC.Tables.Name.Users + " WHERE id=@id",
                new List<SQLiteParameter> { new SQLiteParameter("@id", r["id"]) }, SQLiteDBC.ConnectionStringSQLiteGetSettings);
            // The boxes still hold the deleted row's values.
            text_user.Clear();
            text_password.Clear();
            ReadUsers();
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
            this.list_users = new System.Windows.Forms.ListView();
            this.column_user = new System.Windows.Forms.ColumnHeader();
            this.column_level = new System.Windows.Forms.ColumnHeader();
            this.column_language = new System.Windows.Forms.ColumnHeader();
            this.label_user = new System.Windows.Forms.Label();
            this.text_user = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.text_password = new System.Windows.Forms.TextBox();
            this.label_level = new System.Windows.Forms.Label();
            this.combo_level = new System.Windows.Forms.ComboBox();
            this.label_language = new System.Windows.Forms.Label();
            this.combo_language = new System.Windows.Forms.ComboBox();
            this.ButtonAdd_33 = new System.Windows.Forms.Button();
            this.ButtonModify_34 = new System.Windows.Forms.Button();
            this.ButtonDelete_35 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list_users
            // 
            this.list_users.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_user,
            this.column_level,
            this.column_language});
            this.list_users.FullRowSelect = true;
            this.list_users.HideSelection = false;
            this.list_users.Location = new System.Drawing.Point(12, 44);
            this.list_users.MultiSelect = false;
            this.list_users.Name = "list_users";
            this.list_users.Size = new System.Drawing.Size(300, 244);
            this.list_users.TabIndex = 0;
            this.list_users.UseCompatibleStateImageBehavior = false;
            this.list_users.View = System.Windows.Forms.View.Details;
            this.list_users.SelectedIndexChanged += new System.EventHandler(this.list_users_SelectedIndexChanged);
            // 
            // column_user
            // 
            this.column_user.Text = "User";
            this.column_user.Width = 150;
            // 
            // column_level
            // 
            this.column_level.Text = "Level";
            this.column_level.Width = 60;
            // 
            // column_language
            // 
            this.column_language.Text = "Language";
            this.column_language.Width = 80;
            // 
            // label_user
            // 
            this.label_user.AutoSize = true;
            this.label_user.Location = new System.Drawing.Point(326, 44);
            this.label_user.Name = "label_user";
            this.label_user.Size = new System.Drawing.Size(29, 13);
            this.label_user.TabIndex = 1;
            this.label_user.Text = "User";
            // 
            // text_user
            // 
            this.text_user.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_user.Location = new System.Drawing.Point(329, 62);
            this.text_user.MaxLength = 50;
            this.text_user.Name = "text_user";
            this.text_user.Size = new System.Drawing.Size(210, 20);
            this.text_user.TabIndex = 2;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Location = new System.Drawing.Point(326, 88);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(53, 13);
            this.label_password.TabIndex = 3;
            this.label_password.Text = "Password";
            // 
            // text_password
            // 
            this.text_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_password.Location = new System.Drawing.Point(329, 106);
            this.text_password.MaxLength = 50;
            this.text_password.Name = "text_password";
            this.text_password.PasswordChar = '*';
            this.text_password.Size = new System.Drawing.Size(210, 20);
            this.text_password.TabIndex = 4;
            // 
            // label_level
            // 
            this.label_level.AutoSize = true;
            this.label_level.Location = new System.Drawing.Point(326, 132);
            this.label_level.Name = "label_level";
            this.label_level.Size = new System.Drawing.Size(33, 13);
            this.label_level.TabIndex = 5;
            this.label_level.Text = "Level";
            // 
            // combo_level
            // 
            this.combo_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_level.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.combo_level.Location = new System.Drawing.Point(329, 150);
            this.combo_level.Name = "combo_level";
            this.combo_level.Size = new System.Drawing.Size(100, 21);
            this.combo_level.TabIndex = 6;
            // 
            // label_language
            // 
            this.label_language.AutoSize = true;
            this.label_language.Location = new System.Drawing.Point(436, 132);
            this.label_language.Name = "label_language";
            this.label_language.Size = new System.Drawing.Size(55, 13);
            this.label_language.TabIndex = 7;
            this.label_language.Text = "Language";
            // 
            // combo_language
            // 
            this.combo_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_language.Location = new System.Drawing.Point(439, 150);
            this.combo_language.Name = "combo_language";
            this.combo_language.Size = new System.Drawing.Size(100, 21);
            this.combo_language.TabIndex = 8;
            // 
            // ButtonAdd_33
            // 
            this.ButtonAdd_33.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonAdd_33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAdd_33.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonAdd_33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAdd_33.ForeColor = System.Drawing.Color.Black;
            this.ButtonAdd_33.Location = new System.Drawing.Point(329, 186);
            this.ButtonAdd_33.Name = "ButtonAdd_33";
            this.ButtonAdd_33.Size = new System.Drawing.Size(210, 30);
            this.ButtonAdd_33.TabIndex = 9;
            this.ButtonAdd_33.Text = "Add";
            this.ButtonAdd_33.UseVisualStyleBackColor = false;
            this.ButtonAdd_33.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // ButtonModify_34
            // 
            this.ButtonModify_34.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonModify_34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonModify_34.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonModify_34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonModify_34.ForeColor = System.Drawing.Color.Black;
            this.ButtonModify_34.Location = new System.Drawing.Point(329, 222);
            this.ButtonModify_34.Name = "ButtonModify_34";
            this.ButtonModify_34.Size = new System.Drawing.Size(210, 30);
            this.ButtonModify_34.TabIndex = 10;
            this.ButtonModify_34.Text = "Modify";
            this.ButtonModify_34.UseVisualStyleBackColor = false;
            this.ButtonModify_34.Click += new System.EventHandler(this.ButtonModify_Click);
            // 
            // ButtonDelete_35
            // 
            this.ButtonDelete_35.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonDelete_35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonDelete_35.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonDelete_35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDelete_35.ForeColor = System.Drawing.Color.Black;
            this.ButtonDelete_35.Location = new System.Drawing.Point(329, 258);
            this.ButtonDelete_35.Name = "ButtonDelete_35";
            this.ButtonDelete_35.Size = new System.Drawing.Size(210, 30);
            this.ButtonDelete_35.TabIndex = 11;
            this.ButtonDelete_35.Text = "Delete";
            this.ButtonDelete_35.UseVisualStyleBackColor = false;
            this.ButtonDelete_35.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // FormCreateAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 300);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonDelete_35);
            this.Controls.Add(this.ButtonModify_34);
            this.Controls.Add(this.ButtonAdd_33);
            this.Controls.Add(this.combo_language);
            this.Controls.Add(this.label_language);
            this.Controls.Add(this.combo_level);
            this.Controls.Add(this.label_level);
            this.Controls.Add(this.text_password);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.text_user);
            this.Controls.Add(this.label_user);
            this.Controls.Add(this.list_users);
            this.Name = "FormCreateAccounts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
