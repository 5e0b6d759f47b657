using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaRa.Classes.Communications;
using SeltaRa.Themes;
using Messages = SeltaRa.Classes.Communications.Online.MessagesOnline;

namespace SeltaRa.Forms.Receive_Settings
{
    /// <summary>
    /// Monitor of one detector (online window: button_graph, or "Monitor" on a map icon; FormMain's graph
    /// button): once a second the panel is asked for the detector's analog reading, 'R' MONITOR '0'+loop
    /// '0'+point, and answers SOH '0'+cid 'R' MONITOR loop point value CR LF (value 0..255), which its
    /// link leaves in GlobalVariables.ReceivedData; the online window keeps its hands off that frame
    /// while wait_to_end_monitor is set. The last Shown readings are drawn as a line, a value v at
    /// v/255 of the graph's height from its bottom. Stop (or closing the window) sends 'R' FINMONI '0'+loop '0'+point.
    /// </summary>
    public class FormGraphSmokeDetector : FormStyle
    {
        /// <summary>
        /// Holds the last 60 readings; rounds are at least a second apart, so the graph spans a
        /// minute or more.
        /// </summary>
        private const int Shown = 60;

        /// <summary>
        /// Panel, loop and point of the detector shown.
        /// </summary>
        public int CurruntCID { get; set; }
        public int Loop { get; set; }
        public int Point { get; set; }
        /// <summary>
        /// Panel picked in the online window, as its combo box text.
        /// </summary>
        public string GetCID { get; set; }

        /// <summary>
        /// Only changed on the UI thread: the monitor thread adds through InvokeThis, and StartStop
        /// clears it.
        /// </summary>
        private readonly List<byte> readings = new List<byte>();
        private Thread monitor;
        /// <summary>
        /// The detector is copied from the combo boxes at start, so changing them while monitoring
        /// changes neither the detector asked nor the one FINMONI stops.
        /// </summary>
        private int cid, loop, point;

        private Label label_central;
        private Label label_loop;
        private Label label_point;
        private ComboBox combo_central;
        private ComboBox combo_loop;
        private ComboBox combo_point;
        private Button ButtonStartStop;
        private Label label_value;
        private Panel panel_graph;

        public FormGraphSmokeDetector()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = GlobalFunctions.GetByID(10271, "");
            label_central.Text = GlobalFunctions.GetByID(38, "");
            label_loop.Text = GlobalFunctions.GetByID(4, "");
            label_point.Text = GlobalFunctions.GetByID(39, "");
            // A panel number above 0 wins over the combo box text of the online window.
            int selected = CurruntCID > 0 ? CurruntCID : GetCID.ToINT();
            combo_central.Items.AddRange(GlobalVariables.CIDList.OrderBy(c => c).Select(c => c.ToString()).ToArray());
            GlobalFunctions.ChangeText_ComboBox(combo_central, selected.ToString());
            GlobalFunctions.ChangeText_ComboBox(combo_loop, Loop.ToString());
            GlobalFunctions.ChangeText_ComboBox(combo_point, Point.ToString());
            // Starts on its own only when the caller named panel, loop and point, and the point
            // box has a selection after filling.
            if (CurruntCID > 0 && Loop > 0 && Point > 0 && combo_point.SelectedIndex >= 0)
            {
                StartStop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Closing while monitoring goes through the stop branch, so the panel still gets
            // FINMONI.
            if (disposing && monitor != null) StartStop();
            base.Dispose(disposing);
        }

        private EnumerableRowCollection<DataRow> Points()
        {
            string central = kernel.GetComboBoxSelected(combo_central);
            // With no Points table an empty one is used, so the boxes just stay empty.
            return (SQLiteDBC.Tables.Points ?? new DataTable()).AsEnumerable().Where(r => r.Field<string>("central_number").ToINT() == central.ToINT());
        }

