using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SeltaRa;
using System.IO;
using SeltaRa.Forms.Online;
using SeltaRa.Classes;
using SeltaRa.Forms.Camera;
using SeltaRa.Properties;
namespace SeltaRa.Classes.Communications
{
    public class Online
    {

        
        #region variables


        private static string ClassMessage { get; set; }

        private static string ViewMessage { get; set; }

        private static string RelayMessage { get; set; }

        private static byte IsRelay { get; set; }

        private static bool IsRelay1 { get; set; }

        private static bool IsRelay2 { get; set; }

        private static bool IsRelay3 { get; set; }
        private static string serial = "";

        public static byte[] OpenLoopConsume = new byte[2];

        #endregion



        #region private methods
        private static void CleanUp()
        {
            try
            {
                RelayMessage = string.Empty;
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
                IsRelay = 0;
                IsRelay1 = false;
                IsRelay2 = false;
                IsRelay3 = false;
                GetPointInfoAsEvent.Event = string.Empty;
                GetPointInfoAsEvent.EventType = string.Empty;
                GetPointInfoAsEvent.Central = string.Empty;
                GetPointInfoAsEvent.Loop = string.Empty;
                GetPointInfoAsEvent.Point = string.Empty;
                GetPointInfoAsEvent.ProgrammingNumber = string.Empty;
                GetPointInfoAsEvent.Label = string.Empty;
                GetPointInfoAsEvent.PointType = string.Empty;
                GetPointInfoAsEvent.Zone = string.Empty;
                GetPointInfoAsEvent.ZoneLabel = string.Empty;
                GetPointInfoAsEvent.SubType = -1;
                if (GetPointInfoAsEvent.TextLabel != null)
                {
                    Array.Clear(GetPointInfoAsEvent.TextLabel, 0, GetPointInfoAsEvent.TextLabel.Length);
                }
                serial = "";
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }
        private static void AddToList(SeltaRa.Forms.Online.OnlineEvents.EventInfo event_info)
        {
            GlobalVariables.Form.OnlineMode.OnlineEventsList.AddItemsNotExist(event_info);
        }
        #endregion


        #region ToPoints



        /// <summary>
        /// Builds the list entry and message text for a configured point, using the current frame,
        /// and then adds or removes it. It reads and writes the shared static GetPointInfoAsEvent,
        /// so calls must not overlap. event_type values: 0 or above is a fixed text id, -1 derives
        /// the id from the point-type byte, and -2 keeps the SubType set earlier.
        /// </summary>
        private static void ToPoints(int add_remove, int class_name, int event_type = -1, int message_by_number = 0, string add_sub_event_message = "")
        {
            try
            {
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }

                int ListIndex = 0;

                byte CID = 0;
                byte M_TipMis =0;
                byte Zon = 0;
                byte msg = 0;
                byte Cod = 0;
                byte Buc = 0;		
                byte Pun =0 ;		
                byte Tip = 0;	
                byte NSH = 0;		
                byte NSL = 0;
                // Each byte is read only if the frame is long enough. Missing fields stay 0, so a
                // short frame produces an entry with zero values instead of throwing.
                if (GlobalVariables.ReceivedData.Length > 1) { CID = GlobalVariables.ReceivedData[1]; }
                if (GlobalVariables.ReceivedData.Length > 6) { Zon = GlobalVariables.ReceivedData[6]; }
                // The message byte is an ASCII digit; subtracting 48 gives its value, for example
                // 0x33 becomes 3.
                if (GlobalVariables.ReceivedData.Length > 7) { msg = (byte)Math.Abs(GlobalVariables.ReceivedData[7] - 48); }
                if (GlobalVariables.ReceivedData.Length > 8) { Cod = GlobalVariables.ReceivedData[8]; }
                if (GlobalVariables.ReceivedData.Length > 9) { M_TipMis = GlobalVariables.ReceivedData[9]; }
                if (GlobalVariables.ReceivedData.Length > 10) { Buc = GlobalVariables.ReceivedData[10]; }
                if (GlobalVariables.ReceivedData.Length > 11) { Pun = GlobalVariables.ReceivedData[11]; }
                if (GlobalVariables.ReceivedData.Length > 12) { Tip = GlobalVariables.ReceivedData[12]; }
                if (GlobalVariables.ReceivedData.Length > 13) { NSH = GlobalVariables.ReceivedData[13]; }
                if (GlobalVariables.ReceivedData.Length > 14) { NSL = GlobalVariables.ReceivedData[14]; }

                if (event_type >= 0) GetPointInfoAsEvent.SubType = event_type;
                else if (event_type == -2) { }
                else GetPointInfoAsEvent.SubType = GetPointTypeBySub(Tip);

                // An unconfigured point has no serial number, so both halves are set to ASCII '0'.
                if (M_TipMis == MessagesOnline.GLB_BUS_EVENT_PUNT_NC)
                {
                    NSH = 0x30;
                    NSL = 0x30;
                }
                else
                {
                    PointSerial(NSH, NSL, out serial);
                }

                // For module faults the type byte is used as the high serial half. These values
                // feed the EventInfo serial fields and are used later to match the entry on
                // removal.
                if (CheckModules(M_TipMis))
                {
                    NSH = Tip;
                    NSL = 0;
                }

                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, GetPointInfoAsEvent.SubType, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.Central = kernel.ReadByteNumberAsString(CID, "");
                GetPointInfoAsEvent.Loop = kernel.OneByteToINT32ToString(Buc);
                GetPointInfoAsEvent.Point = kernel.OneByteToINT32ToString(Pun);
                GetPointInfoAsEvent.Relay = "";

                GetPointInfoAsEvent.ProgrammingNumber = GetSerialNumber(
                    GetPointInfoAsEvent.Central,
                    GetPointInfoAsEvent.Loop,
                    GetPointInfoAsEvent.Point);

                GetPointInfoAsEvent.Label = GetPointLabel(
                    GetPointInfoAsEvent.Central,
                    GetPointInfoAsEvent.Loop,
                    GetPointInfoAsEvent.Point);

                GetPointInfoAsEvent.PointType = GetPointInfoAsEvent.EventType;
                // Zone byte 101 is shown as zone "0".
                GetPointInfoAsEvent.Zone = ((Zon == 101) ? "0" : kernel.OneByteToINT32ToString(Zon));
                GetPointInfoAsEvent.ZoneLabel =  "SIN ETIQUETAR";
                GetPointInfoAsEvent.TextLabel[0] = "EVENTO";
                GetPointInfoAsEvent.TextLabel[1] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 10, GlobalVariables.LanguageGUI); //10 CID
                GetPointInfoAsEvent.TextLabel[2] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 2, GlobalVariables.LanguageGUI); //2 CID LABEL
                GetPointInfoAsEvent.TextLabel[3] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 11, GlobalVariables.LanguageGUI);//11 BUC
                GetPointInfoAsEvent.TextLabel[4] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 12, GlobalVariables.LanguageGUI);//12 PUNT
                GetPointInfoAsEvent.TextLabel[5] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 16, GlobalVariables.LanguageGUI);//16 NS
                GetPointInfoAsEvent.TextLabel[6] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 13, GlobalVariables.LanguageGUI);//13 LABEL
                GetPointInfoAsEvent.TextLabel[7] = "TIPO PUNTO";
                GetPointInfoAsEvent.TextLabel[8] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 14, GlobalVariables.LanguageGUI);//14 ZONA
                GetPointInfoAsEvent.TextLabel[9] = "ETIQUETA ZONA";

                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType + " " + GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                if (add_remove == AddRemove.Remove)
                {
                    // A removal with no explicit type drops the event-type prefix from the logged
                    // text. It also sets ListIndex to -1, which makes RemoveEvent build its own
                    // "cleared" message.
                    if (event_type == -1)
                    {
                        ListIndex = AddRemove.Unknown;
                        ViewMessage = string.Empty;
                        ViewMessage = GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                    }
                }

                string ID = GetPointID(GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point);
                SeltaRa.Forms.Online.OnlineEvents.EventInfo EventInfo = new SeltaRa.Forms.Online.OnlineEvents.EventInfo();
                // The shared serial fields are stored as ASCII digits, offset by 48. EventInfo
                // keeps the raw values.
                GetPointInfoAsEvent.SerialNumberHigh = (byte)(NSH+48);
                GetPointInfoAsEvent.SerialNumberLow = (byte)(NSL+48);
                EventInfo.SerialNumberHigh = NSH;
                EventInfo.SerialNumberLow = NSL;
                EventInfo.EventTypeNumber = M_TipMis;
                EventInfo.ClassName = class_name;

                EventInfo.CID = CID;
                EventInfo.Central = kernel.ReadByteNumberAsString(CID, "");
                EventInfo.PointTypeNumber = Tip;
                EventInfo.ID = ID;
                EventInfo.ItemImage = GetTypeImage(GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point);
                EventInfo.Event = GetPointInfoAsEvent.Event;
                EventInfo.EventType = GetPointInfoAsEvent.EventType;
                EventInfo.Loop = GetPointInfoAsEvent.Loop;
                EventInfo.Point = GetPointInfoAsEvent.Point;
                EventInfo.PointType = "";
                EventInfo.Relay = GetPointInfoAsEvent.Relay;
                EventInfo.ProgrammingNumber = GetPointInfoAsEvent.ProgrammingNumber;
                EventInfo.Label = GetPointInfoAsEvent.Label;

                if (add_remove == AddRemove.Add)
                {
                    
                    AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                    AddToList(EventInfo);
                    // Only additions open the site map at the point's ID.
                    GlobalVariables.Form.OnlineMode.OpenMap(ID, class_name);
                }
                else if (add_remove == AddRemove.Remove)
                {
                    GlobalFunctions.OnDebug("----------RemoveEvent-----", true);
                    // The frame's own serial (NSH, NSL) is compared with the point's programming number.
                    RemoveEvent(CID, GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point, ListIndex, message_by_number, Tip, NSH, NSL, false, "", "", class_name);
                }
                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }

        /// <summary>
        /// Same as ToPoints but for a point that is not configured. There is no database lookup, so
        /// the ID, label and image stay empty, and the serial number is shown as the programming
        /// number.
        /// </summary>
        private static void ToPointsNotConfigured(int add_remove, int class_name, int event_type = -1, int message_by_number = 0)
        {
            try
            {
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                int ListIndex = 0;

                byte CID = 0;
                byte M_TipMis = 0;
                byte Zon = 0;
                byte msg = 0;
                byte Cod = 0;
                byte Buc = 0;
                byte Pun = 0;
                byte Tip = 0;
                byte NSH = 0;
                byte NSL = 0;
                if (GlobalVariables.ReceivedData.Length > 1) { CID = GlobalVariables.ReceivedData[1]; }
                if (GlobalVariables.ReceivedData.Length > 6) { Zon = GlobalVariables.ReceivedData[6]; }
                if (GlobalVariables.ReceivedData.Length > 7) { msg = (byte)Math.Abs(GlobalVariables.ReceivedData[7] - 48); }
                if (GlobalVariables.ReceivedData.Length > 8) { Cod = GlobalVariables.ReceivedData[8]; }
                if (GlobalVariables.ReceivedData.Length > 9) { M_TipMis = GlobalVariables.ReceivedData[9]; }
                if (GlobalVariables.ReceivedData.Length > 10) { Buc = GlobalVariables.ReceivedData[10]; }
                if (GlobalVariables.ReceivedData.Length > 11) { Pun = GlobalVariables.ReceivedData[11]; }
                if (GlobalVariables.ReceivedData.Length > 12) { Tip = GlobalVariables.ReceivedData[12]; }
                if (GlobalVariables.ReceivedData.Length > 13) { NSH = GlobalVariables.ReceivedData[13]; }
                if (GlobalVariables.ReceivedData.Length > 14) { NSL = GlobalVariables.ReceivedData[14]; }

                if (event_type >= 0) GetPointInfoAsEvent.SubType = event_type;
                else
                {
                    // When adding, the NSH byte carries the point type. When removing, the Tip
                    // byte carries it.
                    if (add_remove == AddRemove.Add) GetPointInfoAsEvent.SubType = GetPointTypeBySub(NSH);
                    else GetPointInfoAsEvent.SubType = GetPointTypeBySub(Tip);
                }

                if (add_remove == AddRemove.Add)
                {
                    if (event_type == 121)
                    {
                        // For type 121, and for removals, the serial bytes arrive as ASCII digits
                        // and have 48 subtracted. Other additions take the serial from the point
                        // and type bytes. If a serial byte is below 48, the subtraction wraps
                        // around past zero.
                        PointSerial((byte)(NSH - 48), (byte)(NSL - 48), out serial);
                        GetPointInfoAsEvent.SerialNumberHigh = (byte)(NSH - 48);
                        GetPointInfoAsEvent.SerialNumberLow = (byte)(NSL - 48);
                    }
                    else
                    {
                        PointSerial(Pun, Tip, out serial);
                        GetPointInfoAsEvent.SerialNumberHigh = Pun;
                        GetPointInfoAsEvent.SerialNumberLow = Tip;
                    }
                }
                else
                {
                    PointSerial((byte)(NSH - 48), (byte)(NSL - 48), out serial);
                    GetPointInfoAsEvent.SerialNumberHigh = (byte)(NSH - 48);
                    GetPointInfoAsEvent.SerialNumberLow = (byte)(NSL - 48);
                }

                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, GetPointInfoAsEvent.SubType, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.Central = kernel.ReadByteNumberAsString(CID, "");
                GetPointInfoAsEvent.Loop = kernel.OneByteToINT32ToString(Buc);
                GetPointInfoAsEvent.Point = "";
                GetPointInfoAsEvent.ProgrammingNumber = serial;

                GetPointInfoAsEvent.Label = "";

                GetPointInfoAsEvent.PointType = GetPointInfoAsEvent.EventType;
                GetPointInfoAsEvent.Zone = "";
                GetPointInfoAsEvent.ZoneLabel = "";
                GetPointInfoAsEvent.TextLabel[0] = "EVENTO";
                GetPointInfoAsEvent.TextLabel[1] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 10, GlobalVariables.LanguageGUI); //10 CID
                GetPointInfoAsEvent.TextLabel[2] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 2, GlobalVariables.LanguageGUI); //2 CID LABEL
                GetPointInfoAsEvent.TextLabel[3] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 11, GlobalVariables.LanguageGUI);//11 BUC
                GetPointInfoAsEvent.TextLabel[4] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 12, GlobalVariables.LanguageGUI);//12 PUNT
                GetPointInfoAsEvent.TextLabel[5] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 16, GlobalVariables.LanguageGUI);//16 NS
                GetPointInfoAsEvent.TextLabel[6] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 13, GlobalVariables.LanguageGUI);//13 LABEL
                GetPointInfoAsEvent.TextLabel[7] = "TIPO PUNTO";
                GetPointInfoAsEvent.TextLabel[8] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 14, GlobalVariables.LanguageGUI);//14 ZONA
                GetPointInfoAsEvent.TextLabel[9] = "ETIQUETA ZONA";


                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType + " " + GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                if (add_remove == AddRemove.Remove)
                {
                    if (event_type == -1)
                    {
                        ListIndex = AddRemove.Unknown;
                        ViewMessage = string.Empty;
                        ViewMessage = GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                    }
                }

                string ID = "";
                SeltaRa.Forms.Online.OnlineEvents.EventInfo EventInfo = new SeltaRa.Forms.Online.OnlineEvents.EventInfo();
                EventInfo.ID = ID;
                // The list entry keeps the point and type bytes as its serial. A removal, however,
                // matches using the serial decoded from NSH and NSL.
                EventInfo.SerialNumberHigh = Pun;
                EventInfo.SerialNumberLow = Tip;
                EventInfo.ClassName = class_name;

                EventInfo.CID = CID;
                EventInfo.Central = kernel.ReadByteNumberAsString(CID, "");
                EventInfo.PointTypeNumber = NSH;
                EventInfo.ItemImage = null;
                EventInfo.Event = GetPointInfoAsEvent.Event;
                EventInfo.EventType = GetPointInfoAsEvent.EventType;
                EventInfo.Loop = GetPointInfoAsEvent.Loop;
                EventInfo.Point = GetPointInfoAsEvent.Point;
                EventInfo.ProgrammingNumber = GetPointInfoAsEvent.ProgrammingNumber;
                EventInfo.Label = GetPointInfoAsEvent.Label;

                if (add_remove == AddRemove.Add)
                {

                    AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                    AddToList(EventInfo);
                }
                else if (add_remove == AddRemove.Remove)
                {
                    // class_name is passed as -1 and the point is empty. Matching therefore relies
                    // on central, loop, point and type number.
                    RemoveEvent(CID, GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point, ListIndex, message_by_number, 0, GetPointInfoAsEvent.SerialNumberHigh, GetPointInfoAsEvent.SerialNumberLow,false,"","",-1);
                }
                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }

        /// <summary>
        /// Handles relay on and off orders. This frame uses a different layout from the point
        /// frames: the panel number is at index 1, and CID at index 5 is read but never used.
        /// </summary>
        private static void ToRelays(int add_remove, int class_name, int event_type = -1)
        {
            try
            {
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                SeltaRa.Forms.Online.OnlineEvents.EventInfo event_info = new SeltaRa.Forms.Online.OnlineEvents.EventInfo();
                byte CID = 0;
                byte Zon = 0;
                byte Rel = 0;
                byte msg = 0;
                byte Cod = 0;
                byte Buc = 0;
                byte Pun = 0;
                byte NSH = 0;
                byte NSL = 0;
                if (GlobalVariables.ReceivedData.Length > 1) { Pun = GlobalVariables.ReceivedData[1]; }
                if (GlobalVariables.ReceivedData.Length > 5) { CID = GlobalVariables.ReceivedData[5]; }
                if (GlobalVariables.ReceivedData.Length > 6) { Zon = GlobalVariables.ReceivedData[6]; }
                if (GlobalVariables.ReceivedData.Length > 7) { Rel = GlobalVariables.ReceivedData[7]; }
                if (GlobalVariables.ReceivedData.Length > 8) { msg = GlobalVariables.ReceivedData[8]; }
                if (GlobalVariables.ReceivedData.Length > 9) { Cod = GlobalVariables.ReceivedData[9]; }
                if (GlobalVariables.ReceivedData.Length > 10) { Buc = GlobalVariables.ReceivedData[10]; }
                if (GlobalVariables.ReceivedData.Length > 11) { NSH = GlobalVariables.ReceivedData[11]; }
                if (GlobalVariables.ReceivedData.Length > 12) { NSL = GlobalVariables.ReceivedData[12]; }

                Image img = null;
                // The last byte selects the relay model icon. Values above 4 leave the icon null.
                switch (NSL)
                {
                    case 0:
                        img = RelaysList.RelayImage.MDA1Y;
                        break;
                    case 1:
                        img = RelaysList.RelayImage.MDA2Y;
                        break;
                    case 2:
                        img = RelaysList.RelayImage.MDA2YB;
                        break;
                    case 3:
                        img = RelaysList.RelayImage.SIRAY;
                        break;
                    case 4:
                        img = RelaysList.RelayImage.MYOA;
                        break;
                }

                if (event_type >= 0) GetPointInfoAsEvent.SubType = event_type;
                else
                {
                    if (event_type == -2) { }
                    else GetPointInfoAsEvent.SubType = 106;
                }

                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, GetPointInfoAsEvent.SubType, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.Central = kernel.ReadByteNumberAsString(Pun, "");
                GetPointInfoAsEvent.Loop = kernel.OneByteToINT32ToString(Buc);
                GetPointInfoAsEvent.Relay = kernel.ReadByteNumberAsString(Rel, "");
                GetPointInfoAsEvent.Point = GetRelayPointNumber(GetPointInfoAsEvent.Central,GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Relay);
                GetPointInfoAsEvent.ProgrammingNumber = string.Empty;
                GetPointInfoAsEvent.Label = GetRelayLabel(GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Relay);
                GetPointInfoAsEvent.RelayType = GetRelayType(GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Relay);
                // Only MDA2Y and MDA2YB relays set the input fields. Removal compares both fields,
                // so an unlisted relay type matches only entries whose fields are also unset.
                if (GetPointInfoAsEvent.RelayType == "MDA2YB")
                {
                    event_info.IsRelay = true;
                    event_info.Relay_Input_B = GetPointInfoAsEvent.RelayType;
                }
                else if (GetPointInfoAsEvent.RelayType == "MDA2Y")
                {
                    event_info.IsRelay = true;
                    event_info.Relay_Input_A = GetPointInfoAsEvent.RelayType;
                }
                
                GetPointInfoAsEvent.PointType = GetPointInfoAsEvent.EventType;
                GetPointInfoAsEvent.Zone = ((Zon == 101) ? "0" : kernel.OneByteToINT32ToString(Zon));
                GetPointInfoAsEvent.ZoneLabel = "SIN ETIQUETAR";
                // The relay number is appended after the type text has been copied into PointType,
                // so only the shown event type includes it.
                GetPointInfoAsEvent.EventType = GetPointInfoAsEvent.EventType + " " + GetPointInfoAsEvent.Relay;
                GetPointInfoAsEvent.TextLabel[0] = "EVENTO";
                GetPointInfoAsEvent.TextLabel[1] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 10, GlobalVariables.LanguageGUI); //10 CID
                GetPointInfoAsEvent.TextLabel[2] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 2, GlobalVariables.LanguageGUI); //2 CID LABEL
                GetPointInfoAsEvent.TextLabel[3] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 11, GlobalVariables.LanguageGUI);//11 BUC
                GetPointInfoAsEvent.TextLabel[4] = GetLanguageValue(SQLiteDBC.Tables.Name.historial,106 , GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.TextLabel[5] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 16, GlobalVariables.LanguageGUI);//16 NS
                GetPointInfoAsEvent.TextLabel[6] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 13, GlobalVariables.LanguageGUI);//13 LABEL
                GetPointInfoAsEvent.TextLabel[7] = "TIPO PUNTO";
                GetPointInfoAsEvent.TextLabel[8] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 14, GlobalVariables.LanguageGUI);//14 ZONA
                GetPointInfoAsEvent.TextLabel[9] = "ETIQUETA ZONA";


               

                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType + " " + GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                if (add_remove == AddRemove.Remove)
                {
                    if (event_type == -1)
                    {
                        ViewMessage = string.Empty;
                        ViewMessage = GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central + " " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Loop + " " + GetPointInfoAsEvent.TextLabel[4] + " " + GetPointInfoAsEvent.Point + " " + GetPointInfoAsEvent.TextLabel[5] + " " + GetPointInfoAsEvent.ProgrammingNumber + " " + GetPointInfoAsEvent.Label;
                    }
                }
                string ID = GetPointID(GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point) ;
                event_info.ClassName = class_name;
                event_info.ID = ID;
                event_info.ItemImage = img;
                event_info.Event = GetPointInfoAsEvent.Event;
                event_info.EventType = GetPointInfoAsEvent.EventType;
                event_info.Central = GetPointInfoAsEvent.Central;
                event_info.Loop = GetPointInfoAsEvent.Loop;
                event_info.Point = GetPointInfoAsEvent.Point;
                event_info.Relay = GetPointInfoAsEvent.Relay;
                event_info.ProgrammingNumber = GetPointInfoAsEvent.ProgrammingNumber;
                event_info.Label = GetPointInfoAsEvent.Label;
                
                
                if (add_remove == AddRemove.Add)
                {
                    AddToLogList(Pun, ClassMessage + ": " + ViewMessage);
                    AddToList(event_info);
                    GlobalVariables.Form.OnlineMode.OpenMap(ID, class_name);
                }
                else if (add_remove == AddRemove.Remove)
                {
                    // Relay removal matches on relay inputs. It passes point type and serial as 0.
                    RemoveEvent(Pun, GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Loop, GetPointInfoAsEvent.Point, AddRemove.Ok, 0, 0, 0, 0, true, event_info.Relay_Input_A, event_info.Relay_Input_B, -1);
                }
                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }
        #endregion

        #region ToZones
        /// <summary>
        /// Adds or clears a disabled zone. The zone number is read from index 6, not from index 5.
        /// No point ID is set, so the map is not updated.
        /// </summary>
        private static void ToZones(int add_remove, int class_name, int event_type)
        {
            try
            {
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                byte Zon = 0;
                byte msg = 0;

                byte CID = 0;
                if (GlobalVariables.ReceivedData.Length > 1) { CID = GlobalVariables.ReceivedData[1]; }
                if (GlobalVariables.ReceivedData.Length > 5) { Zon = GlobalVariables.ReceivedData[5]; }
                if (GlobalVariables.ReceivedData.Length > 6) { msg = GlobalVariables.ReceivedData[6]; }


                if (event_type >= 0) GetPointInfoAsEvent.SubType = event_type;
                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, GetPointInfoAsEvent.SubType, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.Central = kernel.ReadByteNumberAsString(CID, "");
                GetPointInfoAsEvent.Zone = kernel.OneByteToINT32ToString(msg);

                GetPointInfoAsEvent.ZoneLabel = GetZoneLabel(
                    GetPointInfoAsEvent.Central,
                    GetPointInfoAsEvent.Zone);

                GetPointInfoAsEvent.TextLabel[2] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 2, GlobalVariables.LanguageGUI); //2 CID LABEL
                GetPointInfoAsEvent.TextLabel[3] = GetLanguageValue(SQLiteDBC.Tables.Name.historial, 14, GlobalVariables.LanguageGUI);//14 ZONA


                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType + " " + GetPointInfoAsEvent.TextLabel[2] + " " + GetPointInfoAsEvent.Central +" " + GetPointInfoAsEvent.TextLabel[3] + " " + GetPointInfoAsEvent.Zone + " " + GetPointInfoAsEvent.ZoneLabel;

                string ID = "";
                SeltaRa.Forms.Online.OnlineEvents.EventInfo event_info = new SeltaRa.Forms.Online.OnlineEvents.EventInfo();
                event_info.ID = ID;
                event_info.CID = CID;
                event_info.ClassName = class_name;
                event_info.ItemImage = Resources.zone_has_cancelled;
                event_info.Event = GetPointInfoAsEvent.Event;
                event_info.EventType = GetPointInfoAsEvent.EventType;
                event_info.Central = GetPointInfoAsEvent.Central;
                event_info.Zone = GetPointInfoAsEvent.Zone;
                event_info.Label = GetPointInfoAsEvent.ZoneLabel;
                if (add_remove == AddRemove.Add)
                {
                    AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                    AddToList(event_info);
                }
                else if (add_remove == AddRemove.Remove)
                {
                    // The zone is matched by central and zone text alone. The first match is
                    // removed.
                    RemoveEventZone(CID, GetPointInfoAsEvent.Central, GetPointInfoAsEvent.Zone);
                }
                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online AR-ZToL: " + Ex.Message, true);
            }
        }
        #endregion



        #region Fault modules
        /// <summary>
        /// Clears an open or crossed fault on an input module. The module input index (0 or '0', 1,
        /// 2) together with the clear code selects the text id. Inputs 0 and 1 share ids, input 2
        /// uses its own ids, and KMA uses the same id for every input.
        /// </summary>
        private static void ResetFaultModules(byte input_modules_type, byte modules_type,int open_crossed)
        {
            try
            {
                if (open_crossed == ModulesAction.Open)
                {
                    if (input_modules_type == InputModules.Zero || input_modules_type == InputModules.ZeroHex30)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 344);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTAABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 357);
                        }
                        else if ( modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 309);
                        }
                    }
                    else if (input_modules_type == InputModules.One)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 344);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTAABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 357);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 309);
                        }
                    }
                    else if (input_modules_type == InputModules.Two)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 346);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTAABOK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 359);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 309);
                        }
                    }
                }
                else if (open_crossed == ModulesAction.Crossed)
                {
                    if (input_modules_type == InputModules.Zero || input_modules_type == InputModules.ZeroHex30)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELCROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 345);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTACROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 356);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 308);
                        }
                    }
                    else if (input_modules_type == InputModules.One)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELCROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 345);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTACROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 356);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 308);
                        }
                    }
                    else if (input_modules_type == InputModules.Two)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_RELCROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 347);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTACROK)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 358);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES, 308);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online RFM: " + Ex.Message, true);
            }
        }

        /// <summary>
        /// The counterpart for raising module faults. It uses the same input-index rules as
        /// ResetFaultModules. The fault ids here are 300 lower than the matching clear ids, for
        /// example 44 and 344.
        /// </summary>
        private static void ShowFaultModules(byte input_modules_type, byte modules_type, int open_crossed)
        {
            try
            {
                if (open_crossed == ModulesAction.Open)
                {
                    if (input_modules_type == InputModules.Zero || input_modules_type == InputModules.ZeroHex30)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 44);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 57);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 9);
                        }
                    }
                    else if (input_modules_type == InputModules.One)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 44);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 57);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 9);
                        }
                    }
                    else if (input_modules_type == InputModules.Two)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 46);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 59);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 9);
                        }
                    }
                }
                else if (open_crossed == ModulesAction.Crossed)
                {
                    if (input_modules_type == InputModules.Zero || input_modules_type == InputModules.ZeroHex30)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 45);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 56);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 8);
                        }
                    }
                    else if (input_modules_type == InputModules.One)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 45);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 56);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 8);
                        }
                    }
                    else if (input_modules_type == InputModules.Two)
                    {
                        if (modules_type == MessagesOnline.GLB_BUS_EVENT_REL_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 47);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 58);
                        }
                        else if (modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_CRU)
                        {
                            ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 8);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online SFM: " + Ex.Message, true);
            }
            
        }

       

        /// <summary>
        /// Removes the first battery entry for this panel only. Other battery entries stay in the
        /// list.
        /// </summary>
        private static void RemoveBatteryEvent(byte CID)
        {
            try
            {
            int cid = kernel.ReadAsInt(CID);
            int ListIndex = 0;
            
                // The list is changed inside foreach, so the loop has to break right after
                // RemoveItemAt.
                foreach (OnlineEvents.EventInfo Item in  GlobalVariables.Form.OnlineMode.OnlineEventsList.Items)
                {
                    if (Item.Bettery && Item.CID == CID)
                    {
                        object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                        OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                        string CON = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 355, GlobalVariables.LanguageGUI);
                        AddToLogList(CID, CI.Event + " " + CON + " " + CI.EventType + " " + ViewMessage);
                        GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                        break;
                    }
                    ListIndex++;
                }
                SetEventsToLabels();

            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception ON-REList: " + Ex.Message, true);
            }
        }
        /// <summary>
        /// status values: 0 means no battery, 1 means low and 2 means high. Any other value leaves
        /// the icon null and keeps the previous SubType.
        /// </summary>
        private static void ShowBatteryFaults(byte CID, byte address, int status, byte event_type_number, byte event_sub_type_number)
        {
            try
            {
                int class_name = GetClassName.GLB_CLASSE_AVERIES;
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                Image img = null;
                
                switch (status)
                {
                    case 0:
                        img = Resources.power_kingdom_bettery_32;
                        GetPointInfoAsEvent.SubType = 55;
                        break;
                    case 1:
                        img = Resources.power_kingdom_bettery_low_32;
                        GetPointInfoAsEvent.SubType = 15;
                        break;
                    case 2:
                        img = Resources.power_kingdom_bettery_high_32;
                        GetPointInfoAsEvent.SubType = 14;
                        break;
                }
                GlobalVariables.Form.OnlineMode.PictureBoxBatteryState.Image = img;
                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, GetPointInfoAsEvent.SubType, GlobalVariables.LanguageGUI);
                GetPointInfoAsEvent.TextLabel[0] = GetPointInfoAsEvent.Event;
                GetPointInfoAsEvent.TextLabel[1] = GetPointInfoAsEvent.EventType;

               

                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType;

                SeltaRa.Forms.Online.OnlineEvents.EventInfo event_info = new OnlineEvents.EventInfo()
                {
                    ClassName = class_name,
                    CID = CID,
                    Central = kernel.ReadByteNumberAsString(CID, ""),
                    Address = address,
                    EventTypeNumber = event_type_number,
                    EventSubTypeNumber = event_sub_type_number,
                    Bettery = true,
                    ItemImage = img,
                    JustText = ClassMessage + ": " + ViewMessage + "\nCID: " + kernel.ReadByteNumberAsString(CID, "")
                };
                AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                AddToList(event_info);
                
                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }
        /// <summary>
        /// Removes the first entry whose stored fault code equals codif and whose panel matches.
        /// Open loop (177) and overcurrent (95) also match on loop. Codes 127, 83 and 123 need a
        /// non-zero point. 106, 110, 138 and 108 match by panel only. Returns true if an entry was
        /// removed.
        /// </summary>
        private static bool RemoveBy(byte CID, string loop, string point = "", byte codif = 0)
        {
            bool ret = false;
            try
            {
                int cid = kernel.ReadAsInt(CID);
                int ListIndex = 0;
                foreach (OnlineEvents.EventInfo Item in GlobalVariables.Form.OnlineMode.OnlineEventsList.Items)
                {
                    if (Item.OpendLoop && Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_ALT_IMPE && codif == MessagesOnline.GLB_BUS_EVENT_ALT_IMPE && Item.CID == CID && Item.Loop == loop)//177
                    {
                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 381, GlobalVariables.LanguageGUI);
                        object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                        OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                        AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                        GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                        ret = true;
                        break;
                    }
                    else if (Item.Consum && Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_CONSUM && codif == MessagesOnline.GLB_BUS_EVENT_CONSUM && Item.CID == CID && Item.Loop == loop)//95
                    {
                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 313, GlobalVariables.LanguageGUI);
                        object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                        OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                        AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                        GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                        ret = true;
                        break;
                    }
                    else if (!string.IsNullOrEmpty(point) && point != "0" && Item.CID == CID && Item.Loop == loop && Item.Point == point)
                    {
                        if (Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_NOACTRELE && codif == MessagesOnline.GLB_BUS_EVENT_NOACTRELE)//127
                        {
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 343, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                        else if (Item.EventTypeNumber == 83 && codif == 83)//83
                        {
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 307, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            string Key = GetPointID(kernel.ReadByteNumberAsString(CID, ""), loop, point);
                            GlobalVariables.Form.OnlineMode.RemoveIntoMapAt(Key);
                            ret = true;
                            break;
                        }
                        else if (Item.EventTypeNumber == 123 && codif == 123)//123
                        {
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 321, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                    }
                    else
                    {
                        if (Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_AV_RED && codif == MessagesOnline.GLB_BUS_EVENT_AV_RED && Item.CID == CID)
                        {
                            int v = 0;
                            // The mains fault kind comes from markers that ShowFaults stored: 72
                            // means high (text 316) and 76 means low (text 317). Neither marker
                            // leaves v at 0.
                            if (Item.AV_RED_High == 72)
                            {
                                v = 316;
                            }
                            else if (Item.AV_RED_LOW == 76)
                            {
                                v = 317;
                            }
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, v, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                        else if (Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_AV_CHARG && codif == MessagesOnline.GLB_BUS_EVENT_AV_CHARG && Item.CID == CID)
                        {
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 320, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                        else if (Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_AV_30V && codif == MessagesOnline.GLB_BUS_EVENT_AV_30V && Item.CID == CID)
                        {
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 324, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                        else if (Item.EventTypeNumber == MessagesOnline.GLB_BUS_EVENT_AV_RELE && codif == MessagesOnline.GLB_BUS_EVENT_AV_RELE && Item.CID == CID)
                        {
                            int v = 0;
                            // The clearing text id is the fault text id plus 300, for example 19
                            // gives 319.
                            v = Item.AV_RELE_TYPE + 300;
                            ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, v, GlobalVariables.LanguageGUI);
                            object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                            OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                            AddToLogList(CID, CI.Event + " " + ViewMessage + " " + CI.EventType + " " + ViewMessage);
                            GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                            ret = true;
                            break;
                        }
                    }
                    ListIndex++;
                }
                SetEventsToLabels();
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception ON-REList: " + Ex.Message, true);
            }
            return ret;
        }
        /// <summary>
        /// Adds an entry for overcurrent or open loop. Other codes get no icon and reuse the
        /// EventType left from before.
        /// </summary>
        private static void ShowOpendLoopAndOthers(byte CID, byte loop, byte address, byte event_type_number, byte event_sub_type_number)//177 95
        {
            try
            {
                string Loop = kernel.ToINT(loop).ToString();
                Image img = null;
                int class_name = GetClassName.GLB_CLASSE_AVERIES;
                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                

                OnlineEvents.EventInfo event_info = new OnlineEvents.EventInfo();
                event_info.ClassName = class_name;
                event_info.CID = CID;
                event_info.Central = kernel.ReadByteNumberAsString(CID, "");
                event_info.Loop = Loop;
                event_info.Address = address;
                event_info.EventTypeNumber = event_type_number;
                event_info.EventSubTypeNumber = event_sub_type_number;
                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                if (event_type_number == MessagesOnline.GLB_BUS_EVENT_CONSUM)
                {
                    event_info.Consum = true;
                    img = Properties.Resources.consumo_excesivo_32;
                    GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 13, GlobalVariables.LanguageGUI);
                }
                else if (event_type_number == MessagesOnline.GLB_BUS_EVENT_ALT_IMPE)
                {
                    event_info.OpendLoop = true;
                    img = Properties.Resources.RS485_Connector;
                    GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 81, GlobalVariables.LanguageGUI);
                }
                GetPointInfoAsEvent.TextLabel[0] = GetPointInfoAsEvent.Event;
                GetPointInfoAsEvent.TextLabel[1] = GetPointInfoAsEvent.EventType;
                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType;
                event_info.ItemImage = img;
                event_info.JustText = ClassMessage + ": " + ViewMessage + "\nCID: " + kernel.ReadByteNumberAsString(CID, "") + " Loop: " + Loop;
                AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                AddToList(event_info);

                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }
        /// <summary>
        /// Adds a general fault entry. histtipus is the text id and is also stored for RemoveBy.
        /// Mains faults 16 and 17 also store the high or low marker.
        /// </summary>
        private static void ShowFaults(byte CID, byte loop, byte address, byte event_type_number, byte event_sub_type_number, int histtipus, int class_name, Image image=null)
        {
            try
            {
                string Loop = kernel.ToINT(loop).ToString();
               
                byte SN_5D_1 = 0;
                byte SN_5D_2 = 0;
                
                // The frame is indexed here before the null check below, so a null frame throws
                // here and is caught.
                if (GlobalVariables.ReceivedData.Length > 11) { SN_5D_1 = GlobalVariables.ReceivedData[11]; }
                if (GlobalVariables.ReceivedData.Length > 12) { SN_5D_2 = GlobalVariables.ReceivedData[12]; }
                GetPointInfoAsEvent.Point = kernel.OneByteToINT32ToString(SN_5D_1);

                if (GlobalVariables.ReceivedData == null)
                {
                    return;
                }
                OnlineEvents.EventInfo event_info = new OnlineEvents.EventInfo();
                event_info.ClassName = class_name;
                event_info.CID = CID;
                event_info.Central = kernel.ReadByteNumberAsString(CID, "");
                event_info.Loop = Loop;
                event_info.Point = GetPointInfoAsEvent.Point;
                event_info.Address = address;
                event_info.EventTypeNumber = event_type_number;
                event_info.EventSubTypeNumber = event_sub_type_number;
                event_info.SerialNumberHigh = SN_5D_2;
                event_info.AV_RELE_TYPE = histtipus;

                if (histtipus == 16)
                {
                    event_info.AV_RED_High = 72;
                }
                else if (histtipus == 17)
                {
                    event_info.AV_RED_LOW = 76;
                }
                GetPointInfoAsEvent.Event = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI);
                // Every fault added here is flagged as Consum. RemoveBy's overcurrent branch also
                // matches code 95, so these entries can only be removed through that branch when
                // their code is 95.
                event_info.Consum = true;
                GetPointInfoAsEvent.EventType = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, histtipus, GlobalVariables.LanguageGUI);

                GetPointInfoAsEvent.TextLabel[0] = GetPointInfoAsEvent.Event;
                GetPointInfoAsEvent.TextLabel[1] = GetPointInfoAsEvent.EventType;
                ClassMessage = GetPointInfoAsEvent.Event;
                ViewMessage = GetPointInfoAsEvent.EventType;
                event_info.ItemImage = image;
                if (!string.IsNullOrEmpty(GetPointInfoAsEvent.Point) && GetPointInfoAsEvent.Point != "0")
                {
                    event_info.JustText = ClassMessage + ": " + ViewMessage + "\nCID: " + kernel.ReadByteNumberAsString(CID, "") + " Loop: " + Loop + " Point: " + GetPointInfoAsEvent.Point;
                }
                else
                {
                    event_info.JustText = ClassMessage + ": " + ViewMessage + "\nCID: " + kernel.ReadByteNumberAsString(CID, "") + " Loop: " + Loop;
                }

                // Panel-wide faults show only the panel, not the loop.
                if (histtipus == 16 || histtipus == 17 || histtipus == 18 || histtipus == 19 || histtipus == 20 || histtipus == 24 || event_type_number == MessagesOnline.GLB_BUS_EVENT_AV_30V || event_type_number == MessagesOnline.GLB_BUS_EVENT_AV_RELE)
                {

                    event_info.JustText = ClassMessage + ": " + ViewMessage + "\nCID: " + kernel.ReadByteNumberAsString(CID, "");
                }
                if (histtipus == 20)
                {
                    event_info.Loop = string.Empty;
                    event_info.Point = string.Empty;
                }

                if (event_type_number == MessagesOnline.GLB_BUS_EVENT_AV_30V)
                {
                    event_info.Loop = string.Empty;
                    event_info.Point = string.Empty;
                }
                
                AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                AddToList(event_info);

                SetEventsToLabels();
                ClassMessage = string.Empty;
                ViewMessage = string.Empty;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online CU: " + Ex.Message, true);
            }
        }

        #endregion



        private static bool check_on_cid(byte cid)
        {
            // Compares each connected ID as an integer against the byte read by kernel.ReadAsInt.
            foreach (int s in GlobalVariables.CIDListIsConnectedAsOnline)
            {
                if (s == kernel.ReadAsInt(cid))
                {
                    return true;
                }
            }
            return false;
        }

        public class MessagesOnline
        {
            /// <summary>
            /// Confirmation communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_CONFRELE = 0x43;

            /// <summary>
            /// Event communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_EVENT = 0x56;

            /// <summary>
            /// Order communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_ORDENS = 0x52;

            /// <summary>
            /// Boot communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_BOOT = 0x42;

            /// <summary>
            /// (GLB_TIPMIS_RESNOA) Reset communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_RESNOA = 0x3f;

            /// <summary>
            /// (GLB_TIPMIS_RES_OK) Reset communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_RES_OK = 0x4b;

            #region Online Communications
            public const byte GLB_TIPMIS_RESERR = 0x45;
            #endregion

            

            #region Online Communications
            /// <summary>
            /// Eliminar communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_ANU = 0x4e;

            /// <summary>
            /// Confirmation communication message between CIE and PSS-INV. (Upgrade to PSS-INV with PSS-IHM)
            /// </summary>
            public const byte GLB_TIPMIS_RES_PC = 0x50;





            #endregion

            #region Orden Communications

            public const byte GLB_BUS_ORDEN_INICONF = 0x30;
            public const byte GLB_BUS_ORDEN_FICONF = 0x31;
            public const byte GLB_BUS_ORDEN_CFGBUCL = 0x32;
            public const byte GLB_BUS_ORDEN_MONITOR = 0x33;
            public const byte GLB_BUS_ORDEN_FINMONI = 0x34;
            public const byte GLB_BUS_ORDEN_BORRBUC = 0x35;
            public const byte GLB_BUS_ORDEN_BORRPUN = 0x36;
            public const byte GLB_BUS_ORDEN_SENSBUC = 0x37;
            public const byte GLB_BUS_ORDEN_ASKPARP = 0x38;
            public const byte GLB_BUS_ORDEN_SENSPTO = 0x39;
            public const byte GLB_BUS_ORDEN_SECUNDA = 0x3a;
            public const byte GLB_BUS_ORDEN_LED_ON = 0x3b;
            public const byte GLB_BUS_ORDEN_LED_OFF = 0x3c;
            public const byte GLB_BUS_ORDEN_RESET_P = 0x3d;
            public const byte GLB_BUS_ORDEN_RELE_ON = 0x3e;
            public const byte GLB_BUS_ORDEN_RELE_OF = 0x3f;
            public const byte GLB_BUS_ORDEN_PUNT_OF = 0x40;
            public const byte GLB_BUS_ORDEN_PUNT_ON = 0x41;
            public const byte GLB_BUS_ORDEN_CFG_NS = 0x42;
            public const byte GLB_BUS_ORDEN_INI_SND_CNF = 0x43;
            public const byte GLB_BUS_ORDEN_FI_SND_CNF = 0x44;
            public const byte GLB_BUS_ORDEN_SND_CNF_PUN = 0x45;
            public const byte GLB_BUS_ORDEN_INI_RCV_PUN = 0x46;
            public const byte GLB_BUS_ORDEN_FI_RCV_PUN = 0x47;
            public const byte GLB_BUS_ORDEN_CONF_PUN = 0x48;
            public const byte GLB_BUS_ORDEN_ASK_NS_CONF = 0x49;
            public const byte GLB_BUS_ORDEN_ASK_NS_NOCON = 0x4a;
            public const byte GLB_BUS_ORDEN_CFG_NUMBUC = 0x4b;
            public const byte GLB_BUS_ORDEN_ZONANU = 0x4c;
            public const byte GLB_BUS_ORDEN_ZONASERV = 0x4d;
            public const byte GLB_BUS_ORDEN_BUC_NUMPUNTS = 0x4e;
            public const byte GLB_BUS_ORDEN_BORRBUC_PC = 0x4f;
            public const byte GLB_BUS_ORDEN_RST_GEN = 0x50;
            public const byte GLB_BUS_ORDEN_SND_TECLA =0x51;//81
            /// <summary>
            /// 79
            /// </summary>
            public const byte GLB_BUS_ORDEN_SND_TECLA_NEW = 0x4f ;

            
            public const byte GLB_BUS_ORDEN_RECVDATE = 0x52;//82
            public const byte GLB_BUS_ORDEN_TX_ZONA = 0x53;
            public const byte GLB_BUS_ORDEN_REAR_AV = 0x54;
            public const byte GLB_BUS_ORDEN_NUMPUN_NCNF = 0x55;
            public const byte GLB_BUS_ORDEN_SEND_DATE = 0x56;

            public const byte GLB_BUS_ERROR_NOMONT = 0x46;
            public const byte GLB_BUS_ERROR_ANULADO = 0x47;
            public const byte GLB_BUS_ERROR_NO_RELE = 0x48;
            public const byte GLB_BUS_ERROR_NO_DETE = 0x49;
            public const byte GLB_BUS_ERROR_NO_DET2 = 0x4a;
            public const byte GLB_BUS_ERROR_NO_MDA = 0x4b;
            public const byte GLB_BUS_ERROR_NOMDAM2 = 0x4c;
            public const byte GLB_BUS_ERROR_NO_CTFA = 0x4d;
            public const byte GLB_BUS_ERROR_NO_CTBU = 0x4e;
            public const byte GLB_BUS_ERROR_CRUZADO = 0x4f;
            public const byte GLB_BUS_ERROR_ABIERTO = 0x50;
            public const byte GLB_BUS_ERROR_AVERIA = 0x53;

            public const byte GLB_BUS_EVENT_PTOCONF = 0x51;
            public const byte GLB_BUS_EVENT_PTOBORR = 0x52;
            public const byte GLB_BUS_EVENT_PUNT_NC = 0x53;
            public const byte GLB_BUS_EVENT_BUCL_NC = 0x54;
            public const byte GLB_BUS_EVENT_INCENDI = 0x55;
            public const byte GLB_BUS_EVENT_NO_INCE = 0x56;
            public const byte GLB_BUS_EVENT_PULSADO = 0x57;
            public const byte GLB_BUS_EVENT_NO_PULS = 0x58;
            public const byte GLB_BUS_EVENT_RESET = 0x59;
            public const byte GLB_BUS_EVENT_KMA_ABI = 0x5a;
            public const byte GLB_BUS_EVENT_KMA_CRU = 0x5b;
            public const byte GLB_BUS_EVENT_REL_ABI = 0x5c;
            public const byte GLB_BUS_EVENT_REL_CRU = 0x5d;
            public const byte GLB_BUS_EVENT_REL_24V = 0x5e;
            public const byte GLB_BUS_EVENT_CONSUM = 0x5f;
            public const byte GLB_BUS_EVENT_FUS_TER = 0x60;
            public const byte GLB_BUS_EVENT_KMAABOK = 0x61;
            public const byte GLB_BUS_EVENT_KMACROK = 0x62;
            public const byte GLB_BUS_EVENT_RELCROK = 0x63;
            public const byte GLB_BUS_EVENT_RELABOK = 0x64;
            public const byte GLB_BUS_EVENT_REL24OK = 0x65;
            public const byte GLB_BUS_EVENT_CONSUOK = 0x66;
            public const byte GLB_BUS_EVENT_FSTEROK = 0x67;
            public const byte GLB_BUS_EVENT_AV_BAT = 0x68;
            public const byte GLB_BUS_EVENT_BAT_OK = 0x69;
            public const byte GLB_BUS_EVENT_AV_RED = 0x6a;
            public const byte GLB_BUS_EVENT_RED_OK = 0x6b;
            public const byte GLB_BUS_EVENT_AV_RELE = 0x6c;
            public const byte GLB_BUS_EVENT_RELE_OK = 0x6d;
            public const byte GLB_BUS_EVENT_AV_CHARG = 0x6e;
            public const byte GLB_BUS_EVENT_NO_AV_CHARG = 0x6f;
            public const byte GLB_BUS_EVENT_ACT = 0x70;
            public const byte GLB_BUS_EVENT_DESACT = 0x71;
            public const byte GLB_BUS_EVENT_NOCOM = 0x72;
            public const byte GLB_BUS_EVENT_CNOCOM = 0x73;
            public const byte GLB_BUS_ORDEN_BLINKON = 0x74;
            public const byte GLB_BUS_ORDEN_BLINKOF = 0x75;
            public const byte GLB_BUS_ORDEN_SENSTIP = 0x76;
            public const byte GLB_BUS_ORDEN_ETIREPT = 0x77;
            public const byte GLB_BUS_EVENT_INCENDI_NS = 0x78;
            public const byte GLB_BUS_EVENT_NO_INCE_NS = 0x79;
            public const byte GLB_BUS_EVENT_AV_TECNICA = 0x7B;
            public const byte GLB_BUS_EVENT_AV_TECOK = 0x7C;
            public const byte GLB_BUS_EVENT_NO_ALARM = 0x7D;
            public const byte GLB_BUS_EVENT_NO_AVERIA = 0x7E;
            public const byte GLB_BUS_EVENT_NOACTRELE = 0x7F;
            public const byte GLB_BUS_EVENT_PULS_DR = 0x80;
            public const byte GLB_BUS_EVENT_PULS_PR = 0x81;
            public const byte GLB_BUS_EVENT_ANULADA = 0x82;
            public const byte GLB_BUS_EVENT_SUC = 0x83;
            public const byte GLB_BUS_ORDEN_TIPREL = 0x84;
            public const byte GLB_BUS_EVENT_SICON = 0x85;
            public const byte GLB_BUS_ORDEN_WAIT_RESET = 0x86;
            public const byte GLB_BUS_ORDEN_ASK_SENS = 0x87;
            public const byte GLB_BUS_ORDEN_AUTOCONF = 0x88;
            public const byte GLB_BUS_EVENT_CTRNOCOM = 0x89;
            public const byte GLB_BUS_EVENT_AV_30V = 0x8A;
            public const byte GLB_BUS_EVENT_NO_AV_30V = 0x8B;
            public const byte GLB_BUS_EVENT_RPTNOCOM = 0x8C;
            public const byte GLB_BUS_EVENT_NO_ANULADA = 0x8D;
            public const byte GLB_BUS_EVENT_MSTA_CRU = 0x8E;
            public const byte GLB_BUS_EVENT_MSTA_ABI = 0x8F;
            public const byte GLB_BUS_EVENT_MSTACROK = 0x90;
            public const byte GLB_BUS_EVENT_MSTAABOK = 0x91;
            public const byte GLB_BUS_ORDEN_MONIT = 0x92;
            public const byte GLB_BUS_ORDEN_MOD_PRU = 0x93;
            public const byte GLB_BUS_ORDEN_PRU_GEN_ON = 0x94;
            public const byte GLB_BUS_ORDEN_PRU_GEN_OFF = 0x95;
            public const byte GLB_BUS_ORDEN_PRU_ZON_ON = 0x96;
            public const byte GLB_BUS_ORDEN_PRU_ZON_OFF = 0x97;
            public const byte GLB_BUS_EVENT_INCENDI_PRU = 0x98;
            public const byte GLB_BUS_EVENT_NO_INCE_PRU = 0x99;
            public const byte GLB_BUS_EVENT_INCENDI_NS_PRU = 0x9A;
            public const byte GLB_BUS_EVENT_NO_INCE_NS_PRU = 0x9B;
            public const byte GLB_BUS_EVENT_PULS_PR_OFF = 0x9C;
            public const byte GLB_BUS_ORDEN_DIA_NOCHE = 0x9D;
            public const byte GLB_BUS_ORDEN_AUTOEV = 0x9E;
            public const byte GLB_BUS_ORDEN_SIR_ANU = 0xA7;
            public const byte GLB_BUS_ORDEN_AVE_ANU = 0xA8;
            public const byte GLB_BUS_ORDEN_SIR_HAB = 0xA9;
            public const byte GLB_BUS_ORDEN_AVE_HAB = 0xAA;
            public const byte GLB_BUS_EVENT_REDNOCOM = 0xAF;

            public const byte GLB_BUS_EVENT_ALT_IMPE = 0xB1;//177
            public const byte GLB_BUS_EVENT_ALT_IMPEOK = 0xB2;

            public const byte GLB_BUS_EVENT_DCO_AVE = 0xB3;
            public const byte GLB_BUS_EVENT_DCO_AVE_OK = 0xB4;
            public const byte GLB_BUS_EVENT_LPG_AVE = 0xB5;
            public const byte GLB_BUS_EVENT_LPG_AVE_OK = 0xB6;

            public const byte GLB_BUS_EVENT_CONTACT_ID= 0xBC;
            #endregion
        }

        /// <summary>
        /// One-based field positions, listed in frame order.
        /// </summary>
        public class PositionOnlineMessage
        {
            public const int GLB_POS_CEN = 1;
            public const int GLB_POS_ZON = 2;
            public const int GLB_POS_ADR = 3;
            public const int GLB_POS_MSG = 4;
            public const int GLB_POS_COD = 5;
            public const int GLB_POS_BUC = 6;
            public const int GLB_POS_PUN = 7;
            public const int GLB_POS_TIP = 8;
            public const int GLB_POS_NSH = 9;
            public const int GLB_POS_NSL = 10;
        }
        public class TypeMessagesHistory
        {
			public const int GLB_VAL_RESET= 29;
			public const int GLB_VAL_MODE_MANUAL= 30;
			public const int GLB_VAL_SENSE_RETARD = 20;
			public const int GLB_VAL_PARO_SIRENES = 33;
			public const int GLB_VAL_EVACUACIO = 34;
			public const int GLB_VAL_BUCLE_OBERT = 81;
			public const int GLB_VAL_MODE_PROVES = 90;
			public const int GLB_VAL_NC_TECNICA = 93;
			public const int GLB_VAL_NC_DET_ESCL = 91;
			public const int GLB_VAL_NC_POLS_ESCL = 92;
			public const int GLB_VAL_MP_NC_TECNICA = 96;
			public const int GLB_VAL_MP_NC_DET_ESCL = 94;
			public const int GLB_VAL_MP_NC_PULS_ESCL = 95;
			public const int GLB_VAL_AUTOEVAC = 97;
			public const int GLB_VAL_REARME_GENERAL = 89;

            public const int GLB_VAL_ERROR_FI_COM = 98;
            public const int GLB_VAL_CONTACT_ID = 99;

			public const int GLB_BUCLE_MODE_MANUAL= 56;
			public const int GLB_BUCLE_SENSE_RETARD= 51;
			public const int GLB_BUCLE_PARO_SIRENES = 55;
			public const int GLB_BUCLE_EVACUACIO= 59;
            public const int GLB_BUCLE_AUTOEVAC = 49;
            public const int GLB_BUCLE_COMREDCENTRALS = 175;
            public const int GLB_PUNT_COMREDCENTRALS = 48;
			
			public const int GLB_FALLO_COMM_CONTROLADORA = 23;	
			public const int GLB_FALLO_COMM_REPETIDORA = 77;	
        
        
        }
        public class GetClassName
        {
            public const int GLB_CLASS_ALL = 100;
            public const int GLB_CLASSE_ALARMES = 0;
            public const int GLB_CLASSE_AVERIES = 1;
            public const int GLB_CLASSE_ANULADES = 2;
            public const int GLB_CLASSE_DISPAROS = 3;
            public const int GLB_CLASSE_ALARMES_NS = 4;
            public const int GLB_CLASSE_ALARMES_EN_PROVES = 5;
            public const int GLB_CLASSE_ALARMES_EN_PROVES_NS = 6;

            /// <summary>
            /// Alarm by zone and test mode share class value 7.
            /// </summary>
            public const int GLB_CLASSE_ALARMES_GEN_ZON = 7;
            public const int GLB_CLASSE_EN_PROVES = 7;


            public const int GLB_CLASSE_NO_DISPONIBLE = 8;
        }



        /// <summary>
        /// Remove and Ok share the value 1.
        /// </summary>
        public class AddRemove
        {
            public const int Add = 0;
            public const int Remove = 1;
            public const int Unknown = -1;
            public const int Ok = 1;
        }

        public class InputModules
        {
            public const byte Zero = 0x00;
            public const byte One = 0x01;
            public const byte Two = 0x02;
            public const byte ZeroHex30 = 0x30;
        }

        public class ImageEvents
        {
            public static Image Pucay_Opend = Properties.Resources.pucay_opend_128;
        }



        public class ModulesAction
        {
            public const int Open = 0x01;
            public const int Crossed = 0x02;
        }


        public class TypeOfPointIntoEvents
        {
            public const byte EVENTS_HUMO = 0x26;
            public const byte EVENTS_TEMPERATURA = 0x27;
            public const byte EVENTS_PULSADOR = 0x28;
            public const byte EVENTS_ALARMA_TECNICA = 0x29;

            public const byte EVENTS_DETECTOR_ESCLAVO = 0x30;
            public const byte EVENTS_PULSADOR_ESCLAVO = 0x31;

        }
        public class EventTypes
        {
            public const byte BUS_CFA_HI = 0x48;
            public const byte BUS_CFA_LOW = 0x4c;
            public const byte BUS_CFA_NO = 0x4d;
            public const byte BUS_CFA_R = 0x31;
            public const byte BUS_CFA_R1 = 0x31;
            public const byte BUS_CFA_R2 = 0x32;
            public const byte BUS_CFA_R3 = 0x33;
            public const byte BUS_CFA_CO = 0x4F;
            public const byte BUS_CFA_CC = 0x43;

        }
        /// <summary>
        /// Shared scratch record for the event being processed. Everything here is static, so
        /// processing must stay on one frame at a time.
        /// </summary>
        public class GetPointInfoAsEvent
        {
            public static string Event { get; set; }
            public static string EventType { get; set; }
            public static string Central { get; set; }
            public static string Loop { get; set; }
            public static string Point { get; set; }
            public static string Relay { get; set; }
            public static string RelayType { get; set; }
            public static string ProgrammingNumber { get; set; }
            public static string Label { get; set; }
            public static string PointType { get; set; }
            public static string Zone { get; set; }
            public static string ZoneLabel { get; set; }
            public static byte codif { get; set; }
            public static byte SerialNumberHigh { get; set; }
            public static byte SerialNumberLow { get; set; }
            public static int SubType { get; set; }
            public static string[] TextLabel = new string[10];
        }


        
        private static void AddToLogList(byte CID, string input)
        {
            // Each log line is numbered with the list count before the add. The file copy uses the
            // count after the add, so the two numbers differ by one.
            string Central = kernel.ReadAsInt(CID).ToString("00");
            string b = DateTime.Now.ToString("dd/MM/yyyy H:mm:ss");
            int c = 0;
            // The null check guards only the count. The Add on the next line still needs
            // ListLogger.
            if (GlobalVariables.Form.OnlineMode.ListLogger != null)
            {
                c = GlobalVariables.Form.OnlineMode.ListLogger.Items.Count;
            }
            GlobalVariables.Form.OnlineMode.ListLogger.Items.Add("CID: " + Central +" " + c.ToString("00000") + " " +b+ " " + input);

            c = GlobalVariables.Form.OnlineMode.ListLogger.Items.Count;
            GlobalVariables.Form.OnlineMode.ListLogger.SelectedIndex = c - 1;
            write_log("CID: " + Central +" " + c.ToString("00000") + " " + b + " " + input);
        }

        /// <summary>
        /// Updates the first, last and total labels through the threading helper so that calls from
        /// off the UI thread are safe. With one entry, the last label is cleared instead of
        /// repeating the first.
        /// </summary>
        public static void SetEventsToLabels()
        {
            try
            {
                int Count = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items.Count;
                if (Count > 0)
                {
                    ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelFirstEvent, GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[0].ToString(), false);
                    if (Count - 1 > 0)
                    {
                        ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelLastEvent, GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[Count - 1].ToString(), false);
                    }
                    else
                    {
                        ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelLastEvent, "", false);
                    }
                }
                else
                {
                    ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelFirstEvent, "", false);
                    ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelLastEvent, "", false);
                }
                ThreadingHandle.InvokeText(GlobalVariables.Form.OnlineMode.LabelGetTotalEvents, Count.ToString(), false);
            }
            catch (Exception e)
            {
                SeltaRa.GlobalFunctions.OnDebug("Exception ON-SETL: " + e.Message, true);
            }
        }

        private static void CreateNewDirectory(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    DirectoryInfo Di = Directory.CreateDirectory(path);
                }
            }
            catch (IOException ex)
            {
                GlobalFunctions.OnDebug("Exception ON-REList: " + ex.Message, true);
            }
        }

        private static void write_log(string log_messagee)
        {
            try
            {
                // Each day writes to its own file, named for example
                // log\\events_log\\05_03_2024.txt. The path is relative to the working directory.
                string dt = DateTime.Now.ToString("dddd, dd/MM/yyyy hh:mm:ss tt");
                string TDT = DateTime.Now.ToString("dd_MM_yyyy");
                CreateNewDirectory("log\\"+"\\events_log");
                string path = "log\\" + "\\events_log\\" + TDT + ".txt";
                File.AppendAllText(path, log_messagee+ " in "+ dt + Environment.NewLine);
            }
            catch (Exception)
            {
                GlobalFunctions.OnDebug("can't write to error log", true);
            }
        }


        /// <summary>
        /// Removes the first list entry that matches the decoded point. Unknown equal to -1 logs a
        /// "cleared" text, with id 407 unless message_by_number is given. Any other value logs the
        /// current message. The camera for that point is stopped if it is the one showing.
        /// </summary>
        private static void RemoveEvent(byte CID,string Central, string Loop, string Point, int Unknown,int message_by_number=0,byte PointTypeNumber=0, byte SerialNumberHigh=0, byte SerialNumberLow=0, bool IsRelay=false, string Relay_Input_A="", string Relay_Input_B="",int class_name=-1)
        {
            try
            {
                GlobalFunctions.OnDebug("-----------------------RemoveEvent------------------------", true);
                int ListIndex = 0;
                string serial = "";
                PointSerial(SerialNumberHigh, SerialNumberLow, out serial);
                GlobalFunctions.OnDebug("-----------serial: "+serial, true);
                foreach (OnlineEvents.EventInfo Item in GlobalVariables.Form.OnlineMode.OnlineEventsList.ListEventInfo)
                {
                    bool c = false;
                    // Point type matches either by raw byte or by its parsed value, so that both
                    // ASCII and numeric forms compare equal.
                    c = Item.Central == Central && Item.Loop == Loop && Item.Point == Point && (Item.PointTypeNumber == PointTypeNumber || kernel.ReadAsInt(Item.PointTypeNumber) == kernel.ReadAsInt(PointTypeNumber));
                    if (IsRelay)
                    {
                        c = Item.Central == Central && Item.Loop == Loop && Item.Point == Point && Item.PointTypeNumber == PointTypeNumber && Item.Relay_Input_A == Relay_Input_A && Item.Relay_Input_B == Relay_Input_B;
                    }

                    // When central, loop, point, serial and class all match, the condition reduces
                    // to central, loop and serial, so that point-type differences are ignored.
                    if (Item.Central == Central && Item.Loop == Loop && Item.ProgrammingNumber == serial && Item.Point == Point && Item.ClassName == class_name)
                    {
                        GlobalFunctions.OnDebug("-----condition-----", true);
                        c = (Item.Central == Central && Item.Loop == Loop && Item.ProgrammingNumber == serial);
                    }

                    if (c)
                    {
                        string ID = GetPointID(Central, Loop, Point);
                        string CameraID = GetPointCameraID(ID);
                        string CameraIP = GetCameraIP(CameraID);
                        CameraPanelViewer C = GlobalVariables.Form.OnlineMode.CameraPanelViewer;
                        if (C.IP == CameraIP) C.StopNow();
                        // The item is indexed by its position in ListEventInfo. This assumes Items
                        // and ListEventInfo are in the same order.
                        object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                        OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                        if (Unknown == AddRemove.Unknown)
                        {
                            string M = "";
                            if (message_by_number == 0)
                            {
                                M = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 407, GlobalVariables.LanguageGUI);
                            }
                            else
                            {
                                M = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, message_by_number, GlobalVariables.LanguageGUI);
                            }
                            
                            AddToLogList(CID, CI.Event + " " + M + " " + CI.EventType + " " + ViewMessage);
                        }
                        else
                        {
                            AddToLogList(CID, ClassMessage + " " + ViewMessage);
                        }

                        GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                        GlobalVariables.Form.OnlineMode.RemoveIntoMapAt(ID);

                        break;
                    }
                    ListIndex++;
                }
               
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception ON-REList: " + Ex.Message, true);
            }
        }

        private static void RemoveEventZone(byte CID, string Central, string Zone)
        {
            try
            {
                int ListIndex = 0;
                foreach (OnlineEvents.EventInfo Item in GlobalVariables.Form.OnlineMode.OnlineEventsList.Items)
                {
                    if (Item.Central == Central && Item.Zone == Zone)
                    {
                        object ItemObject = GlobalVariables.Form.OnlineMode.OnlineEventsList.Items[ListIndex];
                        OnlineEvents.EventInfo CI = (ItemObject as OnlineEvents.EventInfo);
                        AddToLogList(CID, ClassMessage + " " + ViewMessage);
                        GlobalVariables.Form.OnlineMode.OnlineEventsList.RemoveItemAt(ListIndex);
                        break;
                    }
                    ListIndex++;
                }


            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception ON-REZoneOFList: " + Ex.Message, true);
            }
        }

        private static string GetZoneLabel(string CID, string Zone)
        {
            
            try{
            DataRow[] dr = null;


            if (SQLiteDBC.Tables.Zones != null && SQLiteDBC.Tables.Zones.Rows.Count > 0)
            {
                dr = SQLiteDBC.Tables.Zones.Select();
                if (dr.Any())
                {
                    foreach (DataRow r in dr)
                    {
                        string c = r["central_number"].ToString();
                        string z = r["zone_number"].ToString();
                        if (c == CID && z == Zone)
                        {
                            return r["label_name"].ToString();

                        }
                    }
                }

            }
            
        }
        catch (Exception Ex)
        {
            GlobalFunctions.OnDebug("Exception OC-GZL: " + Ex.Message, true);
        }

            return "";
        }
        private static string GetZoneID(string CID, string Zone)
        {
            
            try{
            DataRow[] dr = null;

            if (SQLiteDBC.Tables.Zones != null && SQLiteDBC.Tables.Zones.Rows.Count > 0)
            {
                dr = SQLiteDBC.Tables.Zones.Select("central_number = '" + CID + "' AND zone_number = '" + Zone + "'");
                if (dr.Any())
                {

                    return dr.FirstOrDefault()["id"].ToString();
                }
            }
            
        }
        catch (Exception Ex)
        {
            GlobalFunctions.OnDebug("Exception OC-GZID: " + Ex.Message, true);
        }

            return "";
        }

        /// <summary>
        /// Joins two bytes into a five-digit number, for example 0x01 and 0x2C give 256 + 44 = 300,
        /// written as "00300".
        /// </summary>
        private static void PointSerial(byte Upper, byte Lower, out string Serial)
        {
            GlobalFunctions.OnDebug("PointSerial: " + kernel.OneByteToHex(Upper) + "  | " + kernel.OneByteToHex(Lower), true);
            Serial = "";
            try
            {
                int High = Upper & 0xFF;
                int Low = Lower & 0xFF;
                int Number = High * 256 + Low;
                Serial = Number.ToString("D5");
                GlobalFunctions.OnDebug("Serial: " + Serial, true);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception On-SN 0x00000000: " + Ex.Message);
            }
        }

        private static string GetPointLabel(string CID, string LOOP, string POINT)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string p = r["point_number"].ToString();
                            if (c == CID && l == LOOP && p == POINT)
                            {
                                return r["label_name"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPL: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetPointID(string CID, string LOOP, string POINT)
        {
            try
            {
                string query = "central_number = '" + CID + "' AND loop_number = '" + LOOP + "' AND point_number = '" + POINT + "'";
                GlobalFunctions.OnDebug("query: " + query, true);
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select(query);
                    if (dr.Any())
                    {
                        return dr.FirstOrDefault()["id"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPL: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetPointType(string CID, string LOOP, string POINT)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select("central_number = '" + CID + "' AND loop_number = '" + LOOP + "' AND point_number = '" + POINT + "'");
                    if (dr.Any())
                    {
                        return dr.FirstOrDefault()["points_type"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPT: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetRelayLabel(string CID, string LOOP, string RELAY)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Relays != null && SQLiteDBC.Tables.Relays.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Relays.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string rl = r["relay_number"].ToString();
                            if (c == CID && l == LOOP && rl == RELAY)
                            {
                                return r["label_name"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GRL: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetRelayType(string CID, string LOOP, string RELAY)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Relays != null && SQLiteDBC.Tables.Relays.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Relays.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string rl = r["relay_number"].ToString();
                            if (c == CID && l == LOOP && rl == RELAY)
                            {
                                return r["relay_type"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GRL: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetRelayID(string CID, string LOOP, string RELAY)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select("central_number = '" + CID + "' AND loop_number = '" + LOOP + "' AND relay_number = '" + RELAY + "'");
                    if (dr.Any())
                    {
                        return dr.FirstOrDefault()["id"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GRID: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetRelayPointNumber(string CID, string LOOP, string RELAY)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Relays != null && SQLiteDBC.Tables.Relays.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Relays.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string rl = r["relay_number"].ToString();
                            if (c == CID && l == LOOP && rl == RELAY)
                            {
                                return r["point_number"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GRL: " + Ex.Message, true);
            }
            return "";
        }

        private static string GetCameraIP(string ID)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Camera_Settings != null && SQLiteDBC.Tables.Camera_Settings.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Camera_Settings.Select("id=" + ID);
                    if (dr.Any())
                    {
                        return dr.FirstOrDefault()["ip"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GCIP: " + Ex.Message, true);
            }
            return "";
        }

        /// <summary>
        /// camera_autoplay chooses which of the three cameras to use. When there is no map row or
        /// autoplay is off, "0" is returned. An empty table returns "".
        /// </summary>
        private static string GetPointCameraID(string ID)
        {
            try
            {
                DataRow[] dr = null;
                // Returns "" here, but the no-match case below returns "0". GetCameraIP builds its
                // filter from either value.
                if (SQLiteDBC.Tables.Icon_Map == null || SQLiteDBC.Tables.Icon_Map.Rows.Count <= 0)
                {
                    return "";
                }
                dr = SQLiteDBC.Tables.Icon_Map.Select("point_id='" + ID + "'");
                if (dr.Any())
                {
                    DataRow r = dr.FirstOrDefault();
                    string autoplay = r["camera_autoplay"].ToString();
                    if (autoplay == "1")
                    {
                        return r["camera_id_01"].ToString();
                    }
                    if (autoplay == "2")
                    {
                        return r["camera_id_02"].ToString();
                    }
                    if (autoplay == "3")
                    {
                        return r["camera_id_03"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPCID: " + Ex.Message, true);
            }
            return "0";
        }

        private static Image GetTypeImage(string CID, string LOOP, string POINT)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string p = r["point_number"].ToString();
                            if (c == CID && l == LOOP && p == POINT)
                            {
                                string type = r["points_type"].ToString();
                                return PointsList.GetImage.ToImage(type);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPL: " + Ex.Message, true);
            }
            return null;
        }

        private static string GetSerialNumber(string CID, string LOOP, string POINT)
        {
            try
            {
                DataRow[] dr = null;
                if (SQLiteDBC.Tables.Points != null && SQLiteDBC.Tables.Points.Rows.Count > 0)
                {
                    dr = SQLiteDBC.Tables.Points.Select();
                    if (dr.Any())
                    {
                        foreach (DataRow r in dr)
                        {
                            string c = r["central_number"].ToString();
                            string l = r["loop_number"].ToString();
                            string p = r["point_number"].ToString();
                            if (c == CID && l == LOOP && p == POINT)
                            {
                                return kernel.StrTo5D(kernel.ToINT(r["programming_number"].ToString()));
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception OC-GPL: " + Ex.Message, true);
            }
            return "";
        }

        /// <summary>
        /// Maps the point-type bytes 0x26 to 0x31 onto subtype text ids 1 to 6. Unknown types give
        /// 0.
        /// </summary>
        private static int GetPointTypeBySub(byte point_type)
        {
            int sub = 0;
            switch (point_type)
            {
                case TypeOfPointIntoEvents.EVENTS_HUMO:
                    sub = 1;
                    break;
                case TypeOfPointIntoEvents.EVENTS_TEMPERATURA:
                    sub = 2;
                    break;
                case TypeOfPointIntoEvents.EVENTS_PULSADOR:
                    sub = 3;
                    break;
                case TypeOfPointIntoEvents.EVENTS_ALARMA_TECNICA:
                    sub = 4;
                    break;
                case TypeOfPointIntoEvents.EVENTS_DETECTOR_ESCLAVO:
                    sub = 5;
                    break;
                case TypeOfPointIntoEvents.EVENTS_PULSADOR_ESCLAVO:
                    sub = 6;
                    break;
            }
            return sub;
        }

        /// <summary>
        /// Looks up the text for id in the given table and language column. A negative id, an empty
        /// language, an unknown table or a missing row all return "".
        /// </summary>
        public static string GetLanguageValue(string table, int id, string language)
        {
            string Value = "";
            if (id < 0 || string.IsNullOrEmpty(language))
            {
                return "";
            }
            try
            {
                DataTable Table = null;
                switch (table)
                {
                    case "histclasse":
                        Table = SQLiteDBC.Tables.histclasse;
                        break;
                    case "histtipus":
                        Table = SQLiteDBC.Tables.histtipus;
                        break;
                    case "historial":
                        Table = SQLiteDBC.Tables.historial;
                        break;
                    default:
                        return Value;
                }
                if (Table == null || Table.Rows.Count <= 0)
                {
                    return Value;
                }
                DataRow[] dr = Table.Select("id=" + id);
                if (dr.Any())
                {
                    DataRow r = dr.FirstOrDefault();
                    if (r != null)
                    {
                        Value = r[language].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception On-SL 0x00000001: " + Ex.Message);
            }
            return Value;
        }

        private static void PucayShowHide(bool show)
        {
            if (GlobalVariables.Form.OnlineMode.IsDisposed)
            {
                return;
            }
            if (show)
            {
                GlobalVariables.Form.OnlineMode.PictureBoxShowEvent.Image = ImageEvents.Pucay_Opend;
            }
            else
            {
                GlobalVariables.Form.OnlineMode.PictureBoxShowEvent.Image = null;
            }
        }
        
        /// <summary>
        /// True for the fault codes that carry the module type in the Tip byte.
        /// </summary>
        public static bool CheckModules(byte modules_type)
        {
            try
            {
                if (modules_type == MessagesOnline.GLB_BUS_EVENT_AV_TECNICA || modules_type == MessagesOnline.GLB_BUS_EVENT_REL_24V ||
                    modules_type == MessagesOnline.GLB_BUS_EVENT_REL_ABI || modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_ABI || modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_ABI ||
                    modules_type == MessagesOnline.GLB_BUS_EVENT_REL_CRU || modules_type == MessagesOnline.GLB_BUS_EVENT_MSTA_CRU || modules_type == MessagesOnline.GLB_BUS_EVENT_KMA_CRU)
                {
                    return true;
                }
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception Online SFM: " + Ex.Message, true);
            }
            return false;
        }
        
        /// <summary>
        /// Check messages that came it from BUS.
        /// </summary>
        public static bool ApplicationOnlineMessageEvents(byte[] DataReceived = null)
        {
            // Entry point for one received frame. It always returns false; callers cannot use the
            // result to tell whether anything was handled. The frame is read from
            // GlobalVariables.ReceivedData and the DataReceived argument is not used.
            try
            {
                // Static message state left over from the previous frame is cleared first, so text
                // from an earlier event cannot leak into this one.
                CleanUp();
                if (GlobalVariables.ReceivedData == null)
                {
                    return false;
                }
                string _RelayMessage = "";
                byte CID = 0;
                byte M_TipMis = 0;
                byte Adr = 0;
                byte msg = 0;
                byte Buc = 0;
                byte Pun = 0;
                byte Tip = 0;
                byte Cod = 0;

                if (GlobalVariables.ReceivedData.Length > 1) { CID = GlobalVariables.ReceivedData[1]; }
                if (GlobalVariables.ReceivedData.Length > 7) { Adr = GlobalVariables.ReceivedData[7]; }
                // The same byte at index 7 is read both as the address and as the relay selector.
                // The relay switch below compares it against 0x31 to 0x33.
                if (GlobalVariables.ReceivedData.Length > 7) { IsRelay = GlobalVariables.ReceivedData[7]; }
                if (GlobalVariables.ReceivedData.Length > 8) { M_TipMis = GlobalVariables.ReceivedData[8]; }
                if (GlobalVariables.ReceivedData.Length > 9) { msg = GlobalVariables.ReceivedData[9]; }
                if (GlobalVariables.ReceivedData.Length > 10) { Buc = GlobalVariables.ReceivedData[10]; }
                if (GlobalVariables.ReceivedData.Length > 11) { Pun = GlobalVariables.ReceivedData[11]; }
                if (GlobalVariables.ReceivedData.Length > 12) { Tip = GlobalVariables.ReceivedData[12]; }
                if (GlobalVariables.ReceivedData.Length > 14) { Cod = GlobalVariables.ReceivedData[14]; }


                byte LOAD = 0;
                byte TOTAL_ITEM = 0;
                // The load counters are read only from frames longer than 17 bytes. Shorter frames
                // leave LOAD at 0, so they never update the wait form.
                if (GlobalVariables.ReceivedData.Length > 17) { LOAD = GlobalVariables.ReceivedData[4]; }
                // Index 14 is read again here as the total item count. It is the same byte that
                // was read as Cod above.
                if (GlobalVariables.ReceivedData.Length > 17) { TOTAL_ITEM = GlobalVariables.ReceivedData[14]; }

                // When LOAD is 75, byte 14 carries how many queued events the panel will send. The
                // wait form receives the total once, guarded by IsShow, and after that one
                // progress count per frame.
                if (LOAD == 75)
                {
                    size = kernel.ReadAsInt(TOTAL_ITEM);
                    if (size > 0)
                    {
                        count_event_online++;
                        if (!IsShow)
                        {
                            if (GlobalVariables.Form.WaitEvents != null && !GlobalVariables.Form.WaitEvents.IsDisposed)
                                GlobalVariables.Form.WaitEvents.GetCount = size;
                            IsShow = true;
                        }
                        if (GlobalVariables.Form.WaitEvents != null && !GlobalVariables.Form.WaitEvents.IsDisposed)
                            GlobalVariables.Form.WaitEvents.GetDone = count_event_online;
                    }
                }

                // Frames from a control panel that is not in the online list are dropped.
                // ReceivedData is cleared so that the frame is not processed a second time.
                if (!check_on_cid(CID))
                {
                    GlobalVariables.ReceivedData = null;
                    return false;
                }

                ShowDebug = false;

                // Gives each frame a sequence number in the debug window, formatted as three
                // digits, for example "-007".
                index_counter++;
                if (GlobalVariables.Form.OnlineDebug != null && !GlobalVariables.Form.OnlineDebug.IsDisposed)
                {
                    GlobalVariables.Form.OnlineDebug.TextLog = "-"+index_counter.ToString("000") + " " + kernel.BytesAsHex(GlobalVariables.ReceivedData);
                }

                string StaE = "";
                Image StaI = null;
                switch (M_TipMis)
                {
                    case MessagesOnline.GLB_TIPMIS_EVENT:
                        switch (msg)
                        {
                            case MessagesOnline.GLB_BUS_EVENT_CONTACT_ID:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_CONTACT_ID-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_INCENDI:
                                GlobalFunctions.OnDebug("-----------------------------Alarm GLB_BUS_EVENT_INCENDI-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_ALARMES);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_INCENDI_NS://0x78
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_INCENDI_NS-----------------------------", ShowDebug);
                                ToPointsNotConfigured(AddRemove.Add, GetClassName.GLB_CLASSE_ALARMES_NS);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_PUNT_NC:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_PUNT_NC-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 7);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_REL_24V:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_REL_24V-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 12);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_REL_ABI://0x5c
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_REL_ABI-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_REL_ABI, ModulesAction.Open);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_REL_CRU://0x5d
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_REL_CRU-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_REL_CRU, ModulesAction.Crossed);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_MSTA_CRU://0x8e
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_MSTA_CRU-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_MSTA_CRU, ModulesAction.Crossed);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_MSTA_ABI://0x8f
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_MSTA_ABI-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_MSTA_ABI, ModulesAction.Open);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_MSTACROK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_MSTACROK-----------------------------", ShowDebug);
                                ResetFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_MSTACROK, ModulesAction.Crossed);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_MSTAABOK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_MSTAABOK-----------------------------", ShowDebug);
                                ResetFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_MSTAABOK, ModulesAction.Open);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_DCO_AVE:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_DCO_AVE-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_DCO_AVE_OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_DCO_AVE_OK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_LPG_AVE:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_LPG_AVE-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_LPG_AVE_OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_LPG_AVE_OK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_AV_TECNICA://0x7B
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_TECNICA-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_KMA_ABI://0x5a
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_KMA_ABI-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_KMA_ABI, ModulesAction.Open);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_KMA_CRU://0x5b
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_KMA_CRU-----------------------------", ShowDebug);
                                ShowFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_KMA_CRU, ModulesAction.Crossed);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_KMAABOK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_KMAABOK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_KMACROK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_KMACROK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_RELCROK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_RELCROK-----------------------------", ShowDebug);
                                ResetFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_RELCROK, ModulesAction.Crossed);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_RELABOK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_RELABOK-----------------------------", ShowDebug);
                                ResetFaultModules(Tip, MessagesOnline.GLB_BUS_EVENT_RELABOK, ModulesAction.Open);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_REL24OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_REL24OK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_AV_RELE://0x6c
                                // For a relay fault, the loop byte selects the text id. 31 becomes
                                // 19 and 19 becomes 18. When the point byte is 51 the id is
                                // shifted up by 30, for example 19 becomes 49. The id is also
                                // stored as AV_RELE_TYPE, and RemoveBy later adds 300 to it to
                                // find the clearing text.
                                int messageInt = kernel.ReadAsInt(Buc);
                                if (messageInt == 31) {
                                    messageInt = 19;
                                }else if (messageInt == 19) {
                                    messageInt = 18;
                                }

                                if (Pun == 51)
                                {
                                    messageInt = messageInt + 30;
                                }

                                GlobalFunctions.OnDebug("--------------------num-------------------- " + messageInt, true);
                                ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_AV_RELE, Buc, messageInt,GetClassName.GLB_CLASSE_AVERIES,Resources.relay_logo_24);

                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_RELE-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_RELE_OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_RELE_OK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_AV_30V:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_30V-----------------------------", ShowDebug);
                                ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_AV_30V, Buc,24, GetClassName.GLB_CLASSE_AVERIES, Resources.electricity_av30_32);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NO_AV_30V:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_NO_AV_30V-----------------------------", ShowDebug);
                                // Passes an empty loop and point. RemoveBy can then only match on
                                // event type and panel, not on a specific loop.
                                if (RemoveBy(CID, "", "", MessagesOnline.GLB_BUS_EVENT_AV_30V)) { }
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NOACTRELE:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_NOACTRELE-----------------------------", ShowDebug);
                                ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_NOACTRELE, Buc, 43, GetClassName.GLB_CLASSE_AVERIES, Resources.relay_logo_24);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_AV_CHARG:
                                ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_AV_CHARG, Buc, 20, GetClassName.GLB_CLASSE_AVERIES, Resources.electrical_plug_32);
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_CHARG-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NO_AV_CHARG:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_NO_AV_CHARG-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_AV_RED:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_RED-----------------------------", ShowDebug);
                                switch (Buc)
                                {
                                    case EventTypes.BUS_CFA_HI:
                                        ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_AV_RED, Buc, 16,GetClassName.GLB_CLASSE_AVERIES, Resources.electricity_high_32);
                                        break;
                                    case EventTypes.BUS_CFA_LOW:
                                        ShowFaults(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_AV_RED, Buc, 17, GetClassName.GLB_CLASSE_AVERIES, Resources.electricity_low_32);
                                        break;
                                }
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_RED_OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_RED_OK-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_CTRNOCOM:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_CTRNOCOM-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_RPTNOCOM:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_RPTNOCOM-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_REDNOCOM:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_REDNOCOM-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_CONSUM:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_CONSUM-----------------------------", ShowDebug);
                                ShowOpendLoopAndOthers(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_CONSUM, Buc);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_ALT_IMPE:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_ALT_IMPE-----------------------------", ShowDebug);
                                // These values are overwritten straight away inside
                                // ShowOpendLoopAndOthers, which sets its own class and type text.
                                ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, GetClassName.GLB_CLASSE_AVERIES, GlobalVariables.LanguageGUI);
                                ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 81, GlobalVariables.LanguageGUI);
                                ShowOpendLoopAndOthers(CID, Buc, Adr, MessagesOnline.GLB_BUS_EVENT_ALT_IMPE, Buc);//177
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_RELE_ON://0x3e
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_RELE_ON-----------------------------", ShowDebug);
                                ToRelays(AddRemove.Add,GetClassName.GLB_CLASSE_DISPAROS);
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_RELE_OF://0x3f
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_RELE_OF-----------------------------", ShowDebug);
                                ToRelays(AddRemove.Remove, GetClassName.GLB_CLASSE_DISPAROS);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_ACT:
                                // The relay number comes from an ASCII digit byte, where 0x31 to
                                // 0x33 stand for relays 1 to 3. Any other value leaves the relay
                                // text empty.
                                switch (IsRelay)
                                {
                                    case 0x31:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 103, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "1";
                                        break;
                                    case 0x32:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 104, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "2";
                                        break;
                                    case 0x33:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 105, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "3";
                                        break;
                                    default:
                                        break;
                                }
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_ACT-----------------------------", ShowDebug);
                                ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 3, GlobalVariables.LanguageGUI);
                                ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 35, GlobalVariables.LanguageGUI);
                                AddToLogList(CID, ClassMessage + " " + RelayMessage + ": " + ViewMessage + " " + _RelayMessage);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_DESACT:
                                switch (IsRelay)
                                {
                                    case 0x31:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 103, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "1";
                                        break;
                                    case 0x32:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 104, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "2";
                                        break;
                                    case 0x33:
                                        RelayMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 105, GlobalVariables.LanguageGUI);
                                        _RelayMessage = "3";
                                        break;
                                    default:
                                        break;
                                }
                                

                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_DESACT-----------------------------", ShowDebug);
                                ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 3, GlobalVariables.LanguageGUI);
                                ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 36, GlobalVariables.LanguageGUI);
                                AddToLogList(CID, ClassMessage + " " + RelayMessage + ": " + ViewMessage + " "+_RelayMessage);
                                break;

                            case MessagesOnline.GLB_BUS_EVENT_INCENDI_PRU://0x98
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_INCENDI_PRU-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_ALARMES_EN_PROVES);//5
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_INCENDI_NS_PRU://0x9a
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_INCENDI_NS_PRU-----------------------------", ShowDebug);
                                ToPointsNotConfigured(AddRemove.Add, GetClassName.GLB_CLASSE_ALARMES_EN_PROVES_NS);//6
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_PULS_DR:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_PULS_DR-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_PULS_PR:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_PULS_PR-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_PULS_PR_OFF:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_PULS_PR_OFF-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_SUC:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_SUC-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_AVERIES, 22);
                                break;

                            case MessagesOnline.GLB_BUS_EVENT_AV_BAT://0x68
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_AV_BAT-----------------------------", ShowDebug);
                                // The battery state byte picks the status passed on: 2 for high, 1
                                // for low, 0 for none. StaI is assigned here but never shown.
                                if (Buc == EventTypes.BUS_CFA_HI) {
                                    StaE = "High";
                                    GlobalFunctions.OnDebug(StaE, ShowDebug);
                                    StaI = Properties.Resources.battery_critical_energy;
                                    ShowBatteryFaults(CID, Adr,2, MessagesOnline.GLB_BUS_EVENT_AV_BAT, EventTypes.BUS_CFA_HI);
                                }
                                else if (Buc == EventTypes.BUS_CFA_LOW)
                                {
                                    StaE = "LOW";
                                    StaI = Properties.Resources.battery_medium;
                                    GlobalFunctions.OnDebug(StaE, ShowDebug);
                                    ShowBatteryFaults(CID, Adr, 1, MessagesOnline.GLB_BUS_EVENT_AV_BAT, EventTypes.BUS_CFA_LOW);
                                }
                                else if (Buc == EventTypes.BUS_CFA_NO)
                                {
                                    StaE = "NO";
                                    StaI = Properties.Resources.battery_no;
                                    GlobalFunctions.OnDebug(StaE, ShowDebug);
                                    ShowBatteryFaults(CID, Adr,0, MessagesOnline.GLB_BUS_EVENT_AV_BAT, EventTypes.BUS_CFA_NO);
                                }
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_BAT_OK:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_BAT_OK-----------------------------", ShowDebug);
                                RemoveBatteryEvent(CID);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_ANULADA:
                                GlobalFunctions.OnDebug("-----------------------------GLB_BUS_EVENT_ANULADA-----------------------------", true);
                                switch (Tip)
                                {
                                    case MessagesOnline.GLB_BUS_ORDEN_PUNT_OF:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_PUNT_OF-----------------------------", ShowDebug);
                                        ToPoints(AddRemove.Add, GetClassName.GLB_CLASSE_ANULADES, 28);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_PUNT_ON:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_PUNT_ON-----------------------------", ShowDebug);
                                        ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_ANULADES, 27);
                                        break;
                                   case MessagesOnline.GLB_BUS_ORDEN_ZONANU:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_ZONANU-----------------------------", ShowDebug);
                                        ToZones(AddRemove.Add, GetClassName.GLB_CLASSE_ANULADES, 25);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_ZONASERV:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_ZONASERV-----------------------------", ShowDebug);
                                        ToZones(AddRemove.Remove, GetClassName.GLB_CLASSE_ANULADES, 26);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_SIR_ANU:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_SIR_ANU-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 2, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 51, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_AVE_ANU:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_AVE_ANU-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 2, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 53, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_SIR_HAB:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_SIR_HAB-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 2, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 52, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_AVE_HAB:
                                        GlobalFunctions.OnDebug("-----------------------------GLB_BUS_ORDEN_AVE_HAB-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 2, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 54, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case MessagesOnline.GLB_TIPMIS_ORDENS:
                        switch (msg)
                        {
                            case MessagesOnline.GLB_BUS_EVENT_NO_INCE://0x56
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_EVENT_NO_INCE-----------------------------", ShowDebug);
                                ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_ALARMES);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NO_INCE_NS:
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_EVENT_NO_INCE_NS-----------------------------", ShowDebug);
                                ToPointsNotConfigured(AddRemove.Remove, GetClassName.GLB_CLASSE_ALARMES_NS);
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_REAR_AV://0x54
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_REAR_AV-----------------------------", ShowDebug);
                                // The clear order carries the fault code in Cod. RemoveBy is tried
                                // first. A battery fault is cleared by panel alone. Anything else
                                // falls back to a point-level removal.
                                int bNum = kernel.ToINT(Buc);
                                GlobalFunctions.OnDebug("---codif: " + kernel.OneByteToHex(Cod), true);
                                if (RemoveBy(CID, bNum.ToString(), kernel.OneByteToINT32ToString(Pun), Cod))
                                {
                                    
                                }
                                else
                                {
                                    // The loop byte is compared here against the battery fault
                                    // code itself. It is not compared against a loop number.
                                    if (Buc == MessagesOnline.GLB_BUS_EVENT_AV_BAT)
                                    {
                                        RemoveBatteryEvent(CID);
                                    }
                                    else
                                    {
                                        GlobalFunctions.OnDebug("---ToPoints----Remove----", true);
                                        ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_AVERIES);
                                    }
                                }
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NO_INCE_PRU://0x99
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_EVENT_NO_INCE_PRU-----------------------------", ShowDebug);
                                // 407 is passed as the message id for the "cleared" text. It is
                                // the same value RemoveEvent uses when message_by_number is 0.
                                ToPoints(AddRemove.Remove, GetClassName.GLB_CLASSE_ALARMES_EN_PROVES,-1,407);
                                break;
                            case MessagesOnline.GLB_BUS_EVENT_NO_INCE_NS_PRU://0x9B
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_EVENT_NO_INCE_NS_PRU-----------------------------", ShowDebug);
                                ToPointsNotConfigured(AddRemove.Remove, GetClassName.GLB_CLASSE_ALARMES_EN_PROVES_NS);
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_DIA_NOCHE:
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_DIA_NOCHE-----------------------------", ShowDebug);
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_AUTOEV:
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_AUTOEV-----------------------------", ShowDebug);
                                // The end of the queued-event burst resets the progress counters
                                // and closes the wait form, so that the next burst starts counting
                                // from zero.
                                count_event_online = 0;
                                size = 0;
                                IsShow = false;
                                GlobalVariables.Form.OnlineMode.Enabled = true;
                                if (GlobalVariables.Form.WaitEvents != null && !GlobalVariables.Form.WaitEvents.IsDisposed)
                                    GlobalVariables.Form.WaitEvents.Close();
                                break;

                            case MessagesOnline.GLB_BUS_ORDEN_MOD_PRU:
                                GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_MOD_PRU-----------------------------", ShowDebug);
                                switch (Tip)
                                {
                                    case MessagesOnline.GLB_BUS_ORDEN_PRU_GEN_ON:
                                        GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_PRU_GEN_ON-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 7, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 90, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_PRU_GEN_OFF:
                                        GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_PRU_GEN_OFF-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 7, GlobalVariables.LanguageGUI);
                                        ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 390, GlobalVariables.LanguageGUI);
                                        AddToLogList(CID, ClassMessage + ": " + ViewMessage);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_PRU_ZON_ON:
                                        GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_PRU_ZON_ON-----------------------------", ShowDebug);
                                        break;
                                    case MessagesOnline.GLB_BUS_ORDEN_PRU_ZON_OFF:
                                        GlobalFunctions.OnDebug("R-----------------------------GLB_BUS_ORDEN_PRU_ZON_OFF-----------------------------", ShowDebug);
                                        break;
                                }
                                break;
                            case MessagesOnline.GLB_BUS_ORDEN_SND_TECLA:
                                GlobalFunctions.OnDebug("Q-----------------------------GLB_BUS_ORDEN_SND_TECLA-----------------------------", ShowDebug);
                                bool rearmeManual = false;
                                // A point byte of 49, the ASCII digit '1', marks the key action as
                                // manually rearmed. This picks the second text id of each pair
                                // below and is passed on to AddState.
                                if (Pun == 49)
                                {
                                    rearmeManual = true;
                                }
                                else
                                {
                                    rearmeManual = false;
                                }
                                switch (Buc)
                                {
                                    case TypeMessagesHistory.GLB_BUCLE_SENSE_RETARD:
                                        GlobalFunctions.OnDebug("Q-----------------------------SENSE RETARD-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 2, GlobalVariables.LanguageGUI);
                                        if (!rearmeManual)
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 71, GlobalVariables.LanguageGUI);
                                        }
                                        else
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 70, GlobalVariables.LanguageGUI);
                                        }
                                        AddToLogList(CID, ClassMessage + " " + ViewMessage);
                                        GlobalVariables.Form.OnlineMode.AddState(TypeMessagesHistory.GLB_BUCLE_SENSE_RETARD, kernel.ReadAsInt(CID), rearmeManual);
                                        break;
                                    case TypeMessagesHistory.GLB_BUCLE_PARO_SIRENES://PARO SIRENAS
                                        GlobalFunctions.OnDebug("Q-----------------------------PARO SIRENAS-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 3, GlobalVariables.LanguageGUI);
                                        if (!rearmeManual)
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 74, GlobalVariables.LanguageGUI);
                                        }
                                        else
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 75, GlobalVariables.LanguageGUI);
                                        }
                                        AddToLogList(CID, ClassMessage + " " + ViewMessage);
                                        GlobalVariables.Form.OnlineMode.AddState(TypeMessagesHistory.GLB_BUCLE_PARO_SIRENES, kernel.ReadAsInt(CID), rearmeManual);
                                        break;
                                    case TypeMessagesHistory.GLB_BUCLE_EVACUACIO:
                                        GlobalFunctions.OnDebug("Q-----------------------------EVACUACIÓ-----------------------------", ShowDebug);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 3, GlobalVariables.LanguageGUI);
                                        if (!rearmeManual)
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 82, GlobalVariables.LanguageGUI);
                                        }
                                        else
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 76, GlobalVariables.LanguageGUI);
                                        }
                                        AddToLogList(CID, ClassMessage + " " + ViewMessage);
                                        GlobalVariables.Form.OnlineMode.AddState(TypeMessagesHistory.GLB_BUCLE_EVACUACIO, kernel.ReadAsInt(CID), rearmeManual);
                                        break;
                                    case TypeMessagesHistory.GLB_BUCLE_MODE_MANUAL://MANUAL
                                        GlobalFunctions.OnDebug("Q-----------------------------MODO MANUAL-----------------------------" + kernel.BytesAsHex(GlobalVariables.ReceivedData), true);
                                        ClassMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, 3, GlobalVariables.LanguageGUI);
                                        if (!rearmeManual)
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 73, GlobalVariables.LanguageGUI);
                                        }
                                        else
                                        {
                                            ViewMessage = GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 72, GlobalVariables.LanguageGUI);
                                        }
                                        AddToLogList(CID, ClassMessage + " " + ViewMessage);
                                        GlobalVariables.Form.OnlineMode.AddState(TypeMessagesHistory.GLB_BUCLE_MODE_MANUAL, kernel.ReadAsInt(CID), rearmeManual);
                                        break;
                                    case 57:
                                        break;
                                    case 58:
                                        break;
                                }
                                break;
                        }
                        break;
                }
                
                GlobalFunctions.OnDebug("Got AS Hex: " + kernel.BytesAsHex(GlobalVariables.ReceivedData)+ " Sine: "+GlobalVariables.ReceivedData.Length, ShowDebug);
                // The frame is consumed so that the same data is never dispatched twice.
                GlobalVariables.ReceivedData = null;
            }
            catch (Exception Ex)
            {
                // On any exception the frame is still dropped and the shared state is reset, so
                // one bad frame cannot leave half-filled state for the next one.
                GlobalVariables.ReceivedData = null;
                CleanUp();
                GlobalFunctions.OnDebug("Exception Online 0x00000001 " + Ex.Message, true);
            }
            return false;
        }
        
        private static bool ShowDebug = false;
        private static int index_counter = 0;
        private static int count_event_online = 0;
        private static bool IsShow = false;
        private static int size = 0;
    }
}
