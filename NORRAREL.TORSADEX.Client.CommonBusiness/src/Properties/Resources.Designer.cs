namespace NORRAREL.TORSADEX.Client.CommonBusiness.Properties {
    /// <summary>
    ///    一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///    返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORRAREL.TORSADEX.Client.CommonBusiness.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///    使用此强类型资源类，为所有资源查找
        ///    重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap Cancel {
            get {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap offline {
            get {
                object obj = ResourceManager.GetObject("offline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap online {
            get {
                object obj = ResourceManager.GetObject("online", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap phone1 {
            get {
                object obj = ResourceManager.GetObject("phone1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap phone2 {
            get {
                object obj = ResourceManager.GetObject("phone2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找类似 (System.Byte[]) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap phone3 {
            get {
                object obj = ResourceManager.GetObject("phone3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    快运出库扫描服务（ServiceSettings 中的服务名）
        /// </summary>
        public static string KYSCANOUTSTOCKSERVICECODE {
            get {
                return ResourceManager.GetString("KYSCANOUTSTOCKSERVICECODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    快运出库扫描界面
        /// </summary>
        public static string KYSCANOUTSTOCKVIEW {
            get {
                return ResourceManager.GetString("KYSCANOUTSTOCKVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///    快运入库扫描程序集
        /// </summary>
        public static string KYSCANINSTOCKDLLNAME {
            get {
                return ResourceManager.GetString("KYSCANINSTOCKDLLNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///    快运入库扫描界面类
        /// </summary>
        public static string KYSCANINSTOCKDLLEXE {
            get {
                return ResourceManager.GetString("KYSCANINSTOCKDLLEXE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    没有处理菜单时的提示
        /// </summary>
        public static string NoProcessingMenuTips {
            get {
                return ResourceManager.GetString("NoProcessingMenuTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报程序集
        /// </summary>
        public static string RECLAIMREPORTDLL {
            get {
                return ResourceManager.GetString("RECLAIMREPORTDLL", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报界面类
        /// </summary>
        public static string RECLAIMREPORTEXE {
            get {
                return ResourceManager.GetString("RECLAIMREPORTEXE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报界面
        /// </summary>
        public static string RECLAIMREPORTVIEW {
            get {
                return ResourceManager.GetString("RECLAIMREPORTVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报审核程序集
        /// </summary>
        public static string RECLAIMREPORTDLL1 {
            get {
                return ResourceManager.GetString("RECLAIMREPORTDLL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报审核界面类
        /// </summary>
        public static string RECLAIMREPORTEXE1 {
            get {
                return ResourceManager.GetString("RECLAIMREPORTEXE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///    理赔申报审核界面
        /// </summary>
        public static string RECLAIMREPORTVIEW1 {
            get {
                return ResourceManager.GetString("RECLAIMREPORTVIEW1", resourceCulture);
            }
        }
    }
}
