/*
 * Base of the records that the client keeps and uploads (waybills, sender and receiver customers):
 * the creation and terminal fields of BaseComputerInfo, and the upload state with its message.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 需要上传的数据继承这个类
    /// </summary>
    public class BaseUploadInfo : BaseComputerInfo
    {
        string uploadStatus;
        string uploadMsg;
        /// <summary>
        /// 上传状态
        /// </summary>
        public string UploadStatus { get { return uploadStatus; } set { uploadStatus = value; } }
        /// <summary>
        /// 上传返回信息
        /// </summary>
        public string UploadMsg { get { return uploadMsg; } set { uploadMsg = value; } }
    }
}
