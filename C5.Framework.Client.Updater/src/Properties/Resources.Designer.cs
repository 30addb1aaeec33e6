namespace C5.Framework.Client.Updater.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static Bitmap Delete
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Delete", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("C5.Framework.Client.Updater.Properties.Resources", typeof(C5.Framework.Client.Updater.Properties.Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap dialog
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("dialog", resourceCulture);
            }
        }

        internal static Bitmap Refresh
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Refresh", resourceCulture);
            }
        }

        internal static Bitmap Search
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Search", resourceCulture);
            }
        }

        internal static Bitmap StationManager1
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("StationManager1", resourceCulture);
            }
        }

        internal static Bitmap StationManager2
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("StationManager2", resourceCulture);
            }
        }

        internal static Bitmap StationManager3
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("StationManager3", resourceCulture);
            }
        }

        internal static Bitmap updatebg_01
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("updatebg_01", resourceCulture);
            }
        }

        internal static Bitmap updateLog_01
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("updateLog_01", resourceCulture);
            }
        }
    }
}
