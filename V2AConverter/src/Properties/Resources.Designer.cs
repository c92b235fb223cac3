namespace V2AConverter.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx (blank placeholders for the missing art).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("V2AConverter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icon_cart32x32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_cart32x32");

        internal static global::System.Drawing.Bitmap icon_cart48x48 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_cart48x48");

        internal static global::System.Drawing.Bitmap icon_cart64x64 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_cart64x64");

        internal static global::System.Drawing.Bitmap icon_coffe32x32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_coffe32x32");

        internal static global::System.Drawing.Bitmap icon_coffe48x48 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_coffe48x48");

        internal static global::System.Drawing.Bitmap icon_coffe64x64 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_coffe64x64");
    }
}
