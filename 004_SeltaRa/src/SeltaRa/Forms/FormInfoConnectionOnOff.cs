namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Tells that the link to the panels is closed, so nothing can be sent to them.
    /// </summary>
    public class FormInfoConnectionOnOff : Form
    {
        public FormInfoConnectionOnOff()
        {
            Text = "Connection";
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "The port is closed: connect to the control panels first (Communications).", Bounds = new Rectangle(12, 12, 296, 34) });
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(122, 52, 76, 26), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
