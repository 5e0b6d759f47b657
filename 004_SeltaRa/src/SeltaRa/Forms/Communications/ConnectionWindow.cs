namespace SeltaRa.Forms.Communications
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A connection window: one row (connection panel) per panel configured in a data-file table,
    /// each with connect/disconnect. While OnlyHide is true, closing it only hides it and the links
    /// stay; a real close disconnects its rows.
    /// </summary>
    public class ConnectionWindow : Form
    {
        public FlowLayoutPanel FlowLayoutPanelCID = new FlowLayoutPanel();

        /// <summary>
        /// While true, closing the window only hides it.
        /// </summary>
        public bool OnlyHide { get; set; } = true;

        public ConnectionWindow()
        {
            ClientSize = new Size(410, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            FlowLayoutPanelCID.Dock = DockStyle.Fill;
            FlowLayoutPanelCID.FlowDirection = FlowDirection.TopDown;
            FlowLayoutPanelCID.WrapContents = false;
            FlowLayoutPanelCID.AutoScroll = true;
            Controls.Add(FlowLayoutPanelCID);
        }

        /// <summary>Adds the row made of each row of the table (none when the table is not loaded).</summary>
        protected void AddRows(DataTable table, Func<DataRow, ConnectionPanel> row)
        {
            if (table == null) return;
            foreach (DataRow data in table.Rows)
            {
                ConnectionPanel panel = row(data);
                panel.Name = "ConnectionPanel" + panel.CID.ToString("00");
                FlowLayoutPanelCID.Controls.Add(panel);
            }
        }

        protected void DisconnectAll()
        {
            foreach (ConnectionPanel panel in FlowLayoutPanelCID.Controls)
                panel.Disconnect();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (OnlyHide && e.CloseReason == CloseReason.UserClosing)
            {
                // A dialog only hides when it closes.
                if (!Modal)
                {
                    e.Cancel = true;
                    Hide();
                }
                return;
            }
            DisconnectAll();
            base.OnFormClosing(e);
        }
    }
}
