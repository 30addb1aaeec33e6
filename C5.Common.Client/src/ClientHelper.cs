using System.Windows.Forms;
using System.Security.Cryptography;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.DataAccess;
using Newtonsoft.Json;


namespace C5.Common.Client
{
    /// <summary>
    /// Raised after an image attached to a form control has been saved; result reports whether the
    /// save succeeded, and control identifies which control's image it was, so one handler can
    /// serve several controls.
    /// </summary>
    public delegate void SaveImageCallBack(bool result, object sender, Control control);

    /// <summary>
    /// 图片上传状态
    /// </summary>
    public enum UploadStatusType
    {
        /// <summary>
        /// 等待上传
        /// </summary>
        Wait = 1,
        /// <summary>
        /// 上传FTP失败
        /// </summary>
        UploadFial = 3,
        /// <summary>
        /// 再次尝试上传失败
        /// </summary>
        ReUploadFail = 5,
        /// <summary>
        /// 上传成功
        /// </summary>
        Success = 6,
        /// <summary>
        /// 拷贝失败
        /// </summary>
        Fialed = 7,
        /// <summary>
        /// 不上传
        /// </summary>
        NoUpload = 8,
    }
}
