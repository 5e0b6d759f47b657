namespace SeltaRa.Forms.Receive
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using SeltaRa.Classes.Communications;
    using SeltaRa.Forms.Communications;

    /// <summary>
    /// A download dialog: asks the panel of the chosen central for its records of one kind
    /// ('R' INI_SND_CNF and the records' header), collects what it sends back (each record as
    /// SOH '0'+cid record CR LF, the layout the upload builds) up to its end marker ('R' FI_SND_CNF
    /// and the header), and writes the records into the open data file in place of that central's
    /// rows; then the page and the tree are refreshed. Nothing is written when the panel does not
    /// answer to the end.
    /// </summary>
    public abstract partial class FormReceive : Themes.FormStyle
    {
        /// <summary>The header of the records after 'R' (what the request asks for).</summary>
        protected abstract byte[] Header { get; }

        /// <summary>The data-file table the records go to.</summary>
        protected abstract string Table { get; }

        /// <summary>The row (column, value) of one record, whose panel is cid.</summary>
        protected abstract Dictionary<string, string> ToRow(byte[] record, int cid);

        /// <summary>Reloads the cache of the table and shows it on its page if that is open.</summary>
        protected abstract void Reload();

        /// <summary>How many records the last download wrote.</summary>
        private int received = 0;

        protected FormReceive()
        {
            InitializeComponent();
            LabelCentral.Text = GlobalFunctions.GetByID(38, "");
            ButtonDownload.Text = GlobalFunctions.GetByID(31, "");
            if (SQLiteDBC.Tables.Centrals != null)
            {
                CentralNumber_Input.Items.AddRange(SQLiteDBC.Tables.Centrals.AsEnumerable()
                    .Where(r => r.Field<string>("user_id") == GlobalVariables.UserID)
                    .Select(r => r.Field<string>("central_number")).Distinct().OrderBy(c => c.ToINT()).ToArray());
            }
        }

        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            int cid = kernel.ToINT(kernel.GetComboBoxSelected(CentralNumber_Input));
            if (cid <= 0)
            {
                MessageBox.Show(this, GlobalFunctions.GetByID(10469, ""));
                return;
            }
            if (GlobalFunctions.IsOnline(cid))
            {
                return;
            }
            if (!CommunicationManager.IsExistCID(cid))
            {
                MessageBox.Show(this, GlobalFunctions.GetByID(10411, "") + cid + GlobalFunctions.GetByID(10415, ""));
                return;
            }
            ButtonDownload.Enabled = false;
            LabelState.Text = "...";
            new Thread(() =>
            {
                bool done = Download(cid);
                this.InvokeThis(() =>
                {
                    ButtonDownload.Enabled = true;
                    LabelState.Text = done ? GlobalFunctions.GetByID(31, "") + ": " + received : "";
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Downloads the records of the panel cid into the data file (written on the main window's
        /// thread); false (reported) when that failed.
        /// </summary>
        public bool Download(int cid)
        {
            List<byte[]> frames = Request(cid, Header);
            bool stored = false;
            FormMain main = GlobalVariables.Form.Main;
            ThreadingHandle.Invokes(main != null && !main.IsDisposed ? (Control)main : this, () => stored = Store(cid, frames));
            return stored;
        }

        /// <summary>
        /// Asks the panel cid for what follows 'R' INI_SND_CNF in the request and collects the
        /// frames it sends back, as its link hands them on in GlobalVariables.ReceivedData (over TCP
        /// each frame brings the next poll; a serial link is polled here), up to the end marker
        /// ('R' FI_SND_CNF and the same bytes). Null when the panel does not answer to the end.
        /// </summary>
        internal static List<byte[]> Request(int cid, byte[] request)
        {
            SendOver.GetConnectionTypeBy(cid, out string type, out SerialPortConnectionPanel serial, out TCPConnectionPanel tcp);
            ConnectionPanel panel = (ConnectionPanel)serial ?? tcp;
            if (panel == null)
            {
                return null;
            }
            byte[] ask = new[] { GlobalVariables._ManuallySendByUser, Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_INI_SND_CNF }.Concat(request).ToArray();
            byte[] end = new[] { GlobalVariables._ManuallySendByUser, Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_FI_SND_CNF }.Concat(request).ToArray();
            var frames = new List<byte[]>();
            CommunicationManager.StartOrder(cid);
            try
            {
                // A poll, or the acknowledgement and poll that follow a frame over TCP, may still be
                // under way: its answer must not be taken for a record.
                Thread.Sleep(500);
                GlobalVariables.ReceivedData = null;
                byte[] reply = panel.Exchange(CommunicationManager.BuildCommandByCID(ask, cid, false), 1000);
                if (reply == null || reply.Length == 0 || reply[0] != GlobalVariables.SOH)
                {
                    return null;
                }
                DateTime last = DateTime.Now;
                while ((DateTime.Now - last).TotalMilliseconds < 3000)
                {
                    byte[] frame = Interlocked.Exchange(ref GlobalVariables.ReceivedData, null);
                    if (frame == null)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    if (Record(frame).SequenceEqual(end))
                    {
                        return frames;
                    }
                    frames.Add(frame);
                    last = DateTime.Now;
                    if (serial != null)
                    {
                        serial.CloseEvents();
                        serial.Exchange(new[] { GlobalVariables.ENQ, (byte)(cid + 48) }, 1000);
                    }
                }
                return null;
            }
            finally
            {
                CommunicationManager.RestENQ(cid, 1000);
            }
        }

        /// <summary>The record a frame carries: SOH '0'+cid record CR LF.</summary>
        private static byte[] Record(byte[] frame)
        {
            return frame.Skip(2).Take(frame.Length - 4).ToArray();
        }

        /// <summary>
        /// Writes the records of the frames in place of the rows of central cid (of this user) in
        /// one transaction, then refreshes; false (reported) when frames is null or the write failed.
        /// </summary>
        private bool Store(int cid, List<byte[]> frames)
        {
            if (frames == null)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10411, "") + cid + ": " + GlobalFunctions.GetByID(10404, ""), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                byte[] head = new[] { GlobalVariables._ManuallySendByUser }.Concat(Header).ToArray();
                List<Dictionary<string, string>> rows = frames.Select(Record).Where(r => r.Take(head.Length).SequenceEqual(head)).Select(r => ToRow(r, cid)).ToList();
                received = rows.Count;
                using (var connection = new SQLiteConnection(SQLiteDBC.ConnectionStringSQLite))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        var delete = new SQLiteCommand("DELETE FROM " + Table + " WHERE user_id=@user_id AND central_number=@central_number", connection, transaction);
                        delete.Parameters.AddWithValue("@user_id", GlobalVariables.UserID);
                        delete.Parameters.AddWithValue("@central_number", cid.ToString());
                        delete.ExecuteNonQuery();
                        foreach (Dictionary<string, string> row in rows)
                        {
                            row["user_id"] = GlobalVariables.UserID;
                            row["central_number"] = cid.ToString();
                            row["date_of_creation"] = DateTime.Now.ToString("dd/MM/yyyy H:mm:ss");
                            var insert = new SQLiteCommand("INSERT INTO " + Table + " (" + string.Join(",", row.Keys) + ") VALUES (" +
                                string.Join(",", row.Keys.Select(k => "@" + k)) + ")", connection, transaction);
                            foreach (KeyValuePair<string, string> value in row)
                            {
                                insert.Parameters.AddWithValue("@" + value.Key, value.Value);
                            }
                            insert.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FR-S 0x00000001: " + ex.Message);
                return false;
            }

            Reload();
            FormMain main = GlobalVariables.Form.Main;
            if (main != null && !main.IsDisposed)
            {
                new Thread(() => main.TestTree(true, false)).Start();
            }
            return true;
        }

        /// <summary>The label at record[at + 1 ..]: its length is record[at] - '0', space filled.</summary>
        protected static string Label(byte[] record, int at)
        {
            return new string(record.Skip(at + 1).Take(record[at] - '0').Select(b => (char)b).ToArray()).TrimEnd(' ');
        }

        /// <summary>
        /// The eight (loop, start point, end point) lists from record[at]; with empty_unused a list
        /// whose loop is 0 is written empty (as the zone page leaves it).
        /// </summary>
        protected static void AddLists(Dictionary<string, string> row, byte[] record, int at, bool empty_unused)
        {
            for (int n = 1; n <= 8; n++, at += 3)
            {
                bool unused = empty_unused && record[at] == 0;
                row["loop_number_" + n] = unused ? "" : record[at].ToString();
                row["start_point_number_" + n] = unused ? "" : record[at + 1].ToString();
                row["end_point_number_" + n] = unused ? "" : record[at + 2].ToString();
            }
        }
    }
}
