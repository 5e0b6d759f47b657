using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SeltaRa.FirmwareUpdate;
using Xunit;

namespace Tests.SeltaRa
{
    // The DFU stand-in (stubs/dfu) is one device for the whole process, so these tests run alone.
    [Collection("SeltaRa current directory")]
    public class FirmwareUpdateTests
    {
        static readonly byte[] Program = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        static readonly byte[] Table = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();

        // A DfuSe file: prefix, one target with its elements, suffix (bcdDevice, PID, VID, bcdDFU, "UFD", 16, CRC).
        static byte[] Dfu(params KeyValuePair<uint, byte[]>[] elements)
        {
            var target = new List<byte>();
            foreach (var e in elements)
                target.AddRange(BitConverter.GetBytes(e.Key).Concat(BitConverter.GetBytes(e.Value.Length)).Concat(e.Value));
            var file = new List<byte>(Encoding.ASCII.GetBytes("DfuSe")) { 1 };
            file.AddRange(BitConverter.GetBytes(11 + 274 + target.Count));
            file.Add(1);
            file.AddRange(Encoding.ASCII.GetBytes("Target"));
            file.AddRange(new byte[1 + 4 + 255]);
            file.AddRange(BitConverter.GetBytes(target.Count));
            file.AddRange(BitConverter.GetBytes(elements.Length));
            file.AddRange(target);
            file.AddRange(new byte[] { 0x00, 0x22, 0x11, 0xDF, 0x83, 0x04, 0x1A, 0x01 });
            file.AddRange(Encoding.ASCII.GetBytes("UFD"));
            file.Add(16);
            uint crc = ~(uint)new Ionic.Crc.CRC32().GetCrc32(new MemoryStream(file.ToArray()));
            file.AddRange(BitConverter.GetBytes(crc));
            return file.ToArray();
        }

        static string Save(byte[] bytes)
        {
            string path = Path.Combine(Runner.TempFolder(), "panel.dfu");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        static string Good() => Save(Dfu(new KeyValuePair<uint, byte[]>(0x08000000, Program), new KeyValuePair<uint, byte[]>(0x08010000, Table)));

        static List<FirmwareUpdateProgressEventArgs> Run(Action<IFirmwareUpdate> job)
        {
            DfuFirmwareUpdate.Device = "dfu.Device, dfu";
            var events = new List<FirmwareUpdateProgressEventArgs>();
            IFirmwareUpdate firmware = new DfuFirmwareUpdate();
            firmware.OnFirmwareUpdateProgress += (s, e) => events.Add(e);
            job(firmware);
            return events;
        }

        [Fact]
        public void ParseReadsTheSuffixAndRefusesABadFile()
        {
            IFirmwareUpdate firmware = new DfuFirmwareUpdate();
            Assert.True(firmware.ParseDFU_File(Good(), out ushort vid, out ushort pid, out ushort version, out int length));
            Assert.Equal(new object[] { (ushort)0x0483, (ushort)0xDF11, (ushort)0x2200, 5100 }, new object[] { vid, pid, version, length });

            byte[] good = File.ReadAllBytes(Good());
            byte[] flipped = (byte[])good.Clone();
            flipped[400] ^= 1;
            Assert.False(firmware.ParseDFU_File(Save(flipped), out _, out _, out _, out _));
            Assert.False(firmware.ParseDFU_File(Save(good.Take(good.Length - 20).ToArray()), out _, out _, out _, out _));
            Assert.False(firmware.ParseDFU_File(Save(Encoding.ASCII.GetBytes("not a firmware file at all")), out _, out _, out _, out length));
            Assert.Equal(0, length);
        }

        [Fact]
        public void ElementsThatDoNotFillTheImageAreRefused()
        {
            // CRC right, but the element claims more bytes than it carries.
            byte[] file = Dfu(new KeyValuePair<uint, byte[]>(0x08000000, Table));
            file[11 + 274 + 4] = 200;
            uint crc = ~(uint)new Ionic.Crc.CRC32().GetCrc32(new MemoryStream(file, 0, file.Length - 4));
            BitConverter.GetBytes(crc).CopyTo(file, file.Length - 4);
            Assert.False(new DfuFirmwareUpdate().ParseDFU_File(Save(file), out _, out _, out _, out _));
        }

        [Fact]
        public void UpdateWritesEveryBlockWithProgressTo100AndRestartsThePanel()
        {
            int restarts = dfu.Device.Restarts;
            var events = Run(f => f.UpdateFirmware(Good(), true, true));

            Assert.DoesNotContain(events, e => e.Failed);
            Assert.Equal(100f, events.Last().Percentage);
            float[] blocks = events.Where(e => e.Message.StartsWith("0x")).Select(e => e.Percentage).ToArray();
            Assert.Equal(4, blocks.Length); // 2048 + 2048 + 904 bytes, then the 100-byte element
            Assert.Equal(blocks.OrderBy(p => p), blocks);
            Assert.Equal(Program, dfu.Device.Flash.Take(5000));
            Assert.Equal(Table, dfu.Device.Flash.Skip(0x10000).Take(100));
            Assert.Equal(0xFF, dfu.Device.Flash[5000]);
            Assert.Equal(restarts + 1, dfu.Device.Restarts);
        }

        [Fact]
        public void MassEraseClearsTheFlash()
        {
            Run(f => f.UpdateFirmware(Good(), false, false));
            var events = Run(f => f.MassErase());
            Assert.Equal(100f, events.Last().Percentage);
            Assert.All(dfu.Device.Flash.Take(5000), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void ACorruptFileOrAnAddressOutsideTheFlashFails()
        {
            Run(f => f.MassErase());
            byte[] bad = File.ReadAllBytes(Good());
            bad[300] ^= 1;
            var events = Run(f => f.UpdateFirmware(Save(bad), false, false));
            Assert.True(events.Single().Failed);
            Assert.Equal(0xFF, dfu.Device.Flash[0]);

            // The device answers errADDRESS (8); the update stops there.
            events = Run(f => f.UpdateFirmware(Save(Dfu(new KeyValuePair<uint, byte[]>(0x20000000, Table))), false, false));
            Assert.True(events.Last().Failed);
            Assert.Contains("DFU status 8", events.Last().Message);
        }

        [Fact]
        public void WithoutTheDeviceSettingNoDeviceIsFound()
        {
            DfuFirmwareUpdate.Device = null;
            var firmware = new DfuFirmwareUpdate();
            var events = new List<FirmwareUpdateProgressEventArgs>();
            firmware.OnFirmwareUpdateProgress += (s, e) => events.Add(e);
            Assert.Equal(0, firmware.CheckDevicesConnected());
            firmware.UpdateFirmware(Good(), false, false);
            Assert.True(events.Single().Failed);
            DfuFirmwareUpdate.Device = "dfu.Device, dfu";
            Assert.Equal(1, firmware.CheckDevicesConnected());
        }
    }
}
