namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单上传状态
    /// </summary>
    public enum UploadStatus
    {
        /// <summary>未上传</summary>
        NotUploaded = 1
    }
}
