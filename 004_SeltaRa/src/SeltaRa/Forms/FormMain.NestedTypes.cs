using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Forms;
using SeltaRa.Properties;
using SeltaRa.Themes;
using System.Runtime.InteropServices;

namespace SeltaRa.Forms
{
    public partial class FormMain : FormThemes
    {
        #region Language Set

        public class LanguageSet
        {

            public LanguageSet()
            { }

            public static void SetLanguage()
            {

                // The download, upload and delete words are read first because the button text and
                // the menu items further down are built from them.
                history = GlobalFunctions.GetByID(10119, "");
                general = GlobalFunctions.GetByID(10117, "");
                download = GlobalFunctions.GetByID(31, ""); //Download
                upload = GlobalFunctions.GetByID(28, ""); //Upload
                deleting = GlobalFunctions.GetByID(35, ""); //Delete

                GlobalVariables.Form.Main.MenuButtonConfiguration_083.Text = GlobalFunctions.GetByID(83, ""); //Configuration
                GlobalVariables.Form.Main.MenuRadioButtonEdition_084.Text = GlobalFunctions.GetByID(84, ""); //Edition
                GlobalVariables.Form.Main.MenuRadioButtonCommunication_085.Text = GlobalFunctions.GetByID(85, ""); //Communication
                // The text is built from two looked-up words. If download is "Download" and upload
                // is "Upload", the result is "Download/Upload".
                GlobalVariables.Form.Main.ButtonUploadGeneral_028.Text = download + "/" + upload;//Download/Upload General
                GlobalVariables.Form.Main.ButtonOnlineOffline_086.Text = GlobalFunctions.GetByID(86, ""); //Online/Offline
                GlobalVariables.Form.Main.ButtonCamMultiplay_087.Text = GlobalFunctions.GetByID(87, ""); //BReady
                GlobalVariables.Form.Main.ButtonUpdateFirmware_088.Text = GlobalFunctions.GetByID(88, ""); //Frimware Update
                GlobalVariables.Form.Main.button_software_update_089.Text = GlobalFunctions.GetByID(89, ""); //Software Update

                GlobalVariables.Form.Main.label31_10127.Text = GlobalFunctions.GetByID(10127, ""); //In this section
                GlobalVariables.Form.Main.label16_10130.Text = GlobalFunctions.GetByID(10130, ""); //To find an item
                GlobalVariables.Form.Main.label29_10126.Text = GlobalFunctions.GetByID(10126, ""); //type a points name
                GlobalVariables.Form.Main.label27_10128.Text = GlobalFunctions.GetByID(10128, ""); //type a relay name
                GlobalVariables.Form.Main.label29_10129.Text = GlobalFunctions.GetByID(10129, ""); //type a zone name

                // The same text IDs as the labels above are reused for the search boxes, so the
                // search hints and the labels always read the same.
                GlobalVariables.Form.Main.SearchByZTV_10129.Text = GlobalFunctions.GetByID(10129, ""); //Search by zone name or number in zone tree view
                GlobalVariables.Form.Main.SearchByRTV_10128.Text = GlobalFunctions.GetByID(10128, ""); //Search by relay name or number in relay tree view
                GlobalVariables.Form.Main.SearchByPTV_10126.Text = GlobalFunctions.GetByID(10126, ""); //Search by point name or number in point tree view
                GlobalVariables.Form.Main.label7_10127.Text = GlobalFunctions.GetByID(10127, ""); //In this section
                GlobalVariables.Form.Main.LabelSearchByType_10126.Text = GlobalFunctions.GetByID(10126, ""); //Search by points or labels in types view
                GlobalVariables.Form.Main.label2_083.Text = GlobalFunctions.GetByID(83, ""); //Configuration Controller
                GlobalVariables.Form.Main.label9_10125.Text = GlobalFunctions.GetByID(10125, ""); //To find an item

                // These menu items are static, so the new text applies to every FormMain. Each
                // label is a verb plus a noun joined by a space, for example "Download General".
                FormMain.item_general_download.Text = download + " " + general; //Download General
                FormMain.item_general_upload.Text = upload + " " + general; //Upload General
                FormMain.item_download_history.Text = download + " " + history; //Download History
                FormMain.item_delete.Text = deleting + " " + general; //Delete General

                confirmation = GlobalFunctions.GetByID(10331, ""); //Confirmation
                login = GlobalFunctions.GetByID(10357, ""); //Login
                user_config = GlobalFunctions.GetByID(10358, ""); //User Configuration
                new_config = GlobalFunctions.GetByID(10241, ""); //New configuration
                open_config = GlobalFunctions.GetByID(10377, ""); //Open configuration
                import = GlobalFunctions.GetByID(82, ""); //Import
                export = GlobalFunctions.GetByID(10284, ""); //Export
                print_config = GlobalFunctions.GetByID(10339, ""); //Print configuration
                close_config = GlobalFunctions.GetByID(10122, ""); //Close configuration

                CP_config = GlobalFunctions.GetByID(1, ""); //Control Panel Configuration
                points_config = GlobalFunctions.GetByID(10096, ""); //Points Configuration
                relays_config = GlobalFunctions.GetByID(10099, ""); //Relays Configuration
                zones_config = GlobalFunctions.GetByID(71, ""); //Zones Configuration
                maps_config = GlobalFunctions.GetByID(10355, ""); //Maps Configuration
                cams_config = GlobalFunctions.GetByID(10198, ""); //Cameras Configuration

                workspace = GlobalFunctions.GetByID(10356, ""); //Workspace

                close_form = GlobalFunctions.GetByID(10449, ""); //Are you want to close this form?

                close_configfile = GlobalFunctions.GetByID(10457, ""); //Closing Configuration File...

                switch_users = GlobalFunctions.GetByID(10458, ""); //Are you really want to switch users?

                welcome = GlobalFunctions.GetByID(10459, ""); //Welcome!

                admin_permissions = GlobalFunctions.GetByID(10460, ""); //Do you want to open with admin?

                close_configuration = GlobalFunctions.GetByID(10461, ""); //Close configuration?

                open_file = GlobalFunctions.GetByID(10462, ""); //Open "<file name>"

                file_name = GlobalFunctions.GetByID(10381, ""); //File name

                close_file = GlobalFunctions.GetByID(10464, ""); 

                close_multiple = GlobalFunctions.GetByID(10465, ""); 

                size_image = GlobalFunctions.GetByID(10466, "");

                select_items = GlobalFunctions.GetByID(10529, "");
                                
            }
        }

