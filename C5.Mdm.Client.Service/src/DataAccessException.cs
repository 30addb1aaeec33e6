/*
 * Exception for data access failures, either bare or with a message passed to the base Exception.
 */
using System;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 数据访问异常
    /// </summary>
    public class DataAccessException : Exception
    {
        public DataAccessException()
        {
        }

        public DataAccessException(string message) : base(message)
        {
        }
    }
}
