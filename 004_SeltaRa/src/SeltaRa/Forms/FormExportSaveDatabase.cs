using System;
using System.IO;
using System.Windows.Forms;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Export: asks for a name and saves a copy of the open data file as &lt;name&gt;.config in the
    /// workspace. The open file stays the one open.
    /// </summary>
    public class FormExportSaveDatabase : FormNewFileDatabase
    {
        public FormExportSaveDatabase()
        {
            Text = FormMain.export;
            Name = "FormExportSaveDatabase";
            pictureBox1.Image = SeltaRa.Properties.Resources.export_32;
        }

        /// <summary>
        /// An existing file is replaced only when the user answers Yes; otherwise the dialog stays
        /// open.
        /// </summary>
        protected override void Save(string name, string file)
        {
            if (File.Exists(file) && MessageBox.Show(name + ".config " + GlobalFunctions.GetByID(10426), GlobalFunctions.GetByID(10331),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                GlobalFunctions.CreateNewDirectory(GlobalVariables.GetWorkSpace);
                File.Copy(GlobalVariables.DataBaseName, file, true);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FESD-S 0x00000001: " + ex.Message);
            }
        }
    }
}
