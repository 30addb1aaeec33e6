/*
 * Converts ParameterInfo name/value pairs into Dapper DynamicParameters for the SQLite data
 * access. Both overloads return a new, non-null parameter set, which is empty when the input is
 * null.
 */
using System.Collections.Generic;
using Dapper;


namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// SQLITE快速数据访问通用参数处理类
    /// </summary>
    public static class SqliteParamsHelper
    {
        /// <summary>
        /// Sets the params.
        /// </summary>
        /// <param name="parameterInfos">The parameter infos.</param>
        /// <returns></returns>
        public static DynamicParameters ChangeDynamicParameters(List<ParameterInfo> parameterInfos)
        {
            var dynamicParameters = new DynamicParameters();
            // A null list yields an empty set, so callers can pass the result to Dapper without a
            // null check.
            if (parameterInfos != null)
            {
                foreach (var parameterInfo in parameterInfos)
                {
                    // Only Name and Value are copied, so Dapper infers the database type and uses
                    // its default direction.
                    dynamicParameters.Add(parameterInfo.Name, parameterInfo.Value);
                }              
            }
            return dynamicParameters;
        }

        /// <summary>
        /// Sets the params.
        /// </summary>
        /// <param name="parameterInfo">The parameter info.</param>
        /// <returns></returns>
        public static DynamicParameters ChangeDynamicParameters(ParameterInfo parameterInfo)
        {
            var dynamicParameters = new DynamicParameters();
            // A null item yields an empty set instead of null.
            if (parameterInfo != null)
            {                
                dynamicParameters.Add(parameterInfo.Name, parameterInfo.Value);             
            }
            return dynamicParameters;
        }
    }
}
