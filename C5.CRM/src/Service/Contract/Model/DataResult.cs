/*
 * Generic serializable result envelope holding a string code and message plus a typed data
 * payload.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 接口返回结果
    /// </summary>
    [Serializable]
    public class DataResult<T>
    {
        public string code { get; set; }

        public string message { get; set; }

        public T data { get; set; }
    }
}
