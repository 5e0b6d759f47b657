using System;
using System.Data;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Search all: lists the points, relays and zones of the open data file whose label holds the
    /// text typed, or whose number is that number. Choosing one selects it in the main tree; the
    /// first is chosen at once.
    /// </summary>
    public class FormSearchInAll : FormStyle
    {
        private System.Windows.Forms.TextBox SearchInput;
        private System.Windows.Forms.Button ButtonSearch_10580;
        private System.Windows.Forms.ListBox ResultList;
        private System.ComponentModel.IContainer components = null;

        public FormSearchInAll()
        {
            InitializeComponent();
            // The button takes the same text as the title, so both follow the user's language.
            Text = GlobalFunctions.GetByID(10580);
            ButtonSearch_10580.Text = Text;
        }

        /// <summary>A label that holds the text (any case), or a number equal to it.</summary>
        private static bool Match(DataRow row, string number_column, string text)
        {
            int number;
            // Matches a label holding the text in any case. Text that parses as a number also
            // matches that number, so "007" finds number 7.
            return row["label_name"].ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                || (int.TryParse(text, out number) && row[number_column].ToINT() == number);
        }

        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            if (!GlobalVariables.FileOpened)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10462));
                return;
            }
            // Trimmed before the empty test, so text of only spaces counts as empty.
            string text = SearchInput.Text.Trim();
            if (text.Length == 0)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10529));
                return;
            }

            // Cleared only after both checks pass, so a refused search keeps the previous hits.
            ResultList.Items.Clear();
            // Each hit reads as its node in the tree, after its panel (and loop).
            foreach (DataRow r in SQLiteDBC.Tables.Points.Rows)
            {
                if (Match(r, "point_number", text))
                {
                    var p = new FormMain.AddToTreeView.PointInfo { control_panel = r["central_number"].ToINT(), loop = r["loop_number"].ToINT(),
                        point = r["point_number"].ToINT(), point_label = r["label_name"].ToString(), programming_pumber = r["programming_number"].ToString() };
                    // Numbers are zero-padded; for example, panel 1, loop 2, point 15 reads
                    // "CID-01 Loop-02 Point-015" followed by the label.
                    p.text = "CID-" + p.control_panel.ToString("00") + " Loop-" + p.loop.ToString("00") + " Point-" + p.point.ToString("000") + " " + p.point_label;
                    ResultList.Items.Add(p);
                }
            }
            foreach (DataRow r in SQLiteDBC.Tables.Relays.Rows)
            {
                if (Match(r, "relay_number", text))
                {
                    var relay = new FormMain.AddToTreeView.RelayInfo { control_panel = r["central_number"].ToINT(), loop = r["loop_number"].ToINT(),
                        relay = r["relay_number"].ToINT(), relay_label = r["label_name"].ToString() };
                    // The loop is kept in the item but left out of its text.
                    relay.text = "CID-" + relay.control_panel.ToString("00") + " Relay-" + relay.relay.ToString("000") + " " + relay.relay_label;
                    ResultList.Items.Add(relay);
                }
            }
            foreach (DataRow r in SQLiteDBC.Tables.Zones.Rows)
            {
                if (Match(r, "zone_number", text))
                {
                    var zone = new FormMain.AddToTreeView.ZoneInfo { control_panel = r["central_number"].ToINT(), zone = r["zone_number"].ToINT(),
                        zone_label = r["label_name"].ToString() };
                    zone.text = "CID-" + zone.control_panel.ToString("00") + " Zone-" + zone.zone.ToString("000") + " " + zone.zone_label;
                    ResultList.Items.Add(zone);
                }
            }

            if (ResultList.Items.Count == 0)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10338));
                return;
            }
            // After Clear nothing is selected, so picking item 0 raises SelectedIndexChanged and
            // the first hit shows in the tree at once.
            ResultList.SelectedIndex = 0;
        }

        /// <summary>Selects the chosen hit in the main window's tree.</summary>
        private void ResultList_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormMain main = GlobalVariables.Form.Main;
            if (ResultList.SelectedItem is FormMain.AddToTreeView.PointInfo p)
            {
                // Numbers are passed unpadded, as plain integer text.
                main.FindTreeNodePoint(p.control_panel.ToString(), p.loop.ToString(), p.point.ToString());
            }
            else if (ResultList.SelectedItem is FormMain.AddToTreeView.RelayInfo r)
            {
                main.FindTreeNodeRelay(r.control_panel.ToString(), r.relay.ToString());
            }
            else if (ResultList.SelectedItem is FormMain.AddToTreeView.ZoneInfo z)
            {
                main.FindTreeNodeZone(z.control_panel.ToString(), z.zone.ToString());
            }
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
            this.SearchInput = new System.Windows.Forms.TextBox();
            this.ButtonSearch_10580 = new System.Windows.Forms.Button();
            this.ResultList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // SearchInput
            // 
            this.SearchInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchInput.Location = new System.Drawing.Point(12, 56);
            this.SearchInput.MaxLength = 50;
            this.SearchInput.Name = "SearchInput";
            this.SearchInput.Size = new System.Drawing.Size(262, 20);
            this.SearchInput.TabIndex = 0;
            // 
            // ButtonSearch_10580
            // 
            this.ButtonSearch_10580.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonSearch_10580.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSearch_10580.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonSearch_10580.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSearch_10580.ForeColor = System.Drawing.Color.Black;
            this.ButtonSearch_10580.Image = SeltaRa.Properties.Resources.search_plus_32;
            this.ButtonSearch_10580.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSearch_10580.Location = new System.Drawing.Point(280, 44);
            this.ButtonSearch_10580.Name = "ButtonSearch_10580";
            this.ButtonSearch_10580.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonSearch_10580.Size = new System.Drawing.Size(128, 43);
            this.ButtonSearch_10580.TabIndex = 1;
            this.ButtonSearch_10580.Text = "Search";
            this.ButtonSearch_10580.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonSearch_10580.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSearch_10580.UseVisualStyleBackColor = false;
            this.ButtonSearch_10580.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // ResultList
            // 
            this.ResultList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultList.DisplayMember = "text";
            this.ResultList.IntegralHeight = false;
            this.ResultList.Location = new System.Drawing.Point(12, 95);
            this.ResultList.Name = "ResultList";
            this.ResultList.Size = new System.Drawing.Size(396, 290);
            this.ResultList.TabIndex = 2;
            this.ResultList.SelectedIndexChanged += new System.EventHandler(this.ResultList_SelectedIndexChanged);
            // 
            // FormSearchInAll
            // 
            this.AcceptButton = this.ButtonSearch_10580;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 397);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ResultList);
            this.Controls.Add(this.ButtonSearch_10580);
            this.Controls.Add(this.SearchInput);
            this.Name = "FormSearchInAll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
