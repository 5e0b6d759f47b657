namespace SeltaRa.Themes
{
    /// <summary>
    /// Defines an ip.
    /// </summary>
    public struct NmIPAddress
    {
        /// <summary>
        /// Gets or sets the HDR.
        /// </summary>
        /// <value>The HDR.</value>
        public Nmhdr Hdr;

        /// <summary>
        /// Gets or sets the field.
        /// </summary>
        /// <value>The field.</value>
        public int Field;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public int Value;
    }
}
