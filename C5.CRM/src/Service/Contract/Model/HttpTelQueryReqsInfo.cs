/*
 * Serializable request naming the user code to look up.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 员工通讯查询请求
    /// </summary>
    [Serializable]
    public class HttpTelQueryReqsInfo
    {
        public string Usercode { get; set; }
    }
}
