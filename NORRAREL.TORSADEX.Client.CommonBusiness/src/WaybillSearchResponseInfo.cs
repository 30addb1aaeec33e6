using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 极速查询返回的结果
    /// </summary>
    public class WaybillSearchResponseInfo
    {
        /// <summary>
        /// 目的地重量
        /// </summary>
        public string DestWeight { get; set; }

        /// <summary>
        /// 省名称
        /// </summary>
        public string ProvName { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 镇名称
        /// </summary>
        public string TownName { get; set; }

        /// <summary>
        /// 市名称
        /// </summary>
        public string CityName { get; set; }


        /// <summary>
        /// 市编码
        /// </summary>
        public string CityCode { get; set; }

        /// <summary>
        /// 省编码
        /// </summary>
        public string ProvCode { get; set; }

        /// <summary>
        /// 经纬度对象（为倾心网点定的）
        /// </summary>
        public List<PointInfo> PointOptions { get; set; }

        /// <summary>
        /// 镇编码
        /// </summary>
        public string TownCode { get; set; }

        /// <summary>
        /// 极速网点坐标ID
        /// </summary>
        public string UzPointId { get; set; }

        /// <summary>
        /// 极速网点坐标
        /// </summary>
        public string UzPoint { get; set; }

        /// <summary>
        /// 保留字段（文档上写的是无用）
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 目的地区域
        /// </summary>
        public string DestAmt { get; set; }
    }
}