        #endregion

        #region Add to TreeView

        public class AddToTreeView
        {

            public class PointInfo
            {
                public String text { get; set; }
                public int control_panel { get; set; }
                public int loop { get; set; }
                public int point { get; set; }
                public String point_label { get; set; }
                public String programming_pumber { get; set; }
            }//Class Point Info


            public class RelayInfo
            {
                public String text { get; set; }
                public int control_panel { get; set; }
                public int loop { get; set; }
                public int relay { get; set; }
                public String relay_label { get; set; }
            }//Class Relay Info

            public class ZoneInfo
            {
                public String text { get; set; }
                public int control_panel { get; set; }
                public int zone { get; set; }
                public String zone_label { get; set; }
            }//Class Zone Info

            public class LoopInfo
            {
                public String text { get; set; }
                public int control_panel { get; set; }
                public int loop { get; set; }
                public bool IsLoop { get; set; }
            }//Class Loop Info

            private static PictureBox PictureBoxLoadingLogo = new PictureBox();

            public static System.Windows.Forms.Control TheParent { get; set; }

            public static System.Windows.Forms.TreeView tree_view_control { get; set; }

            private static TreeNode tree_node_cid { get; set; }
            private static TreeNode tree_node_points { get; set; }
            private static TreeNode tree_node_loops { get; set; }
            private static TreeNode tree_node_relays { get; set; }
            private static TreeNode tree_node_zones { get; set; }
            private static TreeNode tree_node_point { get; set; }
            private static TreeNode tree_node_relay { get; set; }
            private static TreeNode tree_node_zone { get; set; }

            public delegate void Add(String input);
            private delegate void Loading(Control control);

            /// <summary>
            /// The two messages tell apart a missing tree view from a missing parent when a load
            /// fails.
            /// </summary>
            private static string throw_exception_01 = "Tree View Control Is Null";
            private static string throw_exception_02 = "The Parent Is Null";

            private static void InLoading(Control control)
            {
                TheParent.Controls.Add(control);
            }

            private static void InLoaded(Control control)
            {
                TheParent.Controls.Remove(control);
            }

