namespace SeltaRa.FirmwareUpdate
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Firmware update of the panel through its USB DFU bootloader (DFU 1.1 with the DfuSe commands):
    /// reads a DfuSe file (prefix, targets, elements, suffix with its CRC) and downloads its elements.
    /// The USB device is the type named by the setting DfuDevice (appSettings); its
    /// Control(request, value, data) is one USB class request to the DFU interface.
    /// </summary>
    public class DfuFirmwareUpdate : IFirmwareUpdate
    {
        /// <summary>
        /// The device: assembly-qualified name of its type, from the setting DfuDevice.
        /// </summary>
        public static string Device = ConfigurationManager.AppSettings["DfuDevice"];

        private const byte DFU_DNLOAD = 1, DFU_GETSTATUS = 3, DFU_CLRSTATUS = 4;
        private const byte STATE_DNBUSY = 4;
        private const byte SET_ADDRESS_POINTER = 0x21, ERASE = 0x41;
        private const int TransferSize = 2048;
        /// <summary>
        /// Start of the flash, where the panel's program starts after leaving DFU mode.
        /// </summary>
        private const uint ApplicationAddress = 0x08000000;

        private readonly List<KeyValuePair<uint, byte[]>> elements = new List<KeyValuePair<uint, byte[]>>();
        private Func<byte, ushort, byte[], byte[]> control;

        public event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;

        private void Progress(float percentage, string message, bool failed = false)
        {
            GlobalFunctions.OnDebug("DFU " + percentage.ToString("0") + "% " + message);
            OnFirmwareUpdateProgress?.Invoke(this, new FirmwareUpdateProgressEventArgs(percentage, message, failed));
        }

        /// <summary>
        /// Reads the DfuSe file: VID, PID and Version (bcdDevice) from its suffix, Length = the bytes of
        /// all its elements. False for a file that is not DfuSe, does not add up or fails its CRC.
        /// </summary>
        public bool ParseDFU_File(string Filepath, out ushort VID, out ushort PID, out ushort Version, out int Length)
        {
            VID = PID = Version = 0;
            Length = 0;
            elements.Clear();
            try
            {
                byte[] file = File.ReadAllBytes(Filepath);
                int suffix = file.Length - 16;
                if (suffix < 11 || Encoding.ASCII.GetString(file, 0, 5) != "DfuSe" || BitConverter.ToInt32(file, 6) != suffix
                    || Encoding.ASCII.GetString(file, suffix + 8, 3) != "UFD" || BitConverter.ToUInt32(file, suffix + 12) != Crc(file, suffix + 12))
                {
                    return false;
                }

                int p = 11;
                for (int target = 0; target < file[10]; target++)
                {
                    if (Encoding.ASCII.GetString(file, p, 6) != "Target")
                    {
                        return false;
                    }
                    int count = BitConverter.ToInt32(file, p + 270);
                    p += 274;
                    for (int element = 0; element < count; element++)
                    {
                        byte[] data = new byte[BitConverter.ToInt32(file, p + 4)];
                        Array.Copy(file, p + 8, data, 0, data.Length);
                        elements.Add(new KeyValuePair<uint, byte[]>(BitConverter.ToUInt32(file, p), data));
                        p += 8 + data.Length;
                        Length += data.Length;
                    }
                }
                if (p != suffix)
                {
                    elements.Clear();
                    return false;
                }

                Version = BitConverter.ToUInt16(file, suffix);
                PID = BitConverter.ToUInt16(file, suffix + 2);
                VID = BitConverter.ToUInt16(file, suffix + 4);
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception DFU-P 0x00000001: " + ex.Message);
                elements.Clear();
                return false;
            }
        }

        /// <summary>
        /// CRC-32 of the DFU suffix: the reflected polynomial 0xEDB88320 from 0xFFFFFFFF, with no final XOR.
        /// </summary>
        private static uint Crc(byte[] data, int count)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return crc;
        }

        private static Type DeviceType
        {
            get { return string.IsNullOrEmpty(Device) ? null : Type.GetType(Device, false); }
        }

        private bool Open()
        {
            Type type = DeviceType;
            control = type == null ? null : (Func<byte, ushort, byte[], byte[]>)Delegate.CreateDelegate(
                typeof(Func<byte, ushort, byte[], byte[]>), Activator.CreateInstance(type), "Control");
            if (control == null)
            {
                Progress(0, "No DFU device found.", true);
                return false;
            }
            // Clears an error left by an earlier try: the device is back in dfuIDLE.
            control(DFU_CLRSTATUS, 0, null);
            return true;
        }

        /// <summary>
        /// The DFU devices there are: 1 when the device of the setting is there, else 0.
        /// </summary>
        public int CheckDevicesConnected()
        {
            return DeviceType == null ? 0 : 1;
        }

        /// <summary>
        /// DFU_DNLOAD of one block, then DFU_GETSTATUS after each poll timeout until the device is no
        /// longer busy. A status other than OK throws.
        /// </summary>
        private void Download(ushort block, byte[] data)
        {
            control(DFU_DNLOAD, block, data);
            byte[] status;
            do
            {
                status = control(DFU_GETSTATUS, 0, null);
                Thread.Sleep(status[1] | status[2] << 8 | status[3] << 16);
            }
            while (status[4] == STATE_DNBUSY && status[0] == 0);
            if (status[0] != 0)
            {
                throw new Exception("DFU status " + status[0] + ", state " + status[4]);
            }
        }

        /// <summary>
        /// DfuSe command (block 0): the command byte, then the address when there is one.
        /// </summary>
        private void Command(byte command, uint? address = null)
        {
            List<byte> data = new List<byte> { command };
            if (address.HasValue)
            {
                data.AddRange(BitConverter.GetBytes(address.Value));
            }
            Download(0, data.ToArray());
        }

        public void UpdateFirmware(string DFU_FilePath, bool DoMassErase, bool check_auto_restart_cp, bool just_restart = false)
        {
            try
            {
                int length = 0;
                if (!just_restart && !ParseDFU_File(DFU_FilePath, out _, out _, out _, out length))
                {
                    Progress(0, "The file is not a valid DFU file.", true);
                    return;
                }
                if (!Open())
                {
                    return;
                }
                if (!just_restart)
                {
                    if (DoMassErase)
                    {
                        Progress(0, "Mass erase...");
                        Command(ERASE);
                    }
                    // Each element: its address, then its blocks; block n goes to address + (n - 2) * TransferSize.
                    int done = 0;
                    foreach (KeyValuePair<uint, byte[]> element in elements)
                    {
                        Command(SET_ADDRESS_POINTER, element.Key);
                        for (int offset = 0; offset < element.Value.Length; offset += TransferSize)
                        {
                            byte[] block = new byte[Math.Min(TransferSize, element.Value.Length - offset)];
                            Array.Copy(element.Value, offset, block, 0, block.Length);
                            Download((ushort)(2 + offset / TransferSize), block);
                            done += block.Length;
                            Progress(100f * done / length, "0x" + (element.Key + offset).ToString("X8") + ": " + block.Length + " bytes");
                        }
                    }
                }
                if (check_auto_restart_cp || just_restart)
                {
                    // Leaving DFU mode: the address where the program starts, then an empty download.
                    Command(SET_ADDRESS_POINTER, ApplicationAddress);
                    Download(0, new byte[0]);
                    Progress(100, "The panel restarts.");
                }
                Progress(100, "Firmware update done.");
            }
            catch (Exception ex)
            {
                Progress(0, "Exception DFU-U 0x00000001: " + ex.Message, true);
            }
        }

        public void MassErase()
        {
            try
            {
                if (!Open())
                {
                    return;
                }
                Progress(0, "Mass erase...");
                Command(ERASE);
                Progress(100, "Mass erase done.");
            }
            catch (Exception ex)
            {
                Progress(0, "Exception DFU-E 0x00000001: " + ex.Message, true);
            }
        }
    }
}
