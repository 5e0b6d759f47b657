namespace SeltaRa.Forms.Receive_Settings
{
    /// <summary>
    /// Graph of a smoke detector's readings. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormGraphSmokeDetector : System.Windows.Forms.Form
    {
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
    }
}
