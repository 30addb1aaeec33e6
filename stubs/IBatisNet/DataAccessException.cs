// Stand-in for IBatisNet: IBatisNet.DataAccess.Exceptions' DataAccessException, a configuration or session error.
using System;

namespace IBatisNet.DataAccess
{
    public class DataAccessException : Exception
    {
        public DataAccessException(string message) : base(message)
        {
        }
    }
}
