namespace SolnorenExternalUpdater.Properties
{
    /// <summary>Strongly typed access to the updater's images (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SolnorenExternalUpdater.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icon1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon1"); }
        }

        internal static global::System.Drawing.Bitmap SolnorenExternalDownloader
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SolnorenExternalDownloader"); }
        }

        internal static global::System.Drawing.Bitmap SolnorenExternalCaseRcrdMgmnt
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SolnorenExternalCaseRcrdMgmnt"); }
        }
    }
}
