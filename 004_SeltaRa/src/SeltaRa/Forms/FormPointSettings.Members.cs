namespace SeltaRa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using SeltaRa.Classes;

    public partial class FormPointSettings
    {
        /// <summary>id, point number and central number of the row picked in the grid ("" when none).</summary>
        private string ID_Row_In_Database = "";
        private string GetPointNumber = "";
        private string GetCentralNumber = "";
        private int RowIndex = -1;
        /// <summary>True while a row is being copied into the inputs.</summary>
        private bool BoolSelectedCell = false;
        private bool Permission_Check_Exists = false;
        private bool single_upload = false;
        private Size Default_Size_GroupBoxDataView;
        private int Default_MainPanel_Height;

        public FormPointSettings()
        {
            InitializeComponent();

            Default_Size_GroupBoxDataView = gb_label_036.Size;
            Default_MainPanel_Height = MainPanel.Height;
        }

        /// <summary>
        /// Captions in the user's language, the filter lists ("MAX" = any), the input lists, the
        /// stored points in the grid, and View mode.
        /// </summary>
        private void FormPointSettings_Load(object sender, EventArgs e)
        {
            LanguageCentral.SetLanguage();
            label_039.Text = GlobalFunctions.GetByID(39, "");

            SearchByCentralNumber.Items.Add("MAX");
            SearchByLoopNumber.Items.Add("MAX");
            SearchByPointNumber.Items.Add("MAX");
            FillCombobox();
            SearchByCentralNumber.Items.AddRange(CenterNumber_Input.Items.Cast<object>().ToArray());
            for (int i = 1; i <= ProductsItemsList.MaxLoops; i++)
            {
                SearchByLoopNumber.Items.Add(i.ToString());
            }
            SearchByPointNumber.Items.AddRange(GlobalFunctions.GetPointList("").ToArray());

            if (SQLiteDBC.Tables.Points != null)
            {
                ShowAsView(SQLiteDBC.Tables.Points);
            }

            RadioButton_View_036.Checked = true;
        }

        /// <summary>
        /// The user's centrals in the central list, loops 1 up to the largest loop count of those
        /// centrals, and the point numbers. Choosing a central then narrows the loops to its own.
        /// </summary>
        private void FillCombobox()
        {
            CenterNumber_Input.CleanUP();
            NumberOfLoops_Input.CleanUP();
            PointNumber_Input.CleanUP();
            if (SQLiteDBC.Tables.Centrals == null)
            {
                return;
            }

            var centrals = SQLiteDBC.Tables.Centrals.AsEnumerable().Where(r => r.Field<string>("user_id") == GlobalVariables.UserID).ToList();
            CenterNumber_Input.Items.AddRange(centrals.Select(r => r.Field<string>("central_number")).Distinct().OrderBy(c => c.ToINT()).ToArray());

            int loops = centrals.Select(r => kernel.ToINT(r["loop_number"])).DefaultIfEmpty(0).Max();
            for (int i = 1; i <= loops; i++)
            {
                NumberOfLoops_Input.Items.Add(i.ToString());
            }
            PointNumber_Input.Items.AddRange(GlobalFunctions.GetPointList("").ToArray());
        }

        /// <summary>The type written for the point is the text of its radio button; its picture is shown beside it.</summary>
        private void SetPicturePointType(object sender)
        {
            RadioButton radio = (RadioButton)sender;
            Label_Point_Type.Text = radio.Text;
            PicturePointType.Image = PointsList.GetImage.ToImage(radio.Text);
        }

        private void Point_Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SetPicturePointType(sender);
            }
        }

        /// <summary>Inputs open for Add and Modify.</summary>
        private void enable()
        {
            GroupConfiguration_070.Enabled = true;
            GroupBoxPointsType_048.Enabled = true;
            GroupOtherSettings_025.Enabled = true;
        }

        /// <summary>Inputs closed for Delete and View: they only show the row picked in the grid.</summary>
        private void disable()
        {
            GroupConfiguration_070.Enabled = false;
            GroupBoxPointsType_048.Enabled = false;
            GroupOtherSettings_025.Enabled = false;
        }

        /// <summary>Selects the row, scrolls it to the top and copies it into the inputs.</summary>
        public void SelectRowIndex(int index)
        {
            try
            {
                ShowInDataGridView.SuspendLayout();
                ShowInDataGridView.Rows[index].Selected = true;
                ShowInDataGridView.ResumeLayout();
                ShowInDataGridView.FirstDisplayedScrollingRowIndex = index;
                BoolSelectedCell = true;
                SelectedByIndex();
                BoolSelectedCell = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SRI 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns -1 for an empty grid, otherwise the index of the first row whose central and
        /// field text both match (that row is selected); no match or an exception returns 0.
        /// </summary>
        public int SelectDataInView(string Central, string Field, string SearchValue)
        {
            try
            {
                GlobalFunctions.OnDebug("Central: " + Central + " | " + Field + " | " + SearchValue, true);

                if (ShowInDataGridView.Rows == null || !(ShowInDataGridView.Rows.Count > 0))
                {
                    return -1;
                }

                IEnumerable<DataGridViewRow> findRow = ShowInDataGridView.Rows.Cast<DataGridViewRow>().Where(_row_ => _row_.Cells["central_number"].Value.ToString().Equals(Central)).Where(_row_ => _row_.Cells[Field].Value.ToString().Equals(SearchValue));
                if (findRow.Count() > 0)
                {
                    int index = findRow.FirstOrDefault().Index;
                    // Reached from the loader thread, so the selection goes to the grid's thread.
                    ShowInDataGridView.Invoke(new Action(() =>
                    {
                        SelectRowIndex(index);
                    }));
                    return index;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SDV 0x00000002: " + ex.Message);
            }
            return 0;
        }

        /// <summary>The point types in the order of their radio buttons; a point record carries the index ('0'+index).</summary>
        internal static readonly string[] PointTypes = { "A30XHA", "A30XHAS", "A30XHTCO", "A30XTA", "KMAY", "PUCAY", "SIRAY", "MDA1Y", "MDA2Y", "MYOA", "MSTAY" };

        /// <summary>
        /// Sends the point picked in the grid (single_upload) or the points of the grid to their
        /// panels: the records go to GlobalVariables.upload_points and FormBeginEndUpload sends them.
        /// </summary>
        private void Upload()
        {
            GlobalVariables.upload_points.Clear();
            IEnumerable<DataGridViewRow> rows = single_upload
                ? new[] { ShowInDataGridView.Rows[ShowInDataGridView.CurrentCell.RowIndex] }
                : ShowInDataGridView.Rows.Cast<DataGridViewRow>();
            foreach (DataGridViewRow row in rows)
            {
                GlobalVariables.upload_points.Add(BuildPointConfig(((DataRowView)row.DataBoundItem).Row));
            }
            if (GlobalVariables.upload_points.Count == 0)
            {
                MessageBox.Show(list_empty);
                return;
            }
            using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload())
            {
                GlobalVariables.Form.BeginEndUpload.ShowDialog();
            }
        }

        /// <summary>
        /// The record of a point_settings row, framed for its panel the way the zone and relay records
        /// are (cid after the record): 'R', CONF_PUN, '0'+central, loop, point, programming number
        /// (high, low), '0'+type (PointTypes index), '0'+label length, label (20 bytes, space filled).
        /// </summary>
        internal static byte[] BuildPointConfig(DataRow row)
        {
            int central = kernel.ToINT(row["central_number"]);
            int programming = kernel.ToINT(row["programming_number"]);
            byte[] label = row["label_name"].ToString().StringToHexBytesAddWSpace(20);
            byte[] head =
            {
                GlobalVariables._ManuallySendByUser, Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_CONF_PUN, (byte)(central + '0'),
                (byte)kernel.ToINT(row["loop_number"]), (byte)kernel.ToINT(row["point_number"]),
                (byte)(programming >> 8), (byte)programming,
                (byte)(Array.IndexOf(PointTypes, row["points_type"].ToString()) + '0'), (byte)(label.Length + '0')
            };
            return CommunicationManager.BuildCommandByCID(head.Concat(label).ToArray(), central, true);
        }
    }
}
