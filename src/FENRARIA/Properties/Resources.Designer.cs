namespace FENRARIA.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Properties/Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("FENRARIA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 上锁
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("上锁"); }
        }

        internal static global::System.Drawing.Bitmap 解锁
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("解锁"); }
        }
    }
}
