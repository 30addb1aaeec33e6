using System.Net.Sockets;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 获取电话号码归属地 请求参数
    /// </summary>
    public class PhoneRequest
    {
        /// <summary>
        /// 手机号/固定电话号码
        /// </summary>
        public string Phone { get; set; }
    }



}