            public static void StartLoad()
            {

                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // The list is suspended, hidden and emptied before the loading picture is shown,
                // so no half-built tree is drawn while nodes are added. Each step is marshalled to
                // the UI thread separately through ThreadingHandle.
                ThreadingHandle.InvokeControl(tree_view_control, c => c.SuspendLayout());
                ThreadingHandle.InvokeControl(tree_view_control, c => c.Visible = false);
                ThreadingHandle.InvokeControl(tree_view_control, c => c.Nodes.Clear());

                // The tree view has already been hidden and cleared at this point, so a null
                // parent throws with the tree left hidden.
                if (AddToTreeView.TheParent == null) {
                    throw new Exception(throw_exception_02);
                }

                PictureBoxLoadingLogo.Image = Resources.loading_replace_128px;
                PictureBoxLoadingLogo.SizeMode = PictureBoxSizeMode.CenterImage;
                PictureBoxLoadingLogo.Dock = DockStyle.Fill;
                // The same static PictureBox is added on every load and removed in EndLoad, so
                // StartLoad and EndLoad must be called in pairs. It is added through Invoke
                // because the parent's Controls collection may only be changed on the thread that
                // owns it.
                TheParent.Invoke(new AddToTreeView.Loading(InLoading), new object[] { PictureBoxLoadingLogo });

            }//Start Load

            public static void EndLoad()
            {
              
                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // Visible is restored before ResumeLayout(true), so the layout pass runs once over
                // all the nodes added while suspended.
                ThreadingHandle.InvokeControl(tree_view_control, c => c.Visible = true);
                ThreadingHandle.InvokeControl(tree_view_control, c => c.ResumeLayout(true));

                if (AddToTreeView.TheParent == null) {
                    throw new Exception(throw_exception_02);
                }

                // This removes the loading picture added in StartLoad and leaves the PictureBox
                // ready for the next load.
                TheParent.Invoke(new AddToTreeView.Loading(InLoaded), new object[] { PictureBoxLoadingLogo });

            }//End Load

            public static void AddControlPanel(String input)
            {
                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }
                
                // This sets the current control panel node. AddPoints, AddRelays, AddZones and
                // every per-item adder after them attach to this node, so it must be called first
                // for each panel.
                tree_node_cid = tree_view_control.Nodes.Add(input);   
                // The tag is the panel's position in the root collection, padded to two digits.
                // For example, the fourth panel (index 3) gets the tag "03".
                tree_node_cid.Tag = tree_node_cid.Index.ToString("00");
                // Image indexes 1 to 4 select the icons for panel, points, relays and zones from
                // the tree view's image list.
                tree_node_cid.ImageIndex = 1;

            }//Add Control Panel

            public static void AddPoints(String input)
            {
                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // The remembered panel node is used as the parent. AddLoops and AddPoint depend on
                // tree_node_points being set here.
                tree_node_points = tree_view_control.Nodes[tree_node_cid.Index].Nodes.Add(input);
                tree_node_points.ImageIndex = 2;

            }//Add Points

            public static void AddRelays(String input)
            {
                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                tree_node_relays = tree_view_control.Nodes[tree_node_cid.Index].Nodes.Add(input);
                tree_node_relays.ImageIndex = 3;

            }//Add Relays

            public static void AddZones(String input)
            {
                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                tree_node_zones = tree_view_control.Nodes[tree_node_cid.Index].Nodes.Add(input);
                tree_node_zones.ImageIndex = 4;

            }//Add Zones

            public static void AddLoops(int cp_index, int loop_index)
            {

                // The loop number is padded to two digits. For example, loop 5 becomes "Loop-05".
                String loop_name = "Loop-" + loop_index.ToString("00");

                // Unlike the other adders, this returns without adding anything when there is no
                // tree view, instead of throwing.
                if (AddToTreeView.tree_view_control == null) {
                    return;
                }

                // The loop goes under the current panel's Points node. It also becomes the current
                // loop that AddPoint fills next.
                tree_node_loops = tree_view_control.Nodes[tree_node_cid.Index].Nodes[tree_node_points.Index].Nodes.Add(loop_name);
                AddToTreeView.LoopInfo lp = new LoopInfo();
                lp.control_panel = cp_index;
                lp.loop = loop_index;
                // IsLoop marks this tag as a loop node, so the loop can be told apart from point,
                // relay and zone tags.
                lp.IsLoop = true;
                tree_node_loops.Tag = lp;

            }//Add Loops

