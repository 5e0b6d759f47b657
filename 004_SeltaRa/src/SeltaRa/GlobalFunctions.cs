namespace SeltaRa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ZXing;

    /// <summary>
    /// Helpers shared by the windows: texts of the language tables, the debug log, combo box and
    /// radio button helpers, the checks before talking to a panel, and the capacity rules of the
    /// panels.
    /// </summary>
    public static class GlobalFunctions
    {
        #region Debug log

        private static readonly Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Writes the message (text, number or exception) to the trace log; with show it is also
        /// written to the console.
        /// </summary>
        public static void OnDebug(object message, bool show = false)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + (message ?? "null");
            Trace.WriteLine(line);
            if (show)
                Console.WriteLine(line);
        }

        public static void OnDebuging(string message, bool show = false)
        {
            OnDebug(message, show);
        }

        /// <summary>Starts timing a job; End gives the time taken.</summary>
        public static void Start()
        {
            stopwatch.Restart();
        }

        public static string End()
        {
            stopwatch.Stop();
            return "Time: " + stopwatch.Elapsed.TotalMilliseconds.ToString("0") + " ms";
        }

        /// <summary>Shows the frames received from the panels in the log (1) or stops it (0).</summary>
        public static void ShowReceivedData(int show)
        {
            GlobalVariables.ShowReceivedData = show != 0;
        }

        /// <summary>
        /// Poll speed of the online window (its 100/250/500/1000 ms buttons): how often the
        /// connected panels are polled and the window looks for a received frame to show.
        /// </summary>
        public static void SetPingTimer(Forms.FormOnline owner, int ms)
        {
            Forms.Communications.ConnectionPanel.PingInterval = ms;
            owner.wait_sleep = ms;
        }

        #endregion

        #region Languages

        /// <summary>
        /// The text with that id in the language table (languages.config "languages"), in the
        /// given language column, or in LanguageGUI when language is "". "" when not found.
        /// </summary>
        public static string GetByID(int id, string language = "")
        {
            if (string.IsNullOrEmpty(language))
                language = GlobalVariables.LanguageGUI;
            DataTable table = SQLiteDBC.Tables.ApplicationLanguages;
            if (id < 0 || string.IsNullOrEmpty(language) || table == null || !table.Columns.Contains(language))
                return "";
            try
            {
                DataRow row = table.Select("id=" + id).FirstOrDefault();
                return row == null ? "" : row[language].ToString();
            }
            catch (Exception e)
            {
                OnDebug("Exception GF-GBID 0x00000001: " + e.Message);
                return "";
            }
        }

        #endregion

        #region Text

        /// <summary>length characters from start; what is left when the text is shorter.</summary>
        public static string GetSub(string text, int start, int length)
        {
            if (string.IsNullOrEmpty(text) || start >= text.Length)
                return "";
            return text.Substring(start, Math.Min(length, text.Length - start));
        }

        /// <summary>Part number index of the text split at the character: ("02:30", ':', 1) gives "30".</summary>
        public static string GetStringByChar(string text, char separator, int index)
        {
            string[] parts = (text ?? "").Split(separator);
            return index < parts.Length ? parts[index] : "";
        }

        /// <summary>Minutes and seconds as "mm:ss".</summary>
        public static string MergeTimeFormat(string mm, string ss)
        {
            return kernel.ToINT(mm).ToString("00") + ":" + kernel.ToINT(ss).ToString("00");
        }

        public static bool IsNumeric(string text)
        {
            long number;
            return long.TryParse(text, out number);
        }

        public static int string_to_int(this string text)
        {
            return kernel.ToINT(text);
        }

        /// <summary>Letters and digits only, the rest as single spaces: "loop_number_1" gives "loop number 1".</summary>
        public static string JustAlphabet(this string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text ?? "")
                result.Append(char.IsLetterOrDigit(c) ? c : ' ');
            return string.Join(" ", result.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>"loop number" gives "Loop Number".</summary>
        public static string CapitalizeEachWord(this string text)
        {
            return string.Join(" ", (text ?? "").Split(' ').Select(w => w.Length == 0 ? w : char.ToUpper(w[0]) + w.Substring(1)));
        }

        /// <summary>"key = value" pairs separated by commas.</summary>
        public static string PrintDictionary(Dictionary<string, string> dictionary)
        {
            if (dictionary == null)
                return "";
            return string.Join(", ", dictionary.Select(d => d.Key + " = " + d.Value));
        }

        public static void CreateNewDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>The text of the QR code in the image, "" when none is found.</summary>
        public static string QRImageToText(Image image)
        {
            if (image == null)
                return "";
            Result result = new BarcodeReader().Decode(image as Bitmap ?? new Bitmap(image));
            return result == null ? "" : result.Text;
        }

        #endregion

        #region Combo boxes and radio buttons

        /// <summary>The selected item as text, "" when nothing is selected.</summary>
        public static string GetComboBoxSelectedText(ComboBox combo)
        {
            return kernel.GetComboBoxSelected(combo) ?? "";
        }

        public static string GetModernComboBoxSelectedText(ComboBox combo)
        {
            return GetComboBoxSelectedText(combo);
        }

        /// <summary>Selects the item with that text; a control that is no combo box gets it as its Text.</summary>
        public static void ChangeText_ComboBox(Control control, string text)
        {
            ComboBox combo = control as ComboBox;
            if (combo == null)
            {
                control.Text = text;
                return;
            }
            int index = IndexOf(combo, text);
            if (index >= 0)
                combo.SelectedIndex = index;
            else if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
                combo.Text = text;
            else
                combo.SelectedIndex = -1;
        }

        /// <summary>ChangeText_ComboBox on the combo box's own thread.</summary>
        public static void ChangeText_ModernComboBox_Invoke(ComboBox combo, string text)
        {
            ThreadingHandle.SafeInvoke(combo, () => ChangeText_ComboBox(combo, text));
        }

        /// <summary>Selects the item with that text if there is one, otherwise leaves the selection.</summary>
        public static void ChangeTextIfExists_ComboBox(ComboBox combo, string text)
        {
            int index = IndexOf(combo, text);
            if (index >= 0)
                combo.SelectedIndex = index;
        }

        /// <summary>
        /// Selects the first item equal to the text (exact), or starting with it; nothing found
        /// leaves the selection.
        /// </summary>
        public static void FoundSelectIndexComboBox(ComboBox combo, string text, bool exact = false)
        {
            int index = exact ? IndexOf(combo, text) : combo.FindString(text);
            if (index >= 0)
                combo.SelectedIndex = index;
        }

        private static int IndexOf(ComboBox combo, string text)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                object item = combo.Items[i];
                if (item != null && item.ToString() == text)
                    return i;
            }
            return -1;
        }

        private static RadioButton RadioChecked(Control container)
        {
            return container.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
        }

        /// <summary>Name of the checked radio button in the container, "" when none.</summary>
        public static string GetNameRadioChecked(Control container)
        {
            RadioButton radio = RadioChecked(container);
            return radio == null ? "" : radio.Name;
        }

        /// <summary>Text of the checked radio button in the container, "" when none.</summary>
        public static string GetTextRadioChecked(Control container)
        {
            RadioButton radio = RadioChecked(container);
            return radio == null ? "" : radio.Text;
        }

        /// <summary>Checks the radio button of the container whose text is the value.</summary>
        public static void SetRadioCheck(Control container, string value)
        {
            ThreadingHandle.SafeInvoke(container, () =>
            {
                foreach (RadioButton radio in container.Controls.OfType<RadioButton>())
                {
                    if (radio.Text == value)
                        radio.Checked = true;
                }
            });
        }

        #endregion

        #region Panel link

        /// <summary>True when the link to the panels is open; otherwise the user is told.</summary>
        public static bool CheckPort()
        {
            if (GlobalVariables.PortStatus)
                return true;
            MessageBox.Show("There is no connection with the control panels.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// True when the control panel is in online mode, where no configuration can be sent to
        /// it; the user is then told.
        /// </summary>
        public static bool IsOnline(int cid)
        {
            if (!GlobalVariables.CIDListIsConnectedAsOnline.Contains(cid))
                return false;
            MessageBox.Show("Control panel " + cid.ToString("00") + " is in online mode.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        #endregion

        #region Capacity of the panels

        /// <summary>The point numbers a loop of the control panel can take (1..199).</summary>
        public static List<string> GetPointList(string cid)
        {
            return Enumerable.Range(1, ProductsItemsList.MaxPointsByLoop).Select(i => i.ToString()).ToList();
        }

        /// <summary>The row of the user's control panel in central_settings, or null.</summary>
        private static DataRow Central(int cid)
        {
            DataTable centrals = SQLiteDBC.Tables.Centrals;
            if (centrals == null)
                return null;
            return centrals.AsEnumerable().FirstOrDefault(r =>
                r["user_id"].ToString() == GlobalVariables.UserID && kernel.ToINT(r["central_number"]) == cid);
        }

        /// <summary>Rows of the user's table with that control panel (and loop, when loop > 0).</summary>
        private static int CountRows(DataTable table, int cid, int loop)
        {
            if (table == null)
                return 0;
            return table.AsEnumerable().Count(r =>
                r["user_id"].ToString() == GlobalVariables.UserID
                && kernel.ToINT(r["central_number"]) == cid
                && (loop <= 0 || kernel.ToINT(r["loop_number"]) == loop));
        }

        /// <summary>
        /// A point fits when the control panel number is 1..35, the loop is one of the panel's
        /// loops (1..8, and no more than its loop_number when the panel is configured), the point
        /// number is 1..199 and the loop holds fewer than 199 points.
        /// </summary>
        public static bool CheckBeforeAddPoint(int cid, int loop, int point)
        {
            if (!LoopFits(cid, loop))
                return false;
            if (point < 1 || point > ProductsItemsList.MaxPointsByLoop)
                return false;
            return CountRows(SQLiteDBC.Tables.Points, cid, loop) < ProductsItemsList.MaxPointsByLoop;
        }

        /// <summary>A relay fits its loop when the loop is valid and holds fewer than 32 relays.</summary>
        public static bool CheckBeforeAddRelay(int cid, int loop, int relay)
        {
            if (!LoopFits(cid, loop))
                return false;
            return CountRows(SQLiteDBC.Tables.Relays, cid, loop) < ProductsItemsList.MaxRelaysByLoop;
        }

        /// <summary>
        /// A relay fits its control panel when its number is one of the panel model's relay
        /// numbers (ZAFIR 16, COMPACT LYON 32, LYON 64) and the panel holds fewer relays than that.
        /// </summary>
        public static bool CheckBeforeMaxRelay(int cid, int loop, int relay)
        {
            int max = ProductsItemsList.MaxRelays(Central(cid));
            if (relay < 1 || relay > max)
                return false;
            return CountRows(SQLiteDBC.Tables.Relays, cid, 0) < max;
        }

        private static bool LoopFits(int cid, int loop)
        {
            if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                return false;
            if (loop < 1 || loop > ProductsItemsList.MaxLoops)
                return false;
            DataRow central = Central(cid);
            return central == null || loop <= kernel.ToINT(central["loop_number"]);
        }

        #endregion
    }
}
