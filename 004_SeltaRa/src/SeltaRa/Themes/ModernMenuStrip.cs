using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Main menu strip of the application window; the menu items are added by the caller.
    /// </summary>
    public class ModernMenuStrip : MenuStrip
    {
    }
}
