using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;

using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using SeltaRa.Forms.Communications;

namespace SeltaRa.Forms
{
    public partial class FormMain : Themes.FormThemes
    {
        #region VARIABLES
        public bool Mode_ON_Off { get; set; }
        #endregion VARIABLES
        #region Static Functions

        /// <summary>
        /// Returns a new bitmap the size of img, with the source drawn through a colour matrix that
        /// scales only the alpha channel. Matrix33 is the alpha-to-alpha factor, so 1.0 keeps
        /// opacity, 0.5 halves every pixel's alpha and 0 makes the image fully transparent. The
        /// source image is not modified and is not disposed here; the caller owns both images.
        /// </summary>
        public static Bitmap ChangeOpacity(Image img, float opacityvalue)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height); // Determining Width and Height of Source Image
            Graphics graphics = Graphics.FromImage(bmp);
            ColorMatrix colormatrix = new ColorMatrix();
            // Only the alpha factor is changed; the other diagonal entries stay at 1, so the
            // colour channels pass through unchanged.
            colormatrix.Matrix33 = opacityvalue;
            ImageAttributes imgAttribute = new ImageAttributes();
            imgAttribute.SetColorMatrix(colormatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // The source rectangle covers the whole input at its own size and the target is the
            // same size, so no scaling takes place and only the matrix is applied.
            graphics.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribute);
            // The Graphics must be released before the bitmap is returned, or the bitmap stays
            // locked by the drawing surface.
            graphics.Dispose();   // Releasing all resource used by graphics 
            return bmp;
        }
        /// <summary>
        /// Hands the blue logo resource to the opacity animation that runs on LogoPictureBox.
        /// </summary>
        private void StartAnimateImage()
        {
            Image img = Properties.Resources.Logo_200x200_Blue_Shadow;
            AnimateImageOpacity(LogoPictureBox, img);
        }
        /// <summary>
        /// Docks the logo so it fills its parent, which keeps it centred as the window resizes
        /// without any position arithmetic.
        /// </summary>
        private void LogoCenterScreen()
        {
            LogoPictureBox.Dock = DockStyle.Fill;

            try
            {
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FM-LCS 0x00000001: " + e.Message);
            }
        }
        /// <summary>
        /// Shows the logo area. Exceptions are caught and shown as a message box, so callers never
        /// see them.
        /// </summary>
        public void StartShowFading()
        {
            try
            {
                LogoCenterScreen();
                LogoPictureBox.Visible = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FM-SSF 0x00000002: " + e.Message);
            }
        }
        /// <summary>
        /// Removes the fade effect before clearing the image, then hides the box, so no fade step
        /// runs against a null image.
        /// </summary>
        public void StopShowFading()
        {
            try
            {
                RemoveFadeINOUT();
                LogoPictureBox.Image = null;
                LogoPictureBox.Visible = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FM-SSF 0x00000003: " + e.Message);
            }
        }

        #endregion Static Functions
        #region Control Functions
        /// <summary>
        /// Builds the main menu in code and returns it; the caller is responsible for adding it to
        /// the form. Items get their text and 32-pixel icons here, with scaling turned off so the
        /// icons keep their native size. The ampersand in each caption marks the keyboard
        /// accelerator letter. The Edition menu gets a caption but no drop-down items.
        /// </summary>
        MenuStrip add_menu()
        {
            // Create a new MenuStrip.
            Themes.ModernMenuStrip menuStrip1 = new Themes.ModernMenuStrip();

            // Create new ToolStripMenuItems.
            ToolStripMenuItem FileMenu = new ToolStripMenuItem();
            ToolStripMenuItem edditionMenu = new ToolStripMenuItem();
            ToolStripMenuItem configMenu = new ToolStripMenuItem();
            ToolStripMenuItem userMenu = new ToolStripMenuItem();
            ToolStripMenuItem HelpMenu = new ToolStripMenuItem();

            ToolStripMenuItem fileNewMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileOpenMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileCloseMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileSaveMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileSaveAsMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem filePrintMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileImportMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem fileExportMenuItem = new ToolStripMenuItem();

            ToolStripMenuItem eddCentralMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem eddPointMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem eddRelayMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem eddZoneMenuItem = new ToolStripMenuItem();

            ToolStripMenuItem usersNewMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem usersSwitchMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem usersSettingsMenuItem = new ToolStripMenuItem();

            ToolStripMenuItem helpManualMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem helpDriverMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem helpAboutUSMenuItem = new ToolStripMenuItem();


            // Sperator
            ToolStripSeparator fileSeperator1MenuItem = new ToolStripSeparator();
            ToolStripSeparator fileSeperator2MenuItem = new ToolStripSeparator();
            ToolStripSeparator fileSeperator3MenuItem = new ToolStripSeparator();

            fileNewMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileNewMenuItem.Text = "&New";
            fileNewMenuItem.Image = Properties.Resources.new_file_32;

            fileOpenMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileOpenMenuItem.Text = "&Open";
            fileOpenMenuItem.Image = Properties.Resources.open_file_32;

            fileCloseMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileCloseMenuItem.Text = "&Close";
            fileCloseMenuItem.Image = Properties.Resources.close_32;

            fileSaveMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileSaveMenuItem.Text = "&Save";
            fileSaveMenuItem.Image = Properties.Resources.floppy_32;

            fileSaveAsMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileSaveAsMenuItem.Text = "Sa&ve AS";
            fileSaveAsMenuItem.Image = Properties.Resources.save_as_32;

            filePrintMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            filePrintMenuItem.Text = "&Print";
            filePrintMenuItem.Image = Properties.Resources.printer_32;

            fileImportMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileImportMenuItem.Text = "Impo&rt";
            fileImportMenuItem.Image = Properties.Resources.import_32;

            fileExportMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            fileExportMenuItem.Text = "Expor&t";
            fileExportMenuItem.Image = Properties.Resources.export_32;

            // Separators split the File menu into groups: open and close, save, print, and import
            // and export. The order in this array is the order shown.
            FileMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                fileNewMenuItem,
                fileOpenMenuItem,
                fileCloseMenuItem,
                fileSeperator1MenuItem,
                fileSaveMenuItem,
                fileSaveAsMenuItem,
                fileSeperator2MenuItem,
                filePrintMenuItem,
                fileSeperator3MenuItem,
                fileImportMenuItem,
                fileExportMenuItem
            });

            eddCentralMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            eddCentralMenuItem.Text = "&Central";
            eddCentralMenuItem.Image = Properties.Resources.config_central;

            eddPointMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            eddPointMenuItem.Text = "&Points";
            eddPointMenuItem.Image = Properties.Resources.config_detector;

            eddRelayMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            eddRelayMenuItem.Text = "&Relays";
            eddRelayMenuItem.Image = Properties.Resources.config_relay;

            eddZoneMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            eddZoneMenuItem.Text = "&Zones";
            eddZoneMenuItem.Image = Properties.Resources.config_zones;

            configMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                eddCentralMenuItem,
                eddPointMenuItem,
                eddRelayMenuItem,
                eddZoneMenuItem
            });

            usersNewMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            usersNewMenuItem.Text = "&New";
            usersNewMenuItem.Image = Properties.Resources.user_group_new_32;

            usersSwitchMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            usersSwitchMenuItem.Text = "&Switch";
            usersSwitchMenuItem.Image = Properties.Resources.session_switch_32;

            usersSettingsMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            usersSettingsMenuItem.Text = "&Settings";
            usersSettingsMenuItem.Image = Properties.Resources.user_config_32;

            userMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                usersNewMenuItem,
                usersSwitchMenuItem,
                usersSettingsMenuItem
            });

            helpManualMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            helpManualMenuItem.Text = "&Manual";
            helpManualMenuItem.Image = Properties.Resources.manual_32;

            helpDriverMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            helpDriverMenuItem.Text = "&Driver";
            helpDriverMenuItem.Image = Properties.Resources.installer_32;

            helpAboutUSMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            helpAboutUSMenuItem.Text = "&About US";
            helpAboutUSMenuItem.Image = Properties.Resources.information_32;

            HelpMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                helpManualMenuItem,
                helpDriverMenuItem,
                helpAboutUSMenuItem
            });

            // Sets the caption of the menu.
            FileMenu.Text = "&File";
            edditionMenu.Text = "E&dition";
            configMenu.Text = "&Configuration";
            userMenu.Text = "&Users";
            HelpMenu.Text = "&Help";

            // The top-level order here is the order the menus appear on the strip.
            menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                FileMenu,
                edditionMenu,
                configMenu,
                userMenu,
                HelpMenu
            });

            return menuStrip1;
        }
        /// <summary>
        /// Gives the welcome label a random colour, alpha included. Random.Next's upper bound is
        /// exclusive, so each component falls in 0 to 254 and can never reach 255. A low first
        /// value makes the text almost transparent. A new Random is created on each call, so calls
        /// made very close together may repeat the same colour on .NET Framework.
        /// </summary>
        private void WelcomeFlashing()
        {
            Random generator = new Random();
            int randomNumber_a = generator.Next(0, 255);
            int randomNumber_b = generator.Next(0, 255);
            int randomNumber_c = generator.Next(0, 255);
            int randomNumber_d = generator.Next(0, 255);

            // With four arguments, FromArgb reads them as alpha, red, green and blue, in that
            // order.
            LabelWelcomeUser.ForeColor = Color.FromArgb(randomNumber_a, randomNumber_b, randomNumber_c, randomNumber_d);
        }
        /// <summary>
        /// Refreshes the clock label on each timer tick. The format uses the hour with no leading
        /// zero and 24-hour time, so 9 past 7 in the evening reads as 19:09:00 and 7 in the morning
        /// as 7:00:00.
        /// </summary>
        private void TimerGetSet_Tick(object sender, EventArgs e)
        {
            DateTime dateTime = DateTime.Now;
            string dateTimeString = dateTime.ToString("dd/MM/yyyy H:mm:ss");
            LabelDateTime.Text = dateTimeString;
        }
        /// <summary>
        /// Each settings radio button reuses a single cached child form. A new one is built only
        /// when none exists or the old one has been disposed, so any state left in the open form is
        /// kept across switches. The same pattern repeats for points, relays, zones and the active
        /// list.
        /// </summary>
        private void RadioCentralSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged also fires when the button is unchecked, so work is done only on
                // the transition to checked.
                if (RadioCentralSettings.Checked)
                {
                    if ((GlobalVariables.Form.CentralSettings == null) || (GlobalVariables.Form.CentralSettings.IsDisposed))
                    {
                        GlobalVariables.Form.CentralSettings = new FormCentralSettings();
                    }

                    LoadIntoMainMDI(GlobalVariables.Form.CentralSettings);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-LMDI 0x00000001: " + exc.Message);
            }
        }
        private void RadioPointSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioPointSettings.Checked)
                {
                    DataTable TEMPTABLE = SQLiteDBC.Tables.Centrals;
                    if ((TEMPTABLE != null) && (TEMPTABLE.Rows.Count > 0))
                    {

                    }

                    if ((GlobalVariables.Form.PointSettings == null) || (GlobalVariables.Form.PointSettings.IsDisposed))
                    {
                        GlobalVariables.Form.PointSettings = new FormPointSettings();
                    }

                    LoadIntoMainMDI(GlobalVariables.Form.PointSettings);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-LMDI 0x00000002: " + exc.Message);
            }
        }
        private void RadioRelaySetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioRelaySetting.Checked)
                {
                    DataTable TEMPTABLE = SQLiteDBC.Tables.Points;
                    if ((TEMPTABLE != null) && (TEMPTABLE.Rows.Count > 0))
                    {

                    }

                    if ((GlobalVariables.Form.RelaySettings == null) || (GlobalVariables.Form.RelaySettings.IsDisposed))
                    {
                        GlobalVariables.Form.RelaySettings = new FormRelaySettings();
                    }

                    LoadIntoMainMDI(GlobalVariables.Form.RelaySettings);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-LMDI 0x00000003: " + exc.Message);
            }
        }
        private void RadioZonesSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioZonesSetting.Checked)
                {
                    DataTable TEMPTABLE = SQLiteDBC.Tables.Points;
                    if ((TEMPTABLE != null) && (TEMPTABLE.Rows.Count > 0))
                    {

                    }

                    if ((GlobalVariables.Form.ZoneSettings == null) || (GlobalVariables.Form.ZoneSettings.IsDisposed))
                    {
                        GlobalVariables.Form.ZoneSettings = new FormZoneSettings();
                    }

                    LoadIntoMainMDI(GlobalVariables.Form.ZoneSettings);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-LMDI 0x00000004: " + exc.Message);
            }
        }
        private void RadioActiveList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadioActiveList.Checked)
                {
                    if ((GlobalVariables.Form.ActiveList == null) || (GlobalVariables.Form.ActiveList.IsDisposed))
                    {
                        GlobalVariables.Form.ActiveList = new FormActiveList();
                    }

                    LoadIntoMainMDI(GlobalVariables.Form.ActiveList);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-LMDI 0x00000005: " + exc.Message);
            }
        }
        /// <summary>
        /// Clears the radio button that belongs to the last opened configuration form, then checks
        /// the button of the first child form in MainPanel that is still open. If that child is not
        /// open, the title, date and time colours fall back to the default bar colour. The switch
        /// cases must match the form class names exactly, because the control's Name is compared as
        /// a string.
        /// </summary>
        public void JustCloseIT(bool IsDownload = false)
        {
            if (!String.IsNullOrEmpty(LastConfigName))
            {
                if (MDIChildren.IsOpenClose(LastConfigName))
                {
                    // 26, 65, 117 is the default dark blue used for the title bar and bottom bar
                    // when no configuration form is shown.
                    TitleBarColor = Color.FromArgb(26, 65, 117);
                    MainBottomBar.BackColor = Color.FromArgb(26, 65, 117);
                    switch (LastConfigName)
                    {
                        case "FormCentralSettings":
                            {
                                RadioCentralSettings.Checked = false;
                            }
                            break;
                        case "FormPointSettings":
                            {
                                RadioPointSettings.Checked = false;
                            }
                            break;
                        case "FormRelaySettings":
                            {
                                RadioRelaySetting.Checked = false;
                            }
                            break;
                        case "FormZoneSettings":
                            {
                                RadioZonesSetting.Checked = false;
                            }
                            break;
                        case "FormActiveList":
                            {
                                RadioActiveList.Checked = false;
                            }
                            break;
                    }
                }
            }

            foreach (Control control in MainPanel.Controls)
            {
                String ControlName = control.Name;
                if (!String.IsNullOrEmpty(ControlName))
                {
                    // The break at the end of this branch leaves the foreach after the first open
                    // form is found, so only one radio button is ever re-checked.
                    if (MDIChildren.IsFormOpend(ControlName, false))
                    {
                        switch (ControlName)
                        {
                            case "FormCentralSettings":
                                {
                                    RadioCentralSettings.Checked = true;
                                }
                                break;
                            case "FormPointSettings":
                                {
                                    RadioPointSettings.Checked = true;
                                }
                                break;
                            case "FormRelaySettings":
                                {
                                    RadioRelaySetting.Checked = true;
                                }
                                break;
                            case "FormZoneSettings":
                                {
                                    RadioZonesSetting.Checked = true;
                                }
                                break;
                            case "FormActiveList":
                                {
                                    RadioActiveList.Checked = true;
                                }
                                break;
                        }
                        // This break belongs to the foreach loop, because the switch above already
                        // ended with its own break.
                        break;
                    }
                    else
                    {
                        LabelFormTitle.Text = "";
                        MainTopSubFormTitle.Visible = false;
                        LabelDateTime.BackColor = Color.FromArgb(26, 65, 117);
                        PictureBoxShowDataTime.BackColor = Color.FromArgb(26, 65, 117);
                        if (IsDownload)
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks for confirmation before closing. Only Yes closes; No and any other result leave
        /// everything as it is.
        /// </summary>
        private void CloseIT()
        {
            try
            {
                DialogResult dr = MessageBox.Show(close_form, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    JustCloseIT();
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-CIT 0x00000001: " + exc.Message);
            }
        }
        /// <summary>
        /// Switching user is refused while a configuration file is open, and also for any level
        /// other than the string "3". The login dialog is shown modally and disposed when the using
        /// block ends; afterwards the welcome text is rebuilt from whatever user name is current,
        /// which may be unchanged if the login was cancelled.
        /// </summary>
        private void ButtonSwitchUser_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.FileOpened)
            {
                MessageBox.Show(switch_users);
                return;
            }
            string level = GlobalVariables.UserLevel;
            GlobalFunctions.OnDebug("level: " + level, true);
            if (level != "3")
            {
                MessageBox.Show(admin_permissions);
                return;
            }

            using (GlobalVariables.Form.Login = new FormLogin())
            {
                GlobalVariables.Form.Login.FormOwner = this;
                GlobalVariables.Form.Login.ShowDialog();
            }
            LabelWelcomeUser.Text = welcome + GlobalVariables.UserName;
        }
        private void ButtonUserSettings_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.FileOpened)
            {
                MessageBox.Show(close_configuration);
                return;
            }

            string level = GlobalVariables.UserLevel;
            // Access is refused when the user is not an administrator or no login user is
            // set. Only a logged-in administrator gets through.
            if ((level != GlobalVariables.AccountLevel.Administrator) || String.IsNullOrEmpty(GlobalVariables.LoginUser))
            {
                MessageBox.Show(admin_permissions);
                return;
            }
            try
            {
                // The accounts form is modal and is disposed by the using block, so the cached
                // reference in GlobalVariables points to a disposed form after it closes. Any
                // exception from the dialog is swallowed without a message.
                using (GlobalVariables.Form.CreateAccounts = new FormCreateAccounts())
                {
                    GlobalVariables.Form.CreateAccounts.InovedBy = "FormMain";
                    GlobalVariables.Form.CreateAccounts.ShowDialog();
                }
            }
            catch
            {
            }
        }
        private void ShowConnectDisconnect()
        {
            try
            {
                // The form is rebuilt only if missing or disposed. ShowDialog does not dispose it
                // when it closes, so the same instance is reused next time.
                if ((GlobalVariables.Form.ConnectDisconnect == null) || (GlobalVariables.Form.ConnectDisconnect.IsDisposed))
                {
                    GlobalVariables.Form.ConnectDisconnect = new FormConnectDisconnect();
                }
                GlobalVariables.Form.ConnectDisconnect.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                GlobalVariables.Form.ConnectDisconnect.ShowDialog();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-FCD 0x00000002: " + exc.Message);
            }
        }
        private void ShowFormSingleMultiplayerConnection()
        {
            // Unlike the other connection forms, this one is built afresh on each call and
            // disposed when the dialog closes.
            using (GlobalVariables.Form.SingleMultiplayerConnection = new FormSingleMultiplayerConnection())
            {
                GlobalVariables.Form.SingleMultiplayerConnection.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                GlobalVariables.Form.SingleMultiplayerConnection.ShowDialog();
            }
        }
        /// <summary>
        /// An option of 1 opens the serial-port connection window and an option of 2 the Ethernet
        /// one. Both are modeless and owned by the main form, so they stay above it and close with
        /// it. Any other value does nothing. Errors only go to the debug log and no message box is
        /// shown.
        /// </summary>
        private void OpenCon(int option)
        {
            try
            {
                if (option == 1)
                {
                    if ((GlobalVariables.Form.SerialPortSingleMultiplayerConnection == null) || (GlobalVariables.Form.SerialPortSingleMultiplayerConnection.IsDisposed))
                    {
                        GlobalVariables.Form.SerialPortSingleMultiplayerConnection = new FormSerialPortSingleMultiplayerConnection();
                    }
                    GlobalVariables.Form.SerialPortSingleMultiplayerConnection.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    GlobalVariables.Form.SerialPortSingleMultiplayerConnection.TopLevel = true;
                    GlobalVariables.Form.SerialPortSingleMultiplayerConnection.Show(GlobalVariables.Form.Main);
                }
                if (option == 2)
                {
                    if ((GlobalVariables.Form.EthernetMultiplayerConnection == null) || (GlobalVariables.Form.EthernetMultiplayerConnection.IsDisposed))
                    {
                        GlobalVariables.Form.EthernetMultiplayerConnection = new FormConnectDisconnectMultiplayer();
                    }
                    GlobalVariables.Form.EthernetMultiplayerConnection.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    GlobalVariables.Form.EthernetMultiplayerConnection.TopLevel = true;
                    GlobalVariables.Form.EthernetMultiplayerConnection.Show(GlobalVariables.Form.Main);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug("Exception FM-OC 0x00000001: " + exc.Message,true);
            }
        }
        private void MenuRadioButtonCommunication_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.FileOpened)
            {
                // The ConnectionType code picks a window: 2 and 3 open the serial window, 1 opens
                // the Ethernet window, and 4 opens the single or multiple dialog. Any other value
                // does nothing. This mapping is duplicated in PictureBoxConnectDisconnect_Click
                // and must be changed in both places.
                switch (GlobalVariables.GlobalOptions.ConnectionType)
                {
                    case EConnectionType.COM_ETHERNET:
                        {
                            OpenCon(1);
                        }
                        break;
                    case EConnectionType.SERIAL:
                        {
                            ShowFormSingleMultiplayerConnection();
                        }
                        break;
                    case EConnectionType.ETHERNET:
                        {
                            OpenCon(2);
                        }
                        break;
                    case EConnectionType.USB:
                        {
                            OpenCon(1);
                        }
                        break;
                }
            }
            else
            {
                MessageBox.Show(open_file);
            }
        }
        private void PictureBoxConnectDisconnect_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.FileOpened)
            {
                switch (GlobalVariables.GlobalOptions.ConnectionType)
                {
                    case EConnectionType.COM_ETHERNET:
                        {
                            OpenCon(1);
                        }
                        break;
                    case EConnectionType.SERIAL:
                        {
                            ShowFormSingleMultiplayerConnection();
                        }
                        break;
                    case EConnectionType.ETHERNET:
                        {
                            OpenCon(2);
                        }
                        break;
                    case EConnectionType.USB:
                        {
                            OpenCon(1);
                        }
                        break;
                }
            }
            else
            {
                MessageBox.Show(open_file);
            }
        }
        #endregion Control Functions
        /// <summary>
        /// Opens the configuration tree as a separate window docked to the left edge of the main
        /// form. When the main form moves, the tree follows it. When the tree is dragged back to
        /// within 20 pixels of its docked spot, or anywhere to the right of that, it snaps back.
        /// Each call adds another handler to this.Move that is never removed.
        /// </summary>
        private void ShowConfigTree()
        {
            FormConfigTree config_tree = new FormConfigTree();
            config_tree.Text = "Child";
            config_tree.Visible = true;
            config_tree.Left = this.Left - config_tree.Width;
            config_tree.Top = this.Top;
            config_tree.Move += (_sender, _event) =>
            {
                int bLeft = this.Left - config_tree.Width;
                if ((config_tree.Left + 20) >= bLeft)
                {
                    config_tree.Top = this.Top;
                    config_tree.Left = this.Left - config_tree.Width;
                }
            };
            this.Move += (_sender, _event) =>
            {
                config_tree.Top = this.Top;
                config_tree.Left = this.Left - config_tree.Width;
            };
        }
        private void TTTTTTTTTT()
        {
        }
        /// <summary>
        /// Prints the letters of the list in reverse index order, so A comes first, to the debug
        /// log. With start and end both at least 1 and end at most 4095, start is made zero-based
        /// and the read index moves back by the same amount; otherwise all 10 items are printed.
        /// For example, start 3 and end 5 turns start into 2 and i into 7, which logs j equal to 2,
        /// 3 and 4 with C, D and E. An end above 10 reads past the start of the list.
        /// </summary>
        private void test_de(int start = 0, int end = 0)
        {
            List<string> list = new List<string>();
            list.Add("J");
            list.Add("I");
            list.Add("H");
            list.Add("G");
            list.Add("F");
            list.Add("E");
            list.Add("D");
            list.Add("C");
            list.Add("B");
            list.Add("A");

            int arr_size = list.Count;
            int i = arr_size - 1;
            if (start >= 1 && end >= 1 && end <= 4095)
            {
                start--;
                i = i - start;
            }
            else
            {
                end = arr_size;
            }
            for (int j = start; j < end; j++)
            {
                GlobalFunctions.OnDebug("I: " + j + " | " + list[i--].ToString(),true);
            }
        }
        /// <summary>
        /// Toggles the configuration hotbar and its button highlight. A user with no level set is
        /// refused. The return in the first branch keeps the second check from undoing the change
        /// in the same click.
        /// </summary>
        private void MenuButtonConfiguration_083_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(GlobalVariables.UserLevel))
            {
                MessageBox.Show(message_login);
                return;
            }
            if (!ShowHide_Configuration_Hotbar)
            {
                MainTopHotBarSettings.Visible = true;
                MenuButtonConfiguration_083.BackColor = Color.LightBlue;
                ShowHide_Configuration_Hotbar = true;
                return;
            }
            if (ShowHide_Configuration_Hotbar)
            {
                MainTopHotBarSettings.Visible = false;
                MenuButtonConfiguration_083.BackColor = Defeualt_BG;
                ShowHide_Configuration_Hotbar = false;
            }
        }
        /// <summary>
        /// Each panel command builds a frame from its own fixed code bytes through
        /// CommunicationManager.BuildCommand and sends it over the serial port. The result of
        /// Transmit is not acted on. Exceptions end up in a message box whose code identifies the
        /// command.
        /// </summary>
        private void CloseOnlineMode()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 101, 48 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-COM 0x00000001: " + exc.Message);
            }
        }
        private void OpenModeOnline()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 101, 49 }, false);
                // Only the single serial-port connection type sends the command; the other
                // connection types build the frame but transmit nothing.
                if (GlobalVariables.ConnectionType == GlobalVariables.ConnectionsType.Single.SerialPort)
                {
                    if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                    {

                    }
                }
                else if (GlobalVariables.ConnectionType == GlobalVariables.ConnectionsType.Multiplayer.SerialPort)
                {

                }
                else if (GlobalVariables.ConnectionType == GlobalVariables.ConnectionsType.Single.Ethernet)
                {

                }
                else if (GlobalVariables.ConnectionType == GlobalVariables.ConnectionsType.Multiplayer.Ethernet)
                {
                    if (GlobalVariables.ControlPanelsAlreadyConnected != null && GlobalVariables.ControlPanelsAlreadyConnected.Count > 0)
                    {

                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-OMO 0x00000001: " + exc.Message);
            }
        }
        private void ManualMode()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 100, 56 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000001: " + exc.Message);
            }
        }
        private void StopBuzzer()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 100, 60 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000002: " + exc.Message);
            }
        }
        private void TestMode()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 41 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000003: " + exc.Message);
            }
        }
        private void SilenceSounders()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 100, 55 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000004: " + exc.Message);
            }
        }
        private void NoDelay()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 100, 51 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000005: " + exc.Message);
            }
        }
        private void Evacuate()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 100, 59 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000006: " + exc.Message);
            }
        }
        private void GeneralReset()
        {
            try
            {
                byte[] DataBuffer = CommunicationManager.BuildCommand(new byte[] { 82, 75 }, false);
                if (GlobalVariables.SerialComPort.Transmit(DataBuffer))
                {

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-MOB 0x00000007: " + exc.Message);
            }
        }
        /// <summary>
        /// Only administrators and supervisors can open online mode, and only after CheckPort
        /// succeeds. The online form is reused until it is disposed, and it is shown modeless.
        /// </summary>
        private void ButtonOnlineOffline_Click(object sender, EventArgs e)
        {
            if (!((GlobalVariables.UserLevel == GlobalVariables.AccountLevel.Administrator) || (GlobalVariables.UserLevel == GlobalVariables.AccountLevel.Supervisor)))
            {
                MessageBox.Show(message_permissions);
                return;
            }
            if (!GlobalFunctions.CheckPort()) { return; }
            if ((GlobalVariables.Form.OnlineMode == null) || (GlobalVariables.Form.OnlineMode.IsDisposed))
            {
                GlobalFunctions.OnDebug("new FormOnline",true);
                GlobalVariables.Form.OnlineMode = new FormOnline();
            }
            GlobalVariables.Form.OnlineMode.Show();
        }
        private void ButtonManualMode_Click(object sender, EventArgs e)
        {
            ManualMode();
        }
        private void ButtonStopBuzzer_Click(object sender, EventArgs e)
        {
            StopBuzzer();
        }
        private void ButtonTestMode_Click(object sender, EventArgs e)
        {
            TestMode();
        }
        private void ButtonSilenceSounders_Click(object sender, EventArgs e)
        {
            SilenceSounders();
        }
        private void ButtonNoDelay_Click(object sender, EventArgs e)
        {
            NoDelay();
        }
        private void ButtonEvacuation_Click(object sender, EventArgs e)
        {
            Evacuate();
        }
        private void ButtonGeneralReset_Click(object sender, EventArgs e)
        {
            GeneralReset();
        }
        /// <summary>
        /// Returns the trimmed text between the first and second occurrence of the separator. For
        /// example, ':' applied to "C:01 B:00" gives "01 B". It returns an empty string when the
        /// input is null or empty or has no separator.
        /// </summary>
        private string GetValueFromSplit(char character, string Input)
        {
            try
            {
                if (String.IsNullOrEmpty(Input) || !Input.Contains(character.ToString()))
                {
                    return "";
                }
                string[] value = Input.Split(character);
                return value[1].Trim();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-GVS 0x00000001: " + exc.Message);
            }
            return "";
        }
        /// <summary>
        /// Splits on either separator and returns the trimmed second piece. For example, ':' and
        /// '|' applied to "SN:00000 | X" give "00000". It returns an empty string only when neither
        /// separator is present.
        /// </summary>
        private string GetOneNumberFromSplit(char character_a, char character_b, string Input)
        {
            try
            {
                if (String.IsNullOrEmpty(Input) || (!Input.Contains(character_a.ToString()) && !Input.Contains(character_b.ToString())))
                {
                    return "";
                }
                string[] value = Input.Split(character_a, character_b);
                return value[1].Trim();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception FM-GVS 0x00000001: " + exc.Message);
            }
            return "";
        }
    }
}
