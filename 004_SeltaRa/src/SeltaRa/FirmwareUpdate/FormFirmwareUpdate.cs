namespace SeltaRa.FirmwareUpdate
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using SeltaRa.Themes;

    /// <summary>
    /// Updates the panel firmware from a DfuSe file (.dfu) over USB, with the panel in DFU mode:
    /// shows the file's VID, PID, version and length (a file that is not valid is refused), the DFU
    /// devices connected, and the progress of the download or of a mass erase.
    /// </summary>
    public class FormFirmwareUpdate : FormStyle
    {
        private static string invalid_file = "The file is not a valid DFU file.";
        private static string no_device = "No DFU device found: connect the panel in DFU mode by USB.";
        private static string confirm_erase = "Erase the whole flash of the panel?";

        private readonly IFirmwareUpdate firmware = new DfuFirmwareUpdate();
        private string file_name;

        private System.Windows.Forms.Button ButtonOpen;
        private System.Windows.Forms.Label LabelFile;
        private System.Windows.Forms.Label LabelInfo;
        private System.Windows.Forms.Label LabelDevices;
        private System.Windows.Forms.CheckBox CheckMassErase;
        private System.Windows.Forms.CheckBox CheckRestart;
        private System.Windows.Forms.ProgressBar ProgressBarFirmware;
        private System.Windows.Forms.Label LabelStatus;
        private System.Windows.Forms.Button ButtonMassErase;
        private System.Windows.Forms.Button ButtonUpdate;

        public FormFirmwareUpdate()
        {
            InitializeComponent();
            firmware.OnFirmwareUpdateProgress += Firmware_OnFirmwareUpdateProgress;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowDevices();
        }

        private int ShowDevices()
        {
            int devices = firmware.CheckDevicesConnected();
            LabelDevices.Text = "DFU devices connected: " + devices;
            return devices;
        }

        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "DFU file|*.dfu" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Cleared before parsing, so a refused file leaves no stale name, and SetButtons
                // keeps Update disabled.
                file_name = null;
                LabelFile.Text = Path.GetFileName(dialog.FileName);
                ProgressBarFirmware.Value = 0;
                LabelStatus.Text = "";
                if (!firmware.ParseDFU_File(dialog.FileName, out ushort vid, out ushort pid, out ushort version, out int length))
                {
                    LabelInfo.Text = invalid_file;
                    ButtonUpdate.Enabled = false;
                    MessageBox.Show(invalid_file);
                    return;
                }
                file_name = dialog.FileName;
                LabelInfo.Text = string.Format("VID: 0x{0:X4}   PID: 0x{1:X4}   Version: 0x{2:X4}   Length: {3} bytes", vid, pid, version, length);
                ButtonUpdate.Enabled = true;
            }
        }

        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // The count is read again on every click, so the label is current and no job starts
            // with nothing connected.
            if (ShowDevices() == 0)
            {
                MessageBox.Show(no_device);
                return;
            }
            // The check boxes are read here on the UI thread so that the worker never touches the
            // controls.
            bool mass_erase = CheckMassErase.Checked;
            bool restart = CheckRestart.Checked;
            // file_name is read when the job runs. Open is disabled until then, so it cannot
            // change in the meantime.
            Run(() => firmware.UpdateFirmware(file_name, mass_erase, restart));
        }

        private void ButtonMassErase_Click(object sender, EventArgs e)
        {
            if (ShowDevices() == 0)
            {
                MessageBox.Show(no_device);
                return;
            }
            if (MessageBox.Show(confirm_erase, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Run(firmware.MassErase);
            }
        }

        /// <summary>
        /// Runs the job on a worker thread; the buttons stay disabled until it ends.
        /// </summary>
        private void Run(Action job)
        {
            SetButtons(false);
            // The thread is a background thread, so an open window does not keep the process alive
            // when it closes.
            new Thread(() =>
            {
                job();
                // The job runs on this worker thread, so control changes go through
                // ThreadingHandle.Invokes.
                ThreadingHandle.Invokes(this, () => SetButtons(true));
            }) { IsBackground = true }.Start();
        }

        private void SetButtons(bool enabled)
        {
            ButtonOpen.Enabled = enabled;
            ButtonMassErase.Enabled = enabled;
            // Update is enabled only after a file has parsed.
            ButtonUpdate.Enabled = enabled && file_name != null;
        }

        private void Firmware_OnFirmwareUpdateProgress(object sender, FirmwareUpdateProgressEventArgs e)
        {
            ThreadingHandle.Invokes(this, () =>
            {
                // The cast truncates while the label rounds, so 99.7 shows 99 on the bar and "100
                // %" in the label. The value must stay between 0 and 100, or the setter throws.
                ProgressBarFirmware.Value = (int)e.Percentage;
                // Any report that has not failed sets the form's colour again, so the red does not
                // stay after a failure.
                LabelStatus.ForeColor = e.Failed ? Color.Red : ForeColor;
                LabelStatus.Text = e.Percentage.ToString("0") + " %  " + e.Message;
            });
        }

        private void InitializeComponent()
        {
            this.ButtonOpen = new System.Windows.Forms.Button();
            this.LabelFile = new System.Windows.Forms.Label();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.LabelDevices = new System.Windows.Forms.Label();
            this.CheckMassErase = new System.Windows.Forms.CheckBox();
            this.CheckRestart = new System.Windows.Forms.CheckBox();
            this.ProgressBarFirmware = new System.Windows.Forms.ProgressBar();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.ButtonMassErase = new System.Windows.Forms.Button();
            this.ButtonUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonOpen
            // 
            this.ButtonOpen.Location = new System.Drawing.Point(12, 44);
            this.ButtonOpen.Name = "ButtonOpen";
            this.ButtonOpen.Size = new System.Drawing.Size(110, 25);
            this.ButtonOpen.Text = "DFU file...";
            this.ButtonOpen.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // LabelFile
            // 
            this.LabelFile.AutoSize = true;
            this.LabelFile.Location = new System.Drawing.Point(130, 50);
            this.LabelFile.Name = "LabelFile";
            this.LabelFile.Text = "";
            // 
            // LabelInfo
            // 
            this.LabelInfo.AutoSize = true;
            this.LabelInfo.Location = new System.Drawing.Point(12, 80);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Text = "";
            // 
            // LabelDevices
            // 
            this.LabelDevices.AutoSize = true;
            this.LabelDevices.Location = new System.Drawing.Point(12, 104);
            this.LabelDevices.Name = "LabelDevices";
            // 
            // CheckMassErase
            // 
            this.CheckMassErase.AutoSize = true;
            this.CheckMassErase.Location = new System.Drawing.Point(12, 128);
            this.CheckMassErase.Name = "CheckMassErase";
            this.CheckMassErase.Text = "Mass erase before the update";
            // 
            // CheckRestart
            // 
            this.CheckRestart.AutoSize = true;
            this.CheckRestart.Checked = true;
            this.CheckRestart.Location = new System.Drawing.Point(12, 152);
            this.CheckRestart.Name = "CheckRestart";
            this.CheckRestart.Text = "Restart the panel after the update";
            // 
            // ProgressBarFirmware
            // 
            this.ProgressBarFirmware.Location = new System.Drawing.Point(12, 182);
            this.ProgressBarFirmware.Name = "ProgressBarFirmware";
            this.ProgressBarFirmware.Size = new System.Drawing.Size(436, 20);
            // 
            // LabelStatus
            // 
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Location = new System.Drawing.Point(12, 208);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Text = "";
            // 
            // ButtonMassErase
            // 
            this.ButtonMassErase.Location = new System.Drawing.Point(228, 232);
            this.ButtonMassErase.Name = "ButtonMassErase";
            this.ButtonMassErase.Size = new System.Drawing.Size(105, 25);
            this.ButtonMassErase.Text = "Mass erase";
            this.ButtonMassErase.Click += new System.EventHandler(this.ButtonMassErase_Click);
            // 
            // ButtonUpdate
            // 
            this.ButtonUpdate.Enabled = false;
            this.ButtonUpdate.Location = new System.Drawing.Point(343, 232);
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.Size = new System.Drawing.Size(105, 25);
            this.ButtonUpdate.Text = "Update";
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // FormFirmwareUpdate
            // 
            this.ClientSize = new System.Drawing.Size(460, 270);
            this.Controls.Add(this.ButtonOpen);
            this.Controls.Add(this.LabelFile);
            this.Controls.Add(this.LabelInfo);
            this.Controls.Add(this.LabelDevices);
            this.Controls.Add(this.CheckMassErase);
            this.Controls.Add(this.CheckRestart);
            this.Controls.Add(this.ProgressBarFirmware);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.ButtonMassErase);
            this.Controls.Add(this.ButtonUpdate);
            this.ControlMaximizeRestore = false;
            this.Name = "FormFirmwareUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
