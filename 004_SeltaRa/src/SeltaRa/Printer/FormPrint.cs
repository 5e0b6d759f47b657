namespace SeltaRa.Printer
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The print preview window of the reports. Declared with the members FormPrintConfiguration
    /// uses; the report printing itself belongs to the print window's issue.
    /// </summary>
    public partial class FormPrint : Form
    {
        /// <summary>The report is made of ListLines (not of a text).</summary>
        public bool IsListLines { get; set; }
        public List<PrintClass.PrintInfo> ListLines = new List<PrintClass.PrintInfo>();
        /// <summary>history_report is used as the report name.</summary>
        public bool custom_name;
        public string history_report = "";

        /// <summary>Lays the report out from ListLines before the window is shown.</summary>
        public void CreatePrint()
        {
        }
    }
}
