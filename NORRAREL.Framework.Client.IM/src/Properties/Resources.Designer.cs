/*
 * The images of Resources.resx (blank placeholders), as the code names them.
 */
namespace NORRAREL.Framework.Client.IM.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("NORRAREL.Framework.Client.IM.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap BackPalace
        {
            get { return (Bitmap)ResourceManager.GetObject("BackPalace", resourceCulture); }
        }

        internal static Bitmap DefaultHead
        {
            get { return (Bitmap)ResourceManager.GetObject("DefaultHead", resourceCulture); }
        }

        internal static Bitmap ShadowPalace
        {
            get { return (Bitmap)ResourceManager.GetObject("ShadowPalace", resourceCulture); }
        }

        internal static Bitmap StationLogo
        {
            get { return (Bitmap)ResourceManager.GetObject("StationLogo", resourceCulture); }
        }

        internal static Bitmap _audio
        {
            get { return (Bitmap)ResourceManager.GetObject("_audio", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_cut
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_cut", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_face
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_face", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_font
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_font", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_inputassist
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_inputassist", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_more
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_more", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_register
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_register", resourceCulture); }
        }

        internal static Bitmap aio_quickbar_sendpic
        {
            get { return (Bitmap)ResourceManager.GetObject("aio_quickbar_sendpic", resourceCulture); }
        }

        internal static Bitmap btn_close_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_close_disable", resourceCulture); }
        }

        internal static Bitmap btn_close_down
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_close_down", resourceCulture); }
        }

        internal static Bitmap btn_close_highlight
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_close_highlight", resourceCulture); }
        }

        internal static Bitmap btn_max_down
        {
            get { return (Bitmap)ResourceManager.GetObject("btn_max_down", resourceCulture); }
        }

        internal static Bitmap loginClose
        {
            get { return (Bitmap)ResourceManager.GetObject("loginClose", resourceCulture); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static Bitmap logoC5
        {
            get { return (Bitmap)ResourceManager.GetObject("logoC5", resourceCulture); }
        }

        internal static Bitmap noread
        {
            get { return (Bitmap)ResourceManager.GetObject("noread", resourceCulture); }
        }

        internal static Bitmap nosupport
        {
            get { return (Bitmap)ResourceManager.GetObject("nosupport", resourceCulture); }
        }

        internal static Bitmap read
        {
            get { return (Bitmap)ResourceManager.GetObject("read", resourceCulture); }
        }

        internal static Bitmap spin_normal_down
        {
            get { return (Bitmap)ResourceManager.GetObject("spin_normal_down", resourceCulture); }
        }

        internal static Bitmap sysbtn_close_down
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_close_down", resourceCulture); }
        }

        internal static Bitmap sysbtn_close_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_close_hover", resourceCulture); }
        }

        internal static Bitmap sysbtn_close_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_close_normal", resourceCulture); }
        }

        internal static Bitmap sysbtn_max_down
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_max_down", resourceCulture); }
        }

        internal static Bitmap sysbtn_max_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_max_hover", resourceCulture); }
        }

        internal static Bitmap sysbtn_max_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_max_normal", resourceCulture); }
        }

        internal static Bitmap sysbtn_min_down
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_min_down", resourceCulture); }
        }

        internal static Bitmap sysbtn_min_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_min_hover", resourceCulture); }
        }

        internal static Bitmap sysbtn_min_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_min_normal", resourceCulture); }
        }

        internal static Bitmap sysbtn_restore_down
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_restore_down", resourceCulture); }
        }

        internal static Bitmap sysbtn_restore_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_restore_hover", resourceCulture); }
        }

        internal static Bitmap sysbtn_restore_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("sysbtn_restore_normal", resourceCulture); }
        }
    }
}
