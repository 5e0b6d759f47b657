namespace SeltaRa.Forms
{
    using System.Windows.Forms;

    /// <summary>
    /// An empty child window that the developer test form ListItems hosts in a panel.
    /// </summary>
    public class Temp3 : Form
    {
        public Temp3()
        {
            Name = "Temp3";
            Text = "Temp3";
        }
    }
}