        private void combo_central_SelectedIndexChanged(object sender, EventArgs e)
        {
            combo_loop.Items.Clear();
            // Loops are ordered as numbers, so "10" comes after "9" and not after "1".
            combo_loop.Items.AddRange(Points().Select(r => r.Field<string>("loop_number")).Distinct().OrderBy(l => l.ToINT()).ToArray());
        }

        private void combo_loop_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selected = kernel.GetComboBoxSelected(combo_loop);
            combo_point.Items.Clear();
            // The loop is matched as exact text against the box's item.
            combo_point.Items.AddRange(Points().Where(r => r.Field<string>("loop_number") == selected)
                .Select(r => r.Field<string>("point_number")).Distinct().OrderBy(p => p.ToINT()).ToArray());
        }

        /// <summary>Starts monitoring the chosen detector, or stops (FINMONI) the one monitored.</summary>
        private void StartStop()
        {
            // Clearing monitor ends the thread's loop at its next check, and it takes no further
            // answer.
            if (monitor != null)
            {
                monitor = null;
                SendOver.Send(cid, Order(Messages.GLB_BUS_ORDEN_FINMONI));
                ButtonStartStop.Text = "Start";
                return;
            }
            // Without a chosen point nothing starts.
            if (kernel.GetComboBoxSelected(combo_point) == null) return;
            cid = kernel.GetComboBoxSelected(combo_central).ToINT();
            loop = kernel.GetComboBoxSelected(combo_loop).ToINT();
            point = kernel.GetComboBoxSelected(combo_point).ToINT();
            // Empties the graph so the new detector's line does not continue the last one's.
            readings.Clear();
            panel_graph.Invalidate();
            ButtonStartStop.Text = "Stop";
            // A background thread does not keep the process alive.
            monitor = new Thread(Monitor) { IsBackground = true };
            monitor.Start();
        }

        private byte[] Order(byte code)
        {
            // Loop and point go out as '0'+n, e.g. loop 1, point 12 give bytes 49 and 60; the
            // answer carries them as plain numbers.
            return CommunicationManager.BuildCommandByCID(new byte[] { GlobalVariables._ManuallySendByUser, code, (byte)('0' + loop), (byte)('0' + point) }, cid, false);
        }

        /// <summary>Asks for a reading once a second and takes the panel's answer out of ReceivedData.</summary>
        private void Monitor()
        {
            // An old thread ends even when Stop and Start replace it within one of its sleeps.
            while (monitor == Thread.CurrentThread)
            {
                FormOnline online = GlobalVariables.Form.OnlineMode;
                // Cleared again after the wait for the answer.
                if (online != null) online.wait_to_end_monitor = true;
                SendOver.Send(cid, Order(Messages.GLB_BUS_ORDEN_MONITOR));
                // A serial link hands the frame on just after its exchange returns.
                for (int i = 0; i < 50; i++)
                {
                    byte[] data = GlobalVariables.ReceivedData;
                    // Length above 6 makes data[6], the reading, exist; cid + 48 matches the
                    // '0'+cid byte.
                    if (monitor == Thread.CurrentThread && data != null && data.Length > 6 && data[0] == GlobalVariables.SOH && data[1] == cid + 48 && data[2] == GlobalVariables._ManuallySendByUser &&
                        data[3] == Messages.GLB_BUS_ORDEN_MONITOR && data[4] == loop && data[5] == point)
                    {
                        // Clears ReceivedData only if it still holds this frame, so a frame stored
                        // meanwhile is kept.
                        Interlocked.CompareExchange(ref GlobalVariables.ReceivedData, null, data);
                        this.InvokeThis(() =>
                        {
                            readings.Add(data[6]);
                            if (readings.Count > Shown) readings.RemoveAt(0);
                            label_value.Text = data[6].ToString();
                            panel_graph.Invalidate();
                        });
                        break;
                    }
                    // Waits up to 50 x 10 ms = 0.5 s; without an answer the round adds no reading.
                    Thread.Sleep(10);
                }
                if (online != null) online.wait_to_end_monitor = false;
                Thread.Sleep(1000);
            }
        }

