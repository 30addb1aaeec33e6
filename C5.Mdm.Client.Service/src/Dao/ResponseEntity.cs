/*
 * Holds the gateway's JSON reply: the item list in AreaList plus success flag, code and message,
 * filled by Json.NET through the public setters. GetAllCountry reads only AreaList.
 */
using System.Collections.Generic;

namespace C5.Mdm.Client.Service.Dao
{
    public class ResponseEntity<T>
    {
        /// <summary>
        /// 下级地区列表
        /// </summary>
        private List<T> m_Areas;
        /// <summary>
        /// 下级地区列表
        /// </summary>
        public List<T> AreaList
        {
            get { return m_Areas; }
            set { m_Areas = value; }
        }
        /// <summary>
        /// Success is a string, not a bool, so whatever text the gateway sends is kept as is.
        /// </summary>
        private string _success;
        /// <summary>
        /// 是否成功
        /// </summary>
        public string Success
        {
            get { return _success; }
            set { _success = value; }
        }

        private string _code;
        /// <summary>
        /// 响应码
        /// 01:请求成功
        /// 02:参数错误
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _message;
        /// <summary>
        /// 响应消息
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }


    }
}
