namespace SeltaRa
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Conversions used everywhere: text and cell values to numbers, the bytes of the panel frames
    /// to numbers and hex text, fixed-width text for lists and prints, and small system helpers.
    /// </summary>
    public static class kernel
    {
        #region Numbers

        /// <summary>
        /// The value as an int: a number, a numeric text (spaces around are allowed) or a cell.
        /// Null, DBNull, empty or non-numeric input gives 0.
        /// </summary>
        public static int ToINT(this object value)
        {
            return ToINT_Special(value, 0);
        }

        /// <summary>Like ToINT, but bad or empty input gives the given value instead of 0.</summary>
        public static int ToINT_Special(object value, int value_if_bad)
        {
            if (value == null || value == DBNull.Value)
                return value_if_bad;
            if (value is string text)
            {
                int number;
                return int.TryParse(text.Trim(), out number) ? number : value_if_bad;
            }
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                int number;
                return int.TryParse(value.ToString().Trim(), out number) ? number : value_if_bad;
            }
        }

        /// <summary>The value as text, "0" for null, DBNull or empty.</summary>
        public static string ToStringZero(object value)
        {
            if (value == null || value == DBNull.Value)
                return "0";
            string text = value.ToString();
            return string.IsNullOrEmpty(text) ? "0" : text;
        }

        /// <summary>The number as five digits: 7 gives "00007".</summary>
        public static string StrTo5D(int value)
        {
            return value.ToString("00000");
        }

        #endregion

        #region Bytes of the panel frames

        /// <summary>
        /// Numbers in the frames are sent as '0' + value: 0x31 is 1, 0x3A is 10.
        /// </summary>
        public static int ReadAsInt(byte value)
        {
            return value - 48;
        }

        /// <summary>ReadAsInt as text, with an optional number format ("" for none).</summary>
        public static string ReadByteNumberAsString(byte value, string format)
        {
            return ReadAsInt(value).ToString(format);
        }

        /// <summary>The raw byte value as text: 0x52 gives "82".</summary>
        public static string OneByteToINT32ToString(byte value)
        {
            return Convert.ToInt32(value).ToString();
        }

        /// <summary>Two hex digits: 0x52 gives "52".</summary>
        public static string OneByteToHex(byte value)
        {
            return value.ToString("X2");
        }

        /// <summary>The bytes as hex separated by spaces: "52 65 30".</summary>
        public static string BytesAsHex(byte[] bytes)
        {
            if (bytes == null)
                return "";
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>The bytes without the zero bytes that fill a receive buffer after the reply.</summary>
        public static byte[] BytesNoneNull(byte[] bytes)
        {
            if (bytes == null)
                return new byte[0];
            int length = bytes.Length;
            while (length > 0 && bytes[length - 1] == 0)
                length--;
            byte[] result = new byte[length];
            Array.Copy(bytes, result, length);
            return result;
        }

        /// <summary>BytesAsHex of the bytes without the trailing zero bytes.</summary>
        public static string ByteToHexNoneNull(byte[] bytes)
        {
            return BytesAsHex(BytesNoneNull(bytes));
        }

        /// <summary>The character code of a one-character text: "7" gives 0x37. Empty gives 0.</summary>
        public static byte CharToHexBytes(string one_char)
        {
            if (string.IsNullOrEmpty(one_char))
                return 0;
            return (byte)one_char[0];
        }

        /// <summary>One byte per character (character codes 0..255).</summary>
        public static byte[] StringToHexBytes(string text)
        {
            if (text == null)
                return new byte[0];
            return text.Select(c => (byte)c).ToArray();
        }

        /// <summary>
        /// A label of exactly length bytes: the text cut to length, or filled up with spaces.
        /// </summary>
        public static byte[] StringToHexBytesAddWSpace(this string text, int length)
        {
            byte[] result = Enumerable.Repeat((byte)' ', length).ToArray();
            byte[] bytes = StringToHexBytes(text);
            Array.Copy(bytes, result, Math.Min(bytes.Length, length));
            return result;
        }

        /// <summary>The byte written as eight binary digits: "00000101" gives 5.</summary>
        public static byte GetByteFromBinary(string bits)
        {
            return Convert.ToByte(bits, 2);
        }

        #endregion

        #region Text

        /// <summary>Text longer than length is cut and ends in "...", so it fits length characters.</summary>
        public static string FixLongText(string text, int length)
        {
            if (text == null || length < 0 || text.Length <= length)
                return text;
            if (length <= 3)
                return text.Substring(0, length);
            return text.Substring(0, length - 3) + "...";
        }

        /// <summary>Text filled up with spaces on the right to length characters.</summary>
        public static string FixWhiteSpace(string text, int length)
        {
            return (text ?? "").PadRight(length);
        }

        /// <summary>
        /// Text of exactly length characters: filled with the fill character on the left (numbers)
        /// or on the right (labels), or cut.
        /// </summary>
        public static string FormatString(string text, int length, string fill, bool fill_left)
        {
            text = text ?? "";
            char c = string.IsNullOrEmpty(fill) ? ' ' : fill[0];
            if (text.Length > length)
                return text.Substring(0, length);
            return fill_left ? text.PadLeft(length, c) : text.PadRight(length, c);
        }

        /// <summary>The text followed by a tab of the given number of spaces.</summary>
        public static string AddTabString(string text, int spaces)
        {
            return (text ?? "") + new string(' ', spaces);
        }

        /// <summary>The selected item as text, or null when nothing is selected.</summary>
        public static string GetComboBoxSelected(ComboBox combo)
        {
            if (combo == null || combo.SelectedIndex < 0 || combo.SelectedItem == null)
                return null;
            return combo.SelectedItem.ToString();
        }

        /// <summary>Now, as the dates are stored: dd/MM/yyyy H:mm:ss.</summary>
        public static string GetDateTime
        {
            get { return DateTime.Now.ToString("dd/MM/yyyy H:mm:ss"); }
        }

        /// <summary>MD5 of the text (UTF-8) as 32 lower-case hex digits.</summary>
        public static string MD5Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static string Base64Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? ""));
        }

        /// <summary>The image held in base64 text. The stream stays open for the image's lifetime.</summary>
        public static Image Base64ToImage(string base64)
        {
            byte[] bytes = Convert.FromBase64String(base64 ?? "");
            return Image.FromStream(new MemoryStream(bytes));
        }

        #endregion

        #region System

        /// <summary>
        /// Serial number of the physical disk with that index (WMI Win32_PhysicalMedia), trimmed.
        /// "" when it cannot be read.
        /// </summary>
        public static string GetHddSerialNumber(int index)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
                {
                    int i = 0;
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        if (i++ == index)
                        {
                            object serial = disk["SerialNumber"];
                            return serial == null ? "" : serial.ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception K-GHSN 0x00000001: " + e.Message);
            }
            // Where WMI does not exist (Mono on Linux) the kernel lists the disks and their serials.
            if (Directory.Exists("/sys/block"))
            {
                var serials = Directory.GetDirectories("/sys/block").OrderBy(d => d)
                    .Where(d => !Path.GetFileName(d).StartsWith("loop") && !Path.GetFileName(d).StartsWith("zram"))
                    .Select(d => new[] { "serial", "device/serial" }.Select(f => Path.Combine(d, f))
                        .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()).FirstOrDefault(t => t != ""))
                    .Where(t => t != null).ToList();
                if (index < serials.Count) return serials[index];
            }
            return "";
        }

        /// <summary>Frees memory no longer used, now.</summary>
        public static void ReclaimMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #endregion
    }
}
