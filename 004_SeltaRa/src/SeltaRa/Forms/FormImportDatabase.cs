/*
 * Importing takes three steps: picking a data file, listing its points, and copying the chosen
 * ones into the open data file. ButtonOpen_Click hands the picked path to LoadFile, which fills
 * import_file, points and the list together. ButtonImport_Click needs that state. It finds each
 * chosen row again by its id, checks it against the open file's tables, and sends the panel, point
 * and relay rows through CopyRow. It then rebuilds the main tree and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Forms.Import_Export_Database;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Import: another data file is picked and its points are listed; the chosen points are copied
    /// into the open data file with the relays of each point (the point page deletes a point's
    /// relays with it) and, when the open file has no such panel yet, the panel's row. A point
    /// the open file already has is refused by the point page's rule; the tree is built again.
    /// </summary>
    public class FormImportDatabase : FormStyle
    {
        /// <summary>
        /// Set together with points, and only after a points table was read, so panels and relays
        /// are always taken from the file the list came from.
        /// </summary>
        private string import_file = "";
        /// <summary>
        /// Stays null until a file loads; ButtonImport_Click checks this before reading anything.
        /// </summary>
        private DataTable points = null;

        private System.Windows.Forms.Button ButtonOpen_10377;
        private System.Windows.Forms.Label LabelFileName;
        private ImportListBox ImportList;
        private System.Windows.Forms.Button ButtonImport_082;
        private System.Windows.Forms.Button ButtonCancel_10079;
        private System.ComponentModel.IContainer components = null;

        public FormImportDatabase()
        {
            InitializeComponent();
            // The texts set here replace the English defaults given in InitializeComponent.
            Text = FormMain.import;
            ButtonOpen_10377.Text = FormMain.open_config;
            ButtonImport_082.Text = FormMain.import;
            ButtonCancel_10079.Text = GlobalFunctions.GetByID(10079);
        }

        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Title = "Select a Data File";
            fdlg.Filter = "Data File|*.config";
            fdlg.InitialDirectory = GlobalVariables.GetWorkSpace;
            fdlg.RestoreDirectory = true;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                LoadFile(fdlg.FileName);
            }
        }

        /// <summary>
        /// Lists the points of the data file at file. The settings and languages files, and
        /// files that are not .config, are refused as ButtonOpenDataBase refuses them.
        /// </summary>
        private void LoadFile(string file)
        {
            // Contains matches anywhere in the path, so a name such as backup_settings.config is
            // refused as well.
            if (file.Contains("settings.config") || file.Contains("languages.config") || Path.GetExtension(file) != ".config")
            {
                MessageBox.Show(GlobalFunctions.GetByID(10381));
                return;
            }
            DataTable table = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, null, file);
            // A file that gives no table leaves the earlier file name, rows and list as they were.
            if (table == null)
            {
                return;
            }
            import_file = file;
            points = table;
            LabelFileName.Text = Path.GetFileName(file);
            ImportList.Items.Clear();
            foreach (DataRow row in points.Rows)
            {
                // The id carried by each item is the key ButtonImport_Click uses to find the full
                // row again.
                ImportList.Items.Add(new ImportListBox.GetItems
                {
                    id = row["id"].ToString(),
                    user_id = row["user_id"].ToString(),
                    central_number = row["central_number"].ToString(),
                    loop_number = row["loop_number"].ToString(),
                    point_number = row["point_number"].ToString(),
                    programming_number = row["programming_number"].ToString(),
                    label_name = row["label_name"].ToString(),
                    points_type = row["points_type"].ToString(),
                    comment = row["comment"].ToString(),
                    date_of_creation = row["date_of_creation"].ToString()
                });
            }
        }

        /// <summary>
        /// Copies the chosen points. A point is refused when the open file has, for this user,
        /// panel and loop, its point number or its programming number, or when its loop is full;
        /// the refused ones are named in one message.
        /// </summary>
        private void ButtonImport_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.FileOpened)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10462));
                return;
            }
            // With no file loaded, or nothing picked, the shared message is shown and nothing is
            // read.
            if (points == null || ImportList.SelectedItems.Count == 0)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10529));
                return;
            }

            try
            {
                // The import file's panels and relays are read once per click, before any point is
                // handled.
                DataTable centrals = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Centrals, null, import_file);
                DataTable relays = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, null, import_file);
                List<string> refused = new List<string>();

                foreach (ImportListBox.GetItems item in ImportList.SelectedItems)
                {
                    // The row is taken from the file, which holds every column.
                    DataRow point = points.Rows.Cast<DataRow>().First(r => r["id"].ToString() == item.id);
                    string cid = point["central_number"].ToString();
                    string loop = point["loop_number"].ToString();
                    string number = point["point_number"].ToString();
                    string programming = point["programming_number"].ToString();
                    // A prefix for refusal lines; for example, panel 2, loop 1, point 15 gives the
                    // text of id 39 followed by " [ 2-1-15 ] ".
                    string name = GlobalFunctions.GetByID(39) + " [ " + cid + "-" + loop + "-" + number + " ] ";

                    // The open file's tables are read again for each point, so rows copied for an
                    // earlier chosen point count in the checks below.
                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Centrals, SQLiteDBC.Tables.Centrals);
                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);
                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);

                    // Either number is enough. For example, a point with a new point number but a
                    // programming number already used on that panel and loop is refused.
                    if (SQLiteDBC.Tables.Points.Rows.Cast<DataRow>().Any(r => r["user_id"].ToString() == GlobalVariables.UserID
                        && r["central_number"].ToString() == cid && r["loop_number"].ToString() == loop
                        && (r["point_number"].ToString() == number || r["programming_number"].ToString() == programming)))
                    {
                        refused.Add(name + GlobalFunctions.GetByID(10426));
                        continue;
                    }
                    // The numbers are converted with ToINT before the loop check.
                    if (!GlobalFunctions.CheckBeforeAddPoint(cid.ToINT(), loop.ToINT(), number.ToINT()))
                    {
                        refused.Add(name + GlobalFunctions.GetByID(10497));
                        continue;
                    }

                    // The tree shows a point only under its panel.
                    if (!SQLiteDBC.Tables.Centrals.Rows.Cast<DataRow>().Any(r => r["central_number"].ToString() == cid))
                    {
                        // When the import file has no row for this panel, the point is still
                        // copied without one.
                        DataRow central = centrals.Rows.Cast<DataRow>().FirstOrDefault(r => r["central_number"].ToString() == cid);
                        if (central != null)
                        {
                            CopyRow(SQLiteDBC.Tables.Name.Centrals, central);
                        }
                    }

                    // The point goes in after its panel, and before its relays.
                    CopyRow(SQLiteDBC.Tables.Name.Points, point);

                    // A relay number is used once per panel (the relay page's rule).
                    foreach (DataRow relay in relays.Rows.Cast<DataRow>().Where(r => r["central_number"].ToString() == cid
                        && r["loop_number"].ToString() == loop && r["point_number"].ToString() == number))
                    {
                        // A relay whose number this user already has on the panel is skipped
                        // without a message; it is not added to refused.
                        if (!SQLiteDBC.Tables.Relays.Rows.Cast<DataRow>().Any(r => r["user_id"].ToString() == GlobalVariables.UserID
                            && r["central_number"].ToString() == cid && r["relay_number"].ToString() == relay["relay_number"].ToString()))
                        {
                            CopyRow(SQLiteDBC.Tables.Name.Relays, relay);
                        }
                    }
                }

                // All refusals are shown in one box. The tree is rebuilt and the form closed even
                // when every point was refused.
                if (refused.Count > 0)
                {
                    MessageBox.Show(string.Join(Environment.NewLine, refused));
                }
                GlobalVariables.Form.Main.LoadDBTree();
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception ends the loop. Rows copied before it stay in the open file, and the
                // form stays open.
                MessageBox.Show("Exception FID-I 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts row (of another data file) into table of the open data file, as the current
        /// user's row; the open file gives it a new id.
        /// </summary>
        private static void CopyRow(string table, DataRow row)
        {
            // The column list comes from the source table, so the open file's table must have
            // columns with the same names; id is left out.
            List<string> columns = row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "id").ToList();
            // user_id is swapped for the current user; every other value is passed unchanged as a
            // parameter named after its column.
            List<SQLiteParameter> values = columns.Select(c => new SQLiteParameter("@" + c, c == "user_id" ? (object)GlobalVariables.UserID : row[c])).ToList();
            // For example, columns user_id and central_number give "INSERT INTO <table>
            // (user_id,central_number) VALUES (@user_id,@central_number)".
            string query = "INSERT INTO " + table + " (" + string.Join(",", columns) + ") VALUES (" + string.Join(",", columns.Select(c => "@" + c)) + ")";
            SQLiteDBC.ExecuteParameters(query, values, SQLiteDBC.ConnectionStringSQLite);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// ImportList uses MultiExtended, so several points can be picked with Shift or Ctrl; the
        /// buttons are anchored bottom right to stay in the corner on resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonOpen_10377 = new System.Windows.Forms.Button();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.ImportList = new SeltaRa.Forms.Import_Export_Database.ImportListBox();
            this.ButtonImport_082 = new System.Windows.Forms.Button();
            this.ButtonCancel_10079 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonOpen_10377
            // 
            this.ButtonOpen_10377.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonOpen_10377.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonOpen_10377.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonOpen_10377.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOpen_10377.ForeColor = System.Drawing.Color.Black;
            this.ButtonOpen_10377.Image = SeltaRa.Properties.Resources.open_file_32;
            this.ButtonOpen_10377.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOpen_10377.Location = new System.Drawing.Point(12, 44);
            this.ButtonOpen_10377.Name = "ButtonOpen_10377";
            this.ButtonOpen_10377.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonOpen_10377.Size = new System.Drawing.Size(200, 43);
            this.ButtonOpen_10377.TabIndex = 0;
            this.ButtonOpen_10377.Text = "Open";
            this.ButtonOpen_10377.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonOpen_10377.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOpen_10377.UseVisualStyleBackColor = false;
            this.ButtonOpen_10377.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // LabelFileName
            // 
            this.LabelFileName.AutoEllipsis = true;
            this.LabelFileName.Location = new System.Drawing.Point(220, 44);
            this.LabelFileName.Name = "LabelFileName";
            this.LabelFileName.Size = new System.Drawing.Size(668, 43);
            this.LabelFileName.TabIndex = 1;
            this.LabelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImportList
            // 
            this.ImportList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportList.FormattingEnabled = true;
            this.ImportList.IntegralHeight = false;
            this.ImportList.Location = new System.Drawing.Point(12, 95);
            this.ImportList.Name = "ImportList";
            this.ImportList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ImportList.Size = new System.Drawing.Size(876, 360);
            this.ImportList.TabIndex = 2;
            // 
            // ButtonImport_082
            // 
            this.ButtonImport_082.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonImport_082.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonImport_082.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonImport_082.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonImport_082.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonImport_082.ForeColor = System.Drawing.Color.Black;
            this.ButtonImport_082.Image = SeltaRa.Properties.Resources.import_32;
            this.ButtonImport_082.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonImport_082.Location = new System.Drawing.Point(727, 465);
            this.ButtonImport_082.Name = "ButtonImport_082";
            this.ButtonImport_082.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonImport_082.Size = new System.Drawing.Size(161, 43);
            this.ButtonImport_082.TabIndex = 3;
            this.ButtonImport_082.Text = "Import";
            this.ButtonImport_082.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonImport_082.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonImport_082.UseVisualStyleBackColor = false;
            this.ButtonImport_082.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // ButtonCancel_10079
            // 
            this.ButtonCancel_10079.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel_10079.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonCancel_10079.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel_10079.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonCancel_10079.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel_10079.ForeColor = System.Drawing.Color.Black;
            this.ButtonCancel_10079.Image = SeltaRa.Properties.Resources.cancel;
            this.ButtonCancel_10079.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel_10079.Location = new System.Drawing.Point(566, 465);
            this.ButtonCancel_10079.Name = "ButtonCancel_10079";
            this.ButtonCancel_10079.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonCancel_10079.Size = new System.Drawing.Size(155, 43);
            this.ButtonCancel_10079.TabIndex = 4;
            this.ButtonCancel_10079.Text = "Cancel";
            this.ButtonCancel_10079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonCancel_10079.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel_10079.UseVisualStyleBackColor = false;
            this.ButtonCancel_10079.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormImportDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonCancel_10079);
            this.Controls.Add(this.ButtonImport_082);
            this.Controls.Add(this.ImportList);
            this.Controls.Add(this.LabelFileName);
            this.Controls.Add(this.ButtonOpen_10377);
            this.Name = "FormImportDatabase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import";
            this.ResumeLayout(false);
        }
    }
}
