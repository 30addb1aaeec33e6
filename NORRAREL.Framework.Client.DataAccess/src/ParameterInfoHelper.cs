/*
 * Turns a List of parameters into an array holding the same entries in the same order. A null or
 * empty list yields null, not a zero-length array.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class ParameterInfoHelper
    {
        /// <summary>
        /// 将数据转换为WCF需要的格式
        /// </summary>
        public ParameterInfo[] ToParameterArray(List<ParameterInfo> parameters)
        {
            ParameterInfo[] paraList = null;
            if (parameters != null && parameters.Count > 0)
            {
                paraList = new ParameterInfo[parameters.Count];
                for (int index = 0; index < parameters.Count; index++)
                {
                    // Only references are copied, so a later change to a ParameterInfo through the
                    // array also shows through the list.
                    paraList[index] = parameters[index];
                }
            }
            return paraList;
        }
    }
}
