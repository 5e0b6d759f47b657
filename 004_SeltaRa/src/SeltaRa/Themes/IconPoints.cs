using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Icon of a point or camera placed on a map. The point picture (SetImage) sits in the inner
    /// ImageMaster control in the middle of the icon; while AlarmAntimated is on, the icon itself
    /// shows the animated GIFType around it. The remaining properties carry the point, relay and
    /// camera data that the map and online windows read back.
    /// </summary>
    public class IconPoints : PictureBox
    {
        #region -- Variables --

        private PictureBox image_master = new PictureBox();
        private ToolTip tool_tip = new ToolTip();
        private Image gif_type = null;
        private bool alarm_antimated = false;

        #endregion -- Variables --

        #region -- Constructor --

        public IconPoints()
        {
            image_master.BackColor = Color.Transparent;
            image_master.Size = Size.Empty;
            this.Controls.Add(image_master);
        }

        #endregion -- Constructor --

        #region -- Properties --

        public string ID { get; set; }
        public string ImageID { get; set; }
        public string PointID { get; set; }
        public string OnlineMapID { get; set; }
        public string PointType { get; set; }
        public string LabelName { get; set; }
        public string Central { get; set; }
        public string Loop { get; set; }
        public string PointNumber { get; set; }
        public string ProgrammingNumber { get; set; }
        public string Relay_Input_A { get; set; }
        public string Relay_Input_B { get; set; }
        public bool IsRelayAB { get; set; }

        public string CameraID { get; set; }
        public string CameraID_01 { get; set; }
        public string CameraID_02 { get; set; }
        public string CameraID_03 { get; set; }
        public string CameraAutoPlay { get; set; }
        public CameraConfig CameraID_Config_01 { get; set; }
        public CameraConfig CameraID_Config_02 { get; set; }
        public CameraConfig CameraID_Config_03 { get; set; }
        public bool IsCamera { get; set; }
        public bool IsCameraShow { get; set; }
        public bool IsCameraOnvif { get; set; }
        public string IPCamera { get; set; }
        public string PortCamera { get; set; }
        public string UsernameCamera { get; set; }
        public string PasswordCamera { get; set; }

        /// <summary>
        /// Position on the map image at 100% zoom.
        /// </summary>
        public Point OriginalLocation { get; set; }

        /// <summary>
        /// Position last computed for the current zoom.
        /// </summary>
        public Point LastZoom { get; set; }

        /// <summary>
        /// Inner control that shows the point picture; mouse presses on the picture arrive here.
        /// </summary>
        public PictureBox ImageMaster
        {
            get { return image_master; }
        }

        /// <summary>
        /// Point picture, shown centred on the icon.
        /// </summary>
        public Image SetImage
        {
            set
            {
                // The inner control takes the picture's size and is centred on the icon.
                image_master.Image = value;
                image_master.Size = (value == null) ? Size.Empty : value.Size;
                CenterImageMaster();
            }
        }

        /// <summary>
        /// Animated picture of the event class (alarm, fault, ...), shown while AlarmAntimated is
        /// on.
        /// </summary>
        public Image GIFType
        {
            get { return gif_type; }
            set
            {
                gif_type = value;
                if (alarm_antimated)
                {
                    this.Image = gif_type;
                }
            }
        }

        public bool AlarmAntimated
        {
            get { return alarm_antimated; }
            set
            {
                alarm_antimated = value;
                this.Image = alarm_antimated ? gif_type : null;
            }
        }

        #endregion -- Properties --

        #region -- Methods --

        /// <summary>
        /// Shows the text as the tool tip of the icon and of its picture.
        /// </summary>
        public void OnSetToolTip(string text)
        {
            tool_tip.SetToolTip(this, text);
            tool_tip.SetToolTip(image_master, text);
        }

        public void AtRemoveToolTip()
        {
            tool_tip.RemoveAll();
        }

        private void CenterImageMaster()
        {
            image_master.Location = new Point((this.Width - image_master.Width) / 2, (this.Height - image_master.Height) / 2);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            CenterImageMaster();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tool_tip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion -- Methods --

        #region -- CameraConfig --

        /// <summary>
        /// One camera linked to the point: its label, address, login and database id.
        /// </summary>
        public class CameraConfig
        {
            public string Lable { get; set; }
            public string IP { get; set; }
            public string Port { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public string ID { get; set; }

            public CameraConfig(string lable, string ip, string port, string username, string password, string id)
            {
                Lable = lable;
                IP = ip;
                Port = port;
                Username = username;
                Password = password;
                ID = id;
            }
        }

        #endregion -- CameraConfig --
    }
}
