/*
 * Customer upload states, each with a display description.
 */
using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
    public enum CustomerStatus
    {
        [EnumDescription("待上传")]
        WaitUpload = 0,
        [EnumDescription("上传成功")]
        UploadSuccess=1,
        [EnumDescription("上传失败")]
        UploadError=2,
        /// <summary>
        /// Shares value 1 with UploadSuccess, so a stored number cannot tell them apart.
        /// </summary>
        [EnumDescription("已审核")]
        Checked = 1
    }
}
