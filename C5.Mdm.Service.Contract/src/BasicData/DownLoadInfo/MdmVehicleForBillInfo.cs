using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public class MdmVehicleForBillInfo:BaseInfo
    {
        /// <summary>
        /// 车牌号码
        /// </summary>
        public string VehiclePlateNo { get; set; }

        /// <summary>
        /// 载重
        /// </summary>
        public double VehicleWeight { get; set; }

        /// <summary>
        /// 归属站点名称
        /// </summary>
        public string FeeOrgName { get; set; }

        /// <summary>
        /// 归属站点编码
        /// </summary>
        public string FeeOrgCode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// 创建人code
        /// </summary>
        public string CreatorCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 创建站点编码
        /// </summary>
        public string CreatorOrgCode { get; set; }

        /// <summary>
        /// 创建站点名称
        /// </summary>
        public string CreatorOrgName { get; set; }

        /// <summary>
        /// 维护人员
        /// </summary>
        public string UpdateName { get; set; }

        /// <summary>
        /// 维护人code
        /// </summary>
        public string UpdateCode { get; set; }

        /// <summary>
        /// 维护时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 维护站点名称
        /// </summary>
        public string UpdateOrgName { get; set; }

        /// <summary>
        /// 维护站点编码
        /// </summary>
        public string UpdateOrgCode { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }
    }
}
