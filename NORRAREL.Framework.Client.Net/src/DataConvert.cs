/*
 * Converts between objects and the text sent over HTTP. LinkQueryString builds a query string from
 * properties tagged with HttpAttributes, TypeToJson writes compact JSON that leaves out null
 * members, and JsonToType reads JSON back into a type. EncryptHttpHelper uses all three to build
 * URLs, request bodies and typed replies; serialize and deserialize failures are rewrapped with
 * the cause as InnerException.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.Framework.Client.Net
{
    public class DataConvert
    {
        /// <summary>
        /// 将对象属性格式化为字符串
        /// </summary>
        /// <typeparam name="TQuery"></typeparam>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string LinkQueryString<TQuery>(TQuery type) where TQuery : class
        {
            var Properties = type.GetType().GetProperties();
            string strReq = "";
            foreach (var pro in Properties)
            {
                // Only properties carrying HttpAttributes take part; the first attribute found
                // supplies PadStr, Nullable and the default Value.
                var attr = pro.GetCustomAttributes(typeof(HttpAttributes), true);
                if (attr == null || attr.Length == 0) continue;

                HttpAttributes header = attr[0] as HttpAttributes;
                //值不能为空
                string value = Convert.ToString(pro.GetValue(type, null));
                // A blank value (null converts to "", and whitespace also counts as blank) throws
                // unless the attribute is Nullable.
                if (string.IsNullOrWhiteSpace(value) && !header.Nullable) throw new Exception("属性" + pro.Name + "不能为空");
                // A blank Nullable property with a non-blank default gets that default written
                // into the object itself, so the caller's instance changes; with no default it is
                // sent as "Name=" with nothing after it.
                if (string.IsNullOrWhiteSpace(value) && header.Nullable && !string.IsNullOrWhiteSpace(header.Value))
                {
                    pro.SetValue(type, header.Value, null);
                }
                // Each pair is prefixed by its own PadStr and the value is percent-escaped; e.g.
                // PadStr "?" then "&", Id = 5 and Name = "a b" give "?Id=5&Name=a%20b", which
                // callers append straight onto the URL.
                strReq = strReq + header.PadStr + pro.Name + "=" + Uri.EscapeDataString(Convert.ToString(pro.GetValue(type, null)));
            }

            return strReq;
        }

        /// <summary>
        ///  转换实体为Json
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string TypeToJson(object type)
        {
            string strReq = null;
            try
            {
                // Null members are left out rather than written as null, so the digest and the
                // request body cover only the fields that are set.
                strReq = JsonConvert.SerializeObject(type, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (Exception ex)
            {
                throw new Exception("序列化对象失败", ex);
            }
            return strReq;
        }

        /// <summary>
        /// 转换Json为实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T JsonToType<T>(string json)
        {
            try
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;
                return JsonConvert.DeserializeObject<T>(json, settings);
            }
            catch (Exception ex)
            {
                throw new Exception("反序列化对象失败:", ex);
            }
        }
    }
}