            public static void AddPoint(int cp_index, int loop_index)
            {

                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // Only the rows for this panel and loop are taken. AddLoops must have run for the
                // same loop first, because the points attach to tree_node_loops.
                DataRow[] points = SQLiteDBC.Tables.Points.Select("central_number=" + cp_index.ToStringDB() + " AND loop_number=" + loop_index.ToStringDB());

                if (points == null)
                    return;

                foreach (DataRow dr in points)
                {
                    // cancel_load is checked before each row. Setting it stops the loop early and
                    // keeps the nodes already added, so the tree can be left partly filled.
                    if (cancel_load)
                        break;

                    int point_number = dr["point_number"].ToINT();
                    String point_label = dr["label_name"].ToString();
                    String programming_number = dr["programming_number"].ToString();

                    // The point number is padded to three digits and followed by the label. For
                    // example, point 7 with the label "Hall" becomes "Point-007 Hall". An empty
                    // label leaves a trailing space.
                    String NodeName = "Point-" + point_number.ToString("000") + " " + point_label;
                    tree_node_point = tree_view_control.Nodes[tree_node_cid.Index].Nodes[tree_node_points.Index].Nodes[tree_node_loops.Index].Nodes.Add(NodeName);
                    AddToTreeView.PointInfo p = new PointInfo();
                    p.control_panel = cp_index;
                    p.loop = loop_index;
                    p.point = point_number;
                    p.point_label = point_label;
                    p.programming_pumber = programming_number;
                    // The tag holds the panel, loop and point, so a selected node can be traced
                    // back to its database row without parsing the text.
                    tree_node_point.Tag = p;

                }

            }//Add Points

            public static void AddRelay(int cp_index)
            {

                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // Relays are read per panel only, and all of them go under the single Relays node.
                // The loop number is kept only in the tag.
                DataRow[] relays = SQLiteDBC.Tables.Relays.Select("central_number=" + cp_index.ToStringDB());


                if (relays == null)
                    return;

                foreach (DataRow dr in relays)
                {
                    if (cancel_load)
                        break;

                    int relay_number = dr["relay_number"].ToINT();
                    int loop_number = dr["loop_number"].ToINT();
                    String relay_label = dr["label_name"].ToString();

                    // Relay names follow the same pattern as points. For example, relay 12 with
                    // the label "Bell" becomes "Relay-012 Bell".
                    String NodeName = "Relay-" + relay_number.ToString("000") + " " + relay_label;
                    tree_node_relay = tree_view_control.Nodes[tree_node_cid.Index].Nodes[tree_node_relays.Index].Nodes.Add(NodeName);
                    AddToTreeView.RelayInfo r = new RelayInfo();
                    r.control_panel = cp_index;
                    r.loop = loop_number;
                    r.relay = relay_number;
                    r.relay_label = relay_label;
                    tree_node_relay.Tag = r;
                }

            }//Add Relays

            public static void AddZone(int cp_index)
            {

                if (AddToTreeView.tree_view_control == null) {
                    throw new Exception(throw_exception_01);
                }

                // Zones are read per panel. AddZones must have set tree_node_zones for the same
                // panel beforehand.
                DataRow[] zones = SQLiteDBC.Tables.Zones.Select("central_number=" + cp_index.ToStringDB());

                if (zones == null)
                    return;

                foreach (DataRow dr in zones)
                {
                    if (cancel_load)
                        break;

                    int zone_number = dr["zone_number"].ToINT();
                    String zone_label = dr["label_name"].ToString();

                    // Zone 3 with the label "Lobby" becomes "Zone-003 Lobby".
                    String NodeName = "Zone-" + zone_number.ToString("000") + " " + zone_label;
                    tree_node_zone = tree_view_control.Nodes[tree_node_cid.Index].Nodes[tree_node_zones.Index].Nodes.Add(NodeName);
                    AddToTreeView.ZoneInfo z = new ZoneInfo();
                    z.control_panel = cp_index;
                    z.zone = zone_number;
                    z.zone_label = zone_label;
                    tree_node_zone.Tag = z;
                }

            }//Add Zones

        }

        #endregion


        /// <summary>
        /// Both values are stored as bytes, so a panel or loop number must fit in the range 0 to
        /// 255.
        /// </summary>
        private class CID_LOOP
        {
            public CID_LOOP(byte cid, byte loop)
            {
                this.CID = cid;
                this.LOOP = loop;
            }

