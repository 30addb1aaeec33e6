/*
 * Serializable reply carrying the signature image as a string.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 签收影像查询返回
    /// </summary>
    [Serializable]
    public class HttpReceiverQueryRespInfo
    {
        public string Image { get; set; }
    }
}
