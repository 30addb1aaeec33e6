namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单保存状态
    /// </summary>
    public enum UploadStatusEnum
    {
        /// <summary>已保存，未上传</summary>
        Save = 1
    }
}
