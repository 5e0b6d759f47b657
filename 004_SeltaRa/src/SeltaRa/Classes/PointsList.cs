namespace SeltaRa.Classes
{
    using System.Drawing;
    using SeltaRa.Properties;

    /// <summary>Pictures of the point types (detectors, push buttons, sirens, relay modules).</summary>
    public static class PointsList
    {
        public static class GetImage
        {
            /// <summary>The picture of the points_type, null for a type without one.</summary>
            public static Image ToImage(string type)
            {
                switch (type)
                {
                    case "A30XHA": return Resources.A30XHA_200x200;
                    case "A30XHAS": return Resources.A30XHAS_200x200;
                    case "A30XHTCO": return Resources.A30XHTCO_200x200;
                    case "A30XTA": return Resources.A30XTA_200x200;
                    case "KMAY": return Resources.KMAY_200x200;
                    case "PUCAY": return Resources.PUCAY_200x200;
                    case "SIRAY": return Resources.SIRAY_200x200;
                    case "MDA1Y":
                    case "MDA2Y":
                    case "MDA2YB":
                    case "MYOA": return Resources.relay_logo_24;
                }
                return null;
            }
        }

        /// <summary>Small pictures of the point types, for the point icons on the floor plans.</summary>
        public static class GetIconMap
        {
            public static Image ToImage(string type)
            {
                Image image = GetImage.ToImage(type);
                return (image == null) ? null : new Bitmap(image, 32, 32);
            }
        }
    }

    /// <summary>Pictures of the relay models, shown with relay events.</summary>
    public static class RelaysList
    {
        public static class RelayImage
        {
            public static Image MDA1Y { get { return PointsList.GetImage.ToImage("MDA1Y"); } }
            public static Image MDA2Y { get { return PointsList.GetImage.ToImage("MDA2Y"); } }
            public static Image MDA2YB { get { return PointsList.GetImage.ToImage("MDA2YB"); } }
            public static Image MYOA { get { return PointsList.GetImage.ToImage("MYOA"); } }
            public static Image SIRAY { get { return PointsList.GetImage.ToImage("SIRAY"); } }
        }
    }
}
