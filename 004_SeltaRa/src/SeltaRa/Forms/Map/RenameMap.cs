/*
 * Shows a small dialog for renaming one map image, identified by ID, in the Map_Image table. On
 * load it applies localised texts and, if an ID was set, fills the text box from the cached
 * Map_Image DataTable row. Pressing Enter or the button writes the new name to the database and
 * mirrors it into the cached row. It then passes the name to the open FormMaps window's list and
 * closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Themes;
using System.Data;
using SeltaRa;

namespace SeltaRa.Forms.Map
{
    public class RenameMap : FormStyle
    {
        /// <summary>
        /// Static localised message that OnLoad shows when no ID has been set;
        /// LanguageSet.SetLanguage fills it.
        /// </summary>
        private static string rename_map = "";
        private string id = string.Empty;
        private int index = -1;

        private System.Windows.Forms.TextBox text_rename;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button ButtonRename_10169;
        private System.ComponentModel.IContainer components = null;

        public class LanguageSet
        {
            public LanguageSet()
            { }
            public static void SetLanguage()
            {
                // These texts go to the form held in GlobalVariables.Form.RenameMap, so they reach
                // this dialog only when that reference points to it.
                GlobalVariables.Form.RenameMap.Text = GlobalFunctions.GetByID(10173, "");
                GlobalVariables.Form.RenameMap.ButtonRename_10169.Text = GlobalFunctions.GetByID(10169, "");
                rename_map = GlobalFunctions.GetByID(10437, "");
            }
        }
        public void SetLanguage()
        {
            LanguageSet.SetLanguage();
        }
        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public int IndexOfList
        {
            get { return this.index; }
            set { this.index = value; }
        }

        public RenameMap()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetLanguage();

            // ID must be set before the form loads; with an empty ID the message is shown and the
            // text box stays empty.
            if (string.IsNullOrEmpty(this.id))
            {
                MessageBox.Show(rename_map);
                return;
            }
            read_text();
        }

        private void text_rename_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, separators such as space, and control keys such as Backspace
            // get through. A key like '-' or '.' is marked handled and never reaches the box.
            e.Handled = (!char.IsLetter(e.KeyChar)
                        && !char.IsControl(e.KeyChar)
                        && !char.IsSeparator(e.KeyChar)
                        && !char.IsDigit(e.KeyChar)
                        && !char.IsControl(e.KeyChar));
        }

        private void read_text()
        {
            try
            {
                // The id goes unquoted into the filter, so for ID "12" the expression reads id=12.
                DataRow[] drs = SQLiteDBC.Tables.Map_Image.Select("id=" + this.id);

                if (drs.Any())
                {
                    DataRow dr0 = drs.FirstOrDefault();
                    this.text_rename.Text = dr0["image_name"].ToString();
                }
            }
            catch (Exception ex) { MessageBox.Show("Exception RM-RT 0x00000001 :" + ex.Message); }
        }

        private void modify()
        {
            try
            {
                string tbl = SQLiteDBC.Tables.Name.Map_Image;
                // Doubling each single quote keeps a name such as it's valid inside the SQL
                // literal, where it becomes it''s.
                string sql = "UPDATE " + tbl +
                    " SET image_name='" + this.text_rename.Text.Replace("'", "''") + "'" +
                    " WHERE id=" + this.id ?? "";
                bool modify =
                    SQLiteDBC.Update(sql, "", false);
                // The cached row and the FormMaps list change only after the database reports the
                // update as done.
                if (modify)
                {
                    DataRow[] drs = SQLiteDBC.Tables.Map_Image.Select("id=" + this.id);
                    if (drs.Any())
                    {
                        DataRow dr0 = drs.FirstOrDefault();
                        dr0["image_name"] = this.text_rename.Text;
                    }
                    FormCollection fc = Application.OpenForms;
                    // Only the first open form named FormMaps receives the new name through
                    // RenameItemList; if none is open, nothing more is updated.
                    foreach (Form frm in fc)
                    {
                        if (frm.Name == "FormMaps")
                        {
                            FormMaps fm = frm as FormMaps;
                            fm.RenameItemList(this.text_rename.Text);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Exception RM-M 0x00000001 :" + ex.Message); }
        }

        /// <summary>
        /// The dialog closes even when modify fails or shows an exception message.
        /// </summary>
        private void CallModify()
        {
            modify();
            this.Close();
        }

        private void ButtonRename_Click(object sender, EventArgs e)
        {
            CallModify();
        }

        private void text_rename_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CallModify();
            }
        }

        private void RenameMap_Load(object sender, EventArgs e)
        {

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
            this.text_rename = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ButtonRename_10169 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // text_rename
            // 
            this.text_rename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_rename.Location = new System.Drawing.Point(32, 46);
            this.text_rename.MaxLength = 200;
            this.text_rename.Name = "text_rename";
            this.text_rename.Size = new System.Drawing.Size(367, 20);
            this.text_rename.TabIndex = 0;
            this.text_rename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_rename_KeyDown);
            this.text_rename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_rename_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SeltaRa.Properties.Resources.edit_24x24;
            this.pictureBox1.Location = new System.Drawing.Point(4, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ButtonRename_10169
            // 
            this.ButtonRename_10169.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRename_10169.AutoEllipsis = true;
            this.ButtonRename_10169.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonRename_10169.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonRename_10169.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonRename_10169.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRename_10169.ForeColor = System.Drawing.Color.Black;
            this.ButtonRename_10169.Image = SeltaRa.Properties.Resources.edit_clear_22x22;
            this.ButtonRename_10169.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonRename_10169.Location = new System.Drawing.Point(405, 33);
            this.ButtonRename_10169.Name = "ButtonRename_10169";
            this.ButtonRename_10169.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonRename_10169.Size = new System.Drawing.Size(161, 43);
            this.ButtonRename_10169.TabIndex = 82;
            this.ButtonRename_10169.Text = "Rename";
            this.ButtonRename_10169.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonRename_10169.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonRename_10169.UseVisualStyleBackColor = false;
            this.ButtonRename_10169.Click += new System.EventHandler(this.ButtonRename_Click);
            // 
            // RenameMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 80);
            this.ControlMaximizeRestore = false;
            this.Controls.Add(this.ButtonRename_10169);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.text_rename);
            this.Name = "RenameMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RenameMap";
            this.Load += new System.EventHandler(this.RenameMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