            public byte CID { get; set; }
            public byte LOOP { get; set; }
        }

        /// <summary>
        /// These English words are only fallbacks. SetLanguage replaces them with the looked-up
        /// text.
        /// </summary>
        private static String history = "history";
        private static String general = "general";
        private static String download = "download";
        private static String upload = "upload";
        private static String deleting = "delete";

        //Set Main Tool Strip Context Menu Item
        private static ToolStripMenuItem item_general_download = new ToolStripMenuItem();
        private static ToolStripMenuItem item_general_upload = new ToolStripMenuItem();
        private static ToolStripMenuItem item_download_history = new ToolStripMenuItem();
        private static ToolStripMenuItem item_delete = new ToolStripMenuItem();

        public static String login = "login";
        public static String user_config = "user settings";

        public static String new_config = "new configuration file";
        public static String open_config = "open configuration file";
        public static String import = "import configuration file";
        public static String export = "export configuration file";
        public static String print_config = "print configuration";
        public static String close_config = "close configuration file";

        public static String CP_config = "control panel configuration";
        public static String points_config = "points configuration";
        public static String relays_config = "relays configuration";
        public static String zones_config = "zones configuration";
        public static String maps_config = "maps configuration";
        public static String cams_config = "cameras configuration";

        public static String workspace = "workspace";

        /// <summary>
        /// This flag is shared by all the per-row adders. It has to be cleared again before the
        /// next load, or every loop stops at its first row.
        /// </summary>
        public static bool cancel_load = false;

        /// <summary>
        /// These strings stay empty until SetLanguage has run, so any message that uses them before
        /// then shows blank text.
        /// </summary>
        private static String close_form = "";
        private static String confirmation = "";
        private static String close_configfile = "";

        private static String switch_users = "";
        private static String admin_permissions = "";
        private static String welcome = "";
        private static String close_configuration = "";
        private static String open_file = "";
        private static String file_name = "";
        private static String close_file = "";
        private static String close_multiple = "";
        private static String select_items = "";
        private static String size_image = "";

        private static Image Loading = Resources.pie;
        private static Image Logo = Resources.Logo_200x200_Blue_Shadow;
        private static Image ProductsPreview1 = Resources.products_preview_1;
        private static Image ProductsPreview2 = Resources.products_preview_2;
        private static Image ProductsPreview3 = Resources.products_preview_3;
        private static Image A30XHA = Resources.A30XHA_200x200;
        private static Image A30XHAS = Resources.A30XHAS_200x200;
        private static Image A30XHTCO = Resources.A30XHTCO_200x200;
        private static Image A30XTA = Resources.A30XTA_200x200;
        private static Image PUCAY = Resources.PUCAY_200x200;
        private static Image SIRAY = Resources.SIRAY_200x200;
        private static Image KMAY = Resources.KMAY_200x200;
        /// <summary>
        /// Entries are taken by position, and Logo appears more than once. Changing the order or
        /// the count moves every image after the change.
        /// </summary>
        private static Image[] ImageList = new Image[] {
            Logo,
            ProductsPreview1,
            ProductsPreview2,
            ProductsPreview3,
            A30XHA,
            A30XHAS,
            A30XHTCO,
            A30XTA,
            Logo,
            KMAY,Logo,PUCAY,SIRAY
        };

        #region Memory Management

        public class MemoryManagement
        {
            [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
            private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

            public static void FlushMemory()
            {
                try
                {
                    // The collection runs, then the finalizers are allowed to finish, before the
                    // working set is trimmed. This way the memory they free can also be released.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // The call is only made on NT-based Windows, where this kernel32 function
                    // exists.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        // Passing -1 for both sizes asks Windows to trim the process working set.
                        // This only reduces resident pages and does not free managed memory.
                        SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is shown to the user and not rethrown, so FlushMemory never
                    // throws to its caller.
                    MessageBox.Show("Exception FM-FM 0x00000001: " + ex.Message);
                }
            }
        }

        #endregion

        private class FileTypeTreeNode
        {
            public FileTypeTreeNode() { }

            /// <summary>
            /// These values tell the point, relay and zone trees apart, and the numbers must stay
            /// distinct.
            /// </summary>
            public static int Point = 0;
            public static int Relay = 1;
            public static int Zone = 2;
        }

        private delegate void ChangeStatusDelegate(bool status);

    }
}
