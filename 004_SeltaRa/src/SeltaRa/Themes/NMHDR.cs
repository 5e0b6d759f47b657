using System;
namespace SeltaRa.Themes
{
    /// <summary>
    /// Field order is kept as declared; IdFrom is pointer-sized, matching the platform.
    /// </summary>
    public struct Nmhdr
    {
        /// <summary>
        /// Gets or sets the window from.
        /// </summary>
        /// <value>The window from.</value>
        public IntPtr HWndFrom;

        /// <summary>
        /// Gets or sets the identifier from.
        /// </summary>
        /// <value>The identifier from.</value>
        public UIntPtr IdFrom;

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public int Code;
    }
}
