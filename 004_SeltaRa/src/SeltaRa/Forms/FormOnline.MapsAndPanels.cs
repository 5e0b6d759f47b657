using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;


using ModernFramework.Controls;

using System.Drawing;
using NativeMethods = SeltaRa.Win32.NativeMethods;

using System.Resources;
using System.Data;
using System.Drawing.Drawing2D;

namespace SeltaRa.Forms
{
   public partial class FormOnline : SeltaRa.Themes.FormStyle
   {
      #region Add and Display
      private void AddToMap(string ImageID, string MapName, string PathName, string ID)
      {
         try
         {
            if (this.WindowState == FormWindowState.Minimized)
            {
               this.TopLevel = true;
               this.TopMost = true;
               this.WindowState = FormWindowState.Normal;
               icons[1] = SeltaRa.Properties.Resources.fire;
            }
            // Old icons are removed first; the loop below re-adds every icon whose OnlineMapID
            // matches this map, so each map shows only its own points.
            map_view_control.Controls.Clear();
            System.Drawing.Image ImageMap = GetMapImageFromMemory(ImageID);

            // Kept as the unannotated map image, apart from the icon layer drawn onto the control.
            original_image_map = ImageMap;

            map_view_control.Location = new Point(0, 0);
            map_view_control.MapID = ImageID;
            map_view_control.Image = ImageMap;
            // The control is sized to the image at 1:1. MapSize records that natural size so later
            // zoom or resize steps have a base to return to.
            map_view_control.Size = ImageMap.Size;
            map_view_control.MapSize = ImageMap.Size;

            // ElementAt(i) on a dictionary walks from the start each time, so this loop is
            // quadratic in the number of icons. It is only a concern for large icon sets.
            for (int i = 0; i < IconID_MapID.Count; i++)
            {
               var item = IconID_MapID.ElementAt(i);

               if (item.Key.OnlineMapID == ImageID)
               {
                  // A Control can have only one parent. Setting Parent here moves the icon off
                  // whatever map showed it before.
                  item.Key.Parent = map_view_control;
                  map_view_control.Controls.Add(item.Key);
               }
            }

            // The thumbnail is captured after the icons are added, so it shows them. Capturing
            // earlier would give a bare map.
            Bitmap bitmap_snapshot = new Bitmap(map_view_control.Width, map_view_control.Height);
            map_view_control.DrawToBitmap(bitmap_snapshot, map_view_control.ClientRectangle);

            Online.PictureBoxOnlineMap LastSnapShot = null;

            // Each map gets one thumbnail. If it already exists, only its image, size and location
            // are updated, so repeat alarms on the same map do not add duplicates to
            // LayoutPanelMaps.
            if (CheckMapSnapShot(ImageID, out LastSnapShot))
            {
               if (LastSnapShot != null)
               {
                  LastSnapShot.Image = bitmap_snapshot;
                  LastSnapShot.size = map_view_control.Size;
                  LastSnapShot.location = map_view_control.Location;
                  this.LastSnapShotZoomToMap = LastSnapShot;
               }
            }
            else
            {
               Online.PictureBoxOnlineMap add_map_snapshot = new Online.PictureBoxOnlineMap();

               add_map_snapshot.zoom_ratio = 1.0;
               add_map_snapshot.BackColor = System.Drawing.Color.WhiteSmoke;
               add_map_snapshot.Cursor = Cursors.Hand;
               add_map_snapshot.Size = new Size(92, 92);
               add_map_snapshot.SizeMode = PictureBoxSizeMode.Zoom;
               add_map_snapshot.Image = bitmap_snapshot;
               add_map_snapshot.MapID = ImageID;
               add_map_snapshot.MapPath = PathName;
               add_map_snapshot.MapMap = ImageMap;
               add_map_snapshot.size = map_view_control.Size;
               add_map_snapshot.location = map_view_control.Location;
               // The handler captures ImageID and ImageMap for this map. Clicking the thumbnail
               // later redraws the icons onto that map, whatever map is showing at the time.
               add_map_snapshot.Click += delegate
               {
                  this.LastSnapShotZoomToMap = add_map_snapshot;
                  Image map = PrintIconsOnMap(ImageID, ImageMap);
                  add_map_snapshot.Image = map;
               };

               OnlineToolTip.SetToolTip(add_map_snapshot, MapName + " | " + map_view_control.MapID + " | " + map_view_control.Size + " | " + map_view_control.Location);
               LayoutPanelMaps.Controls.Add(add_map_snapshot);

               LastSnapShotZoomToMap = add_map_snapshot;
               LastSnapShotZoomToMap.size = map_view_control.Size;
               LastSnapShotZoomToMap.location = map_view_control.Location;
            }

            // MapReSizeBack runs before SetFocusIconOnMap because focusing centres the map by its
            // current Location and size. Focusing before the resize would centre on stale bounds.
            MapReSizeBack();
            // The plan's cameras go on after the resize: PrintIconOfCameras sets the zoom factor of
            // the plan's thumbnail to 1, which holds only once the resize has undone its zoom.
            PrintIconOfCameras(ImageID);
            SetFocusIconOnMap(ID);
         }
         catch (Exception e)
         {
            // Errors are logged, not thrown, so one bad map or image does not stop the rest of the
            // event flow.
            GlobalFunctions.OnDebug("Exception FO-ATM 0x00000001: " + e.Message, true);
         }
      }
      #endregion

