namespace SNAP_WIN.Properties
{
    /// <summary>
    /// Strongly typed access to the messages and images in Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("SNAP_WIN.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string MSG_38 { get { return ResourceManager.GetString("MSG_38", Culture); } }
        internal static string MSG_39 { get { return ResourceManager.GetString("MSG_39", Culture); } }
        internal static string MSG_100 { get { return ResourceManager.GetString("MSG_100", Culture); } }
        internal static string MSG_101 { get { return ResourceManager.GetString("MSG_101", Culture); } }
        internal static string MSG_113 { get { return ResourceManager.GetString("MSG_113", Culture); } }
        internal static string MSG_115 { get { return ResourceManager.GetString("MSG_115", Culture); } }
        internal static string MSG_116 { get { return ResourceManager.GetString("MSG_116", Culture); } }
        internal static string MSG_117 { get { return ResourceManager.GetString("MSG_117", Culture); } }
        internal static string MSG_118 { get { return ResourceManager.GetString("MSG_118", Culture); } }
        internal static string MSG_249 { get { return ResourceManager.GetString("MSG_249", Culture); } }
        internal static string MSG_250 { get { return ResourceManager.GetString("MSG_250", Culture); } }
        internal static string MSG_COMMON_SET_FILE_FOR_SAVE { get { return ResourceManager.GetString("MSG_COMMON_SET_FILE_FOR_SAVE", Culture); } }

        internal static global::System.Drawing.Bitmap openimg
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("openimg", Culture); }
        }
    }
}
