/*
 * Keeps the plans, their icons and the pick list in step with the SQLite tables. After each write
 * (Insert_Special, Update_Special, DELETE), the matching table in SQLiteDBC.Tables is reloaded or
 * patched before anything reads it again, because every count, tick and availability is computed
 * by Select on those loaded tables. ReplaceImageIntoPC must run before AddMap or the image update
 * in ButtonChangeImage_Click, since both read the image_path field it sets. The three drag fields
 * are shared by the mouse handlers of every icon. Icon_MouseDown starts a drag, Icon_MouseMove
 * moves the icon, and Icon_MouseUp saves the new spot or puts the icon back.
 */
namespace SeltaRa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using SeltaRa.Classes;
    using SeltaRa.Forms.Map;
    using SeltaRa.Themes;

    /// <summary>
    /// The map editor. The list on the left holds the floor plans of the data file (map_image: a
    /// name and the path of its picture); the chosen plan is shown at 100% with its icons. The combo
    /// lists the points of the data file and the cameras (red: already placed on a plan); choosing
    /// one and clicking on the plan places it there: a point goes into icon_map, a camera into
    /// icon_camera_map through FormMapsIconsCameraSettings. Icons are moved by dragging them and
    /// changed or deleted from their right-click menu. An icon's original_x/y is the spot its
    /// bottom centre points at, in pixels of the picture, as the online window places it.
    /// </summary>
    public partial class FormMaps : FormStyle
    {
        /// <summary>PointsType of the camera entries of the combo.</summary>
        private const string camera_type = "CAM";

        /// <summary>
        /// Static, so one set of texts serves every instance. They stay empty until SetLanguage
        /// runs, and the static Count relies on points and cameras.
        /// </summary>
        private static string no_map = "";
        private static string choose_item = "";
        private static string placed = "";
        private static string points = "";
        private static string cameras = "";

        /// <summary>Path of the picture last chosen with ReplaceImageIntoPC.</summary>
        private string image_path = "";
        /// <summary>
        /// Only the icon in drag_icon follows the mouse. drag_moved separates a plain press and
        /// release, which writes nothing, from a real drag.
        /// </summary>
        private IconPoints drag_icon;
        private Point drag_offset;
        private bool drag_moved;

        public FormMaps()
        {
            InitializeComponent();
        }

        public void SetLanguage()
        {
            this.Text = GlobalFunctions.GetByID(10355);
            ButtonAddMap_033.Text = GlobalFunctions.GetByID(33);
            ButtonRename_10169.Text = GlobalFunctions.GetByID(10169);
            ButtonChangeImage_10155.Text = GlobalFunctions.GetByID(10155);
            label_10579.Text = GlobalFunctions.GetByID(10579);
            no_map = GlobalFunctions.GetByID(10437);
            choose_item = GlobalFunctions.GetByID(10529);
            placed = GlobalFunctions.GetByID(10576);
            points = GlobalFunctions.GetByID(40);
            cameras = GlobalFunctions.GetByID(10570);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetLanguage comes first because LoadMaps, through Count, builds its labels from the
            // points and cameras texts.
            SetLanguage();
            LoadMaps();
            LoadPointsCameras();
        }

        #region Plans

        /// <summary>Fills the list with the plans of map_image, each with its picture and icon counts.</summary>
        private void LoadMaps()
        {
            // Rebuilding the list drops the selection, which is why AddMap selects an item again
            // afterwards.
            MapList.Items.Clear();
            foreach (DataRow row in SQLiteDBC.Tables.Map_Image.Rows)
            {
                // The row's id becomes ItemID, the value matched against image_id of icon_map and
                // icon_camera_map and passed on as MapID.
                MapItemsAdvList.MapItemsInfo item = new MapItemsAdvList.MapItemsInfo(Thumbnail(row["file_path"].ToString()),
                    row["file_path"].ToString(), row["image_name"].ToString(), "", "", "", row["id"].ToString());
                Count(item);
                MapList.Items.Add(item);
            }
        }

        private static void Count(MapItemsAdvList.MapItemsInfo item)
        {
            // Counts the icon rows of this plan in the loaded tables. For example, a plan with id
            // 7 and three icon_map rows whose image_id is 7 shows the points text followed by ":
            // 3".
            item.ItemTotalPoints = points + ": " + SQLiteDBC.Tables.Icon_Map.Select("image_id='" + item.ItemID + "'").Length;
            item.ItemTotalCameras = cameras + ": " + SQLiteDBC.Tables.Icon_Camera_Map.Select("image_id='" + item.ItemID + "'").Length;
        }

        /// <summary>The picture of the file, read into memory so the file stays free; null when it cannot be read.</summary>
        private static Image GetImage(string file_path)
        {
            try
            {
                // Image.FromStream needs its stream to stay open for the life of the image.
                // Copying it into a new Bitmap lets the stream be closed when the using blocks
                // end, so the file is not held. FileShare.ReadWrite lets the file be read while
                // another process has it open.
                using (FileStream fs = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image image = Image.FromStream(fs))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing file or a file that is not a picture, is logged
                // and turned into null. Callers treat null as no picture.
                GlobalFunctions.OnDebug("Exception FMP-GI 0x00000001: " + e.Message);
                return null;
            }
        }

        private static Image Thumbnail(string file_path)
        {
            using (Image image = GetImage(file_path))
            {
                // Scaled to 64×64 without keeping the aspect ratio. The full picture is disposed
                // by the using block, and a null picture gives a null thumbnail.
                return (image == null) ? null : new Bitmap(image, 64, 64);
            }
        }

        /// <summary>Lets the user pick a picture file, whose path is kept for the caller; null when none is chosen.</summary>
        public Image ReplaceImageIntoPC()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                // The path is stored before the picture is read, so it is set even when GetImage
                // then returns null.
                image_path = dialog.FileName;
                return GetImage(image_path);
            }
        }

        private void ButtonAddMap_Click(object sender, EventArgs e)
        {
            // The picture is loaded only to confirm the file can be read and is disposed at once.
            // Only the path is stored, by AddMap.
            using (Image image = ReplaceImageIntoPC())
            {
                if (image != null)
                {
                    AddMap(image_path);
                }
            }
        }

        /// <summary>Adds the picture file as a new plan named after the file, and shows it.</summary>
        private void AddMap(string file_path)
        {
            List<SQLiteParameter> values = new List<SQLiteParameter>
            {
                new SQLiteParameter("user_id", GlobalVariables.UserID),
                new SQLiteParameter("image_name", Path.GetFileNameWithoutExtension(file_path)),
                new SQLiteParameter("file_path", file_path),
                new SQLiteParameter("date_of_creation", kernel.GetDateTime),
            };
            // A result of zero or less counts as failure: nothing is reloaded and the list is left
            // as it was.
            if (SQLiteDBC.Insert_Special(values, SQLiteDBC.Tables.Name.Map_Image, null) <= 0)
            {
                return;
            }
            // Reloading brings the new row, with its database id, into memory before LoadMaps
            // rebuilds the list from it.
            SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Map_Image, SQLiteDBC.Tables.Map_Image, "");
            LoadMaps();
            // Selecting the last item fires MapList_SelectedIndexChanged, which calls ShowMap for
            // that item.
            MapList.SelectedIndex = MapList.Items.Count - 1;
        }

        private void ButtonRename_Click(object sender, EventArgs e)
        {
            if (MapList.SelectedItem == null)
            {
                MessageBox.Show(no_map);
                return;
            }
            // The dialog is reachable through GlobalVariables.Form.RenameMap while it is shown and
            // is disposed when the using block ends.
            using (GlobalVariables.Form.RenameMap = new RenameMap())
            {
                GlobalVariables.Form.RenameMap.ID = (MapList.SelectedItem as MapItemsAdvList.MapItemsInfo).ItemID;
                GlobalVariables.Form.RenameMap.IndexOfList = MapList.SelectedIndex;
                GlobalVariables.Form.RenameMap.ShowDialog(this);
            }
        }

        /// <summary>Gives the selected map of the list the new name.</summary>
        public void RenameItemList(string new_name)
        {
            // Works on the current selection and does nothing when none exists. Only the label
            // drawn in the list changes, and Invalidate repaints it.
            MapItemsAdvList.MapItemsInfo item = MapList.SelectedItem as MapItemsAdvList.MapItemsInfo;
            if (item != null)
            {
                item.ItemLabel = new_name;
                MapList.Invalidate();
            }
        }

        /// <summary>
        /// FormChangeImageMap shows the plan and lets the user pick another picture (through
        /// ReplaceImageIntoPC); when confirmed, the plan's file_path becomes the new picture. The
        /// icons keep their places.
        /// </summary>
        private void ButtonChangeImage_Click(object sender, EventArgs e)
        {
            MapItemsAdvList.MapItemsInfo item = MapList.SelectedItem as MapItemsAdvList.MapItemsInfo;
            if (item == null)
            {
                MessageBox.Show(no_map);
                return;
            }
            using (GlobalVariables.Form.ChangeImageMap = new FormChangeImageMap())
            {
                // ImageBefore gets the picture shown by map_view_control. That picture still
                // belongs to the control and is not disposed here.
                GlobalVariables.Form.ChangeImageMap.ImageBefore = map_view_control.Image;
                GlobalVariables.Form.ChangeImageMap.IndexOfList = MapList.SelectedIndex;
                GlobalVariables.Form.ChangeImageMap.ShowDialog(this);
                // Any AfterBefore picture the dialog left behind is disposed here, before the
                // dialog itself is disposed.
                if (GlobalVariables.Form.ChangeImageMap.AfterBefore != null)
                {
                    GlobalVariables.Form.ChangeImageMap.AfterBefore.Dispose();
                }
                // When IsSure is false, no row is written and the shown plan is left unchanged.
                if (!GlobalVariables.Form.ChangeImageMap.IsSure)
                {
                    return;
                }
            }
            // Uses image_path from the latest ReplaceImageIntoPC call on this form.
            List<SQLiteParameter> values = new List<SQLiteParameter> { new SQLiteParameter("file_path", image_path) };
            // Success is recognised only by this exact text returned by Update_Special.
            if (SQLiteDBC.Update_Special(values, SQLiteDBC.Tables.Name.Map_Image, item.ItemID, null) != "The Update Has Been Done")
            {
                return;
            }
            SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Map_Image, SQLiteDBC.Tables.Map_Image, "");
            // The list item is updated in place rather than rebuilt, so the selection stays on
            // this plan.
            item.ItemFilePath = image_path;
            item.ItemImage = Thumbnail(image_path);
            MapList.Invalidate();
            ShowMap(item);
        }

        private void MapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            MapItemsAdvList.MapItemsInfo item = MapList.SelectedItem as MapItemsAdvList.MapItemsInfo;
            if (item != null)
            {
                ShowMap(item);
            }
        }

        /// <summary>Shows the plan's picture at 100% with an icon for each of its icon_map and icon_camera_map rows.</summary>
        private void ShowMap(MapItemsAdvList.MapItemsInfo item)
        {
            // The controls are copied to a list first, because disposing a child control removes
            // it from Controls while the loop walks it.
            foreach (Control icon in map_view_control.Controls.Cast<Control>().ToList())
            {
                icon.Dispose();
            }
            // The old picture is disposed only after the new one is assigned, so the control never
            // holds a disposed image.
            Image last = map_view_control.Image;
            map_view_control.Image = GetImage(item.ItemFilePath);
            if (last != null)
            {
                last.Dispose();
            }
            // Sizing the control to the picture shows it at 100%. Icon positions are then plain
            // picture pixels, and an unreadable picture gives an empty size.
            map_view_control.Size = (map_view_control.Image == null) ? Size.Empty : map_view_control.Image.Size;
            // PlaceAt checks MapID to know that a plan is shown, and NewIcon copies it into each
            // icon's ImageID.
            map_view_control.MapID = item.ItemID;

            foreach (DataRow row in SQLiteDBC.Tables.Icon_Map.Select("image_id='" + item.ItemID + "'"))
            {
                AddPointIcon(row);
            }
            foreach (DataRow row in SQLiteDBC.Tables.Icon_Camera_Map.Select("image_id='" + item.ItemID + "'"))
            {
                AddCameraIcon(row);
            }
        }

        #endregion

        #region Points and cameras

        private void LoadPointsCameras()
        {
            // Points are listed before cameras. Camera entries are recognised only by their
            // PointsType, camera_type.
            PointsCamerasList.Items.Clear();
            foreach (DataRow row in SQLiteDBC.Tables.Points.Rows)
            {
                PointsCamerasList.Items.Add(new MapIconAdvComboBox.PointCamComboBoxItemsInfo
                {
                    ID = row["id"].ToString(),
                    IconImage = PointsList.GetImage.ToImage(row["points_type"].ToString()),
                    CentralNumber = row["central_number"].ToString(),
                    LoopNumber = row["loop_number"].ToString(),
                    PointNumber = row["point_number"].ToString(),
                    ProgrammingNumber = row["programming_number"].ToString(),
                    LabelName = row["label_name"].ToString(),
                    PointsType = row["points_type"].ToString(),
                });
            }
            foreach (DataRow row in SQLiteDBC.Tables.Camera_Settings.Rows)
            {
                // A camera with an empty image_base64 gets no picture in the combo.
                string image = row["image_base64"].ToString();
                PointsCamerasList.Items.Add(new MapIconAdvComboBox.PointCamComboBoxItemsInfo
                {
                    ID = row["id"].ToString(),
                    IconImage = string.IsNullOrEmpty(image) ? null : kernel.Base64ToImage(image),
                    LabelName = row["lable"].ToString(),
                    PointsType = camera_type,
                });
            }
            SetAvailable();
        }

        /// <summary>A point or a camera is available while it has no icon on any plan.</summary>
        private void SetAvailable()
        {
            foreach (MapIconAdvComboBox.PointCamComboBoxItemsInfo item in PointsCamerasList.Items)
            {
                // The lookup has no image_id filter, so it covers all plans. For example, a point
                // with one icon on plan 3 is unavailable even while plan 5 is shown.
                item.Available = (item.PointsType == camera_type)
                    ? SQLiteDBC.Tables.Icon_Camera_Map.Select("camera_id='" + item.ID + "'").Length == 0
                    : SQLiteDBC.Tables.Icon_Map.Select("point_id='" + item.ID + "'").Length == 0;
            }
            PointsCamerasList.Invalidate();
        }

        /// <summary>After an icon is added or removed: the counts of the plan and the availability.</summary>
        private void Changed()
        {
            // Only the selected plan's counts are refreshed, since icons are added and removed
            // only on the shown plan.
            MapItemsAdvList.MapItemsInfo item = MapList.SelectedItem as MapItemsAdvList.MapItemsInfo;
            if (item != null)
            {
                Count(item);
                MapList.Invalidate();
            }
            SetAvailable();
        }

        private void map_view_control_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PlaceAt(e.Location);
            }
        }

        /// <summary>
        /// Places the point or camera chosen in the combo on the shown plan, at spot. A point's row is
        /// written here; a camera is linked in FormMapsIconsCameraSettings, which writes its row or,
        /// when cancelled, disposes the new icon.
        /// </summary>
        private void PlaceAt(Point spot)
        {
            MapIconAdvComboBox.PointCamComboBoxItemsInfo item = PointsCamerasList.SelectedItem as MapIconAdvComboBox.PointCamComboBoxItemsInfo;
            // Checked in this order: a plan is shown, then something is chosen, then it is still
            // available.
            if (string.IsNullOrEmpty(map_view_control.MapID))
            {
                MessageBox.Show(no_map);
                return;
            }
            if (item == null)
            {
                MessageBox.Show(choose_item);
                return;
            }
            if (!item.Available)
            {
                MessageBox.Show(placed);
                return;
            }

            if (item.PointsType == camera_type)
            {
                // The camera icon is created before the dialog opens so that the dialog can
                // receive it through IconPoints.
                IconPoints icon = NewIcon(true, spot);
                using (GlobalVariables.Form.MapsIconsCameraSettings = new FormMapsIconsCameraSettings())
                {
                    GlobalVariables.Form.MapsIconsCameraSettings.AddEvent = true;
                    GlobalVariables.Form.MapsIconsCameraSettings.IconPoints = icon;
                    GlobalVariables.Form.MapsIconsCameraSettings.CursorPosition = DialogPosition(GlobalVariables.Form.MapsIconsCameraSettings);
                    GlobalVariables.Form.MapsIconsCameraSettings.ShowDialog(this);
                }
                // Cancelled, the icon has no row; saved, it is built again from its new row, as
                // ShowMap builds it.
                icon.Dispose();
                if (string.IsNullOrEmpty(icon.ID))
                {
                    return;
                }
                AddCameraIcon(SQLiteDBC.Tables.Icon_Camera_Map.Select("id=" + icon.ID).First());
            }
            else
            {
                // A new point icon starts with every camera slot and camera_autoplay at "0", which
                // the icon menu shows as the first choice of each submenu.
                List<SQLiteParameter> values = new List<SQLiteParameter>
                {
                    new SQLiteParameter("user_id", GlobalVariables.UserID),
                    new SQLiteParameter("image_id", map_view_control.MapID),
                    new SQLiteParameter("point_id", item.ID),
                    new SQLiteParameter("camera_id_01", "0"),
                    new SQLiteParameter("camera_id_02", "0"),
                    new SQLiteParameter("camera_id_03", "0"),
                    new SQLiteParameter("camera_autoplay", "0"),
                    new SQLiteParameter("original_x", spot.X.ToString()),
                    new SQLiteParameter("original_y", spot.Y.ToString()),
                    new SQLiteParameter("date_of_creation", kernel.GetDateTime),
                };
                // On success, Insert_Special returns the new row's id. The reloaded table is then
                // searched for that id to build the icon.
                int id = SQLiteDBC.Insert_Special(values, SQLiteDBC.Tables.Name.Icon_Map, null);
                if (id <= 0)
                {
                    return;
                }
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Icon_Map, SQLiteDBC.Tables.Icon_Map, "");
                AddPointIcon(SQLiteDBC.Tables.Icon_Map.Select("id=" + id).First());
            }
            // Reached only after an icon has been placed; each early return above skips it.
            Changed();
        }

        #endregion

        #region Icons

        /// <summary>Where the dialog opens: at the mouse, kept on the screen.</summary>
        private static Point DialogPosition(Form dialog)
        {
            // Clamps only the right and bottom edges of the working area. For example, with the
            // mouse at x = 1900, the area's right edge at 1920 and a dialog 300 wide, x becomes
            // 1620.
            Rectangle screen = Screen.FromPoint(Control.MousePosition).WorkingArea;
            return new Point(Math.Min(Control.MousePosition.X, screen.Right - dialog.Width), Math.Min(Control.MousePosition.Y, screen.Bottom - dialog.Height));
        }

        /// <summary>An icon on the shown plan whose bottom centre points at original_location.</summary>
        private IconPoints NewIcon(bool is_camera, Point original_location)
        {
            IconPoints icon = new IconPoints();
            icon.IsCamera = is_camera;
            icon.ImageID = map_view_control.MapID;
            icon.Size = new Size(32, 32);
            icon.BackColor = is_camera ? Color.SteelBlue : Color.OrangeRed;
            icon.Cursor = Cursors.Hand;
            icon.OriginalLocation = original_location;
            // Puts the bottom centre on the spot. For a spot at (200,150), the 32×32 icon is
            // placed at (184,118).
            icon.Location = new Point(original_location.X - icon.Width / 2, original_location.Y - icon.Height);
            // Presses on the picture arrive at the inner ImageMaster.
            foreach (Control part in new Control[] { icon, icon.ImageMaster })
            {
                // The lambdas capture icon, so the handlers get the IconPoints whichever part
                // raised the event. The handlers read the screen mouse position because e is
                // relative to the part that sent it.
                part.MouseDown += (s, e) => Icon_MouseDown(icon, e);
                part.MouseMove += (s, e) => Icon_MouseMove(icon);
                part.MouseUp += (s, e) => Icon_MouseUp(icon);
            }
            map_view_control.Controls.Add(icon);
            return icon;
        }

        private void AddPointIcon(DataRow row)
        {
            IconPoints icon = NewIcon(false, new Point(kernel.ToINT(row["original_x"]), kernel.ToINT(row["original_y"])));
            icon.ID = row["id"].ToString();
            icon.PointID = row["point_id"].ToString();
            // If the point row is not found, the icon is still shown, but with no point picture
            // and no tooltip.
            DataRow point = SQLiteDBC.Tables.Points.Select("id=" + icon.PointID).FirstOrDefault();
            if (point != null)
            {
                icon.SetImage = PointsList.GetIconMap.ToImage(point["points_type"].ToString());
                icon.OnSetToolTip(
                    "C".PadRight(5) + ": " + point["central_number"] + Environment.NewLine +
                    "B".PadRight(5) + ": " + point["loop_number"] + Environment.NewLine +
                    "P".PadRight(5) + ": " + point["point_number"] + Environment.NewLine +
                    "L".PadRight(5) + ": " + point["label_name"] + Environment.NewLine +
                    "T".PadRight(5) + ": " + point["points_type"]);
            }
        }

        private void AddCameraIcon(DataRow row)
        {
            IconPoints icon = NewIcon(true, new Point(kernel.ToINT(row["original_x"]), kernel.ToINT(row["original_y"])));
            icon.ID = row["id"].ToString();
            icon.CameraID = row["camera_id"].ToString();
            // Camera icons always use this built-in picture, not the camera's image_base64.
            icon.SetImage = SeltaRa.Properties.Resources.CAMARA_VIGILANCIA24X24;
            DataRow camera = SQLiteDBC.Tables.Camera_Settings.Select("id=" + icon.CameraID).FirstOrDefault();
            if (camera != null)
            {
                icon.OnSetToolTip("Lable".PadRight(5) + ": " + camera["lable"] + Environment.NewLine
                    + "IP".PadRight(5) + ": " + camera["ip"] + Environment.NewLine
                    + "Port".PadRight(5) + ": " + camera["port"] + Environment.NewLine);
            }
        }

        private void Icon_MouseDown(IconPoints icon, MouseEventArgs e)
        {
            // A right press opens the menu and does not start a drag.
            if (e.Button == MouseButtons.Right)
            {
                ShowIconMenu(icon);
                return;
            }
            Point mouse = map_view_control.PointToClient(Control.MousePosition);
            drag_icon = icon;
            drag_moved = false;
            // The offset keeps the grabbed spot under the cursor. Grabbing an icon at (184,118)
            // with the mouse at (194,123) stores (10,5), and each move places the icon 10 left and
            // 5 above the mouse.
            drag_offset = new Point(mouse.X - icon.Left, mouse.Y - icon.Top);
        }

        private void Icon_MouseMove(IconPoints icon)
        {
            if (drag_icon != icon)
            {
                return;
            }
            Point mouse = map_view_control.PointToClient(Control.MousePosition);
            icon.Location = new Point(mouse.X - drag_offset.X, mouse.Y - drag_offset.Y);
            drag_moved = true;
        }

        /// <summary>A dragged icon keeps its new place: the spot under its bottom centre goes into its row.</summary>
        private void Icon_MouseUp(IconPoints icon)
        {
            if (drag_icon != icon)
            {
                return;
            }
            drag_icon = null;
            if (!drag_moved)
            {
                return;
            }
            // The new spot is taken back from the icon's box, as the inverse of NewIcon: an icon
            // at (184,118) gives (200,150).
            Point spot = new Point(icon.Left + icon.Width / 2, icon.Bottom);
            if (UpdateIcon(icon, new SQLiteParameter("original_x", spot.X.ToString()), new SQLiteParameter("original_y", spot.Y.ToString())))
            {
                icon.OriginalLocation = spot;
            }
            else
            {
                // When the write fails, the icon snaps back to its stored OriginalLocation.
                icon.Location = new Point(icon.OriginalLocation.X - icon.Width / 2, icon.OriginalLocation.Y - icon.Height);
            }
        }

        /// <summary>Writes the values to the icon's row, and into the loaded table when done.</summary>
        private static bool UpdateIcon(IconPoints icon, params SQLiteParameter[] values)
        {
            string table = icon.IsCamera ? SQLiteDBC.Tables.Name.Icon_Camera_Map : SQLiteDBC.Tables.Name.Icon_Map;
            if (SQLiteDBC.Update_Special(values.ToList(), table, icon.ID, null) != "The Update Has Been Done")
            {
                return false;
            }
            // The loaded row is patched rather than the table reloaded, so later Select calls
            // (menu ticks, availability) see the new values. Each ParameterName must be a column
            // name of that table.
            DataRow row = (icon.IsCamera ? SQLiteDBC.Tables.Icon_Camera_Map : SQLiteDBC.Tables.Icon_Map).Select("id=" + icon.ID).FirstOrDefault();
            if (row != null)
            {
                foreach (SQLiteParameter value in values)
                {
                    row[value.ParameterName] = value.Value;
                }
            }
            return true;
        }

        private void DeleteIcon(IconPoints icon)
        {
            string table = icon.IsCamera ? SQLiteDBC.Tables.Name.Icon_Camera_Map : SQLiteDBC.Tables.Name.Icon_Map;
            List<SQLiteParameter> id = new List<SQLiteParameter> { new SQLiteParameter("@id", icon.ID) };
            // The icon and the counts change only when at least one row was deleted. Otherwise the
            // icon stays where it is.
            if (SQLiteDBC.ExecuteParameters("DELETE FROM " + table + " WHERE id=@id", id, SQLiteDBC.ConnectionStringSQLite) > 0)
            {
                // The table is reloaded before Changed, so the counts and availability no longer
                // include the deleted row.
                SQLiteDBC.LoadTableBD(table, icon.IsCamera ? SQLiteDBC.Tables.Icon_Camera_Map : SQLiteDBC.Tables.Icon_Map, "");
                icon.Dispose();
                Changed();
            }
        }

        /// <summary>
        /// A camera icon: its camera (FormMapsIconsCameraSettings) and Delete. A point icon: the
        /// cameras of its three slots and the one played at its events (camera_id_01..03 and
        /// camera_autoplay of icon_map, read by the online window), and Delete.
        /// </summary>
        private void ShowIconMenu(IconPoints icon)
        {
            // The menu is rebuilt on each right press, so its ticks show the row's values at that
            // moment.
            icon_menu.Items.Clear();
            if (icon.IsCamera)
            {
                icon_menu.Items.Add(GlobalFunctions.GetByID(10164), SeltaRa.Properties.Resources.camera_modify_24x24, (s, e) =>
                {
                    using (GlobalVariables.Form.MapsIconsCameraSettings = new FormMapsIconsCameraSettings())
                    {
                        GlobalVariables.Form.MapsIconsCameraSettings.ModifyEvent = true;
                        GlobalVariables.Form.MapsIconsCameraSettings.IconPoints = icon;
                        GlobalVariables.Form.MapsIconsCameraSettings.CursorPosition = DialogPosition(GlobalVariables.Form.MapsIconsCameraSettings);
                        GlobalVariables.Form.MapsIconsCameraSettings.ShowDialog(this);
                    }
                    Changed();
                });
            }
            else
            {
                // The row is read once, when the menu is built. If none is found, no choice is
                // ticked.
                DataRow row = SQLiteDBC.Tables.Icon_Map.Select("id=" + icon.ID).FirstOrDefault();
                for (int n = 1; n <= 3; n++)
                {
                    ToolStripMenuItem slot = new ToolStripMenuItem(GlobalFunctions.GetByID(10165) + " " + n);
                    // Each slot starts with the "0" choice for no camera, followed by one choice
                    // per camera_settings row, which stores that camera's id.
                    AddChoice(slot, icon, row, "camera_id_0" + n, "0", GlobalFunctions.GetByID(10578));
                    foreach (DataRow camera in SQLiteDBC.Tables.Camera_Settings.Rows)
                    {
                        AddChoice(slot, icon, row, "camera_id_0" + n, camera["id"].ToString(), camera["lable"] + " (" + camera["ip"] + ")");
                    }
                    icon_menu.Items.Add(slot);
                }
                ToolStripMenuItem auto_play = new ToolStripMenuItem(GlobalFunctions.GetByID(10577));
                AddChoice(auto_play, icon, row, "camera_autoplay", "0", GlobalFunctions.GetByID(10578));
                // camera_autoplay stores a slot number from 1 to 3, or "0", not a camera id.
                for (int n = 1; n <= 3; n++)
                {
                    AddChoice(auto_play, icon, row, "camera_autoplay", n.ToString(), GlobalFunctions.GetByID(10165) + " " + n);
                }
                icon_menu.Items.Add(auto_play);
            }
            icon_menu.Items.Add(GlobalFunctions.GetByID(35), SeltaRa.Properties.Resources.delete_remove_24, (s, e) => DeleteIcon(icon));
            icon_menu.Show(Control.MousePosition);
        }

        /// <summary>One choice of a menu: ticked when it is the value of the row's column, written to it when clicked.</summary>
        private static void AddChoice(ToolStripMenuItem menu, IconPoints icon, DataRow row, string column, string value, string text)
        {
            ToolStripMenuItem choice = new ToolStripMenuItem(text);
            // Compared as strings, so a stored "0" ticks the "0" choice. A null row leaves every
            // choice unticked.
            choice.Checked = row != null && row[column].ToString() == value;
            // A click writes only the column. The result of UpdateIcon is not used, and the ticks
            // are refreshed the next time the menu is built.
            choice.Click += (s, e) => UpdateIcon(icon, new SQLiteParameter(column, value));
            menu.DropDownItems.Add(choice);
        }

        #endregion
    }
}
