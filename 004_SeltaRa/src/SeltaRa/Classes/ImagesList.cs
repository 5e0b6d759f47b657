namespace SeltaRa.Classes
{
    using System.Drawing;
    using SeltaRa.Properties;

    /// <summary>
    /// Small status images shown next to the inputs: edit, found, not found, and the loading arrow.
    /// </summary>
    public static class ImagesList
    {
        public static class Images
        {
            private static Image loading_arrow_16;

            public static Image Edit24 { get { return Resources.edit_24x24; } }
            public static Image Found24 { get { return Resources.found_24x24; } }
            public static Image NotFound24 { get { return Resources.caution_24; } }

            public static Image LoadingArrow16
            {
                get
                {
                    if (loading_arrow_16 == null)
                        loading_arrow_16 = new Bitmap(Resources.loading_replace_128px, 16, 16);
                    return loading_arrow_16;
                }
            }
        }
    }
}
