namespace SeltaRa
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Application state shared by all windows: the logged-in user, the open file, the options
    /// read from settings.config, the panel link and the open windows.
    /// </summary>
    public static class GlobalVariables
    {
        #region Control characters and panel command codes

        // ASCII control characters of the panel link: SOH starts a data frame, ENQ polls a panel,
        // ACK and NAK answer a frame.
        public const byte SOH = 0x01;
        public const byte ENQ = 0x05;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        /// <summary>'R': first byte of every order the PC sends to a panel.</summary>
        public const byte _ManuallySendByUser = 0x52;
        /// <summary>Sets the panel date and time (bus order SEND_DATE).</summary>
        public const byte SetDateAndTime = 0x56;
        /// <summary>Day/night mode schedule command, followed by 0x30 (set) or GetDay_Night_WeekDays (query).</summary>
        public const byte NightDayMode = 0x2E;
        public const byte GetDay_Night_WeekDays = 0x3F;
        /// <summary>Asks the panel for its type.</summary>
        public const byte GetPanelType = 0x78;

        #endregion

        #region User

        /// <summary>User levels as stored in users.level.</summary>
        public static class AccountLevel
        {
            public const string User = "1";
            public const string Supervisor = "2";
            public const string Administrator = "3";
        }

        public static string UserID = "";
        public static string UserName = "";
        public static string UserLevel = "";
        public static string UserLanguage = "";
        public static string LoginUser = "";

        /// <summary>Language column of the language tables used for the texts.</summary>
        public static string LanguageGUI = "esp";

        #endregion

        #region Files and folders

        /// <summary>Full path of the open data file (*.config).</summary>
        public static string DataBaseName = "";
        public static bool FileOpened = false;

        /// <summary>Folders under My Documents: I-Link, WorkSpace, Exported (with the system's separator).</summary>
        public static class FileFolder
        {
            public static string Path = System.IO.Path.DirectorySeparatorChar + "I-Link";
            public static string WORKSPACE = System.IO.Path.DirectorySeparatorChar + "WorkSpace";
            public static string EXPORTED = "Exported";
            public static string TOOLS = "Tools";
        }

        public static string GetWorkSpace
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + FileFolder.Path + FileFolder.WORKSPACE;
            }
        }

        public static string GetWorkSpaceTools
        {
            get
            {
                return GetWorkSpace + "\\" + FileFolder.TOOLS;
            }
        }

        #endregion

        #region Application options (settings.config application_options)

        public static class GlobalOptions
        {
            /// <summary>One of EConnectionType.</summary>
            public static int ConnectionType = EConnectionType.ETHERNET;
            public static int ControlPanelCount = 1;
            public static EDownloadOption DownloadConfirmation = EDownloadOption.Always;
            public static bool SingleMultipleCameras = false;
        }

        public static string HDDSerialNumber = "";
        public static bool IsBasicStyle = false;
        public static bool OnlineActivated = false;
        public static bool cancel_all_thread = false;

        #endregion

        #region Panel link

        public static class ConnectionsType
        {
            public const int SerialPort = 1;
            public const int Ethernet = 2;

            public static class Single
            {
                public const int SerialPort = 1;
                public const int Ethernet = 2;
            }

            public static class Multiplayer
            {
                public const int SerialPort = 3;
                public const int Ethernet = 4;
            }
        }

        /// <summary>One of ConnectionsType.</summary>
        public static int ConnectionType = 0;
        public static List<int> ControlPanelsAlreadyConnected = new List<int>();

        /// <summary>The serial link FormMain sends the panel orders over.</summary>
        public static RS232.SerialComPort SerialComPort = new RS232.SerialComPort();

        public static bool PortReady = false;
        public static bool PortStatus = false;

        /// <summary>The last frame received from a panel; null when there is none (the online loop reads [0] of any other).</summary>
        public static byte[] ReceivedData = null;
        public static byte[] DataReceived = new byte[0];
        /// <summary>"ACK" or "NAK": the last status answer of a panel.</summary>
        public static string LastStatus = "";
        public static bool ShowReceivedData = false;

        public static List<string> ComPortTokenList = new List<string>();
        public static List<int> CIDList = new List<int>();
        public static List<int> CIDListIsConnectedAsOnline = new List<int>();
        /// <summary>The connection panels (serial or TCP) that own a panel link.</summary>
        public static List<object> OwnedConnectionPanelList = new List<object>();

        public class CentralInfo
        {
            public string ID { get; set; }
        }

        public static object GetCentralInfo = null;

        public static bool PermissionAnyCheckAtCentral = false;

        /// <summary>Framed orders waiting to be sent by the upload dialog.</summary>
        public static List<byte[]> upload_relays = new List<byte[]>();
        public static List<byte[]> upload_zones = new List<byte[]>();
        public static List<byte[]> upload_points = new List<byte[]>();
        public static List<byte[]> upload_centrals = new List<byte[]>();

        #endregion

        #region Windows

        /// <summary>The single instance of each window, kept while it is open.</summary>
        public static class Form
        {
            internal static Forms.FormMain Main;
            public static Printer.FormPrintConfiguration PrintConfiguration;
            public static Printer.FormPrint FormPrint;
            public static Forms.Map.FormChangeImageMap ChangeImageMap;
            public static Forms.Map.FormMapsIconsCameraSettings MapsIconsCameraSettings;
            public static Forms.Map.RenameMap RenameMap;
            public static Forms.FormConnectDisconnect ConnectDisconnect;
            public static Forms.FormMaps FormMaps;
            public static Forms.FormOnline OnlineMode;
            public static Forms.Online.FormWaitEvents WaitEvents;
            public static Forms.Online.FormOnlineDebug OnlineDebug;
            public static Forms.Online.FormEventFilters EventFilters;
            public static Forms.Online.FormTestMode TestMode;
            public static Forms.Online.FormAddRemoveServiceToZonePoint InOutService;
            public static Forms.Online.FormActivateRelay ActivateRelay;

            // The windows FormMain opens.
            public static Forms.FormLogin Login;
            public static Forms.FormPointSettings PointSettings;
            public static Forms.FormRelaySettings RelaySettings;
            public static Forms.FormZoneSettings ZoneSettings;
            public static Forms.FormOptions Options;
            public static Forms.FormCreateAccounts CreateAccounts;
            public static Forms.FormNewFileDatabase NewFileDatabase;
            public static Forms.FormImportDatabase ImportDatabase;
            public static Forms.FormExportSaveDatabase ExportDatabase;
            public static Forms.Others.OpenSaveOver OpenSaveOver;
            public static Forms.FormCentralSettings CentralSettings;
            public static Forms.FormActiveList ActiveList;
            public static Forms.FormSingleMultiplayerConnection SingleMultiplayerConnection;
            public static Forms.FormSerialPortSingleMultiplayerConnection SerialPortSingleMultiplayerConnection;
            public static Forms.Communications.FormConnectDisconnectMultiplayer EthernetMultiplayerConnection;
            public static Forms.FormApplicationUpdate FormApplicationUpdate;
            public static Forms.Receive_Settings.FormGraphSmokeDetector GraphSmokeDetector;
            public static Forms.Camera.FormCameraSettings CameraSettings;
            public static Forms.Camera.FormCameraMultipleViewer CameraMultipleViewer;
            public static FirmwareUpdate.FormFirmwareUpdate FirmwareUpdate;
            public static Forms.FormBeginEndUpload BeginEndUpload;
            public static Forms.Receive.FormReceivePointSettings ReceivePointSettings;
            public static Forms.Receive.FormReceiveRelaySettings ReceiveRelaySettings;
            public static Forms.Receive_Settings.FormReceiveZoneSettings ReceiveZoneSettings;
        }

        #endregion
    }
}
