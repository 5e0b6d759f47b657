namespace SeltaRa.Forms.Others
{
    /// <summary>
    /// Shown after a data file with content is opened at start (FormMain.TestTree). Declared with
    /// what its callers use; the data file issue gives it its work.
    /// </summary>
    public class OpenSaveOver : SeltaRa.Themes.FormStyle
    {
        public string GetFileName { get; set; }
    }
}
