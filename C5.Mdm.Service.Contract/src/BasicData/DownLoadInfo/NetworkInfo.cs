/*
 * Plain data holder for one network point, with four string properties and no logic. Code and Name
 * are bound to the explicit JSON keys "code" and "name". Type and ParentCode have no attribute, so
 * Json.NET uses their property names. Each property is null until it is assigned or read from
 * JSON.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public class NetworkInfo
    {
        private string code;
        /// <summary>
        /// 点部编码
        /// </summary>
        [JsonProperty("code")]
        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code = value; }
        }

        private string name;
        /// <summary>
        /// 点部名称
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { name = value; }
        }

        /// <summary>
        /// Not bound by JsonProperty, so the JSON key is the property name "Type".
        /// </summary>
        private string type;
        /// <summary>
        /// 点部类型
        /// </summary>
        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { type = value; }
        }


        /// <summary>
        /// Per its doc this is the parent point's code, which lets records be linked by matching
        /// ParentCode to another record's Code.
        /// </summary>
        private string parentCode;
        /// <summary>
        /// 父级网点编码
        /// </summary>
        public string ParentCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parentCode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { parentCode = value; }
        }
    }
}
