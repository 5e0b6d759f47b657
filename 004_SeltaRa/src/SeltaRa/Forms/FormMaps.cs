namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The map editor (maps and camera icons). Declared with the members the map dialogs call;
    /// the editor belongs to the maps issue.
    /// </summary>
    public partial class FormMaps : Form
    {
        public FormMaps()
        {
            Name = "FormMaps";
        }

        /// <summary>Lets the user pick a new picture for the shown map; null when none is chosen.</summary>
        public Image ReplaceImageIntoPC()
        {
            return null;
        }

        /// <summary>Gives the selected map of the list the new name.</summary>
        public void RenameItemList(string new_name)
        {
        }
    }
}
