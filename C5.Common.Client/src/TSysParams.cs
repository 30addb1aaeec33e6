/*
 * Exposes the inherited CTSysParams members under other property names. Each property reads and
 * writes the inherited member directly, so both names share one value and a TSysParams can be used
 * wherever a CTSysParams is expected.
 */
using C5.Common.Client;

namespace StationManager.Security.Model
{
    /// <summary>
    /// 站点系统参数：与 CTSysParams 是同一条记录，按站点系统的字段名读写
    /// </summary>
    public class TSysParams : CTSysParams
    {
        public string Id { get { return id; } set { id = value; } }

        /// <summary>
        /// 参数键
        /// </summary>
        public string Par_key { get { return parKey; } set { parKey = value; } }

        /// <summary>
        /// 参数值
        /// </summary>
        public string Par_value { get { return parValue; } set { parValue = value; } }

        /// <summary>
        /// 是否使用(1:使用)
        /// </summary>
        public int Is_user { get { return isUser; } set { isUser = value; } }

        public string Remark { get { return remark; } set { remark = value; } }

        /// <summary>
        /// 参数范围
        /// </summary>
        public string User_range { get { return userRange; } set { userRange = value; } }
    }
}
