/*
 * Serializable reply carrying the employee phone number as a string.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 员工通讯查询返回
    /// </summary>
    [Serializable]
    public class HttpTelQueryRespInfo
    {
        public string Telnum { get; set; }
    }
}