      #region IFocusIconOnMap
      /// <summary>
      /// This draws straight onto the window DC of the given handle, outside normal painting. The
      /// lines disappear on the next repaint of that window.
      /// </summary>
      private void DrawLinesPostions(IntPtr handle, int x, int y, System.Drawing.Color line_color)
      {
         try
         {
            IntPtr desktopPtr = NativeMethods.GetWindowDC(handle);
            // GetWindowDC returns zero on failure. Without a DC there is nothing to draw on.
            if (desktopPtr == IntPtr.Zero) return;

            using (Graphics g = Graphics.FromHdc(desktopPtr))
            {
               g.DrawLine(new Pen(line_color, 1F), new Point(x, 0), new Point(x, this.Height));
               g.DrawLine(new Pen(line_color, 1F), new Point(0, y), new Point(this.Width, y));
               g.Dispose();
               // The DC taken by GetWindowDC must be released with ReleaseDC on the same handle,
               // or GDI handles leak.
               NativeMethods.ReleaseDC(handle, desktopPtr);
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-DLP 0x00000001: " + e.Message, true);
         }
      }
      #endregion

      #region Focus
      private void SetFocus(SeltaRa.Themes.IconPoints icon_points)
      {
         try
         {
            // Offsets the map so the icon lands in the middle of the draw area. Example: area
            // width 800, icon width 40, icon left 500 gives (800-40)/2-500 = -120, so the map
            // moves 120 px left.
            int nearest_left = ((OnlineMapPanel_Draw_Area.Width - icon_points.Width) / 2) - icon_points.Left;  // x
            // The two Height/2 terms cancel. The result is ((areaH - iconH) / 2) - iconTop.
            int nearest_top = ((OnlineMapPanel_Draw_Area.Height - icon_points.Height) / 2) - icon_points.Top - (icon_points.Height / 2) + (icon_points.Height / 2);// y

            // If the map is already centred on this icon, returning here skips the refresh and
            // stops the cross-lines from being redrawn.
            if (map_view_control.Location == new Point(nearest_left, nearest_top)) return;

            map_view_control.Refresh();
            map_view_control.Location = new Point(nearest_left, nearest_top);

            // The cross-lines on the map control use map-local coordinates, so they pass through
            // the centre of the icon.
            int calculate_screen_left = ((icon_points.Left + (icon_points.Width / 2)));// x
            int calculate_screen_top = ((icon_points.Top + (icon_points.Height / 2)));// y

            map_view_control.LineColor = Color.OrangeRed;
            map_view_control.ShowCrossLines = true;
            map_view_control.X = calculate_screen_left;
            map_view_control.Y = calculate_screen_top;

            // The cross-lines on the draw area use panel coordinates: the centre of the map
            // control after it has been moved.
            int left = (map_view_control.Width / 2) + map_view_control.Left;
            int top = (map_view_control.Height / 2) + map_view_control.Top;

            OnlineMapPanel_Draw_Area.X = left;
            OnlineMapPanel_Draw_Area.Y = top;
            OnlineMapPanel_Draw_Area.LineColor = Color.OrangeRed;
            OnlineMapPanel_Draw_Area.ShowCrossLines = true;
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-SF 0x00000001: " + e.Message, true);
         }
      }

      private void LocationFocusIcon(Themes.IconPoints icon_points)
      {
         try
         {
            SetFocus(icon_points);

            // Fades the icon from LED green back to its own colour in 10 steps, to draw the eye to
            // the alarm point.
            Themes.ColorFader.ChangeControlColour(icon_points, ColorList.Led_Green, icon_points.BackColor, 10);
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-LFI 0x00000001: " + e.Message, true);
         }
      }

      private void SetFocusIconOnMap(string ID)
      {
         try
         {
            SeltaRa.Themes.IconPoints IconPoints = GetIconFromMemory(ID);
            if (IconPoints != null)
            {
               // An icon is focused only when it lies on the map that is showing. Otherwise its
               // map thumbnail is clicked, which runs that thumbnail's Click handler.
               if (IconPoints.ID == ID && IconPoints.OnlineMapID == map_view_control.MapID)
               {
                  LocationFocusIcon(IconPoints);
               }
               else
               {
                  Online.PictureBoxOnlineMap SnapShot = null;
                  if (CheckMapSnapShot(IconPoints.OnlineMapID, out SnapShot))
                  {
                     if (SnapShot != null)
                     {
                        SnapShot.PerformClick();
                        this.LastSnapShotZoomToMap = SnapShot;
                     }
                  }
               }
            }

            // Runs even when no icon was found. In that case IconPoints is null here.
            cam_auto_play(IconPoints);
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-SFIOM 0x00000001: " + e.Message, true);
         }
      }
      #endregion

      #region Create
      private void CreateIntoDB(string ID, Image GIF)
      {
         try
         {
            // A point that is already loaded is only refocused. This stops it being added twice to
            // IconID_MapID and the map.
            if (CheckDictionaryFoundPoints(ID))
            {
               SetFocusIconOnMap(ID);
               return;
            }

            DataRow[] findPoints;
            // Single quotes are doubled so that an ID containing a quote does not break the
            // DataTable filter expression.
            findPoints = SQLiteDBC.Tables.Icon_Map.Select("point_id='" + (ID ?? "").Replace("'", "''") + "'");
            if (findPoints.Any())
            {
               string image_id = findPoints.FirstOrDefault()["image_id"].ToString();

               DataRow[] findMaps;
               // image_id goes into the filter without quotes. The filter only matches when the id
               // column holds a numeric value.
               findMaps = SQLiteDBC.Tables.Map_Image.Select("id=" + image_id);
               if (findMaps.Any())
               {
                  string image_name = findMaps.FirstOrDefault()["image_name"].ToString();
                  string file_path = findMaps.FirstOrDefault()["file_path"].ToString();

                  // A map row with an empty file path is skipped, and no icon is created for it.
                  if (!string.IsNullOrEmpty(file_path))
                  {
                     // Each map image is loaded from disk only once, then shared by every point on
                     // that map.
                     if (!CheckDictionaryFoundMap(image_id))
                     {
                        Image GetImageFromPath = GetImage(file_path, false);
                        MapImage_MapID.Add(GetImageFromPath, image_id);
                     }

                     Themes.IconPoints IconPoints = PrintIconOfPoints(ID, GIF);
                     IconPoints.OnlineMapID = image_id;
                     IconID_MapID.Add(IconPoints, image_id);

                     AddToMap(image_id, image_name, file_path, ID);
                  }
               }
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-RRDB 0x00000001: " + e.Message, true);
         }
      }
      //---------------------------------------------------
      public void OpenMap(string ID, int class_name)
      {
         try
         {
            Image GIF = null;

            // ClassName maps to an animated icon as follows: 0 alarm, 1 fault, 2 cancelled, 5 test
            // mode. Any other value leaves GIF null.
            if (class_name == 0) GIF = GIFTypes.Alarm;
            else if (class_name == 5) GIF = GIFTypes.TestMode;
            else if (class_name == 2) GIF = GIFTypes.Cancelled;
            else if (class_name == 1) GIF = GIFTypes.Fault;

            CreateIntoDB(ID, GIF);
         }
         catch (Exception e)
         {
            MessageBox.Show("Exception SARI 0x00000001:" + e.Message);
         }
      }
      #endregion

      private void MapFullScreen_Exit_Click(object sender, EventArgs e)
      {
         OnlineMapPanel_Draw_Area.ShowCrossLines = false;
         map_view_control.ShowCrossLines = false;
         MaPanelMaster.BringToFront();
         if (!full_screen)
         {
            MapFullScreen_Exit.Image = Properties.Resources.exit_fullscreen_black_24;
            // The panel's normal width and height are stored in a Point, so leaving full screen
            // can restore them exactly.
            map_panel = new System.Drawing.Point(MaPanelMaster.Width, MaPanelMaster.Height);
            MaPanelMaster.Width = this.Width - 8;
            // 33 is the panel's top offset and 3 is a bottom margin, so the panel fits above the
            // bottom bar.
            MaPanelMaster.Height = this.Height - (33 + bottomBar1.Height + 3);
            MaPanelMaster.Location = new Point(4, 33);
            full_screen = true;
         }
         else
         {
            MapFullScreen_Exit.Image = Properties.Resources.fullscreen_black_24;
            MaPanelMaster.Width = map_panel.X;
            MaPanelMaster.Height = map_panel.Y;
            MaPanelMaster.Location = new Point(60, 33);
            full_screen = false;
         }

         // The map is redrawn only when some point was shown before. With no LastID there is
         // nothing to refocus.
         if (!string.IsNullOrEmpty(LastID))
            RefreshMap();
      }

      private void OnlineEventsList_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (OnlineEventsList.SelectedIndex < 0 || !OnlineEventsList.Enabled) return;
         SeltaRa.Forms.Online.OnlineEvents.EventInfo item = OnlineEventsList.SelectedItem as SeltaRa.Forms.Online.OnlineEvents.EventInfo;
         // Class 3 events have no map location and are ignored here.
         if (item.ClassName == 3) return;

         // open the location of the map
         if (kernel.ToINT(item.ID) > 0)
            GlobalVariables.Form.OnlineMode.OpenMap(item.ID, item.ClassName);
      }

      #region CID ping speed
      private void CID_Speed_100_Click(object sender, EventArgs e)
      {
         GlobalFunctions.SetPingTimer(this, 100);
      }

      private void CID_Speed_250_Click(object sender, EventArgs e)
      {
         GlobalFunctions.SetPingTimer(this, 250);
      }

      private void CID_Speed_500_Click(object sender, EventArgs e)
      {
         GlobalFunctions.SetPingTimer(this, 500);
      }

      private void CID_Speed_1000_Click(object sender, EventArgs e)
      {
         GlobalFunctions.SetPingTimer(this, 1000);
      }
      #endregion

      #region Free_Channel
      private void CreateConnectionPanel()
      {
         try
         {
            Communications.FormConnectDisconnectMultiplayer p = GlobalVariables.Form.EthernetMultiplayerConnection;
            if (p == null || p.IsDisposed) return;

            // Builds TCP panels for CIDs 1 to 35. The "00" format gives names such as
            // ConnectionPanel07, which GetConnectionPanel searches by name.
            for (int i = 1; i < 36; i++)
            {
               Communications.TCPConnectionPanel CCP = new Communications.TCPConnectionPanel();
               CCP.Name = "ConnectionPanel" + i.ToString("00");
               CCP.CID = i;
               p.FlowLayoutPanelCID.Controls.Add(CCP);
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-CCP: " + e.Message, true);
         }
      }

      private Communications.TCPConnectionPanel GetConnectionPanel(string ConnectionPanelName)
      {
         try
         {
            SeltaRa.Forms.Communications.FormConnectDisconnectMultiplayer p = GlobalVariables.Form.EthernetMultiplayerConnection;
            if (p == null || p.IsDisposed) return null;

            foreach (Communications.TCPConnectionPanel c in p.FlowLayoutPanelCID.Controls)
            {
               if (c.Name == ConnectionPanelName)
               {
                  return c;
               }
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-GCP: " + e.Message, true);
         }
         return null;
      }

      private object GetConnectionType(out string ConnectionType)
      {
         ConnectionType = "";
         try
         {
            // Only the first entry is examined, because every branch either returns or falls
            // through to the next item with Unknown. An empty list returns null with type "".
            foreach (object x in GlobalVariables.OwnedConnectionPanelList)
            {
               if (x is Communications.SerialPortConnectionPanel)
               {
                  ConnectionType = Classes.Communications.SendOver.InfoConnectionType.SerialPortConnectionPanel;
                  return (Communications.SerialPortConnectionPanel)x;
               }
               if (x is Communications.TCPConnectionPanel)
               {
                  ConnectionType = Classes.Communications.SendOver.InfoConnectionType.TCPConnectionPanel;
                  return (Communications.TCPConnectionPanel)x;
               }
               ConnectionType = Classes.Communications.SendOver.InfoConnectionType.Unknown;
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception SPCP-IAON: 0x01 " + e.Message, true);
         }
         return null;
      }

      private void OpenOnlineAt(object sender, int cid)
      {
         try
         {
            string connection_type = "";
            Communications.SerialPortConnectionPanel sCP = null;             
            Communications.TCPConnectionPanel tCP = null;

            SeltaRa.Classes.Communications.SendOver.GetConnectionTypeBy(cid, out connection_type, out sCP, out tCP);

            if (sCP != null)
            {
               sCP.OpenOnline();
            }
            else if (tCP != null)
            {
               tCP.OpenOnline();
            }
            else
            {
               return;
            }

            // The sender must be a LedLight; any other sender throws and is logged. The LED turns
            // green only after the open succeeded on a known connection.
            Themes.LedLight led = (Themes.LedLight)sender;
            led.IsOn = true;
            led.Color = ColorList.Led_Green;
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-OOA: " + e.Message, true);
         }
      }

      private void CloseOnlineAt(object sender, int cid, bool disconnect = false)
      {
         try
         {
            if (!disconnect)
            {
               string connection_type = "";
               Communications.SerialPortConnectionPanel sCP = null;
               Communications.TCPConnectionPanel tCP = null;

               SeltaRa.Classes.Communications.SendOver.GetConnectionTypeBy(cid, out connection_type, out sCP, out tCP);

               if (sCP != null)
               {
                  // For serial links each command starts an order and then waits on RestENQ.
                  // Events are closed before online mode, with a 100 ms pause between them, so the
                  // two commands do not overlap on the line.
                  CommunicationManager.StartOrder(cid);
                  sCP.CloseEvents();
                  //----------------------------------------------------------
                  CommunicationManager.RestENQ(cid, 1000);
                  Thread.Sleep(100);
                  //----------------------------------------------------------

                  CommunicationManager.StartOrder(cid);
                  sCP.CloseOnline();
                  //----------------------------------------------------------
                  CommunicationManager.RestENQ(cid, 1000);
                  //----------------------------------------------------------
               }
               else if (tCP != null)
               {
                  tCP.CloseOnline();
               }
               else
               {
                  return;
               }
            }

            // With no sender, the LED is found by CID in PanelLeds. Blue marks "online closed";
            // default colour marks "disconnected".
            if (sender != null)
            {
               Themes.LedLight led = (Themes.LedLight)sender;
               led.IsOn = false;
               if (disconnect)
               {
                  led.Color = ColorList.Led_Default;  // off
               }
               else
               {
                  led.Color = ColorList.Led_Blue;
               }
            }
            else
            {
               foreach (SeltaRa.Themes.LedLight led in PanelLeds.Controls)
               {
                  if (led.ID == cid)
                  {
                     led.IsOn = false;

                     if (disconnect)
                     {
                        led.Color = ColorList.Led_Default;  // off
                     }
                     else
                     {
                        led.Color = ColorList.Led_Blue;
                     }
                     break;
                  }
               }
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-COA: " + e.Message, true);
         }
      }
      #endregion

      #region Check_Id_In_PanelLed
      private void AddCID(int CID)
      {
         // Keeps the list free of duplicates and sorted, so the combo box lists CIDs in ascending
         // order.
         foreach (int x in GlobalVariables.CIDListIsConnectedAsOnline)
         {
            if (x == CID) return;

         }
         // if not contains cid
         GlobalVariables.CIDListIsConnectedAsOnline.Add(CID);
         GlobalVariables.CIDListIsConnectedAsOnline.Sort();
      }

      private void RemoveCID(int CID)
      {
         int index = 0;
         foreach (int x in GlobalVariables.CIDListIsConnectedAsOnline)
         {
            if (x == CID)
            {
               // Removing during foreach is safe here only because the loop breaks straight after.
               GlobalVariables.CIDListIsConnectedAsOnline.RemoveAt(index);
               break;
            }
            index++;
         }
         GlobalVariables.CIDListIsConnectedAsOnline.Sort();
      }

      private void RefreshCIDToCBox()
      {
         try
         {
            int count = GlobalVariables.CIDListIsConnectedAsOnline.Count;

            if (count > 0)
               ThreadingHandle.InvokeEnabled(bar_hot_keys, true);
            else
               ThreadingHandle.InvokeEnabled(bar_hot_keys, false);

            CenterNumber_Input.CleanUP();
            foreach (int x in GlobalVariables.CIDListIsConnectedAsOnline)
            {
               GlobalFunctions.OnDebug("GlobalVariables.CIDListIsConnectedAsOnline: " + GlobalVariables.CIDListIsConnectedAsOnline, true);
               string cid = x.ToString("00");
               CenterNumber_Input.Items.Add(cid);
            }

            // "MAX" is offered only when more than one CID is online. It stands for all of them
            // together.
            if (count > 1)
               CenterNumber_Input.Items.Add("MAX");

            if (CenterNumber_Input.Items.Count > 0)
            {
               CenterNumber_Input.SelectedIndex = 0;
               LabelCTCID.Text = kernel.GetComboBoxSelected(CenterNumber_Input);
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception FO-RCB: " + e.Message, true);
         }
      }

      private bool check_id(int ID)
      {
         foreach (int i in GlobalVariables.CIDList)
            if (i == ID) return true;

         return false;
      }
      #endregion

      #region Led_Click
      private void LedOnClick(object sender, EventArgs e)
      {
         try
         {
            SeltaRa.Themes.LedLight led = (SeltaRa.Themes.LedLight)sender;
            if (led == null) return;

            // Clicks on LEDs whose ID is not in CIDList are ignored.
            if (!check_id(led.ID)) return;

            if (!led.IsOn)
            {
               #region Connect
               if (GlobalVariables.Form.WaitEvents == null || GlobalVariables.Form.WaitEvents.IsDisposed)
                  GlobalVariables.Form.WaitEvents = new Forms.Online.FormWaitEvents();
               GlobalVariables.Form.WaitEvents.CID = led.ID;
               GlobalVariables.Form.WaitEvents.TopLevel = true;
               GlobalVariables.Form.WaitEvents.TopMost = true;
               GlobalVariables.Form.WaitEvents.Show(GlobalVariables.Form.OnlineMode);
               // The form stays disabled while the wait dialog shows. Re-enabling is left to the
               // wait logic started by StartThread.
               GlobalVariables.Form.OnlineMode.Enabled = false;
               StartThread();

               OpenOnlineAt(sender, led.ID);
               // OpenOnlineAt lights the LED only when the panel has a connection; without one
               // the panel does not go online, and closing the wait window gives this one back.
               if (!led.IsOn)
               {
                  GlobalVariables.Form.WaitEvents.Close();
                  return;
               }
               AddCID(led.ID);
               RefreshCIDToCBox();
               #endregion
            }
            else
            {
               #region Disconnect
               // Events for this CID are cleared before the link closes, so no list rows or map
               // pins are left for a panel that is offline.
               CleanUpEventsByCID(led.ID);
               CloseOnlineAt(sender, led.ID, false);
               LabelCTCID.Text = "00";
               RemoveCID(led.ID);
               RefreshCIDToCBox();
               RemoveIsExists(led.ID);
               // When no CID is left online, the MAX button highlights are reset.
               if (GlobalVariables.CIDListIsConnectedAsOnline == null || GlobalVariables.CIDListIsConnectedAsOnline.Count < 1)
               {
                  ButtonNoDelay.BackColor = Color.Transparent;
                  ButtonSilenceSounders.BackColor = Color.Transparent;
                  ButtonEvacuation.BackColor = Color.Transparent;
                  ButtonManualMode.BackColor = Color.Transparent;
               }
               #endregion
            }
         }
         catch (Exception x)
         {
            GlobalFunctions.OnDebug("Exception FO-LOC: " + x.Message, true);
         }
      }
      //---------------------------------------------------
      private void ParseLedIntoPanel()
      {
         foreach (SeltaRa.Themes.LedLight led in PanelLeds.Controls)
            led.Click += LedOnClick;
      }
      #endregion

      private void OfflineForAllCIDS()
      {
         // The LEDs are taken now: the window is closed and its controls disposed while the
         // thread still sends.
         var leds = PanelLeds.Controls.OfType<SeltaRa.Themes.LedLight>().ToList();
         Thread ths = new Thread(delegate ()
         {
            foreach (SeltaRa.Themes.LedLight led in leds)
            {
               if (led.IsOn)
               {
                  int CID = led.ID;
                  // One command per lit LED, sent from a background thread so the UI does not
                  // block. The 1 ms sleep spaces out the sends.
                  byte[] b = CommunicationManager.BuildCommandByCID(new byte[] { KType, 0x65, 0x30 }, CID, false);
                  SeltaRa.Classes.Communications.SendOver.Send(CID, b);
               }
               Thread.Sleep(1);
            }
         });
         ths.Priority = ThreadPriority.BelowNormal;
         ths.Start();
      }

      #region Refresh and Reset
      private void CenterNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
      {
         string value = kernel.GetComboBoxSelected(CenterNumber_Input);
         GlobalFunctions.OnDebug("test: " + value, true);

         int cid = -1;
         if (value == "MAX")
         {
            LabelCTCID.Text = "MAX";
            // MAX and empty selection both use 0, meaning no single panel.
            cid = 0;
            MAXSate();
         }
         else if (string.IsNullOrEmpty(value))
         {
            LabelCTCID.Text = "";
            cid = 0;
         }
         else
         {
            cid = kernel.ToINT(value);
            LabelCTCID.Text = cid.ToString();
            GetSetState(cid);
         }
      }
      #endregion

      #region Online Filter Event
      private void ShowFliterBy_Click(object sender, EventArgs e)
      {
         using (GlobalVariables.Form.EventFilters = new Forms.Online.FormEventFilters())
         {
            GlobalVariables.Form.EventFilters.StartPosition = FormStartPosition.CenterParent;
            GlobalVariables.Form.EventFilters.Owner = this;
            if (this.TopLevel == true) GlobalVariables.Form.EventFilters.TopLevel = true;
            if (this.TopMost == true) GlobalVariables.Form.EventFilters.TopMost = true;
            GlobalVariables.Form.EventFilters.ShowDialog(this);
            GlobalVariables.Form.EventFilters.Dispose();
            GlobalVariables.Form.EventFilters = null;
         }
      }
      #endregion

      private void Cleanup()
      {
         map_view_control.Controls.Clear();
         map_view_control.Location = new Point(0, 0);
         map_view_control.Size = new Size(250, 250);
         map_view_control.Image = null;
         IconID_MapID.Clear();
         MapImage_MapID.Clear();
         LayoutPanelMaps.Controls.Clear();
         OnlineEventsList.Items.Clear();
         OnlineEventsList.ClearList();
         LabelFirstEvent.Text = "";
         LabelLastEvent.Text = "";
         CameraPanelViewer.IP = "";
         CameraPanelViewer.Port = "";
      }

      #region Remove_Pins_By_CID
      private void RemoveCIDIndex(int cid)
      {
         try
         {
            // Caps the loop at 1000 removals, so a list that never empties cannot spin forever.
            int nTotalNum = 1000;    // Don't allow more than certain number of iterations!
            int nCount = 0;

            while (true)
            {
               nCount++;
               if (nCount > nTotalNum)
                  break;

               int index = GetIndex(cid);
               if (index == -1) break;
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("FO RCI " + e.Message, true);
         }
      }

      private int GetIndex(int cid)
      {
         int ret = -1;
         // Marshals to the UI thread, because OnlineEventsList and the map controls may only be
         // changed there.
         if (this.InvokeRequired)
         {
            this.Invoke(new MethodInvoker(delegate ()
            {
               ret = GetIndex(cid);
            }));
            return ret;
         }
         try
         {
            int index = 0;
            foreach (object oEventInfo in OnlineEventsList.Items)
            {
               if (oEventInfo is Online.OnlineEvents.EventInfo)
               {
                  Online.OnlineEvents.EventInfo ei = (Online.OnlineEvents.EventInfo)oEventInfo;
                  if (kernel.ToINT(ei.Central) == cid)
                  {
                     // Only the first match is removed per call, then the method returns. The
                     // caller loops until -1, so the enumeration never continues after the
                     // collection changes.
                     OnlineEventsList.RemoveItemAt(index);           // remove from olv
                     RemoveIntoMapAt(ei.ID);                         // then remove from map
                     return index;
                  }
               }
               index = index + 1;
            }
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("-----------------------------------------------------------FO GI " + e.Message, true);
         }
         return -1;
      }

      private void CleanUpEventsByCID(int cid)
      {
         try
         {
            RemoveCIDIndex(cid);
            Classes.Communications.Online.SetEventsToLabels();
         }
         catch (Exception e)
         {
            GlobalFunctions.OnDebug("Exception: FO-R.EL" + e.Message, true);
         }
      }
      #endregion

      private void button1_Click(object sender, EventArgs e)
      {
         int cid = 1;
         GlobalVariables.ShowReceivedData = true;
         byte[] d = CommunicationManager.BuildCommandByCID(new byte[] { KType, 0x66, 0x32, 0x31 }, cid, false);
         Classes.Communications.SendOver.Send(cid, d);
      }

      private void button2_Click(object sender, EventArgs e)
      {
         if (GlobalVariables.Form.OnlineDebug == null || GlobalVariables.Form.OnlineDebug.IsDisposed)
            GlobalVariables.Form.OnlineDebug = new Forms.Online.FormOnlineDebug();
         GlobalVariables.Form.OnlineDebug.Show();
      }

      private void button_test_mode_Click(object sender, EventArgs e)
      {
         int cid = GetID();
         // The dialogs only accept CIDs from 1 to 20. MAX and empty selection give values outside
         // this range and are rejected.
         if (cid < 1 || cid > 20)
            MessageBox.Show(cid_valid);  // Please enter a valid CID (1-20).
         else
         {
            using (GlobalVariables.Form.TestMode = new Forms.Online.FormTestMode())
            {
               if (this.TopLevel == true) GlobalVariables.Form.TestMode.TopLevel = true;
               if (this.TopMost == true) GlobalVariables.Form.TestMode.TopMost = true;
               GlobalVariables.Form.TestMode.CID = GetID();
               GlobalVariables.Form.TestMode.ShowDialog();
            }
         }
      }

      private void button_anular_Click(object sender, EventArgs e)
      {
         int cid = GetID();
         if (cid < 1 || cid > 20)
            MessageBox.Show(cid_valid);  // Please enter a valid CID (1-20).
         else
         {
            using (GlobalVariables.Form.InOutService = new Forms.Online.FormAddRemoveServiceToZonePoint())
            {
               if (this.TopLevel == true) GlobalVariables.Form.InOutService.TopLevel = true;
               if (this.TopMost == true) GlobalVariables.Form.InOutService.TopMost = true;
               GlobalVariables.Form.InOutService.CID = GetID();
               GlobalVariables.Form.InOutService.ShowDialog();
            }
         }
      }

      private void button_as_relay_Click(object sender, EventArgs e)
      {
         int cid = GetID();
         if (cid < 1 || cid > 20)
            MessageBox.Show(cid_valid);  // Please enter a valid CID (1-20).
         else
         {
            using (GlobalVariables.Form.ActivateRelay = new Forms.Online.FormActivateRelay())
            {
               if (this.TopLevel == true) GlobalVariables.Form.ActivateRelay.TopLevel = true;
               if (this.TopMost == true) GlobalVariables.Form.ActivateRelay.TopMost = true;
               GlobalVariables.Form.ActivateRelay.CID = GetID();
               GlobalVariables.Form.ActivateRelay.ShowDialog();
            }
         }
      }

      #region Graph
      private void button_graph_Click(object sender, EventArgs e)
      {
         try
         {
            string cid = kernel.GetComboBoxSelected(CenterNumber_Input);

            if (GlobalVariables.Form.GraphSmokeDetector == null || GlobalVariables.Form.GraphSmokeDetector.IsDisposed)
               GlobalVariables.Form.GraphSmokeDetector = new Forms.Receive_Settings.FormGraphSmokeDetector();
            else
            {
               // Any existing graph window is disposed and replaced, so only one is open and it
               // always shows the selected CID.
               GlobalVariables.Form.GraphSmokeDetector.Dispose();
               GlobalVariables.Form.GraphSmokeDetector = null;

               GlobalVariables.Form.GraphSmokeDetector = new Forms.Receive_Settings.FormGraphSmokeDetector();
            }

            if (this.TopLevel == true) GlobalVariables.Form.GraphSmokeDetector.TopLevel = true;
            if (this.TopMost == true) GlobalVariables.Form.GraphSmokeDetector.TopMost = true;
            GlobalVariables.Form.GraphSmokeDetector.GetCID = cid;
            GlobalVariables.Form.GraphSmokeDetector.Show(GlobalVariables.Form.OnlineMode);
         }
         catch (Exception x)
         {
            wait_to_end_monitor = false;
            GlobalFunctions.OnDebug("ex." + x.Message, true);
         }
      }
      #endregion

      #region CleanUp
      private void button_cleanup_Click(object sender, EventArgs e)
      {
         System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Are you sure, \nwant to cleanup all events?", confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
         if (dialogResult == System.Windows.Forms.DialogResult.Yes)
         {
            Cleanup();
         }
         else if (dialogResult == System.Windows.Forms.DialogResult.No)
         {
         }
      }
      #endregion

      private void WaitOnlineEvents()
      {
      }

      #region Function MAX Color Effect
      private void MAXSate()
      {
         // Each highlight mirrors the aggregated MAX state: orange when set, transparent when not.
         if (MAXButtonsName.NoDelay)
         {
            ButtonNoDelay.BackColor = Color.Orange;
         }
         else
         {
            ButtonNoDelay.BackColor = Color.Transparent;
         }

         if (MAXButtonsName.SilenceSounders)
         {
            ButtonSilenceSounders.BackColor = Color.Orange;
         }
         else
         {
            ButtonSilenceSounders.BackColor = Color.Transparent;
         }

         if (MAXButtonsName.Evacuate)
         {
            ButtonEvacuation.BackColor = Color.Orange;
         }
         else
         {
            ButtonEvacuation.BackColor = Color.Transparent;
         }

         if (MAXButtonsName.ManualMode)
         {
            ButtonManualMode.BackColor = Color.Orange;
         }
         else
         {
            ButtonManualMode.BackColor = Color.Transparent;
         }
      }
      #endregion
   }
}
