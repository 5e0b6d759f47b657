namespace SeltaRa.Forms
{
    /// <summary>
    /// Saves the open data file under another name: the export dialog (ButtonSaveDataFile_Click,
    /// which no button carries).
    /// </summary>
    public class FormSaveDataBase : FormExportSaveDatabase
    {
    }
}
