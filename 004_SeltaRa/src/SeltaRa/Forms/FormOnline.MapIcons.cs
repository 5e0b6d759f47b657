/*
 * Runs the map side of the online view: the siren toggle with its animated picture, the
 * evacuation, restart and test buttons, and the icons drawn over floor plans. Point icons are
 * built from an Icon_Map row joined with the Points, Relays and Camera_Settings tables, and camera
 * icons come from Icon_Camera_Map. Both kinds send right-clicks to OnMouseDown, which stores
 * LastSelected and shapes the context menu. PrintIconsOnMap loads the icons that IconID_MapID ties
 * to one map ID onto map_view_control, adds that plan's cameras, focuses the last point icon and
 * returns a bitmap of the result. RemoveIntoMapAt takes an icon back out, then clears the map view
 * and the per-map controls in LayoutPanelMaps once nothing is left for them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using SeltaRa.Properties;
using SeltaRa.Classes;
using SeltaRa.Forms.Camera;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    public partial class FormOnline : SeltaRa.Themes.FormStyle
    {
        #region Evacuation
        /// <summary>
        /// Nothing happens unless the user confirms. On Yes the siren is toggled before anything
        /// else. For the "MAX" central the evacuation choice is left to the max_evacuation_on_off
        /// menu, which opens under the button; any other central evacuates at once.
        /// </summary>
        private void ButtonEvacuation_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(evacuation_msg, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // This is a toggle, so confirming while the siren is already running switches the
                // sound and animation off.
                Start_Stop_ImageAnimator();
                var CurrentCentral = kernel.GetComboBoxSelected(CenterNumber_Input);
                if (CurrentCentral == "MAX")
                {
                    // The cast assumes the handler is wired only to a Button; the menu is attached
                    // to it so it opens just below its bottom edge.
                    Button btn = (Button)sender;
                    btn.ContextMenuStrip = max_evacuation_on_off;
                    btn.ContextMenuStrip.Show(btn, new Point(0, btn.Height));
                }
                else
                {
                    Evacuate();
                }
            }
            else if (result == DialogResult.No)
            {
                // Do nothing.
            }
        }
        #endregion

        #region GeneralRestart
        private void ButtonGeneralRestart_Click(object sender, EventArgs e)
        {
            GeneralRestart();
        }
        #endregion

        #region TestMode
        private void ButtonTestMode_Click(object sender, EventArgs e)
        {
            TestMode();
        }
        #endregion
        #region Siren

        /// <summary>
        /// Stopping first makes playback restart from the beginning even when the sound is already
        /// playing.
        /// </summary>
        void PlaySoundAnyway()
        {
            SirenSound.Stop();
            SirenSound.Play();
        }
        void PlaySound()
        {
            SirenSound.Play();
        }
        void StopSound()
        {
            SirenSound.Stop();
        }
        /// <summary>
        /// PictureSirenAnimation.Enabled doubles as the running flag that Start_Stop_ImageAnimator
        /// reads. ImageAnimator calls OnFrameChanged each time the animated image moves to its next
        /// frame.
        /// </summary>
        void Start_ImageAnimator()
        {
            PictureSirenAnimation.Enabled = true;
            ImageAnimator.Animate(PictureSirenAnimation.Image, new EventHandler(this.OnFrameChanged));

        }
        void Stop_ImageAnimator()
        {
            PictureSirenAnimation.Enabled = false;
            // A new delegate for the same method on the same instance compares equal to the one
            // passed to Animate, so StopAnimate finds and removes that subscription.
            ImageAnimator.StopAnimate(PictureSirenAnimation.Image, new EventHandler(this.OnFrameChanged));
        }
        /// <summary>
        /// Enabled decides the direction: when it is off, the sound restarts and animation begins;
        /// when it is on, both stop. Each call therefore flips the siren state.
        /// </summary>
        void Start_Stop_ImageAnimator()
        {
            if (!PictureSirenAnimation.Enabled)
            {
                PlaySoundAnyway();
                PictureSirenAnimation.Enabled = true;
                ImageAnimator.Animate(PictureSirenAnimation.Image, new EventHandler(this.OnFrameChanged));
            }
            else
            {
                StopSound();
                PictureSirenAnimation.Enabled = false;
                ImageAnimator.StopAnimate(PictureSirenAnimation.Image, new EventHandler(this.OnFrameChanged));
            }
        }
        /// <summary>
        /// Runs once per animation frame; invalidating the form makes it repaint with the picture's
        /// current frame.
        /// </summary>
        void OnFrameChanged(object sender, EventArgs e)
        {
            //force repaint
            this.Invalidate();
        }
        # endregion
        #region Set string on show
        /// <summary>
        /// Draws Text onto a new white bitmap the size of the picture box. Text is split at '|' and
        /// each part is drawn on one line with the brush at the same index. For example, "AB|C"
        /// draws "AB" at x = 0 and then "C" at the measured width of "AB". The brushes array must
        /// hold at least as many entries as there are parts.
        /// </summary>
        public void AdvText(string Text, PictureBox picture_box, SolidBrush[] brushes)
        {
            picture_box.Image = new Bitmap(picture_box.Width, picture_box.Height);
            using (Graphics g = Graphics.FromImage(picture_box.Image))
            {
                SolidBrush backGround = new SolidBrush(Color.White);
                g.FillRectangle(backGround, 0, 0, picture_box.Image.Width, picture_box.Image.Height);
                string[] parts = Text.Split('|');
                backGround = new SolidBrush(Color.Black);
                float xPos = 0;
                for (int i = 0; i < (parts.Length); ++i)
                {
                    g.DrawString(parts[i], picture_box.Font, brushes[i], xPos, 0);
                    // Each part starts where the previous one ends, measured in the picture box's
                    // font, so the runs sit edge to edge.
                    xPos += g.MeasureString(parts[i], picture_box.Font).Width;
                }
            }
        }
        public void ShowEvent()
        {
            label_show_event_line_info_10112.Text = "";
            label_show_event_line_info_10112.Text = "";
        }
        private void copy_to_clipboard_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Returns an in-memory copy of the image file at input. It returns null for an empty path,
        /// for a missing file (with a message only when show_error_msg is set), and for any load
        /// error (where a message is always shown).
        /// </summary>
        private Image GetImage(string input, bool show_error_msg = true)
        {
            try
            {
                if (string.IsNullOrEmpty(input))
                {
                    return null;
                }
                if (!File.Exists(input))
                {
                    if (show_error_msg)
                    {
                        MessageBox.Show(this, "Exception FM-GI 0x00000002: File Not Found!" + input);
                    }
                    return null;
                }
                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing.
                using (FileStream fs = new FileStream(input, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(fs))
                {
                    // A copy, as the map editor makes: it needs no open stream, and it is 32 bpp,
                    // since Mono draws a 24 bpp picture (a JPEG plan) at 1:1 onto a window as nothing.
                    return new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                // This message ignores show_error_msg, so load failures are always reported.
                MessageBox.Show("Exception: FM-GI 0x00000001 " + ex);
            }
            return null;
        }
       

        /// <summary>
        /// Only the right button does anything. The icon becomes LastSelected for the menu
        /// handlers, and the menu is reshaped for it. A camera icon hides the whole camera item. A
        /// point icon shows one camera sub-entry per configured camera and shows the relay item
        /// only for four point types.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Both icon builders pass the IconPoints itself as sender. Any other sender
                    // yields null here, the next line throws, and the catch below logs it without
                    // opening a menu.
                    LastSelected = sender as IconPoints;
                    if (LastSelected.IsCamera)
                    {
                        context_menu_strip.Items[0].Visible = false;
                    }
                    else
                    {
                        // The first menu item must be a ToolStripMenuItem with at least three
                        // drop-down entries, one for each camera slot in the same order as the
                        // configs.
                        ToolStripMenuItem cam_context_menu_strip = (ToolStripMenuItem)context_menu_strip.Items[0];

                        if (LastSelected.CameraID_Config_01 == null)
                        {
                            cam_context_menu_strip.DropDownItems[0].Visible = false;
                        }
                        else
                        {
                            cam_context_menu_strip.DropDownItems[0].Visible = true;
                        }
                        if (LastSelected.CameraID_Config_02 == null)
                        {
                            cam_context_menu_strip.DropDownItems[1].Visible = false;
                        }
                        else
                        {
                            cam_context_menu_strip.DropDownItems[1].Visible = true;
                        }
                        if (LastSelected.CameraID_Config_03 == null)
                        {
                            cam_context_menu_strip.DropDownItems[2].Visible = false;
                        }
                        else
                        {
                            cam_context_menu_strip.DropDownItems[2].Visible = true;
                        }

                        // With no camera configured in any slot, the camera item itself is hidden
                        // rather than left as an empty submenu.
                        if (LastSelected.CameraID_Config_01 == null &&
                            LastSelected.CameraID_Config_02 == null &&
                            LastSelected.CameraID_Config_03 == null)
                        {
                            cam_context_menu_strip.Visible = false; 
                        }
                        else
                        {
                            cam_context_menu_strip.Visible = true; 
                        }

                        ToolStripMenuItem relay_context_menu_strip = (ToolStripMenuItem)context_menu_strip.Items[1];
                        // The relay item is offered only for these four point types; every other
                        // point type hides it.
                        if (LastSelected.PointType == "A30XHAS" ||
                            LastSelected.PointType == "A30XHA" ||
                            LastSelected.PointType == "A30XHTCO" ||
                            LastSelected.PointType == "A30XTA")
                        {
                            relay_context_menu_strip.Visible = true;
                        }
                        else
                        {
                            relay_context_menu_strip.Visible = false;
                        }
                    }
                    // Control.MousePosition is in screen coordinates, and Show(this, point)
                    // expects a point relative to the form, hence the conversion.
                    context_menu_strip.Show(this, this.PointToClient(Control.MousePosition));
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the menu is only logged, and no menu appears.
                GlobalFunctions.OnDebug("Exception OnMouseDown:"+ ex.Message,true);
            }
        }

        /// <summary>
        /// CameraAutoPlay "1", "2" or "3" picks the camera config to stream into CameraPanelViewer.
        /// The viewer is stopped, given the new address and login, and then restarted. If the
        /// chosen slot has no config, nothing changes and the viewer keeps its current stream; for
        /// example, "2" with only config 1 set leaves it alone. Any other value, including an empty
        /// one, stops the viewer.
        /// </summary>
        private void cam_auto_play(IconPoints icon)
        {
            if (icon.CameraAutoPlay == "1")
            {
                if(icon.CameraID_Config_01 != null)
                {
                    var cf = icon.CameraID_Config_01;
                    CameraPanelViewer.StopNow();
                    CameraPanelViewer.SetOptions(cf.IP,cf.Port,cf.Username,cf.Password,100);
                    CameraPanelViewer.StartNow();
                    GlobalFunctions.OnDebug("---CameraPanelViewer.StartNow-1---",true);
                }
            }
            else if (icon.CameraAutoPlay == "2")
            {
                if (icon.CameraID_Config_02 != null)
                {
                    var cf = icon.CameraID_Config_02;
                    CameraPanelViewer.StopNow();
                    CameraPanelViewer.SetOptions(cf.IP, cf.Port, cf.Username, cf.Password, 100);
                    CameraPanelViewer.StartNow();
                    GlobalFunctions.OnDebug("---CameraPanelViewer.StartNow-2---", true);
                }
            }
            else if (icon.CameraAutoPlay == "3")
            {
                if (icon.CameraID_Config_03 != null)
                {
                    var cf = icon.CameraID_Config_03;
                    CameraPanelViewer.StopNow();
                    CameraPanelViewer.SetOptions(cf.IP, cf.Port, cf.Username, cf.Password, 100);
                    CameraPanelViewer.StartNow();
                    GlobalFunctions.OnDebug("---CameraPanelViewer.StartNow-3---", true);
                }
            }
            else
            {
                GlobalFunctions.OnDebug("---CameraPanelViewer.StopNow---", true);
                CameraPanelViewer.StopNow();
            }
        }

        /// <summary>
        /// Builds a single icon for point ID. Its fields, image and tooltip come from the Icon_Map
        /// row plus the matching Points, Relays and Camera_Settings rows. It returns null when
        /// Icon_Map is empty or has no row for the ID. If several rows match, each overwrites the
        /// same icon, so the last row wins, and cam_auto_play runs once per row. No parent is set
        /// here; PrintIconsOnMap places the icon later.
        /// </summary>
        private IconPoints PrintIconOfPoints(string ID,Image GIF)
        {          
            IconPoints icon = new IconPoints();
            try
            {
                if (SQLiteDBC.Tables.Icon_Map.Rows == null || !(SQLiteDBC.Tables.Icon_Map.Rows.Count > 0))
                {
                    return null;
                }
                // The ID is matched as text between single quotes in the DataTable filter
                // expression.
                DataRow[] foundRows = SQLiteDBC.Tables.Icon_Map.Select("point_id='" + ID + "'");
                if (!foundRows.Any())
                {
                    // No Result From Databas by ID
                    return null;
                }
                foreach (DataRow row_selected in foundRows)
                {
                    string user_id = ID;
                    string user_id_owner = row_selected["user_id"].ToString();
                    string image_id = row_selected["image_id"].ToString();
                    string point_id = row_selected["point_id"].ToString();
                    string camera_id_01 = row_selected["camera_id_01"].ToString();
                    string camera_id_02 = row_selected["camera_id_02"].ToString();
                    string camera_id_03 = row_selected["camera_id_03"].ToString();
                    string X = row_selected["original_x"].ToString();
                    string Y = row_selected["original_y"].ToString();
                    string camera_autoplay = row_selected["camera_autoplay"].ToString();

                    // The zoom is fixed at 1, so the position below is computed at 100 % scale.
                    double zoom_dic = 1;  //100%  zoom_factor  //default
                    icon.AlarmAntimated = true;
                    icon.ID = ID;
                    icon.GIFType = GIF;
                    icon.Cursor = Cursors.Help;
                    // The name is built from icon.Text before the next line clears it, plus the
                    // form's name and index fields.
                    icon.Name = name + icon.Text + "_" + index.ToString();
                    icon.Text = "";
                    icon.OriginalLocation = new Point(kernel.ToINT(X), kernel.ToINT(Y));
                    // This bitmap's height sets the vertical offset below. It stays as the icon's
                    // image only when no Points row matches, because the point-type image replaces
                    // it further down.
                    Bitmap map_icon = new Bitmap(Resources.A30XHAS_BLUE_LIT);
                    icon.Size =new Size(64,64);
                    icon.SizeMode = PictureBoxSizeMode.Normal;
                    icon.BackColor = System.Drawing.Color.Transparent;
                    icon.SetImage = map_icon;
                    icon.ImageID = ID.ToString();
                    // Example: with OriginalLocation (400, 300), a 64 x 64 icon and a
                    // 48-pixel-high bitmap, x1 = 400 - 32 = 368 and y1 = 300 - 24 - 32 = 244.
                    int x1 = (int)(icon.OriginalLocation.X * zoom_dic) - icon.Width / 2;
                    int y1 = (int)((icon.OriginalLocation.Y * zoom_dic) - (map_icon.Height / 2) - (icon.Height / 2));
                    // LastZoom keeps the 100 % position, and the icon is placed there straight
                    // away.
                    icon.LastZoom = new Point(x1, y1);
                    icon.Location = icon.LastZoom;
                    icon.BringToFront();
                    // Add fields
                    icon.PointID = point_id;
                    icon.CameraID_01 = camera_id_01;
                    icon.CameraID_02 = camera_id_02;
                    icon.CameraID_03 = camera_id_03;
                    icon.CameraAutoPlay = camera_autoplay;

                    // point_id is inserted unquoted, so the filter treats it as a number. An empty
                    // point_id makes the expression invalid; Select then throws and the outer
                    // catch logs it.
                    DataRow[] foundPointsRows = SQLiteDBC.Tables.Points.Select("id= " + point_id);
                    if (foundPointsRows.Any())
                    {
                        DataRow foundPointsRow = foundPointsRows.FirstOrDefault();
                        if (foundPointsRow != null)
                        {
                            object CENTRAL = foundPointsRow["central_number"];
                            object LOOP = foundPointsRow["loop_number"];
                            object POINT = foundPointsRow["point_number"];
                            object programming_number = foundPointsRow["programming_number"];
                            object lable_name = foundPointsRow["label_name"];
                            object points_type = foundPointsRow["points_type"];

                            icon.PointType = points_type.ToString();
                            icon.LabelName = lable_name.ToString();
                            icon.Central = CENTRAL.ToString();
                            icon.Loop = LOOP.ToString();
                            icon.PointNumber = POINT.ToString();
                            icon.ProgrammingNumber = programming_number.ToString();

                            // For an MDA2Y point, relays at the same central, loop and point
                            // number are scanned. An MDA2YB relay marks the icon as an A/B relay,
                            // which RemoveIntoMapAt checks before removing it.
                            if (points_type.ToString() == "MDA2Y")
                            {
                                string whereClauseA = "(central_number=" +
                                    SQLiteDBCUtilities.ToStringDB(CENTRAL, "") +
                                    " AND loop_number=" +
                                    SQLiteDBCUtilities.ToStringDB(LOOP, "") +
                                    " AND point_number=" +
                                    SQLiteDBCUtilities.ToStringDB(POINT, "") + ")";
                                DataRow[] foundRelayRows = SQLiteDBC.Tables.Relays.Select(whereClauseA);
                                if (foundRelayRows.Any())
                                {
                                    foreach (var relay in foundRelayRows)
                                    {
                                        string relays_type = relay["relay_type"].ToString();
                                        if (relays_type == "MDA2YB")
                                        {
                                            icon.IsRelayAB = true;
                                            icon.Relay_Input_B = "MDA2YB";
                                        }
                                        if (relays_type == "MDA2Y")
                                        {
                                            icon.Relay_Input_A = "MDA2Y";
                                        }
                                    }
                                }
                            }                            
                            // The displayed image is chosen by point type, replacing the default
                            // bitmap set above.
                            icon.SetImage =(Bitmap)PointsList.GetIconMap.ToImage(points_type.ToString());

                            string temp1 = "";
                            string temp2 = "";
                            string temp3 = "";
                            // An empty camera id or "0" means the slot has no camera. The config
                            // is set only when a Camera_Settings row with that id exists.
                            if (!string.IsNullOrEmpty(camera_id_01) && camera_id_01!="0")
                            {
                                DataRow[] foundCameraRows = SQLiteDBC.Tables.Camera_Settings.Select("id= "+ camera_id_01);
                                if (foundCameraRows.Any())
                                {  
                                    DataRow foundCameraRow = foundCameraRows.FirstOrDefault();
                                    string lable = foundCameraRow["lable"].ToString(); 
                                    string ip = foundCameraRow["ip"].ToString();
                                    string port = foundCameraRow["port"].ToString();
                                    string username = foundCameraRow["username"].ToString();
                                    // The password column holds Base64 text, and it is decoded
                                    // before going into the config.
                                    string password = kernel.Base64Decode(foundCameraRow["pass"].ToString());
                                    IconPoints.CameraConfig cam_config_01 = new IconPoints.CameraConfig(lable, ip, port, username, password, camera_id_01);
                                    icon.CameraID_Config_01 = cam_config_01;
                                    // Only cameras that were actually found add a line to the
                                    // tooltip.
                                    temp1 = "Cam 1".PadRight(5) + ": " + lable + Environment.NewLine;
                                }
                            }
                            if (!string.IsNullOrEmpty(camera_id_02) && camera_id_02!="0")
                            {
                                DataRow[] foundCameraRows = SQLiteDBC.Tables.Camera_Settings.Select("id= " + camera_id_02);
                                if (foundCameraRows.Any())
                                {
                                    DataRow foundCameraRow = foundCameraRows.FirstOrDefault();

                                    string lable2 = foundCameraRow["lable"].ToString();
                                    string ip2 = foundCameraRow["ip"].ToString();
                                    string port2 = foundCameraRow["port"].ToString();
                                    string username2 = foundCameraRow["username"].ToString();
                                    string password2 = kernel.Base64Decode(foundCameraRow["pass"].ToString());
                                    IconPoints.CameraConfig cam_config_02 = new IconPoints.CameraConfig(lable2, ip2, port2, username2, password2, camera_id_02);
                                    icon.CameraID_Config_02 = cam_config_02;
                                    temp2 = "Cam 2".PadRight(5) + ": " + lable2 + Environment.NewLine;
                                }
                            }
                            if (!string.IsNullOrEmpty(camera_id_03) && camera_id_03 != "0")
                            {
                                DataRow[] foundCameraRows = SQLiteDBC.Tables.Camera_Settings.Select("id= " + camera_id_03);
                                if (foundCameraRows.Any())
                                {
                                    DataRow foundCameraRow = foundCameraRows.FirstOrDefault();

                                    string lable3 = foundCameraRow["lable"].ToString();
                                    string ip3 = foundCameraRow["ip"].ToString();
                                    string port3 = foundCameraRow["port"].ToString();
                                    string username3 = foundCameraRow["username"].ToString();
                                    string password3 = kernel.Base64Decode(foundCameraRow["pass"].ToString());
                                    IconPoints.CameraConfig cam_config_03 = new IconPoints.CameraConfig(lable3, ip3, port3, username3, password3, camera_id_03);
                                    icon.CameraID_Config_03 = cam_config_03;
                                    temp3 = "Cam 3".PadRight(5) + ": " + lable3 + Environment.NewLine;
                                }
                            }

                            // The tooltip lists central, loop, point, programming number, label
                            // and type, one per line, followed by a line for each camera found.
                            icon.OnSetToolTip(
                                "C".PadRight(5) + ": " + CENTRAL + Environment.NewLine +
                                "B".PadRight(5) + ": " + LOOP + Environment.NewLine +
                                "P".PadRight(5) + ": " + POINT + Environment.NewLine +
                                "NP".PadRight(3) + ": " + programming_number + Environment.NewLine +
                                "L".PadRight(5) + ": " + lable_name + Environment.NewLine +
                                "T".PadRight(5) + ": " + points_type + Environment.NewLine +
                               temp1 +
                               temp2 +
                               temp3
                                );
                        }
                    }
                    //cam_auto_play
                    cam_auto_play(icon);
                }

                // Attached once after the row loop. The lambda forwards the icon itself rather
                // than the inner ImageMaster control, which is what OnMouseDown needs.
                icon.ImageMaster.MouseDown += new MouseEventHandler((s, e) =>
                {
                    OnMouseDown(icon, e);
                });            
            }
            catch(Exception ex)
            {
                // On failure the icon is still returned, possibly half built, instead of null.
                GlobalFunctions.OnDebug("Exception FO-PIOP 0x00000001: "+ex.Message,true);
            }
            return icon;
        }

        /// <summary>
        /// Adds a camera icon for each camera map row of the plan with this image ID, straight onto
        /// the map control; no icon is returned.
        /// </summary>
        private void PrintIconOfCameras(string ID)
        {// 16,32,48,64,96,128
            // An empty Icon_Camera_Map table or no row for this image ID adds nothing. This method
            // has no try/catch of its own.
            if (SQLiteDBC.Tables.Icon_Camera_Map.Rows == null || !(SQLiteDBC.Tables.Icon_Camera_Map.Rows.Count > 0))
            {
                return;
            }
            DataRow[] foundRows = SQLiteDBC.Tables.Icon_Camera_Map.Select("image_id='" + ID + "'");
            if (!foundRows.Any())
            {
                // No Result From Databas by ID
                return;
            }

            foreach (DataRow row_selected in foundRows)
            {
                string id = row_selected["id"].ToString(); //icon_camera_map
                string user_id = row_selected["user_id"].ToString();
                string image_id = row_selected["image_id"].ToString();
                string camera_id = row_selected["camera_id"].ToString();
                string X = row_selected["original_x"].ToString();
                string Y = row_selected["original_y"].ToString();

                // The shared zoom factor is reset to 1 for each row, so camera positions are
                // computed at 100 % scale.
                LastSnapShotZoomToMap.icons_zoom_factor = 1;
                IconPoints icon = new IconPoints();
                        
                icon.ID = id;
                icon.Cursor = Cursors.Help;
                icon.Name = name + icon.Text + "_" + index.ToString();
                icon.Text = "";
                icon.OriginalLocation = new Point(kernel.ToINT(X), kernel.ToINT(Y));

                // The icon starts with the point bitmap and its size. AutoSize then keeps the
                // control sized to whatever image it holds.
                Image map_icon = Resources.A30XHAS_BLUE_LIT;
                icon.Size = map_icon.Size;
                icon.Image =  map_icon;
                icon.BackColor = Color.Transparent;
                icon.SizeMode = PictureBoxSizeMode.AutoSize;
                // Setting Parent puts the icon on map_view_control immediately, unlike point
                // icons, which PrintIconsOnMap adds.
                icon.Parent = map_view_control;
                icon.ImageID = ID.ToString();
                // Camera icons are anchored at their bottom centre. For a 32 x 32 icon at (400,
                // 300), x1 = 384 and y1 = 268, so the icon's bottom middle sits on the stored
                // point.
                int x1 = (int)(icon.OriginalLocation.X * LastSnapShotZoomToMap.icons_zoom_factor) - icon.Width / 2;
                int y1 = (int)(icon.OriginalLocation.Y * LastSnapShotZoomToMap.icons_zoom_factor - icon.Height);
                icon.LastZoom = new Point(x1, y1);
                icon.Location = icon.LastZoom;
                // The handler passes the icon itself as sender, as for the point icons.
                icon.ImageMaster.MouseDown += new MouseEventHandler((s, e) =>
                {
                    OnMouseDown(icon, e);
                });
                icon.BringToFront();
                icon.CameraID = camera_id; 
                // camera_id is matched unquoted as a numeric id. Without a matching row the icon
                // keeps the point bitmap and IsCamera stays false, so OnMouseDown treats it as a
                // point icon.
                DataRow[] foundCameraRows = SQLiteDBC.Tables.Camera_Settings.Select("id= "+ camera_id);
                if (foundCameraRows.Any())
                {
                    DataRow foundCameraRow = foundCameraRows.FirstOrDefault();
                    if (foundCameraRow != null)
                    {
                        object lable = foundCameraRow["lable"];
                        object ip = foundCameraRow["ip"];
                        object port = foundCameraRow["port"];
                        object username = foundCameraRow["username"];
                        object password = foundCameraRow["pass"];
                        icon.LabelName = lable.ToString();
                        icon.IPCamera = ip.ToString();
                        icon.PortCamera = port.ToString();
                        icon.UsernameCamera = username.ToString();
                        // The stored password is Base64 and is decoded before the double-click
                        // viewer uses it.
                        icon.PasswordCamera = kernel.Base64Decode(password.ToString());
                        icon.Image = SeltaRa.Properties.Resources.CAM_GREY_LIT;
                        icon.OnSetToolTip("Lable".PadRight(5) + ": " + lable + Environment.NewLine +
                            "IP".PadRight(8) + ": " + ip + Environment.NewLine +
                            "Port".PadRight(6) + ": " + port + Environment.NewLine
                            );
                        icon.IsCamera = true;
                    
                        // A double-click opens a modal small viewer streaming this icon's camera.
                        // The using block disposes the form once the dialog closes, and any
                        // failure is shown in a message box.
                        icon.DoubleClick += new EventHandler(
                              (s, e) => {
                                  try
                                  {
                                      using (Map.FormCameraSmallView f = new Map.FormCameraSmallView())
                                      {
                                          f.PanelCamViewer.SetOptions(icon.IPCamera, icon.PortCamera, icon.UsernameCamera, icon.PasswordCamera, 100);
                                          f.PanelCamViewer.AddComboBox = false;
                                          f.PanelCamViewer.StartNow();
                                          f.ShowDialog(this);
                                      }
                                  }
                                  catch (Exception ex)
                                  {

                                      MessageBox.Show("Exception 0xPC: " + ex.Message);
                                  }
                              }
                          );
                    }
                }
            }
        }
        #region Checker_Function
        /// <summary>
        /// Matches against each icon's OnlineMapID property, not the string value stored in the
        /// dictionary entry.
        /// </summary>
        private bool CheckIDIntoList(string MapID)
        {
            foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
            {
                if (item.Key.OnlineMapID == MapID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns how many icons in IconID_MapID belong to this map; RemoveIntoMapAt drops a map's
        /// control when the count reaches 0.
        /// </summary>
        private int GetCountMapID(string MapID)
        {
            int c = 0;
            foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
            {
                var points = item.Key;
                if (points.OnlineMapID == MapID)
                {
                    c++;
                }
            }
            return c;
        }

        /// <summary>
        /// Counting starts at 1, so the result is the number of EventInfo items plus one; an empty
        /// list gives 1.
        /// </summary>
        private int CountDuplicateA()
        {
            int c = 1;
            foreach (var item in OnlineEventsList.Items)
            {
                if (item is SeltaRa.Forms.Online.OnlineEvents.EventInfo)
                {
                    c++;
                }
            }
            return c;
        }

        /// <summary>
        /// Returns 1 plus the number of listed events whose central, loop and point strings equal
        /// the icon's. Two matching events give 3. RemoveIntoMapAt treats any value above 1 as
        /// "events still listed for this point".
        /// </summary>
        private int CountDuplicate(IconPoints icon_points)
        {
            int c = 1;
            foreach (var item in OnlineEventsList.Items)
            {
                if (item is SeltaRa.Forms.Online.OnlineEvents.EventInfo)
                {
                    SeltaRa.Forms.Online.OnlineEvents.EventInfo eventInfo = item as SeltaRa.Forms.Online.OnlineEvents.EventInfo;
                    if(eventInfo.Central == icon_points.Central && 
                        eventInfo.Loop == icon_points.Loop && 
                        eventInfo.Point == icon_points.PointNumber)
                    {
                        c++;
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Removes the first icon with this ID from IconID_MapID and disposes its control when it
        /// is on the map currently shown. If no point icons remain, the map view is blanked. The
        /// map's control in LayoutPanelMaps is dropped once no icon refers to that map, and all of
        /// them are cleared when the event list is empty.
        /// </summary>
        public void RemoveIntoMapAt(string ID)
        {
            
            try
            {
                OnlineMapPanel_Draw_Area.ShowCrossLines = false;
                map_view_control.ShowCrossLines = false;

                string mapid = "";
                foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
                {
                    IconPoints point_icon =  item.Key;
                    // An A/B relay icon stays while any event for its central, loop and point is
                    // still listed. The method then returns at once, skipping every cleanup step
                    // below.
                    if (point_icon.ID == ID && point_icon.IsRelayAB && point_icon.Relay_Input_B == "MDA2YB")
                    {
                        int c = CountDuplicate(point_icon);
                        if(c > 1)
                        {
                            return;
                        }
                    }

                    string mapid2 = point_icon.OnlineMapID;
                    if (point_icon.ID == ID)
                    {
                        IconID_MapID.Remove(point_icon);
                        // The loop casts every child to IconPoints, so a child of another type
                        // throws, and the catch below logs it. A matching icon is disposed only
                        // when it belongs to the map now displayed.
                        foreach (IconPoints ipc in map_view_control.Controls)
                        {
                            if (ipc.ID == ID && ipc.OnlineMapID == map_view_control.MapID)
                            {
                                // Disposing removes the control from map_view_control.Controls, so
                                // the break stops the loop from going on over a changed
                                // collection.
                                ipc.Dispose();
                                break;
                            }
                        }
                        mapid = mapid2;
                        // The dictionary was changed inside this foreach, and continuing the
                        // enumeration would throw, so the loop stops at the first match.
                        break;
                    }
                }                
                // Camera icons are left out of this count, so a map holding only cameras counts as
                // empty.
                int b = map_view_control.Controls.OfType<IconPoints>().Count(i => !i.IsCamera);
                // With no point icons left the camera icons go too, and the view is reset to a blank
                // 250 x 250 area at the origin.
                if(b < 1) {
                    map_view_control.Controls.Clear();
                    map_view_control.Image = null;
                    map_view_control.Size = new Size(250, 250);
                    map_view_control.Location = new Point(0, 0);
                    icons[1] = Resources.ICONO_ILINK;
                }
                // When no icon matched the ID, mapid stays empty and this check runs for the empty
                // map ID.
                if (!(GetCountMapID(mapid) > 0))
                {
                    // Every child of LayoutPanelMaps is cast to PictureBoxOnlineMap. The first one
                    // with this map ID is disposed, and the break avoids continuing over the
                    // changed collection.
                    foreach (Online.PictureBoxOnlineMap ctl in LayoutPanelMaps.Controls)
                    {
                        if (ctl.MapID == mapid)
                        {
                            ctl.Dispose();
                            break;
                        }
                    }
                }
                // With no events left, every per-map control is removed from the layout panel.
                if (!(OnlineEventsList.CountEvents() > 0))
                    LayoutPanelMaps.Controls.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FO-RIMA 0x00000001: "+ex.Message,true);
            }
        }

        /// <summary>
        /// Finds the child icon whose ID equals LastID and resets the map to the origin. If the
        /// icon lies beyond the parent's width or height, the map shifts so the icon is centred on
        /// that axis. Example: a parent 800 wide with a 64-wide icon at X = 1200 gives -1200 + 400
        /// - 32 = -832, putting the icon's centre at 400. An icon already inside the bounds leaves
        /// the map at the origin on that axis.
        /// </summary>
        private void RefreshMap()
        {
            foreach (IconPoints ui_ip in map_view_control.Controls)
            {
                if (ui_ip.ID == LastID)
                {
                    map_view_control.Location = new Point(0, 0);
                    Point location = map_view_control.Parent.PointToClient(ui_ip.Location);
                    if (ui_ip.Location.X > map_view_control.Parent.Width)
                    {
                        int d = map_view_control.Location.X - ui_ip.Location.X;
                        int final_d = d + (map_view_control.Parent.Width / 2) - (ui_ip.Width / 2);
                        map_view_control.Left = final_d;
                    }
                    if (ui_ip.Location.Y > map_view_control.Parent.Height)
                    {
                        int d = map_view_control.Location.Y - ui_ip.Location.Y;
                        int final_d = d + (map_view_control.Parent.Height / 2) - (ui_ip.Height / 2);
                        map_view_control.Top = final_d;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Check cache memory
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Result if found on custome cache memory</returns>
        private bool ChecFoundMapsID(string ID)
        {
            // A null MapsID counts as not found instead of throwing.
            if (MapsID == null)
            {
                return false;
            }
            foreach (var item in MapsID)
            {
                if (item == ID)
                {
                    return true;
                }
            }
            return false;
        }

        private bool ChecFoundPoints(string ID)
        {
            if (MapsID == null)
            {
                return false;
            }
            // Returns true when any icon in ListIconPoints has this ID.
            foreach (var item in ListIconPoints)
            {
                if (item.ID == ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the map image at its natural size with no child icons. For each icon of that map
        /// it sets LastID to the map ID and pans the view as RefreshMap does. Each match pans again
        /// from the origin, so the last matching icon decides the final position.
        /// </summary>
        private void PrintIconsOnMap__Old(string ID, Image ImageMap)
        {
            map_view_control.Controls.Clear();
            map_view_control.Location = new Point(0, 0);
            map_view_control.Size = ImageMap.Size;
            map_view_control.Image = ImageMap;

            if (IconID_MapID != null && !string.IsNullOrEmpty(ID) && ImageMap != null)
            {
                foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
                {
                    var points = item.Key;
                    if (points != null)
                    {
                        if (points.OnlineMapID == ID)
                        {
                            LastID = ID;

                            map_view_control.Location = new Point(0, 0);
                            Point location = map_view_control.Parent.PointToClient(points.Location);
                            if (points.Location.X > map_view_control.Parent.Width)
                            {
                                int d = map_view_control.Location.X - points.Location.X;
                                int final_d = d + (map_view_control.Parent.Width / 2) - (points.Width / 2);
                                map_view_control.Left = final_d;
                            }
                            if (points.Location.Y > map_view_control.Parent.Height)
                            {
                                int d = map_view_control.Location.Y - points.Location.Y;
                                int final_d = d + (map_view_control.Parent.Height / 2) - (points.Height / 2);
                                map_view_control.Top = final_d;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first LayoutPanelMaps control with this map ID through SnapShot; when none
        /// matches, the result is false and SnapShot is null.
        /// </summary>
        private bool CheckMapSnapShot(string MapID, out Online.PictureBoxOnlineMap SnapShot)
        {
            SnapShot = null;
            foreach (SeltaRa.Forms.Online.PictureBoxOnlineMap ctl in LayoutPanelMaps.Controls)
            {              
                if (ctl.MapID == MapID)
                {
                    SnapShot = ctl;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// MapImage_MapID is keyed by image with the map ID as its value, so finding an ID takes a
        /// linear scan.
        /// </summary>
        private bool CheckDictionaryFoundMap(string ID)
        {
            foreach (KeyValuePair<Image, string> item in MapImage_MapID)
            {
                if (item.Value == ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first image whose value equals the ID, or null when none does.
        /// </summary>
        private Image GetMapImageFromMemory(string ID)
        {
            foreach (KeyValuePair<Image, string> item in MapImage_MapID)
            {
                if (item.Value == ID)
                {
                   return item.Key;
                }
            }
            return null;
        }

        private bool CheckDictionaryFoundPoints(string ID)
        {
            // A null dictionary counts as not found.
            if(IconID_MapID == null)
            {
                return false;
            }
            foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
            {
                if (item.Key.ID == ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first icon in IconID_MapID with this ID, or null.
        /// </summary>
        private IconPoints GetIconFromMemory(string ID)
        {
            foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
            {
                if (item.Key.ID == ID)
                {
                    return item.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds map_view_control for map ID and returns a bitmap of it. The control is cleared,
        /// placed at the origin and sized to the image. When LastSnapShotZoomToMap is set, its
        /// saved size and location are restored, so a zoomed or panned view carries over. The map's
        /// icons from IconID_MapID are added and the last one is focused. The result is null when
        /// the inputs are missing or anything fails.
        /// </summary>
        private Image PrintIconsOnMap(string ID, Image ImageMap)
        {
            Bitmap draw_to_bitmap = null;
            try
            {
                map_view_control.Controls.Clear();
                map_view_control.Location = new Point(0, 0);
                map_view_control.Size = ImageMap.Size;
                if (LastSnapShotZoomToMap != null)
                {
                    map_view_control.Size = LastSnapShotZoomToMap.size;
                    map_view_control.Location = LastSnapShotZoomToMap.location;
                }
                map_view_control.Image = ImageMap;
                map_view_control.MapID = ID;
                // The image and MapID are already applied before this check, so a null return can
                // still leave the new image showing.
                if (!(IconID_MapID != null && !string.IsNullOrEmpty(ID) && ImageMap != null))
                {
                    return null;
                }
                foreach (KeyValuePair<IconPoints, string> item in IconID_MapID)
                {
                    if (item.Key.OnlineMapID == ID)
                    {
                        item.Key.Parent = map_view_control;
                        map_view_control.Controls.Add(item.Key);
                    }
                }

                // When no icon belongs to this map, the count is 0 and index -1 throws. The outer
                // catch logs it and the method returns null.
                int total_maps_item = map_view_control.Controls.Count;
                var target_point = (IconPoints)map_view_control.Controls[total_maps_item - 1];
                // The plan's cameras go on after the focused point icon is taken, as AddToMap adds them.
                PrintIconOfCameras(ID);
                if (target_point != null)
                {
                    LocationFocusIcon(target_point);
                }
                try
                {
                    // The bitmap matches the control's current size. If the Bitmap constructor
                    // fails, null is returned; if only DrawToBitmap fails, the blank bitmap is
                    // returned.
                    draw_to_bitmap = new Bitmap(map_view_control.Width, map_view_control.Height);
                    map_view_control.DrawToBitmap(draw_to_bitmap, map_view_control.ClientRectangle);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.OnDebug("Exception FO-PIOM 0x00000002: " + ex.Message, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FO-PIOM 0x00000001: "+ex.Message, true);
            }
            return draw_to_bitmap;
        }
        #endregion
    }
}
