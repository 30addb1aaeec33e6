namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 获取电话号码归属地 返回结果
    /// </summary>
    public class DataResult
    {
        public string result { get; set; }
    }
}
