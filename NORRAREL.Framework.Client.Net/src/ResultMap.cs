using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 服务端返回结果：状态码、信息，数据放在 values 的 "data" 中
    /// </summary>
    public class ResultMap
    {
        public int status { get; set; }

        public string message { get; set; }

        public Dictionary<string, object> values { get; set; }

        /// <summary>
        /// 把 values["data"] 转成指定类型
        /// </summary>
        public T GetDefaultData<T>()
        {
            object data;
            if (values == null || !values.TryGetValue("data", out data) || data == null)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(data));
        }
    }
}
