namespace SeltaRa.Themes
{
    /// <summary>
    /// This is an IP field. Each integer corresponds to octet value of order.
    /// </summary>
    public enum IPField
    {
        /// <summary>
        /// Values are zero-based, so OctetOne is the leftmost octet.
        /// </summary>
        OctetOne = 0,
        OctetTwo = 1,
        OctetThree = 2,
        OctetFour = 3
    }
}
