namespace ModernFramework.Controls
{
    internal static class ModernDefaults
    {
        public static class PropertyCategory
        {
            /// <summary>
            /// Category name shown for Modern appearance properties in the designer.
            /// </summary>
            public const string Appearance = "Modern Appearance";
        }
    }
}
