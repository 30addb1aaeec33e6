using System;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// mdm版本信息
    /// </summary>
    public class MdmVersionInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 基础数据类型
        /// </summary>
        public string BasicDataType { get; set; }

        /// <summary>
        /// 所属模块
        /// </summary>
        public string BelongModule { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public long Version { get; set; }

        /// <summary>
        /// 变动网点
        /// </summary>
        public string StationCode { get; set; }

        /// <summary>
        /// 变动记录条数
        /// </summary>
        public int Count { get; set; }
    }
}
