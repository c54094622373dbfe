namespace DeviceConnect.Properties
{
    /// <summary>
    /// Resources.resx の画像を返す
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
                    resourceMan = new global::System.Resources.ResourceManager("DeviceConnect.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap x160
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("x160"); }
        }
    }
}
