using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Forms.Camera;
using SeltaRa.Forms.Map;
using SeltaRa.Themes;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The map editor, the camera settings and the camera viewers on a data file with two points, as
    /// the main window opens them; the cameras are the stand-in (stubs/camera) on loopback ports.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class MapsCamerasTests : IDisposable
    {
        /// <summary>
        /// Restored in Dispose, so the next test of the collection starts from the same current
        /// directory.
        /// </summary>
        readonly string before = Environment.CurrentDirectory;
        readonly string work = Runner.TempFolder();
        readonly string file;
        readonly FormMain main;
        readonly List<string> boxes = new List<string>();
        readonly List<Process> cameras = new List<Process>();
        readonly System.Windows.Forms.Timer answer;
        /// <summary>What to do with the RenameMap dialog when it is up (it is modal).</summary>
        Action<RenameMap> rename;

        public MapsCamerasTests()
        {
            file = Path.Combine(work, "maps.config");
            // Message boxes are read and closed; the rename dialog gets its answer.
            answer = AnswerBoxes(boxes, Close, form =>
            {
                // The timer ticks whether or not the dialog is up; acting only while it is visible
                // keeps the answer for the dialog the test opens.
                if (form is RenameMap dialog && dialog.Visible && rename != null)
                {
                    // Cleared before the call: a later tick while the dialog is still closing must
                    // not answer it a second time.
                    Action<RenameMap> act = rename;
                    rename = null;
                    act(dialog);
                }
            });

            string sql = WorkFolder(work);
            GlobalVariables.LanguageGUI = "esp";
            main = new FormMain();
            // Boxes raised while FormMain is built are dropped, so the tests see only their own.
            boxes.Clear();

            GlobalVariables.UserID = "1";
            GlobalVariables.DataBaseName = file;
            object database = Activator.CreateInstance(DB, "");
            DB.GetMethod("CreateDB").Invoke(database, new object[] { file });
            // The tables come from the datafile.sql of the folder WorkFolder prepared.
            DB.GetMethod("CreateTableList").Invoke(database, new object[] { new List<string> { File.ReadAllText(Path.Combine(sql, "datafile.sql")) }, file });
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                // Office (point 5) and Hall (point 6) on central 1, loop 1; the map editor lists
                // them in this order.
                new SQLiteCommand("INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " +
                                  "('1','1','1','5','00105','Office','A30XHA'),('1','1','1','6','00106','Hall','PUCAY')", c).ExecuteNonQuery();
            }
            // The windows read the loaded tables, not the file, so the rows are loaded after they
            // are inserted.
            Reload();
        }

        public void Dispose()
        {
            answer.Dispose();
            // ToArray first: disposing a form removes it from OpenForms while it is being
            // enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
                form.Dispose();
            main.Dispose();
            foreach (Process camera in cameras)
            {
                if (!camera.HasExited) camera.Kill();
                camera.Dispose();
            }
            // Cleared so that the next test's OpenMaps does not find a disposed editor.
            GlobalVariables.Form.FormMaps = null;
            // The flag stays up for 1200 ms so the windows' threads can see it and end; it is
            // lowered again so the next test's threads run.
            GlobalVariables.cancel_all_thread = true;
            Thread.Sleep(1200);
            GlobalVariables.cancel_all_thread = false;
            Environment.CurrentDirectory = before;
            CloseAll();
        }

        /// <summary>The tables the map and camera windows read, loaded as FormMain loads them.</summary>
        static void Reload()
        {
            foreach (string t in new[] { "Points", "Map_Image", "Icon_Map", "Icon_Camera_Map", "Camera_Settings" })
            {
                // Each name in the list is both a static field of the nested Name type, holding
                // the table name, and a property of Tables that takes the loaded table.
                string name = (string)Tables.GetNestedType("Name").GetField(t).GetValue(null);
                Tables.GetProperty(t).SetValue(null, DB.GetMethod("LoadTableBD").Invoke(null, new object[] { name, null, "" }));
            }
        }

        DataTable Query(string sql) => TestSupport.Query(file, sql);

        static object Prop(object item, string name) => item.GetType().GetProperty(name).GetValue(item);

        static object Call(object form, string name, params object[] args) => form.GetType().GetMethod(name, Any).Invoke(form, args);

        /// <summary>
        /// Ten seconds, since the camera processes and the viewers' threads start slowly.
        /// </summary>
        static void WaitFor(Func<bool> check) => Wait(check, 10000);

        /// <summary>The map editor as ButtonCreateMap opens it.</summary>
        static FormMaps OpenMaps()
        {
            // Kept where the main window keeps it; Dispose clears it again.
            GlobalVariables.Form.FormMaps = new FormMaps();
            GlobalVariables.Form.FormMaps.Show();
            // Lets the messages queued by Show run before the test reads the controls.
            Application.DoEvents();
            return GlobalVariables.Form.FormMaps;
        }

        string Picture(string name, int width, int height)
        {
            string path = Path.Combine(work, name + ".png");
            using (var bitmap = new Bitmap(width, height))
            {
                // A plain picture; only its size is checked.
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Beige);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>The stand-in camera on a free loopback port, once it listens.</summary>
        int StartCamera(string credentials)
        {
            int port = FreePort();
            // Runs camera.exe under mono with the port, the "user:password" it accepts and 20; its
            // output is redirected so the first line can be read.
            var camera = Process.Start(new ProcessStartInfo("mono", "\"" + Runner.Output("camera.exe") + "\" " + port + " " + credentials + " 20")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            cameras.Add(camera);
            // The port is handed out only after the "camera on" line, so no viewer connects before
            // the process listens.
            var line = camera.StandardOutput.ReadLineAsync();
            WaitFor(() => line.IsCompleted);
            Assert.StartsWith("camera on", line.Result);
            return port;
        }

        [Fact]
        public void AMapIsAddedFromAPictureAndRenamed()
        {
            FormMaps maps = OpenMaps();
            string plan = Picture("plan", 200, 100);
            // The picture's path goes straight to AddMap, without the file dialog.
            Call(maps, "AddMap", plan);

            DataRow row = Query("SELECT * FROM map_image").Rows.Cast<DataRow>().Single();
            Assert.Equal("plan", row["image_name"]);
            Assert.Equal(plan, row["file_path"]);
            ListBox list = Get<ListBox>(maps, "MapList");
            Assert.Equal(0, list.SelectedIndex);
            Assert.Equal(new Size(200, 100), Get<PictureBoxMapView>(maps, "map_view_control").Image.Size);

            // The Rename button opens RenameMap on the selected map; its new name goes to the file and the list.
            rename = dialog =>
            {
                Get<TextBox>(dialog, "text_rename").Text = "Planta baja";
                Get<Button>(dialog, "ButtonRename_10169").PerformClick();
            };
            // PerformClick blocks while RenameMap is modal; the timer gives it the answer set just
            // above.
            Get<Button>(maps, "ButtonRename_10169").PerformClick();
            Assert.Equal("Planta baja", Query("SELECT image_name FROM map_image").Rows[0][0]);
            Assert.Equal("Planta baja", list.Items[0].ToString());

            // A RenameMap with no map id writes nothing, and the list keeps its name.
            using (GlobalVariables.Form.RenameMap = new RenameMap())
            {
                GlobalVariables.Form.RenameMap.Show();
                Application.DoEvents();
                Get<TextBox>(GlobalVariables.Form.RenameMap, "text_rename").Text = "Other";
                Get<Button>(GlobalVariables.Form.RenameMap, "ButtonRename_10169").PerformClick();
            }
            Assert.Equal("Planta baja", list.Items[0].ToString());
            Assert.Contains(GlobalFunctions.GetByID(10437), boxes);
        }

        [Fact]
        public void APointPlacedOnAMapIsWrittenToIconMapOnceAndDeletedWithItsIcon()
        {
            FormMaps maps = OpenMaps();
            Call(maps, "AddMap", Picture("plan", 400, 300));
            ComboBox combo = Get<ComboBox>(maps, "PointsCamerasList");
            PictureBoxMapView map = Get<PictureBoxMapView>(maps, "map_view_control");
            Assert.Equal(new[] { "Office", "Hall" }, combo.Items.Cast<object>().Select(i => i.ToString()));

            combo.SelectedIndex = 1;
            // The handler is called with the map control as sender; 120, 80 are in its client
            // coordinates and are stored as text.
            Call(maps, "map_view_control_MouseClick", map, new MouseEventArgs(MouseButtons.Left, 1, 120, 80, 0));

            DataRow row = Query("SELECT * FROM icon_map").Rows.Cast<DataRow>().Single();
            Assert.Equal(Query("SELECT id FROM point_settings WHERE label_name='Hall'").Rows[0][0].ToString(), row["point_id"]);
            Assert.Equal(Query("SELECT id FROM map_image").Rows[0][0].ToString(), row["image_id"]);
            // A point has no cameras: the three camera ids and autoplay are stored as "0".
            Assert.Equal(new object[] { "120", "80", "0", "0", "0", "0" },
                         new[] { "original_x", "original_y", "camera_id_01", "camera_id_02", "camera_id_03", "camera_autoplay" }.Select(c => row[c]));
            // The icon's bottom centre is on the spot, as the online window places it.
            IconPoints icon = map.Controls.OfType<IconPoints>().Single();
            // Integer division: a 32×32 icon would sit at (104, 48).
            Assert.Equal(new Point(120 - icon.Width / 2, 80 - icon.Height), icon.Location);
            Assert.Equal(GlobalFunctions.GetByID(40) + ": 1", Prop(Get<ListBox>(maps, "MapList").Items[0], "ItemTotalPoints"));

            // Now red in the list: placing it again is refused.
            Assert.Equal(false, Prop(combo.Items[1], "Available"));
            Call(maps, "map_view_control_MouseClick", map, new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
            Assert.Equal(1, Query("SELECT * FROM icon_map").Rows.Count);
            Assert.Equal(new[] { GlobalFunctions.GetByID(10576) }, boxes);

            // Deleting removes the row, disposes the icon and makes the point available again.
            Call(maps, "DeleteIcon", icon);
            Assert.Equal(0, Query("SELECT * FROM icon_map").Rows.Count);
            Assert.True(icon.IsDisposed);
            Assert.Equal(true, Prop(combo.Items[1], "Available"));
        }

        [Fact]
        public void ACameraIsAddedWithItsPasswordInBase64AndOneWithoutAddressIsRefused()
        {
            // Registered where the main window keeps it; the using disposes it at the end.
            using (GlobalVariables.Form.CameraSettings = new FormCameraSettings())
            {
                FormCameraSettings form = GlobalVariables.Form.CameraSettings;
                form.Show();
                Application.DoEvents();
                Get<TextBox>(form, "text_label").Text = "Lobby";
                Get<TextBox>(form, "text_port").Text = "8081";
                Get<TextBox>(form, "text_fps").Text = "10";
                Get<TextBox>(form, "text_user").Text = "admin";
                Get<TextBox>(form, "text_password").Text = "secret";
                Get<Button>(form, "ButtonAdd_033").PerformClick();
                // text_ip is still empty: nothing is written and exactly one box comes up.
                Assert.Equal(0, Query("SELECT * FROM camera_settings").Rows.Count);
                Assert.Equal(new[] { GlobalFunctions.GetByID(10482) }, boxes);

                Get<TextBox>(form, "text_ip").Text = "127.0.0.1";
                Get<Button>(form, "ButtonAdd_033").PerformClick();
                DataRow row = Query("SELECT * FROM camera_settings").Rows.Cast<DataRow>().Single();
                // "lable" is the column name as the table spells it; "secret" is stored as the
                // base64 of its UTF-8 bytes, "c2VjcmV0".
                Assert.Equal(new object[] { "Lobby", "127.0.0.1", "8081", "10", "admin", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")), "" },
                             new[] { "lable", "ip", "port", "fps", "username", "pass", "image_base64" }.Select(c => row[c]));
                Assert.Equal("Lobby", Get<ListBox>(form, "CameraList").Items.Cast<object>().Single().ToString());
            }
        }

        [Fact]
        public void TheMultipleViewerShowsTheFramesOfEachCameraAndAWrongPasswordIsRefused()
        {
            // Both processes take "admin" but only the first takes the stored password, so the
            // second must refuse the viewer.
            int good = StartCamera("admin:secret");
            int bad = StartCamera("admin:other");
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                // One command is run twice; only the label and the port change, so both rows hold
                // "secret".
                var insert = new SQLiteCommand("INSERT INTO camera_settings (user_id, lable, ip, port, fps, username, pass, image_base64) " +
                                               "VALUES ('1', @lable, '127.0.0.1', @port, '20', 'admin', @pass, '')", c);
                insert.Parameters.AddWithValue("@lable", "Lobby");
                insert.Parameters.AddWithValue("@port", good.ToString());
                insert.Parameters.AddWithValue("@pass", Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")));
                insert.ExecuteNonQuery();
                insert.Parameters["@lable"].Value = "Store";
                insert.Parameters["@port"].Value = bad.ToString();
                insert.ExecuteNonQuery();
            }
            // The viewer reads the loaded tables, so the new rows are loaded first.
            Reload();

            // As ButtonCamMultiplay opens it.
            GlobalVariables.Form.CameraMultipleViewer = new FormCameraMultipleViewer();
            GlobalVariables.Form.CameraMultipleViewer.Show();
            // Each child of panel_cameras holds exactly one viewer, in the order of the rows.
            CameraPanelViewer[] viewers = GlobalVariables.Form.CameraMultipleViewer.Controls.Find("panel_cameras", false).Single()
                .Controls.Cast<Control>().Select(frame => frame.Controls.OfType<CameraPanelViewer>().Single()).ToArray();
            Assert.Equal(2, viewers.Length);

            // The good password: the stand-in's 320x240 frames, one after another.
            WaitFor(() => viewers[0].BackgroundImage != null);
            Assert.Equal(new Size(320, 240), viewers[0].BackgroundImage.Size);
            Image first = viewers[0].BackgroundImage;
            // A new Image object per frame, so a changed reference means a later frame arrived.
            WaitFor(() => viewers[0].BackgroundImage != first);

            // The wrong one: refused with 401, no picture.
            WaitFor(() => viewers[1].Text.Contains("401"));
            Assert.Null(viewers[1].BackgroundImage);

            // Closing the window stops the viewers.
            GlobalVariables.Form.CameraMultipleViewer.Close();
            Assert.True(viewers[0].IsDisposed);
            Assert.Null(viewers[0].BackgroundImage);
        }
    }
}
