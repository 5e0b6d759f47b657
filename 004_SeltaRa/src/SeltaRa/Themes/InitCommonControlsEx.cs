namespace SeltaRa.Themes
{
    /// <summary>
    /// Field order and int widths are kept as declared; Size holds the struct size.
    /// </summary>
    public struct InitCommonControlsEX
    {
        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public int Size;

        /// <summary>
        /// Gets or sets the icc.
        /// </summary>
        /// <value>The icc.</value>
        public int Icc;
    }
}
