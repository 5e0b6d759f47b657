namespace SeltaRa.Forms
{
    using System.Windows.Forms;
    using SeltaRa.Themes;

    /// <summary>
    /// The connect/disconnect window of the panel link. Declared with the members the link
    /// classes use (its TxD lights); the window itself belongs to the connection issue.
    /// </summary>
    public partial class FormConnectDisconnect : Form
    {
        public LedLight LedLight_ComTxD;
        public LedLight LedLight_ComTxD_Status;
    }
}
