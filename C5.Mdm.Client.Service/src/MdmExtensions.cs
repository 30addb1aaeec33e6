/*
 * Exposes three static helpers as extension methods, so callers can write
 * list.ChangeDynamicParameters(), list.ListToDataTable(dic) or ex.HandleException(). Each method
 * passes its arguments unchanged to the matching helper and returns whatever that helper returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 以扩展方法的写法调用的帮助方法
    /// </summary>
    public static class MdmExtensions
    {
        /// <summary>
        /// 参数列表转 Dapper 参数(SqliteParamsHelper)
        /// </summary>
        public static DynamicParameters ChangeDynamicParameters(this List<ParameterInfo> parameterInfos)
        {
            return SqliteParamsHelper.ChangeDynamicParameters(parameterInfos);
        }

        /// <summary>
        /// 指定字段转 DataTable(ListDataTableHelper)
        /// </summary>
        public static DataTable ListToDataTable<T>(this List<T> entitys, Dictionary<string, string> dic)
        {
            // The dictionary is handed straight to ListDataTableHelper, which alone decides which
            // fields are copied and how the columns are named.
            return ListDataTableHelper.ListToDataTable(entitys, dic);
        }

        /// <summary>
        /// 异常处理(ExceptionHelper)
        /// </summary>
        public static void HandleException(this Exception ex)
        {
            ExceptionHelper.HandleException(ex);
        }
    }
}
