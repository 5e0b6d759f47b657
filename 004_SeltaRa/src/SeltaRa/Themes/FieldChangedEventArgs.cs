using System;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Data of a field change of an IP address: which octet changed and its new value.
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        public IPField Field { get; set; }
        public int Value { get; set; }
    }
}
