/*
 * The images of Resources.resx (blank placeholders), as the code names them.
 */
namespace NORRAREL.Framework.Client.CoreManager.Properties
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
                    resourceMan = new ResourceManager("NORRAREL.Framework.Client.CoreManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap HeadImage
        {
            get { return (Bitmap)ResourceManager.GetObject("HeadImage", resourceCulture); }
        }

        internal static Bitmap Icon_next
        {
            get { return (Bitmap)ResourceManager.GetObject("Icon_next", resourceCulture); }
        }

        internal static Bitmap icon_big
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_big", resourceCulture); }
        }

        internal static Bitmap icon_close
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_close", resourceCulture); }
        }

        internal static Bitmap icon_credit
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_credit", resourceCulture); }
        }

        internal static Bitmap icon_prev
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_prev", resourceCulture); }
        }

        internal static Bitmap icon_small
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_small", resourceCulture); }
        }

        internal static Bitmap icon_success
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_success", resourceCulture); }
        }

        internal static Bitmap login_circle
        {
            get { return (Bitmap)ResourceManager.GetObject("login_circle", resourceCulture); }
        }

        internal static Bitmap login_close
        {
            get { return (Bitmap)ResourceManager.GetObject("login_close", resourceCulture); }
        }

        internal static Bitmap login_first
        {
            get { return (Bitmap)ResourceManager.GetObject("login_first", resourceCulture); }
        }

        internal static Bitmap login_logo_c5_new
        {
            get { return (Bitmap)ResourceManager.GetObject("login_logo_c5_new", resourceCulture); }
        }

        internal static Bitmap login_logo_new
        {
            get { return (Bitmap)ResourceManager.GetObject("login_logo_new", resourceCulture); }
        }

        internal static Bitmap login_meteor
        {
            get { return (Bitmap)ResourceManager.GetObject("login_meteor", resourceCulture); }
        }

        internal static Bitmap login_min
        {
            get { return (Bitmap)ResourceManager.GetObject("login_min", resourceCulture); }
        }

        internal static Bitmap login_pc
        {
            get { return (Bitmap)ResourceManager.GetObject("login_pc", resourceCulture); }
        }

        internal static Bitmap login_psw
        {
            get { return (Bitmap)ResourceManager.GetObject("login_psw", resourceCulture); }
        }

        internal static Bitmap login_qr
        {
            get { return (Bitmap)ResourceManager.GetObject("login_qr", resourceCulture); }
        }

        internal static Bitmap login_qrcode
        {
            get { return (Bitmap)ResourceManager.GetObject("login_qrcode", resourceCulture); }
        }

        internal static Bitmap login_setting
        {
            get { return (Bitmap)ResourceManager.GetObject("login_setting", resourceCulture); }
        }

        internal static Bitmap login_signal
        {
            get { return (Bitmap)ResourceManager.GetObject("login_signal", resourceCulture); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }
    }
}