        private void panel_graph_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // One less than the size, so lines at the right and bottom edge still fall inside.
            int w = panel_graph.ClientSize.Width - 1, h = panel_graph.ClientSize.Height - 1;
            g.Clear(Color.White);
            using (Pen grid = new Pen(Color.Gainsboro))
            {
                // Grid lines at 0, 51, 102, 153, 204 and 255: five equal bands.
                for (int v = 0; v <= 255; v += 51)
                {
                    // E.g. h = 247: v = 51 lies at 247 - 49.4 = 197.6.
                    float y = h - v * h / 255f;
                    g.DrawLine(grid, 0, y, w, y);
                    // Labels stay at least 14 px above the bottom, so "0" is not cut off.
                    g.DrawString(v.ToString(), Font, Brushes.Gray, 2, Math.Min(y, h - 14));
                }
            }
            if (readings.Count == 0) return;
            // Oldest reading at x 0, newest at w; 60 readings with w = 467 are 7.9 px apart. A
            // single reading sits at the right edge.
            PointF[] line = readings.Select((v, i) => new PointF(readings.Count == 1 ? w : i * w / (float)(readings.Count - 1), h - v * h / 255f)).ToArray();
            using (Pen pen = new Pen(Color.Red, 2))
            {
                // DrawLines needs two points, so a lone reading is a small circle.
                if (line.Length > 1) g.DrawLines(pen, line);
                else g.DrawEllipse(pen, line[0].X - 2, line[0].Y - 2, 4, 4);
            }
        }

        private void InitializeComponent()
        {
            this.label_central = new Label();
            this.label_loop = new Label();
            this.label_point = new Label();
            this.combo_central = new ComboBox();
            this.combo_loop = new ComboBox();
            this.combo_point = new ComboBox();
            this.ButtonStartStop = new Button();
            this.label_value = new Label();
            this.panel_graph = new Panel();
            this.SuspendLayout();
            this.label_central.SetBounds(15, 40, 70, 15);
            this.label_central.Text = "Panel";
            this.label_loop.SetBounds(95, 40, 70, 15);
            this.label_loop.Text = "Loop";
            this.label_point.SetBounds(175, 40, 70, 15);
            this.label_point.Text = "Point";
            this.combo_central.SetBounds(15, 57, 70, 21);
            this.combo_central.SelectedIndexChanged += new EventHandler(this.combo_central_SelectedIndexChanged);
            this.combo_loop.SetBounds(95, 57, 70, 21);
            this.combo_loop.SelectedIndexChanged += new EventHandler(this.combo_loop_SelectedIndexChanged);
            this.combo_point.SetBounds(175, 57, 70, 21);
            foreach (ComboBox c in new[] { this.combo_central, this.combo_loop, this.combo_point })
            {
                c.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.ButtonStartStop.BackColor = Color.FromArgb(239, 239, 242);
            this.ButtonStartStop.Cursor = Cursors.Hand;
            this.ButtonStartStop.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.ButtonStartStop.FlatStyle = FlatStyle.Flat;
            this.ButtonStartStop.UseVisualStyleBackColor = false;
            this.ButtonStartStop.SetBounds(255, 52, 100, 30);
            this.ButtonStartStop.Text = "Start";
            this.ButtonStartStop.Click += (s, e) => StartStop();
            this.label_value.SetBounds(365, 60, 60, 17);
            this.label_value.Font = new Font(this.Font, FontStyle.Bold);
            this.panel_graph.SetBounds(15, 92, 470, 250);
            this.panel_graph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_graph.BorderStyle = BorderStyle.FixedSingle;
            this.panel_graph.Paint += new PaintEventHandler(this.panel_graph_Paint);
            this.ClientSize = new Size(500, 357);
            this.Controls.AddRange(new Control[] { this.label_central, this.label_loop, this.label_point, this.combo_central, this.combo_loop, this.combo_point, this.ButtonStartStop, this.label_value, this.panel_graph });
            this.Name = "FormGraphSmokeDetector";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Monitor";
            this.ResumeLayout(false);
        }
    }
}
