namespace SeltaRa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    using SeltaRa.Classes;
    using SeltaRa.Themes;

    public partial class FormZoneSettings : Form
    {
        #region Members
        private string ID_Row_In_Database = "";
        private string GetZoneNumber = "";
        private string GetIDCentralNumber = "";
        private bool BoolSelectedCell = false;
        /// <summary>Row picked in the grid: -1 when the list is empty, -2 when no row is picked yet.</summary>
        private int index_selected = -2;
        /// <summary>Loop numbers of the chosen central (1..loop_number).</summary>
        private List<string> LoopList = null;
        private Size Default_Size_GroupBoxDataView;
        private int Default_MainPanel_Height;
        #endregion

        public FormZoneSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions in the user's language, the centrals of the user, every zone number and the user's
        /// zones in the list; the page opens in View mode.
        /// </summary>
        private void FormZoneSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Both defaults are read first, before anything on this page resizes the box or
                // the panel, so they hold the designer layout.
                Default_Size_GroupBoxDataView = GroupBoxDataView_036.Size;
                Default_MainPanel_Height = MainPanel.Height;
                LanguageCentral.SetLanguage();

                CentralNumber_Input.ClearAll();
                // Sorted by number, not by text, so central "10" comes after "9" and not after
                // "1".
                var centrals = from ROW in SQLiteDBC.Tables.Centrals.AsEnumerable()
                               where ROW.Field<string>("user_id") == GlobalVariables.UserID
                               orderby kernel.ToINT(ROW["central_number"])
                               select ROW;
                foreach (var row in centrals)
                {
                    CentralNumber_Input.Items.Add(new FlatCombo.ComboBoxItemsInfo()
                    {
                        ID = row["id"].ToString(),
                        CentralNumber = row.Field<string>("central_number"),
                        CentralName = row.Field<string>("central_name"),
                        IsCenteral = true,
                        IsNoImage = true,
                        Available = true
                    });
                }

                ZoneNumber_Input.CleanUP();
                // The zone input offers every zone number in ProductsItemsList.Zones, not only the
                // zones this user already has.
                ZoneNumber_Input.Items.AddRange(ProductsItemsList.Zones.ToArray());

                DataTable copyToDataTable = null;
                var zones = SQLiteDBC.Tables.Zones.Select("user_id=" + SQLiteDBCUtilities.ToStringDB(GlobalVariables.UserID));
                // CopyToDataTable throws on an empty sequence, so with no zones the table stays
                // null and ShowAsView gets null.
                if (zones.Any())
                {
                    copyToDataTable = zones.CopyToDataTable();
                }
                ShowAsView(copyToDataTable);
                // Matches index_selected: -1 for an empty list, -2 for a filled list with nothing
                // picked yet.
                index_selected = zones.Any() ? -2 : -1;

                RadioButton_View_036.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-L 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Found or not-found image for the chosen central (central_settings of this user); a central
        /// not found also turns the configuration title red.
        /// </summary>
        private void is_exists_status()
        {
            try
            {
                Dictionary<string, string> where = new Dictionary<string, string>();
                where.Add("central_number", CentralNumber_Input.GetText(-1));
                int status = SQLiteDBC.IsExistsByUserID(SQLiteDBC.Tables.Name.Centrals, where);
                // IsExistsByUserID can return a status that is neither True nor False; the image
                // and the title colour then keep their previous look.
                if (status == SQLiteDBC.BoolINT.True)
                {
                    PictureZoneNumberInput.Image = ImagesList.Images.Found24;
                    GroupBoxZonesConfiguration_071.TitleBackColor = ColorList.Default;
                }
                else if (status == SQLiteDBC.BoolINT.False)
                {
                    PictureZoneNumberInput.Image = ImagesList.Images.NotFound24;
                    GroupBoxZonesConfiguration_071.TitleBackColor = Color.FromArgb(223, 34, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-IES 0x00000001: " + ex.Message);
            }
        }

        /// <summary>Loops 1 to loop_number of the user's central, as the point page offers them.</summary>
        private void GetLoopList(string centralNumber)
        {
            // The list is built before the lookup, so LoopList is empty, never null, when the
            // central is not found.
            LoopList = new List<string>();
            var GetRow = SQLiteDBC.Tables.Centrals.AsEnumerable().Where(x => x.Field<string>("user_id") == GlobalVariables.UserID).Where(x => x.Field<string>("central_number") == centralNumber).FirstOrDefault();
            if (GetRow == null)
            {
                return;
            }
            // A loop_number of 3 gives "1", "2", "3"; a value of 0 or less gives no loops.
            int Loop = GlobalFunctions.string_to_int(GetRow["loop_number"].ToString());
            for (int i = 1; i < Loop + 1; i++)
            {
                LoopList.Add(i.ToString());
            }
        }

        private FlatCombo[] LoopInputs()
        {
            // The order is Loop_Input1..8, so LoopInputs()[i] uses the same number as StartPoint
            // and EndPoint i+1.
            return new FlatCombo[] { Loop_Input1, Loop_Input2, Loop_Input3, Loop_Input4, Loop_Input5, Loop_Input6, Loop_Input7, Loop_Input8 };
        }

        private FlatCombo[] PointInputs()
        {
            // All eight start inputs come first, then all eight end inputs, so index i and i+8
            // share the number of LoopInputs()[i].
            return new FlatCombo[] { StartPoint_Input1, StartPoint_Input2, StartPoint_Input3, StartPoint_Input4, StartPoint_Input5, StartPoint_Input6, StartPoint_Input7, StartPoint_Input8,
                                     EndPoint_Input1, EndPoint_Input2, EndPoint_Input3, EndPoint_Input4, EndPoint_Input5, EndPoint_Input6, EndPoint_Input7, EndPoint_Input8 };
        }

        /// <summary>Offers the loops of LoopList in the eight loop inputs; their point inputs empty with them.</summary>
        private void GetSetLoops()
        {
            string central = CentralNumber_Input.GetText(-1);
            foreach (var combo in LoopInputs())
            {
                combo.ClearAll();
                // GetLoopList must run first, because LoopList starts null and a foreach over null
                // throws.
                foreach (var loop in LoopList)
                {
                    combo.Items.Add(new FlatCombo.ComboBoxItemsInfo()
                    {
                        CentralName = central,
                        LoopNumber = loop,
                        IsLoop = true,
                        IsNoImage = true,
                        Available = true
                    });
                }
            }
            // The points listed belonged to the previous loop choice, so they are emptied with it.
            CleanUpPoints();
        }

        private void CleanUpLoops()
        {
            foreach (var combo in LoopInputs())
            {
                combo.ClearAll();
            }
        }

        private void CleanUpPoints()
        {
            foreach (var combo in PointInputs())
            {
                combo.ClearAll();
            }
        }

        /// <summary>The user's points of that central and loop, by point number, in each of the combos.</summary>
        private void GetPointList(string cid, string loop, FlatCombo[] controls)
        {
            // ToList runs the query once, so the same rows fill every combo.
            var points = (from ROW in SQLiteDBC.Tables.Points.AsEnumerable()
                          where ROW.Field<string>("user_id") == GlobalVariables.UserID
                          && ROW.Field<string>("central_number") == cid
                          && ROW.Field<string>("loop_number") == loop
                          orderby kernel.ToINT(ROW["point_number"])
                          select ROW).ToList();

            foreach (var combo in controls)
            {
                // Each call clears the combo first, so calling again does not list a point twice.
                combo.ClearAll();
                foreach (var row in points)
                {
                    combo.Items.Add(new FlatCombo.ComboBoxItemsInfo()
                    {
                        ID = row["id"].ToString(),
                        CentralNumber = cid,
                        LoopNumber = loop,
                        PointNumber = row.Field<string>("point_number"),
                        ProgrammingNumber = row.Field<string>("programming_number"),
                        LabelName = row.Field<string>("label_name"),
                        PointType = row.Field<string>("points_type"),
                        IsPoint = true,
                        IsNoImage = true,
                        Available = true
                    });
                }
            }
        }

        /// <summary>The same rebuild as the point page's.</summary>
        private void RefreshTree() => FormPointSettings.RefreshTree();

        /// <summary>Add and Modify: every input can be changed.</summary>
        private void enable()
        {
            SetInputsEnabled(true);
        }

        /// <summary>
        /// View and Delete: the inputs only show the picked zone; the central stays free, it chooses
        /// the zones listed.
        /// </summary>
        private void disable()
        {
            SetInputsEnabled(false);
        }

        private void SetInputsEnabled(bool enabled)
        {
            ZoneNumber_Input.Enabled = enabled;
            AutoZone_075.Enabled = enabled;
            Label_Input.Enabled = enabled;
            // The central input is left out, so it stays usable in every mode.
            foreach (var combo in LoopInputs().Concat(PointInputs()))
            {
                combo.Enabled = enabled;
            }
        }
    }
}
