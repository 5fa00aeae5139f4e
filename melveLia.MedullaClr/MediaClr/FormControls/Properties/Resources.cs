/*
 * The images of the form controls, read from Resources.resx: forbidden32 is the tile drawn for
 * media that cannot be opened (a blank placeholder image).
 */
using System;
using System.Drawing;
using System.Resources;

namespace melveLia.MedullaClr.MediaClr.FormControls.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("melveLia.MedullaClr.MediaClr.FormControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap forbidden32
        {
            get { return (Bitmap)ResourceManager.GetObject("forbidden32"); }
        }
    }
}
