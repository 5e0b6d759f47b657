using System.Windows.Forms;
using System.ComponentModel;

namespace SeltaRa.Forms.Map
{
    /* Interface in C# is very similiar to the class: 
     * 1. It cannot be instantiated just like the class.
     * 2. It contains only the signature of methods, delegates or events. 
         The implementation of the methods is done in the class that implements the interface.
         All the methods must be implemented by the class thatimplements an interface. 
         Moreover, a class can inherit multiple interfaces. 
    */

    public class GlobalMouseHandler : IMessageFilter
    {
        /// <summary>
        /// Raised on every mouse move posted to any window of this application, not just one
        /// control, so handlers run very often.
        /// </summary>
        public event MouseMovedEvent TheMouseMoved;

        private const int WM_MOUSEMOVE = 0x0200;

        public bool PreFilterMessage(ref Message m)
        {
            //This class has no meaning at design-time
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return false;

            // The filter only watches; returning false means no message is ever swallowed and
            // normal mouse handling still runs.
            if (m.Msg == WM_MOUSEMOVE)
            {
                if (this.TheMouseMoved != null)
                {
                    this.TheMouseMoved();
                }
            }
            return false;
        }
    }
}
