namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 以 JSON 提交并取回 ResultMap：即 HttpHelper.SendJsonData，结果类型固定为 ResultMap
    /// </summary>
    public class LHHttpHelper
    {
        public static ResultMap SendJsonData(string url, object obj)
        {
            return HttpHelper.SendJsonData<ResultMap>(url, obj);
        }
    }
}
