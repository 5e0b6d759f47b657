/*
 * Manages one panel's link: Connect opens it through the subclass and counts the panel as
 * connected only if a first Poll gets an answer. On success it registers the panel in the shared
 * lists and starts a background thread that keeps polling it. Disconnect stops that thread,
 * unregisters the panel, and only then calls Shut, so a subclass can check the lists for other
 * users of the same link. The port status shown in the main window stays on while any panel
 * remains registered.
 */
namespace SeltaRa.Forms.Communications
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// One row of a connection window: a panel id and its link, with connect/disconnect. A panel
    /// counts as connected when it answers the first poll; it is then in
    /// GlobalVariables.OwnedConnectionPanelList and CIDList, and polled (ENQ + '0'+cid) every
    /// PingInterval ms, except between CommunicationManager.StartOrder and RestENQ.
    /// </summary>
    public abstract class ConnectionPanel : UserControl
    {
        public static int PingInterval = 1000;

        public int CID { get; set; }
        public bool IsConnected { get; private set; }
        internal DateTime ResumeAt = DateTime.MinValue;

        private readonly Label LabelState = new Label();
        private readonly Button ButtonConnect = new Button();
        private Thread poller;

        protected ConnectionPanel()
        {
            Size = new Size(400, 30);
            LabelState.SetBounds(3, 8, 300, 17);
            ButtonConnect.SetBounds(310, 3, 85, 24);
            ButtonConnect.Click += (s, e) =>
            {
                if (IsConnected) Disconnect();
                else Connect();
            };
            Controls.Add(LabelState);
            Controls.Add(ButtonConnect);
        }

        /// <summary>Where the panel is reached, as shown in the row.</summary>
        protected abstract string Link { get; }
        /// <summary>One of GlobalVariables.ConnectionsType.</summary>
        protected abstract int ConnectionType { get; }
        protected abstract bool Open();
        protected abstract void Shut();

        /// <summary>Sends the frame and returns the panel's answer; null when none came.</summary>
        public abstract byte[] Exchange(byte[] frame, int timeout);

        /// <summary>One poll of the panel; returns its answer.</summary>
        protected virtual byte[] Poll()
        {
            // The id goes out as an ASCII digit: CID 3 becomes 48 + 3 = 51, which is '3'.
            return Exchange(new byte[] { GlobalVariables.ENQ, (byte)(CID + 48) }, 1000);
        }

        /// <summary>Orders the panel into online mode ('R','e','1').</summary>
        public void OpenOnline()
        {
            Exchange(CommunicationManager.BuildCommandByCID(new byte[] { 0x52, 0x65, 0x31 }, CID, false), 1000);
        }

        /// <summary>Orders the panel out of online mode ('R','e','0').</summary>
        public void CloseOnline()
        {
            Exchange(CommunicationManager.BuildCommandByCID(new byte[] { 0x52, 0x65, 0x30 }, CID, false), 1000);
        }

        public bool Connect()
        {
            // Connecting an already connected panel adds nothing and starts no second poller.
            if (IsConnected) return true;
            // Shut also runs when Open succeeded but the first poll got no answer, so a link
            // opened for nothing is released.
            if (!Open() || Poll() == null)
            {
                Shut();
                ShowState("No answer");
                MessageBox.Show("Control panel " + CID.ToString("00") + " does not answer at " + Link + ".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            IsConnected = true;
            // Clears any pause left from an earlier connection, so polling starts at the first
            // interval.
            ResumeAt = DateTime.MinValue;
            lock (GlobalVariables.OwnedConnectionPanelList)
            {
                GlobalVariables.OwnedConnectionPanelList.Add(this);
            }
            // The Contains checks keep a cid from being listed twice.
            if (!GlobalVariables.CIDList.Contains(CID)) GlobalVariables.CIDList.Add(CID);
            if (!GlobalVariables.ControlPanelsAlreadyConnected.Contains(CID)) GlobalVariables.ControlPanelsAlreadyConnected.Add(CID);
            GlobalVariables.ConnectionType = ConnectionType;
            SetPortStatus(true);
            // Replacing poller makes any older polling thread still sleeping see it is no longer
            // current and exit.
            poller = new Thread(Polling) { IsBackground = true };
            poller.Start();
            ShowState("Connected");
            return true;
        }

        public void Disconnect()
        {
            if (!IsConnected) return;
            IsConnected = false;
            // Clearing poller ends the loop in Polling at its next check; the thread is not
            // joined.
            poller = null;
            bool any;
            lock (GlobalVariables.OwnedConnectionPanelList)
            {
                GlobalVariables.OwnedConnectionPanelList.Remove(this);
                // The count is read under the same lock as the removal, so it matches the list
                // this panel just left.
                any = GlobalVariables.OwnedConnectionPanelList.Count > 0;
            }
            GlobalVariables.CIDList.Remove(CID);
            GlobalVariables.ControlPanelsAlreadyConnected.Remove(CID);
            // Shut comes after the removal: a serial panel keeps its port open while any
            // registered panel still uses it, so it must no longer find itself.
            Shut();
            SetPortStatus(any);
            ShowState("Disconnected");
        }

        private static void SetPortStatus(bool status)
        {
            GlobalVariables.PortStatus = status;
            FormMain main = GlobalVariables.Form.Main;
            // The main window may not exist yet or may already be closed.
            if (main != null && !main.IsDisposed) main.ChangeStatus(status);
        }

        private void Polling()
        {
            while (poller == Thread.CurrentThread)
            {
                Thread.Sleep(PingInterval);
                // The check runs again after the sleep because Disconnect or a new Connect may
                // have happened meanwhile; polls are skipped until ResumeAt has passed.
                if (poller == Thread.CurrentThread && DateTime.Now >= ResumeAt) Poll();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowState(IsConnected ? "Connected" : "Disconnected");
        }

        private void ShowState(string state)
        {
            // "00" pads the id to two digits, so CID 5 shows as "CP 05".
            LabelState.Text = "CP " + CID.ToString("00") + "   " + Link + "   " + state;
            ButtonConnect.Text = IsConnected ? "Disconnect" : "Connect";
        }
    }
}
