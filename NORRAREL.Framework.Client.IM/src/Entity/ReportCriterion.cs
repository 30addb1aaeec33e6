using ESBasic;

namespace NORRAREL.Framework.Client.IM.Entity
{
    /// <summary>
    /// 报表导出时文件的索引
    /// </summary>
    public class ReportCriterion
    {
        /// <summary>
        /// 获取或设置 索引文件名
        /// </summary>
        public string filName { get; set; }

        /// <summary>
        /// 获取或设置 当次索引
        /// </summary>
        public int indexNo { get; set; }

        /// <summary>
        /// 获取或设置 索引文件路径
        /// </summary>
        public string filNamePath { get; set; }
    }
}
