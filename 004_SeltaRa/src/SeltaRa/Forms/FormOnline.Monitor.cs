using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaRa.Classes;
using SeltaRa.Themes;
using SeltaRa.Forms.Receive_Settings;
using SeltaRa;
using System.Net.NetworkInformation;

using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace SeltaRa.Forms
{
    public partial class FormOnline : FormStyle
    {
        #region Led | ID Online

        /// <summary>
        /// Ids outside 1–35 leave every LED unchanged.
        /// </summary>
        public void SetOnlineLedOptions(int id)
        {
            switch (id)
            {
                case 1:
                    LedCID01.Color = ColorList.Led_Green;
                    break;
                case 2:
                    LedCID02.Color = ColorList.Led_Green;
                    break;
                case 3:
                    LedCID03.Color = ColorList.Led_Green;
                    break;
                case 4:
                    LedCID04.Color = ColorList.Led_Green;
                    break;
                case 5:
                    LedCID05.Color = ColorList.Led_Green;
                    break;
                case 6:
                    LedCID06.Color = ColorList.Led_Green;
                    break;
                case 7:
                    LedCID07.Color = ColorList.Led_Green;
                    break;
                case 8:
                    LedCID08.Color = ColorList.Led_Green;
                    break;
                case 9:
                    LedCID09.Color = ColorList.Led_Green;
                    break;
                case 10:
                    LedCID10.Color = ColorList.Led_Green;
                    break;
                case 11:
                    LedCID11.Color = ColorList.Led_Green;
                    break;
                case 12:
                    LedCID12.Color = ColorList.Led_Green;
                    break;
                case 13:
                    LedCID13.Color = ColorList.Led_Green;
                    break;
                case 14:
                    LedCID14.Color = ColorList.Led_Green;
                    break;
                case 15:
                    LedCID15.Color = ColorList.Led_Green;
                    break;
                case 16:
                    LedCID16.Color = ColorList.Led_Green;
                    break;
                case 17:
                    LedCID17.Color = ColorList.Led_Green;
                    break;
                case 18:
                    LedCID18.Color = ColorList.Led_Green;
                    break;
                case 19:
                    LedCID19.Color = ColorList.Led_Green;
                    break;
                case 20:
                    LedCID20.Color = ColorList.Led_Green;
                    break;
                case 21:
                    LedCID21.Color = ColorList.Led_Green;
                    break;
                case 22:
                    LedCID22.Color = ColorList.Led_Green;
                    break;
                case 23:
                    LedCID23.Color = ColorList.Led_Green;
                    break;
                case 24:
                    LedCID24.Color = ColorList.Led_Green;
                    break;
                case 25:
                    LedCID25.Color = ColorList.Led_Green;
                    break;
                case 26:
                    LedCID26.Color = ColorList.Led_Green;
                    break;
                case 27:
                    LedCID27.Color = ColorList.Led_Green;
                    break;
                case 28:
                    LedCID28.Color = ColorList.Led_Green;
                    break;
                case 29:
                    LedCID29.Color = ColorList.Led_Green;
                    break;
                case 30:
                    LedCID30.Color = ColorList.Led_Green;
                    break;
                case 31:
                    LedCID31.Color = ColorList.Led_Green;
                    break;
                case 32:
                    LedCID32.Color = ColorList.Led_Green;
                    break;
                case 33:
                    LedCID33.Color = ColorList.Led_Green;
                    break;
                case 34:
                    LedCID34.Color = ColorList.Led_Green;
                    break;
                case 35:
                    LedCID35.Color = ColorList.Led_Green;
                    break;
            }
        }

        public void SetOnlineLedConnected(int id)
        {
            switch (id)
            {
                case 1:
                    LedCID01.Color = ColorList.Led_Blue;
                    break;
                case 2:
                    LedCID02.Color = ColorList.Led_Blue;
                    break;
                case 3:
                    LedCID03.Color = ColorList.Led_Blue;
                    break;
                case 4:
                    LedCID04.Color = ColorList.Led_Blue;
                    break;
                case 5:
                    LedCID05.Color = ColorList.Led_Blue;
                    break;
                case 6:
                    LedCID06.Color = ColorList.Led_Blue;
                    break;
                case 7:
                    LedCID07.Color = ColorList.Led_Blue;
                    break;
                case 8:
                    LedCID08.Color = ColorList.Led_Blue;
                    break;
                case 9:
                    LedCID09.Color = ColorList.Led_Blue;
                    break;
                case 10:
                    LedCID10.Color = ColorList.Led_Blue;
                    break;
                case 11:
                    LedCID11.Color = ColorList.Led_Blue;
                    break;
                case 12:
                    LedCID12.Color = ColorList.Led_Blue;
                    break;
                case 13:
                    LedCID13.Color = ColorList.Led_Blue;
                    break;
                case 14:
                    LedCID14.Color = ColorList.Led_Blue;
                    break;
                case 15:
                    LedCID15.Color = ColorList.Led_Blue;
                    break;
                case 16:
                    LedCID16.Color = ColorList.Led_Blue;
                    break;
                case 17:
                    LedCID17.Color = ColorList.Led_Blue;
                    break;
                case 18:
                    LedCID18.Color = ColorList.Led_Blue;
                    break;
                case 19:
                    LedCID19.Color = ColorList.Led_Blue;
                    break;
                case 20:
                    LedCID20.Color = ColorList.Led_Blue;
                    break;
                case 21:
                    LedCID21.Color = ColorList.Led_Blue;
                    break;
                case 22:
                    LedCID22.Color = ColorList.Led_Blue;
                    break;
                case 23:
                    LedCID23.Color = ColorList.Led_Blue;
                    break;
                case 24:
                    LedCID24.Color = ColorList.Led_Blue;
                    break;
                case 25:
                    LedCID25.Color = ColorList.Led_Blue;
                    break;
                case 26:
                    LedCID26.Color = ColorList.Led_Blue;
                    break;
                case 27:
                    LedCID27.Color = ColorList.Led_Blue;
                    break;
                case 28:
                    LedCID28.Color = ColorList.Led_Blue;
                    break;
                case 29:
                    LedCID29.Color = ColorList.Led_Blue;
                    break;
                case 30:
                    LedCID30.Color = ColorList.Led_Blue;
                    break;
                case 31:
                    LedCID31.Color = ColorList.Led_Blue;
                    break;
                case 32:
                    LedCID32.Color = ColorList.Led_Blue;
                    break;
                case 33:
                    LedCID33.Color = ColorList.Led_Blue;
                    break;
                case 34:
                    LedCID34.Color = ColorList.Led_Blue;
                    break;
                case 35:
                    LedCID35.Color = ColorList.Led_Blue;
                    break;
            }
        }

        /// <summary>
        /// Resets the LED, then removes that panel's events, connection and CID entry. Hot keys are
        /// disabled and the CID list is refreshed. Ids outside 1–35 leave every LED unchanged, but
        /// the cleanup still runs.
        /// </summary>
        public void SetOnlineLedDisconnect(int id, bool disconnect = false)
        {
            StackTrace t = new StackTrace();

            switch (id)
            {
                case 1:
                    LedCID01.Color = ColorList.Led_Default;
                    break;
                case 2:
                    LedCID02.Color = ColorList.Led_Default;
                    break;
                case 3:
                    LedCID03.Color = ColorList.Led_Default;
                    break;
                case 4:
                    LedCID04.Color = ColorList.Led_Default;
                    break;
                case 5:
                    LedCID05.Color = ColorList.Led_Default;
                    break;
                case 6:
                    LedCID06.Color = ColorList.Led_Default;
                    break;
                case 7:
                    LedCID07.Color = ColorList.Led_Default;
                    break;
                case 8:
                    LedCID08.Color = ColorList.Led_Default;
                    break;
                case 9:
                    LedCID09.Color = ColorList.Led_Default;
                    break;
                case 10:
                    LedCID10.Color = ColorList.Led_Default;
                    break;
                case 11:
                    LedCID11.Color = ColorList.Led_Default;
                    break;
                case 12:
                    LedCID12.Color = ColorList.Led_Default;
                    break;
                case 13:
                    LedCID13.Color = ColorList.Led_Default;
                    break;
                case 14:
                    LedCID14.Color = ColorList.Led_Default;
                    break;
                case 15:
                    LedCID15.Color = ColorList.Led_Default;
                    break;
                case 16:
                    LedCID16.Color = ColorList.Led_Default;
                    break;
                case 17:
                    LedCID17.Color = ColorList.Led_Default;
                    break;
                case 18:
                    LedCID18.Color = ColorList.Led_Default;
                    break;
                case 19:
                    LedCID19.Color = ColorList.Led_Default;
                    break;
                case 20:
                    LedCID20.Color = ColorList.Led_Default;
                    break;
                case 21:
                    LedCID21.Color = ColorList.Led_Default;
                    break;
                case 22:
                    LedCID22.Color = ColorList.Led_Default;
                    break;
                case 23:
                    LedCID23.Color = ColorList.Led_Default;
                    break;
                case 24:
                    LedCID24.Color = ColorList.Led_Default;
                    break;
                case 25:
                    LedCID25.Color = ColorList.Led_Default;
                    break;
                case 26:
                    LedCID26.Color = ColorList.Led_Default;
                    break;
                case 27:
                    LedCID27.Color = ColorList.Led_Default;
                    break;
                case 28:
                    LedCID28.Color = ColorList.Led_Default;
                    break;
                case 29:
                    LedCID29.Color = ColorList.Led_Default;
                    break;
                case 30:
                    LedCID30.Color = ColorList.Led_Default;
                    break;
                case 31:
                    LedCID31.Color = ColorList.Led_Default;
                    break;
                case 32:
                    LedCID32.Color = ColorList.Led_Default;
                    break;
                case 33:
                    LedCID33.Color = ColorList.Led_Default;
                    break;
                case 34:
                    LedCID34.Color = ColorList.Led_Default;
                    break;
                case 35:
                    LedCID35.Color = ColorList.Led_Default;
                    break;
            }

            CleanUpEventsByCID(id);           

            if (disconnect) {
                CloseOnlineAt(null, id, disconnect);
            } else {
                CloseOnlineAt(null, id, false);
            }

            RemoveCID(id);
            ThreadingHandle.InvokeEnabled(bar_hot_keys, false);
            RefreshCIDToCBox();
        }
        #endregion

        #region Digital Zoom | SetZoomSettings

        /// <summary>
        /// Applies one zoom step to the map control and rescales the icons. A positive delta zooms
        /// in and zero or a negative delta zooms out.
        /// </summary>
        void zoom_in_out(MouseEventArgs mouse_event_args, int input_delta = 0)
        {
            try
            {
                // Without the snapshot there is no level or icon factor to update, so the zoom is
                // dropped and logged rather than run half done.
                if (LastSnapShotZoomToMap == null)
                {
                    GlobalFunctions.OnDebug("Exception FM-ZIO 0x00000002 " , true); return;
                }

                if (original_image_map == null) return;

                // Zooming is ignored while a drag is in progress, because both move the map's
                // Location.
                if (mouse_down) return;

                // Keyboard zoom passes null args with ±120, the size of one standard wheel notch,
                // so both paths treat the sign the same way.
                int delta = mouse_event_args == null ? input_delta : mouse_event_args.Delta;

                if (original_image_map == null) { return; }

                if (delta > 0)
                {
                    // Zooming in stops once the map is larger than the original image times
                    // zoom_maximum in either dimension, so the wheel cannot grow it without bound.
                    if (map_view_control.Width > (original_image_map.Width * zoom_maximum) || map_view_control.Height > (original_image_map.Height * zoom_maximum))
                        return;
                }
                else
                {
                    // Zooming out is refused if the map would fall below the original size divided
                    // by zoom_minimum, or below size_minimum. Either limit blocks the step.
                    if (!(map_view_control.Width >= original_image_map.Width / zoom_minimum &&
                          map_view_control.Width >= size_minimum.Width &&
                          map_view_control.Height >= original_image_map.Height / zoom_minimum) ||
                        map_view_control.Height < size_minimum.Height)
                    {
                        return;
                    }
                }

                if (map_view_control.Width < map_view_control.Parent.Width && map_view_control.Height < map_view_control.Parent.Height)
                {
                }

                //parse and scroll
                if (mouse_event_args != null)
                {
                    // Keyboard zoom leaves these alone and reuses the last recorded mouse
                    // position.
                    current_mouse_x = mouse_event_args.X;
                    current_mouse_y = mouse_event_args.Y;
                }

                int new_width = 0;
                int new_height =  0;
                double delta_x = 0;
                double delta_y = 0;
                int abs_x = 0;
                int abs_y = 0;

                // Zooming out always scales by 0.8. Zooming in scales by zoom_ratio / 0.8, so with
                // a zoom_ratio of 1 the two steps cancel. For example, a width of 1000 goes to 800
                // and back to 1000.
                double zoom_scale = 0.8;
                if (delta > 0)
                {
                    // The level counts net zoom steps so that MapReSizeBack can undo exactly that
                    // many icon factor changes.
                    LastSnapShotZoomToMap.level++;
                    zoom_scale = LastSnapShotZoomToMap.zoom_ratio / zoom_scale;
                    // The icon factor moves by the same 0.8 step as the map, keeping icons placed
                    // on the same image pixels.
                    LastSnapShotZoomToMap.icons_zoom_factor = (LastSnapShotZoomToMap.icons_zoom_factor / 0.8);
                }
                else
                {
                    LastSnapShotZoomToMap.level--;
                    LastSnapShotZoomToMap.icons_zoom_factor = (LastSnapShotZoomToMap.icons_zoom_factor * 0.8);
                }


                new_width = Convert.ToInt32(Math.Round(map_view_control.Width * zoom_scale));
                new_height = Convert.ToInt32(Math.Round(map_view_control.Height * zoom_scale));

                map_view_control.Size = new System.Drawing.Size(new_width, new_height);

                // This offset keeps the point under the cursor fixed while the size changes. For
                // example, with Left = 0, mouse X = 100 and scale 0.8, delta_x is -20, so the new
                // Left is 20. The pixel that was at 100 becomes 80 from the map's edge, still
                // under the cursor.
                delta_x = (current_mouse_x - (map_view_control.Left)) * (zoom_scale - 1);
                delta_y = (current_mouse_y - map_view_control.Top) * (zoom_scale - 1);

                abs_x = Convert.ToInt32(Math.Round((map_view_control.Left - delta_x)));
                abs_y = Convert.ToInt32(Math.Round((map_view_control.Top - delta_y)));

                // Keyboard zoom has no cursor to anchor on, so the map snaps back to the top-left
                // corner.
                if (mouse_event_args == null)
                {
                    map_view_control.Location = Point.Empty;
                }
                else
                {
                    map_view_control.Location = new Point(abs_x, abs_y);
                }

                // The snapshot keeps the size and position for later zoom steps and resets.
                LastSnapShotZoomToMap.size = map_view_control.Size;
                LastSnapShotZoomToMap.location = map_view_control.Location;

                LocationIconOnMap();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-ZIO 0x00000001 " + ex.Message);
                return;
            }
        }
        /// <summary>
        /// Places every icon from its unzoomed position times the current icon factor. Each icon is
        /// centred horizontally and anchored by its bottom edge, then shifted down 16 pixels. For
        /// example, original (100,200), factor 1 and a 32x32 icon give (84, 184).
        /// </summary>
        void LocationIconOnMap()
        {
            // Every child of the map control is expected to be an IconPoints. The foreach cast
            // throws on any other control type.
            foreach (IconPoints icon_control in map_view_control.Controls)
            {
                if (icon_control != null)
                {
                    if (icon_control != null)
                    {
                        int x = Convert.ToInt32(Math.Round(icon_control.OriginalLocation.X * LastSnapShotZoomToMap.icons_zoom_factor) - (icon_control.Width / 2));
                        int y = Convert.ToInt32(Math.Round(icon_control.OriginalLocation.Y * LastSnapShotZoomToMap.icons_zoom_factor) - (icon_control.Height));
                        y = y + 16;
                        // LastZoom keeps the computed position apart from Location.
                        icon_control.LastZoom = new Point(x, y);
                        icon_control.Location = icon_control.LastZoom;
                    }
                    GlobalFunctions.OnDebug($"---LocationIconOnMap.icon_control---{ icon_control.Location} | {icon_control.OriginalLocation}", true);
                }

            }
        }

        /// <summary>
        /// Resets the map to the image size, capped at MaxSize, and undoes every zoom step on the
        /// icon factor.
        /// </summary>
        void MapReSizeBack()
        {
            if(original_image_map.Size.Width > MaxSize.Width || original_image_map.Size.Height > MaxSize.Height)
            {
                map_view_control.Size = MaxSize;
            }
            else
            {
                map_view_control.Size = original_image_map.Size;
            }
            map_view_control.Location = new Point(0, 0);

           
            

            if (LastSnapShotZoomToMap.level > 0)
            {                
                // Each zoom-in divided the factor by 0.8, so each level is reversed by
                // multiplying. For example, level 2 gives 1.5625 × 0.64 = 1.
                for (int i = 0; i < LastSnapShotZoomToMap.level; i++)
                {
                    LastSnapShotZoomToMap.icons_zoom_factor = (LastSnapShotZoomToMap.icons_zoom_factor * 0.8);
                    int y1 = Convert.ToInt32(Math.Round(84 * LastSnapShotZoomToMap.icons_zoom_factor) - (11));
                }
            }
            
            if (LastSnapShotZoomToMap.level < 0)
            {
                // Each zoom-out multiplied by 0.8, so each negative level is reversed by dividing.
                for (int i = 0; i > LastSnapShotZoomToMap.level; i--)
                {

                    LastSnapShotZoomToMap.icons_zoom_factor = (LastSnapShotZoomToMap.icons_zoom_factor / 0.8);
                    int y1 = Convert.ToInt32(Math.Round(84 * LastSnapShotZoomToMap.icons_zoom_factor) - (11));
                }
            }
            // The level must be cleared after undoing it, or the next reset would undo the steps a
            // second time.
            LastSnapShotZoomToMap.level = 0;
            LocationIconOnMap();
        }

        /// <summary>
        /// Wires the wheel, hover focus and keyboard shortcuts for zooming the map.
        /// </summary>
        void SetZoomSettings()
        {
            // Docking must be off, or the control could not be resized or moved by zoom and drag.
            map_view_control.Dock = DockStyle.None;
            map_view_control.MouseEnter += (object s, EventArgs e) =>
            {
                MouseWheel_Bool = true;
                // The map needs focus to receive PreviewKeyDown for the Ctrl shortcuts.
                map_view_control.Focus();
            };
            map_view_control.MouseLeave += (object s, EventArgs e) =>
            {
                MouseWheel_Bool = false;
            };

            OnlineMapPanel_Draw_Area.MouseEnter += (object s, EventArgs e) =>
            {
                map_view_control.Focus();
            };

            OnlineMapPanel_Draw_Area.MouseWheel += (object s, MouseEventArgs e) =>
            {
                // The wheel only zooms while the cursor is over the map itself, not over the
                // surrounding area.
                if (MouseWheel_Bool)
                {
                    // The zoom runs through ThreadingHandle.Invokes, so the control changes happen
                    // on the form's thread.
                    Thread zoom_thread = new Thread(delegate ()
                    {
                        ThreadingHandle.Invokes(this,
                                             delegate ()
                                             {
                                                 
                                                 zoom_in_out(e);
                                             }, "");
                    });
                    zoom_thread.Start();
                }
               
            };

            map_view_control.PreviewKeyDown += (object s, PreviewKeyDownEventArgs e) =>
            {
                // Ctrl+0 resets the zoom, and Ctrl with numpad + or - steps it one notch.
                if ((e.Control && e.KeyCode == Keys.D0) || (e.Control && e.KeyCode == Keys.NumPad0))
                {
                    MapReSizeBack();
                }
                else if (e.Control && e.KeyCode == Keys.Add)
                {
                    zoom_in_out(null, 120);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract)
                {
                    zoom_in_out(null, -120);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                }
            };
        }
        #endregion

        void ESC_Key()
        {

        }

        /// <summary>
        /// Left-button drag pans the map.
        /// </summary>
        void ADDMouseEvents()
        {            
            map_view_control.MouseDown += (object s, MouseEventArgs e) =>
            {
                // The mouse position is stored in parent coordinates, the same space as the map's
                // Left and Top that the zoom anchor is computed against.
                Point point = map_view_control.Parent.PointToClient(Cursor.Position);
                current_mouse_x = point.X;
                current_mouse_y = point.Y;

                if (e.Button == MouseButtons.Left)
                {
                    mouse_position = e.Location;
                    mouse_down = true;
                }
            };

            map_view_control.MouseMove += (object s, MouseEventArgs e) =>
            {
                map_view_control_cursor_position = e.Location;

                if (e.Button == MouseButtons.Left && mouse_down)
                {
                    // e.Location is relative to the control, which moves with the cursor, so the
                    // difference from the grab point is the step for this move.
                    int dx = e.X - mouse_position.X;
                    int dy = e.Y - mouse_position.Y;
                    map_view_control.Location = new Point(map_view_control.Left + dx, map_view_control.Top + dy);
                }
            };

            map_view_control.MouseUp += (object s, MouseEventArgs e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    mouse_down = false;
                }
            };
        }

        /// <summary>
        /// This runs on uncheck as well as check, so only the checked button updates the label.
        /// </summary>
        void SetTextToLCID(object sender)
        {

            RadioButton rbtn = (RadioButton)sender;

            if (rbtn.Checked)
            {
                LabelCTCID.Text = rbtn.Text.Replace("OnlineCID", "");
            }
        }

        /// <summary>
        /// Updates the title. Message handling waits until the port reports ready.
        /// </summary>
        void _Tick_()
        {
            this.Text = "Online CID" + GetCID.ToString();

            #region Wait for Status Port

            if (!GlobalVariables.PortStatus)
                return;

            #endregion

            #region Command SOH 0D 0A

            Classes.Communications.Online.ApplicationOnlineMessageEvents();
            #endregion

        }

        #region ADD_CAMS | ADD_MENU

        void ADD_CAMS()
        {

            ToolStripMenuItem camera_viewer = new ToolStripMenuItem("Camera Viewer");
            camera_viewer.Image = Properties.Resources.CAMARA_VIGILANCIA24X24;

            ToolStripMenuItem camera1 = new ToolStripMenuItem("Camera 1");
            camera1.Image = Properties.Resources.CAMARA_VIGILANCIA24X24;
            camera1.Click += (object s, EventArgs e) =>
            {
                // Each camera item loads that camera's connection settings from the selected item.
                // It stops any running stream before starting, so switching cameras reconnects
                // with the new settings.
                if (LastSelected.CameraID_Config_01 != null)
                {
                    var conf = LastSelected.CameraID_Config_01;
                    CameraPanelViewer.IP = conf.IP;
                    CameraPanelViewer.Port = conf.Port;
                    CameraPanelViewer.Username = conf.Username;
                    CameraPanelViewer.Password = conf.Password;
                    CameraPanelViewer.StopAnyWay();
                    CameraPanelViewer.StartNow();
                }
                else
                {
                    MessageBox.Show(camera1_available);
                }
            };

            ToolStripMenuItem camera2 = new ToolStripMenuItem("Camera 2");
            camera2.Image = Properties.Resources.CAMARA_VIGILANCIA24X24;
            camera2.Click += (object s, EventArgs e) =>
            {
                if (LastSelected.CameraID_Config_02 != null)
                {

                    var conf = LastSelected.CameraID_Config_02;
                    CameraPanelViewer.IP = conf.IP;
                    CameraPanelViewer.Port = conf.Port;
                    CameraPanelViewer.Username = conf.Username;
                    CameraPanelViewer.Password = conf.Password;
                    CameraPanelViewer.StopAnyWay();
                    CameraPanelViewer.StartNow();
                }
                else
                {
                    MessageBox.Show(camera2_available);
                }
            };

            ToolStripMenuItem camera3 = new ToolStripMenuItem("Camera 3");
            camera3.Image = Properties.Resources.CAMARA_VIGILANCIA24X24;
            camera3.Click += (object s, EventArgs e) =>
            {
                if (LastSelected.CameraID_Config_03 != null)
                {

                    var conf = LastSelected.CameraID_Config_03;
                    CameraPanelViewer.IP = conf.IP;
                    CameraPanelViewer.Port = conf.Port;
                    CameraPanelViewer.Username = conf.Username;
                    CameraPanelViewer.Password = conf.Password;
                    CameraPanelViewer.StopAnyWay();
                    CameraPanelViewer.StartNow();
                }
                else
                {
                    MessageBox.Show(camera3_available);
                }
            };

            ToolStripMenuItem graph_smoke_detector = new ToolStripMenuItem("Monitor");
            graph_smoke_detector.Image = Properties.Resources.graph_24;
            graph_smoke_detector.Click += (object s, EventArgs e) =>
            {
                // The using block disposes the graph form once its modal dialog closes.
                using (GlobalVariables.Form.GraphSmokeDetector = new FormGraphSmokeDetector())
                {
                    var cid = kernel.ToINT(LastSelected.Central);
                    var lop = kernel.ToINT(LastSelected.Loop);
                    var point = kernel.ToINT(LastSelected.PointNumber);

                    GlobalVariables.Form.GraphSmokeDetector.CurruntCID = cid;
                    GlobalVariables.Form.GraphSmokeDetector.Loop = lop;
                    GlobalVariables.Form.GraphSmokeDetector.Point = point;

                    // The graph copies this form's TopMost setting so it does not open behind it.
                    if (TopLevel)
                    {
                        GlobalVariables.Form.GraphSmokeDetector.TopLevel = true;
                    }
                    if (TopMost)
                    {
                        GlobalVariables.Form.GraphSmokeDetector.TopMost = true;
                    }

                    GlobalVariables.Form.GraphSmokeDetector.ShowDialog();


                }
            };

            #region ADD TO MENU

            camera_viewer.DropDownItems.Add(camera1);
            camera_viewer.DropDownItems.Add(camera2);
            camera_viewer.DropDownItems.Add(camera3);
            context_menu_strip.Items.Add(camera_viewer);

            context_menu_strip.Items.Add(graph_smoke_detector);

            #endregion
        }

        #endregion

        #region CallApplicationOnlineMessageEvents

        /// <summary>
        /// The loop thread calls this, so it re-enters on the form's thread. Invoke blocks the loop
        /// until the handlers finish.
        /// </summary>
        void CallApplicationOnlineMessageEvents()
        {
            if (this.InvokeRequired)
            {
                var work = new ApplicationOnlineMessageEventsDelegate(CallApplicationOnlineMessageEvents);
                this.Invoke(work);
                return;
            }
            Classes.Communications.Online.ApplicationOnlineMessageEvents();
            
        }

        #endregion

        #region Online Looping

        public bool wait_to_end_monitor { get; set; }

        /// <summary>
        /// Polls the received buffer and dispatches it when it begins with SOH, pausing wait_sleep
        /// milliseconds between passes. While wait_to_end_monitor is set, dispatch is skipped but
        /// the loop keeps running.
        /// </summary>
        void OnlineLooping()
        {
            try
            {

                while (true)
                {
                    if (StopOnlineLoop)
                    {
                        break;
                    }
                    if (!wait_to_end_monitor)
                    {
                        try
                        {
                            // One read of the buffer, which the receiving thread may replace meanwhile.
                            byte[] received = GlobalVariables.ReceivedData;
                            if (received != null && received.Length > 0 && received[0] == GlobalVariables.SOH)
                            {
                                CallApplicationOnlineMessageEvents();
                            }
                        }
                        catch (Exception ex) { GlobalFunctions.OnDebug("Exception FO-OLG 0x00000002: " + ex.Message, true); }
                    }


                    // The wait checks StopOnlineLoop continuously, so a stop request does not have
                    // to sit out the full wait_sleep.
                    DateTime time_trick = DateTime.Now.AddMilliseconds(wait_sleep);
                    while (DateTime.Now < time_trick)
                    {
                        if (StopOnlineLoop)
                        {
                            break;
                        };
                    }
                } //go on
            }
            catch (Exception e) { GlobalFunctions.OnDebug("Exception FO-OLG 0x00000002: " + e.Message, true); }
        }

        #endregion

        #region StartThread | StopThread

        /// <summary>
        /// IsStartThread makes repeated calls start at most one loop thread.
        /// </summary>
        void StartThread()
        {
            try
            {
                if (IsStartThread)
                {
                    return;
                }            

                IsStartThread = true;

                if (thread == null)
                {
                    thread = new Thread(OnlineLooping);
                    thread.Priority = ThreadPriority.BelowNormal;
                    // As a background thread it does not keep the process alive when the form
                    // closes.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch(Exception e)
            {
                GlobalFunctions.OnDebug("Exception FO-STOM 0x00000001: " + e.Message, true);
            }
        }

        void StopThread()
        {
            try
            {
                // The flag is set first so the loop can also end on its own.
                StopOnlineLoop = true;
                if (thread != null)
                {
                    thread.Abort();
                    thread = null;
                }
            }
            catch (ThreadAbortException )
            {
                GlobalFunctions.OnDebug("ThreadAbortException FO-STOM 0x00000003", true);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("being aborted"))
                {

                }
                else
                {
                    GlobalFunctions.OnDebug("Exception FO-STOM 0x00000002: " + e.Message, true);
                }
                
            }
        }
        #endregion

        #region Form Event

        /// <summary>
        /// F11 toggles between the working area and LastSize. F12 toggles maximized.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown (e);

            // F11(Full Screen) | F12 (Maximized | Normal)
            if (e.KeyCode == Keys.F11)
            {
                int SZ_WIDTH = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int SZ_HEIGHT = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

                // Only the exact LastSize counts as normal. Any other size is returned to LastSize
                // and centred.
                if (this.Size == LastSize)
                {
                    this.Size = new Size(SZ_WIDTH, SZ_HEIGHT);
                    this.Location = new Point(0, 0);
                }
                else
                {
                    this.Size = LastSize;
                    this.Location = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                }
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F12)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    // The size is restored before leaving the maximized state so the centring uses
                    // the normal size.
                    this.Size = LastSize;
                    this.WindowState = FormWindowState.Normal;
                    this.Location = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                }
            }
        }
        #endregion

        #region Input Commands

        void SubMenu()
        {
             ButtonManualMode.ContextMenuStrip = max_on_off;
        }

        /// <summary>
        /// The commands below share the same shape. "00" in the label means no panel is selected,
        /// so nothing is sent. "MAX" sends the bare payload through SendMax. Any other label sends
        /// the payload framed for the selected CID.
        /// </summary>
        void ManualMode()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }                

                var CID = GetID();
                // The frame is built even on the MAX path, where only the bare payload is used.
                byte[] byte_array = new byte[] { KType, ByteCommandType.Control, ControlCommandType.resetsystem };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    bool manual_mode_on = false;
                    byte state = 0x30;
                    if (manual_mode_on)
                    {
                        state = 0x31;
                    }

                    // The MAX variant adds a state byte after the command.
                    byte[] temp_byte_array = new byte[] { KType, ByteCommandType.ManualMode_MAX, ControlCommandType.resetsystem, state };

                    SendMax(temp_byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-MB 0x00000001: " + ex.Message);
            }
        }

        void StopBuzzer()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                byte[] byte_array = new byte[]{ KType, ByteCommandType.Control, ControlCommandType.acknowledgebuzzer };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-SB 0x00000001: " + ex.Message);
            }
        }

        void TestMode()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                byte[] byte_array = new[] { KType, ByteCommandType.Diagnostic };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-MB 0x00000001: " + ex.Message);
            }

        }

        void SilenceSounders()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                byte[] byte_array = new byte[] { KType, ByteCommandType.Control, ControlCommandType.silencebuzzer };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-SS 0x00000001: " + ex.Message);
            }
        }

        void NoDelay()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                byte[] byte_array = new byte[] { KType, ByteCommandType.Control, ControlCommandType.resetnodelay };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-ND 0x00000001: " + ex.Message);
            }

        }

        void Evacuate()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                byte[] byte_array = new byte[] { KType, ByteCommandType.Control, ControlCommandType.evacuation };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FO-KEY-EE 0x00000001: " + ex.Message);
            }
        }

        void GeneralRestart()
        {
            try
            {
                if (LabelCTCID.Text == "00")
                {
                    return;
                }

                var CID = GetID();
                // Unlike the other commands, restart uses a fixed command byte and logs the framed
                // bytes before sending.
                byte[] byte_array = new byte[] { KType, 0x4B };

                byte[] TMP = CommunicationManager.BuildCommandByCID(byte_array, CID, false);

                if (LabelCTCID.Text == "MAX")
                {
                    SendMax(byte_array);
                }
                else
                {
                    GlobalFunctions.OnDebug("Command: " + kernel.BytesAsHex(TMP), true);
                    Classes.Communications.SendOver.Send(CID, TMP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception MOB 0x00000007: " + ex.Message);
            }
        }

        #endregion

        #region Input Commands

        void ButtonManualMode_Click(object sender, EventArgs e)
        {
            var readIndex = kernel.GetComboBoxSelected(CenterNumber_Input);
            // MAX panels need an on/off choice, so a menu opens under the button instead of
            // sending right away.
            if (readIndex == "MAX")
            {
                var btn = (Button)sender;
                btn.ContextMenuStrip = max_manual_on_off;
                btn.ContextMenuStrip.Show(btn, new Point(0, btn.Height));
            }
            else
            {
                ManualMode();
            }
        }

        void ButtonStopBuzzer_Click(object sender, EventArgs e)
        {
            StopBuzzer();
        }

        void ButtonSilenceSounders_Click(object sender, EventArgs e)
        {
            var readIndex = kernel.GetComboBoxSelected(CenterNumber_Input);
            if (readIndex == "MAX")
            {
                var btn = (Button)sender;
                btn.ContextMenuStrip = max_silence_on_off;
                btn.ContextMenuStrip.Show(btn, new Point(0, btn.Height));
            }
            else
            {
                SilenceSounders();
            }
        }

        void ButtonNoDelay_Click(object sender, EventArgs e)
        {
            var readIndex = kernel.GetComboBoxSelected(CenterNumber_Input);
            if (readIndex == "MAX")
            {
                var btn = (Button)sender;
                btn.ContextMenuStrip = max_delay_on_off;
                btn.ContextMenuStrip.Show(btn, new Point(0, btn.Height));
            }
            else
            {
                NoDelay();
            }
        }
        #endregion
    } //End
}
