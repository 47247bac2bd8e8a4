namespace Tek6.Properties
{
    /// <summary>
    /// Strongly typed access to the pictures in Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("Tek6.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap TEKv6_router
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TEKv6_router"); }
        }
    }
}
