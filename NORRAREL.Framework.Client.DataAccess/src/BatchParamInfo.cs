/*
 * Pairs one SQL statement with the parameters to bind to it, so a batch can carry each statement
 * and its values together.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Data.DataAccess;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class BatchParamInfo
    {
        public BatchParamInfo() { }

        /// <summary>
        /// Stores both references as given; neither is checked for null or copied.
        /// </summary>
        public BatchParamInfo(string sqlString, List<ParameterInfo> parameterInfos)
        {
            this.SqlString = sqlString;
            this.ParameterList = parameterInfos;
        }

        /// <summary>
        /// sql语句
        /// </summary>
        public string SqlString { get; set; }

        /// <summary>
        /// 参数列表
        /// </summary>
        public List<ParameterInfo> ParameterList { get; set; }
    }
}
