namespace fontSearchRiceStringBulder.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("fontSearchRiceStringBulder.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap font1
        {
            get { return (Bitmap)ResourceManager.GetObject("font1"); }
        }

        internal static Bitmap back1
        {
            get { return (Bitmap)ResourceManager.GetObject("back1"); }
        }

        internal static Bitmap back11
        {
            get { return (Bitmap)ResourceManager.GetObject("back11"); }
        }

        internal static Bitmap conv421
        {
            get { return (Bitmap)ResourceManager.GetObject("conv421"); }
        }

        internal static Bitmap pen_paper_2_5121
        {
            get { return (Bitmap)ResourceManager.GetObject("pen_paper_2_5121"); }
        }

        internal static Bitmap hh2
        {
            get { return (Bitmap)ResourceManager.GetObject("hh2"); }
        }

        internal static Bitmap about1
        {
            get { return (Bitmap)ResourceManager.GetObject("about1"); }
        }
    }
}
