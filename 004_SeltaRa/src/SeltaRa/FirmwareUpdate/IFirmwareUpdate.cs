namespace SeltaRa.FirmwareUpdate
{
    /// <summary>
    /// Raised by implementations of IFirmwareUpdate through OnFirmwareUpdateProgress while an
    /// update runs.
    /// </summary>
    public delegate void FirmwareUpdateProgressEventHandler(object sender, FirmwareUpdateProgressEventArgs e);

    public interface IFirmwareUpdate
    {
        void UpdateFirmware(string DFU_FilePath, bool DoMassErase, bool check_auto_restart_cp, bool just_restart = false);
        void MassErase();
        /// <summary>
        /// Returns whether the file parsed; VID, PID, Version and Length are outputs of the parse.
        /// </summary>
        bool ParseDFU_File(string Filepath, out ushort VID, out ushort PID, out ushort Version, out int Length);
        int CheckDevicesConnected();
        event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;
    }
}
