namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Dialog of the online window that takes zones and points of the selected panel (CID) out of
    /// service and back. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormAddRemoveServiceToZonePoint : System.Windows.Forms.Form
    {
        public int CID { get; set; }
    }
}
