/*
 * Lets the user attach a camera from the Camera_Settings table to a map icon (IconPoints) and
 * saves that link in the Icon_Camera_Map table. Callers set CursorPosition, AddEvent or
 * ModifyEvent, and IconPoints before the form loads. OnLoad localizes the form, positions it and
 * fills the camera combo box on a background task, with each UI change marshalled back through
 * ThreadingHandle.Invokes. Save inserts or updates the database row, copies the camera's
 * connection details onto the icon and closes the form. Cancel, the close picture and Escape all
 * share one exit path, which disposes the icon when it was being added.
 */
using SeltaRa;
using SeltaRa.Forms.Camera;
using SeltaRa.Themes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SeltaRa.Forms.Map
{
    public partial class FormMapsIconsCameraSettings : Form
    {
        /// <summary>
        /// Writes localized texts through GlobalVariables.Form.MapsIconsCameraSettings rather than
        /// through an instance, so it changes whichever form that global points to, which need not
        /// be the caller.
        /// </summary>
        public class LanguageSet
        {
            public LanguageSet()
            {
            }

            public static void SetLanguage()
            {
                GlobalVariables.Form.MapsIconsCameraSettings.groupBoxModern1_10164.Text = GlobalFunctions.GetByID(10164);
                GlobalVariables.Form.MapsIconsCameraSettings.label3_10165.Text = GlobalFunctions.GetByID(10165);
                GlobalVariables.Form.MapsIconsCameraSettings.ButtonCancel_10079.Text = GlobalFunctions.GetByID(10079);
                GlobalVariables.Form.MapsIconsCameraSettings.ButtonSave_10080.Text = GlobalFunctions.GetByID(10080);
                // add_camera is static and shared by all instances; insert shows it when the
                // database returns no new row id.
                add_camera = GlobalFunctions.GetByID(1404);
            }
        }

        public void SetLanguage()
        {
            LanguageSet.SetLanguage();
        }
        /// <summary>
        /// Screen point where OnLoad places the form.
        /// </summary>
        private Point cursor_position = Point.Empty;
        /// <summary>
        /// add_event and modify_event are independent flags; if both are true, Save runs the insert
        /// and then the update.
        /// </summary>
        private bool add_event;
        private string event_type = "";
        private bool modify_event = false;
        /// <summary>
        /// The map icon being configured; Build_Data, modify and SetNewValues dereference it, so it
        /// must be set before Save is pressed.
        /// </summary>
        private IconPoints icon_points;
        public FormMapsIconsCameraSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: SetLanguage runs first, so the literal "Update" set afterwards
        /// replaces the localized Save caption in modify mode instead of being overwritten. The
        /// form is shrunk to the group box size (328x127) and placed at cursor_position, and
        /// ShowAsView then fills the list asynchronously, so the combo may still be empty while the
        /// form first shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetLanguage();

            Size = groupBoxModern1_10164.Size;
            Location = new Point(cursor_position.X, cursor_position.Y);
            ShowAsView();

            if (modify_event)
            {
                ButtonSave_10080.Text = "Update";
            }
        }

        public Point CursorPosition
        {
            get
            {
                return cursor_position;
            }
            set
            {
                cursor_position = value;
            }
        }


        /// <summary>
        /// When true, Save inserts a new Icon_Camera_Map row, and Cancel or Escape dispose the
        /// icon.
        /// </summary>
        public bool AddEvent
        {
            get
            {
                return add_event;
            }
            set
            {
                add_event = value;
            }
        }

        public string EventType
        {
            get
            {
                return event_type;
            }
            set
            {
                event_type = value;
            }
        }

        /// <summary>
        /// When true, Save updates the existing row, the Save button reads "Update", and
        /// GetSelectIT preselects the icon's current camera.
        /// </summary>
        public bool ModifyEvent
        {
            get
            {
                return modify_event;
            }
            set
            {
                modify_event = value;
            }
        }

        public IconPoints IconPoints
        {
            get
            {
                return icon_points;
            }
            set
            {
                icon_points = value;
            }
        }

        /// <summary>
        /// Scans the combo items in order and selects the first whose ItemDBID string equals
        /// icon_points.CameraID; with no match the selection is left unchanged. Example: CameraID
        /// "7" and rows added with ids 3, 7, 9 select index 1 once the second row is present.
        /// </summary>
        private void GetSelectIT()
        {
            if (icon_points != null)
            {
                if (ModifyEvent)
                {
                    int i = 0;
                    foreach (CameraAdvComboBox.CameraAdvComboBoxItemsInfo item in ComboBoxListIP.Items)
                    {
                        if (item.ItemDBID == icon_points.CameraID)
                        {
                            ComboBoxListIP.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the table read on a Task so the form opens without waiting. If the Camera_Settings
        /// rows are null or empty, it returns before clearing, so the combo keeps whatever it held.
        /// </summary>
        private void ShowAsView()
        {
            try
            {
                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                {
                    if (SQLiteDBC.Tables.Camera_Settings.Rows == null ||
                        !(SQLiteDBC.Tables.Camera_Settings.Rows.Count > 0)) { return; }

                    ThreadingHandle.Invokes(this, () =>
                    {
                        ComboBoxListIP.Items.Clear();
                    });

                    // Every per-row variable is declared inside the loop, so each queued lambda
                    // captures its own row's values.
                    foreach (DataRow row in SQLiteDBC.Tables.Camera_Settings.Rows)
                    {
                        string id = row["id"].ToString();
                        string lable = row["lable"].ToString();
                        string ip = row["ip"].ToString();
                        string port = row["port"].ToString();
                        string fps = row["fps"].ToString();
                        string username = row["username"].ToString();
                        string pass = row["pass"].ToString();
                        string i = row["image_base64"].ToString();
                        // The noimage_cam picture is kept whenever image_base64 is empty; only a
                        // non-empty string is decoded.
                        Image image = SeltaRa.Properties.Resources.noimage_cam;
                        // A label of "0" is treated the same as a missing label and shown as
                        // empty.
                        if (string.IsNullOrEmpty(lable) || lable == "0")
                        {
                            lable = "";
                        }
                        if (i != null)
                        {
                            if (!string.IsNullOrEmpty(i))
                            {
                                image = kernel.Base64ToImage(i);
                            }
                        }
                        // The stored password is Base64-decoded here, so the item holds the
                        // decoded value that SetNewValues later copies onto the icon.
                        ThreadingHandle.Invokes(this, () =>
                        {
                                ComboBoxListIP.Items.Add(new CameraAdvComboBox.CameraAdvComboBoxItemsInfo(image, lable, ip,
                                port, fps, username, kernel.Base64Decode(pass), id));
                        });

                        // Selection is retried after every added row, so the icon's current camera
                        // is selected as soon as its row is in the list.
                        ThreadingHandle.Invokes(this, () =>
                        {
                                GetSelectIT();
                        });
                    }
                });
                task.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception CPV-RRDB 0x00000001: " + e.Message);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected, or after showing a message if building fails. The
        /// keys are used directly as column names by insert. The timestamp is formatted as
        /// day/month/year with an unpadded 24-hour hour.
        /// </summary>
        private Dictionary<string, string> Build_Data(int Mode = 0)
        {
            try
            {
                if (ComboBoxListIP.SelectedIndex == -1) { return null; }
                CameraAdvComboBox.CameraAdvComboBoxItemsInfo item = ComboBoxListIP.SelectedItem as CameraAdvComboBox.CameraAdvComboBoxItemsInfo;
                Dictionary<string, string> result = new Dictionary<string, string>();
                result.Add("user_id", GlobalVariables.UserID);
                result.Add("camera_id", item.ItemDBID);
                result.Add("image_id", icon_points.ImageID);
                result.Add("original_x", icon_points.OriginalLocation.X.ToString());
                result.Add("original_y", icon_points.OriginalLocation.Y.ToString());
                result.Add("date_of_creation", DateTime.Now.ToString("dd/MM/yyyy H:mm:ss"));

                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FPS-BD 0x00000000: " + e.Message);
            }
            return null;
        }
        private static string add_camera = "";

        /// <summary>
        /// Returns true only when the database reports a positive new row id. A false result makes
        /// ButtonSave_Click return early, so the form stays open and the icon is not changed.
        /// </summary>
        private bool insert()
        {
            try
            {
                string tableName = SQLiteDBC.Tables.Name.Icon_Camera_Map;

                Dictionary<string, string> items = Build_Data(Mode: 0);
                if (items == null) { MessageBox.Show("Exception: 0xE0D0B0001"); return false; }

                string columns = "";
                string values = "";


                int countItems = items.Count();
                int u = 0;
                // Columns and values are appended in the same pass, so they stay paired whatever
                // order the dictionary yields. Commas go after every item but the last. Single
                // quotes are doubled, for example {a:"x", b:"O'R"} gives columns "a,b" and values
                // "'x','O''R'".
                foreach (KeyValuePair<string, string> item in items)
                {
                    u++;
                    columns += item.Key;
                    values += "'" + (item.Value ?? "").Replace("'", "''") + "'";

                    if (u < countItems)
                    {
                        columns += ",";
                        values += ",";
                    }
                }

                string strKommandoGroupItems = "INSERT INTO " + tableName + " ( " + columns + " )" +
                    "VALUES(" + values + ")";

                int lastIDInserted = SQLiteDBC.Insert(strKommandoGroupItems);

                if (lastIDInserted > 0)
                {
                }
                else
                {
                    MessageBox.Show(add_camera);
                    return false;
                }
                if (lastIDInserted > 0)
                {
                    /// - Add ID
                    icon_points.ID = lastIDInserted.ToString();

                    // Reloads the in-memory table so that a later modify can find the new row by
                    // id.
                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Icon_Camera_Map, SQLiteDBC.Tables.Icon_Camera_Map, "");
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Updates camera_id and image_id for the icon's row. On success it also updates the icon's
        /// CameraID, its tooltip and the cached DataRow, so memory matches the database without
        /// reloading the table. A failed update changes nothing and shows no message.
        /// </summary>
        private void modify()
        {
            try
            {
                if (ComboBoxListIP.SelectedIndex == -1) { return; }
                CameraAdvComboBox.CameraAdvComboBoxItemsInfo item = ComboBoxListIP.SelectedItem as CameraAdvComboBox.CameraAdvComboBoxItemsInfo;

                string tableName = SQLiteDBC.Tables.Name.Icon_Camera_Map;

                string sqlquery = "UPDATE " + tableName + " " +
                    "SET " +
                    "camera_id='" + (item.ItemDBID ?? "").Replace("'", "''") + "'," +
                    "image_id='" + (icon_points.ImageID ?? "").Replace("'", "''") + "' " +
                    "WHERE id=" + icon_points.ID ?? "";

                bool sqlOK = SQLiteDBC.Update(sqlquery);
                if (sqlOK)
                {
                    icon_points.CameraID = item.ItemDBID;

                    icon_points.AtRemoveToolTip();
                    // Captions are padded to five characters so the colons line up, for example
                    // "IP" becomes "IP   : ".
                    icon_points.OnSetToolTip("Lable".PadRight(5) + ": " + item.ItemLabel + Environment.NewLine
                        + "IP".PadRight(5) + ": " + item.ItemIP + Environment.NewLine
                        + "Port".PadRight(5) + ": " + item.ItemPort + Environment.NewLine);

                    DataRow[] selectRows = SQLiteDBC.Tables.Icon_Camera_Map.Select("id=" + icon_points.ID);
                    if (selectRows.Any())
                    {
                        DataRow row = selectRows.FirstOrDefault();
                        row["camera_id"] = item.ItemDBID;
                        row["image_id"] = icon_points.ImageID;
                    }
                }
                else
                {
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("Exception FMIS-UP 0x00000001: " + ee.Message);
            }
        }

        /// <summary>
        /// Runs after the database step in both modes: it marks the icon as a shown ONVIF camera
        /// and copies IP, port, username and password from the selected item. Nothing changes when
        /// no camera is selected.
        /// </summary>
        private void SetNewValues()
        {
            if (ComboBoxListIP.SelectedIndex == -1) { return; }
            CameraAdvComboBox.CameraAdvComboBoxItemsInfo item = ComboBoxListIP.SelectedItem as CameraAdvComboBox.CameraAdvComboBoxItemsInfo;
            icon_points.IsCamera = true;
            icon_points.IsCameraShow = true;
            icon_points.IsCameraOnvif = true;
            icon_points.IPCamera = item.ItemIP;
            icon_points.PortCamera = item.ItemPort;
            icon_points.UsernameCamera = item.ItemUsername;
            icon_points.PasswordCamera = item.ItemPassword;

            icon_points.AtRemoveToolTip();
            icon_points.OnSetToolTip("Lable".PadRight(5) + ": " + item.ItemLabel + Environment.NewLine
                + "IP".PadRight(5) + ": " + item.ItemIP + Environment.NewLine
                + "Port".PadRight(5) + ": " + item.ItemPort + Environment.NewLine);
        }

        /// <summary>
        /// Insert runs before modify, and a failed insert stops here before the icon is changed or
        /// the form closes. If neither flag is set, only SetNewValues runs and the form closes.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            if (add_event)
            {
                if (!insert()) { return; }
            }
            if (modify_event)
            {
                modify();
            }
            ButtonSave_10080.Enabled = false;
            SetNewValues();
            Close();
        }

        /// <summary>
        /// Escape is caught before the focused control sees it; returning true marks the key as
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                ESC_Key();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// In add mode the icon was never saved, so it is disposed; in modify mode the existing
        /// icon is left alone. Any exception is swallowed, so a failed Close leaves the form open
        /// silently.
        /// </summary>
        private void ESC_Key()
        {
            try
            {
                if (add_event)
                {
                    if (icon_points != null)
                    {
                        icon_points.Dispose();
                    }
                }
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clicking the close picture behaves exactly like pressing Escape.
        /// </summary>
        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            ESC_Key();
        }

        /// <summary>
        /// Cancel behaves exactly like pressing Escape.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            ESC_Key();
        }

        /// <summary>
        /// This handler and the two below are subscribed in InitializeComponent, so removing one
        /// requires removing its subscription there too.
        /// </summary>
        private void ComboBoxListIP_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void groupBoxModern1_Enter(object sender, EventArgs e)
        {

        }

        private void label3_10165_Click(object sender, EventArgs e)
        {

        }
    }
}
