//------------------------------------------------------------------------------
// 强类型资源类，对应 Resources.resx
//------------------------------------------------------------------------------

using System.Drawing;
using System.Resources;

namespace BrariDor.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null) resourceMan = new ResourceManager("BrariDor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap dot_9
        {
            get { return (Bitmap)ResourceManager.GetObject("dot_9"); }
        }

        internal static Bitmap sample1
        {
            get { return (Bitmap)ResourceManager.GetObject("sample1"); }
        }

        internal static Bitmap btn_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_bg"); }
        }

        internal static Bitmap btn_bg2
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_bg2"); }
        }

        internal static Bitmap _41
        {
            get { return (Bitmap)ResourceManager.GetObject("_41"); }
        }

        internal static Bitmap bul73
        {
            get { return (Bitmap)ResourceManager.GetObject("bul73"); }
        }
    }
}
