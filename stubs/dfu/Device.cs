// Stand-in for the panel's USB DFU bootloader (USB DFU 1.1 with ST's DfuSe extensions). This is NOT a device: it is
// a class library that the main program's firmware update (FirmwareUpdate/DfuFirmwareUpdate.cs) loads in place of the
// USB driver and the panel in DFU mode, so a firmware download can be run and tested on a machine with no panel.
//
// How the program reaches it: the setting DfuDevice (appSettings of I-Link.exe.config) holds the assembly-qualified
// name of this class, "dfu.Device, dfu", and dfu.dll lies beside I-Link.exe (the tests reference this project, so
// dfu.dll lies beside Tests.dll). With no setting, or no dfu.dll, the program finds no DFU device.
//
// Transport: Control(request, value, data) is one USB class request to the DFU interface (bRequest, wValue, data).
//   DFU_DNLOAD 1     value = wBlockNum, data = the block sent to the device
//   DFU_GETSTATUS 3  returns bStatus, bwPollTimeout (3 bytes, little-endian, ms), bState, iString
//   DFU_CLRSTATUS 4, DFU_ABORT 6: back to dfuIDLE with status OK
//   DFU_GETSTATE 5   returns bState
// DfuSe commands travel as DFU_DNLOAD of block 0: 0x21 + address (4 bytes, little-endian) sets the address pointer;
// 0x41 alone erases the whole flash (mass erase). DFU_DNLOAD of block n >= 2 writes its data at
// pointer + (n - 2) * 2048 (wTransferSize). DFU_DNLOAD of block 0 with no data leaves DFU mode: the panel restarts.
// A download is carried out at the next DFU_GETSTATUS, which answers dfuDNBUSY; the one after answers dfuDNLOAD-IDLE
// (after leaving: dfuMANIFEST, and the stand-in is ready again in dfuIDLE). A write outside the flash gives errADDRESS,
// an unknown command or a request in the wrong state gives errSTALLEDPKT; both leave dfuERROR until DFU_CLRSTATUS.
// Flash: 512 KB from 0x08000000, erased = 0xFF; Flash holds it for the tests. Every block and command is written on
// the console.
namespace dfu
{
    using System;

    public class Device
    {
        public const uint FlashStart = 0x08000000;
        public const int TransferSize = 2048;
        public static readonly byte[] Flash = Erased();
        public static int Restarts;

        const byte IDLE = 2, DNLOAD_SYNC = 3, DNBUSY = 4, DNLOAD_IDLE = 5, MANIFEST_SYNC = 6, MANIFEST = 7, ERROR = 10;
        const byte OK = 0, errADDRESS = 8, errSTALLEDPKT = 15;

        static byte state = IDLE, status = OK;
        static uint pointer = FlashStart;
        static ushort block;
        static byte[] data;

        static byte[] Erased()
        {
            byte[] flash = new byte[512 * 1024];
            for (int i = 0; i < flash.Length; i++) flash[i] = 0xFF;
            return flash;
        }

        public byte[] Control(byte request, ushort value, byte[] bytes)
        {
            lock (Flash)
            {
                switch (request)
                {
                    case 1:
                        if (state != IDLE && state != DNLOAD_IDLE) return Fail(errSTALLEDPKT);
                        block = value;
                        data = bytes ?? new byte[0];
                        state = data.Length == 0 && block == 0 ? MANIFEST_SYNC : DNLOAD_SYNC;
                        return null;
                    case 3:
                        if (state == DNLOAD_SYNC) { state = DNBUSY; Execute(); }
                        else if (state == DNBUSY) state = DNLOAD_IDLE;
                        else if (state == MANIFEST_SYNC)
                        {
                            Restarts++;
                            Console.WriteLine("dfu: leave DFU mode, the panel restarts at 0x" + pointer.ToString("X8"));
                            byte[] manifest = { status, 1, 0, 0, MANIFEST, 0 };
                            state = IDLE;
                            return manifest;
                        }
                        return new byte[] { status, (byte)(state == DNBUSY ? 10 : 0), 0, 0, state, 0 };
                    case 4:
                    case 6:
                        state = IDLE;
                        status = OK;
                        return null;
                    case 5:
                        return new[] { state };
                    default:
                        return Fail(errSTALLEDPKT);
                }
            }
        }

        static byte[] Fail(byte error)
        {
            state = ERROR;
            status = error;
            Console.WriteLine("dfu: error " + error);
            return null;
        }

        static void Execute()
        {
            if (block == 0 && data.Length == 5 && data[0] == 0x21)
            {
                pointer = BitConverter.ToUInt32(data, 1);
                Console.WriteLine("dfu: address pointer 0x" + pointer.ToString("X8"));
            }
            else if (block == 0 && data.Length == 1 && data[0] == 0x41)
            {
                Array.Copy(Erased(), Flash, Flash.Length);
                Console.WriteLine("dfu: mass erase");
            }
            else if (block >= 2)
            {
                long offset = pointer - (long)FlashStart + (block - 2) * TransferSize;
                if (offset < 0 || offset + data.Length > Flash.Length) { Fail(errADDRESS); return; }
                Array.Copy(data, 0, Flash, offset, data.Length);
                Console.WriteLine("dfu: block " + block + " at 0x" + (FlashStart + offset).ToString("X8") + ", " + data.Length + " bytes");
            }
            else Fail(errSTALLEDPKT);
        }
    }
}
