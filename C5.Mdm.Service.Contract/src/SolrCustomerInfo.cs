using System.Collections.Generic;
using NORRAREL.Framework.Wcf;

namespace C5.Mdm.Service.Contract
{
    public class SolrCustomerInfo
    {
        public int Id { get; set; }

        /// <summary>
        /// 物理网点编码
        /// </summary>
        public string CustomerUnitCode { get; set; }

        /// <summary>
        /// 物理网点名称
        /// </summary>
        public string CustomerUnitName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// 客户全称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string CustomerType { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayType { get; set; }

        /// <summary>
        /// 客户手机
        /// </summary>
        public string CustomerMobile { get; set; }
        
        /// <summary>
        /// 客户电话
        /// </summary>
        public string CustomerPhone { get; set; }

        /// <summary>
        /// 客户所属省编号
        /// </summary>
        public string CustomerProvId { get; set; }

        /// <summary>
        /// 客户所属省名字
        /// </summary>
        public string CustomerProvName { get; set; }

        /// <summary>
        /// 客户所在市编号
        /// </summary>
        public string CustomerCityId { get; set; }

        /// <summary>
        /// 客户所在市名字
        /// </summary>
        public string CustomerCityName { get; set; }

        /// <summary>
        /// 客户所在区县代码
        /// </summary>
        public string CustomerCountyId { get; set; }

        /// <summary>
        /// 客户所在区县名字
        /// </summary>
        public string CustomerCountyName { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 揽件网点编号
        /// </summary>
        public string ReceiveOrgCode { get; set; }

        /// <summary>
        /// 揽件网点名称
        /// </summary>
        public string ReceiveOrgName { get; set; }

        /// <summary>
        /// 完整地址
        /// </summary>
        public string FullAddress { get; set; }

        /// <summary>
        /// 面单号
        /// </summary>
        public string WayBillNo { get; set; }

        /// <summary>
        /// 是否VIP
        /// </summary>
        public bool BlVip { get; set; }
    }

    /// <summary>
    /// 国际系统销售产品列表类
    /// </summary>
    public class ForeignSalesProductList
    {
        /// <summary>
        /// 请求是否成功
        /// </summary>
        public string Success { get; set; }

        /// <summary>
        /// 返回信息的代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 代码对应的文本信息（错误提示等)
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 产品列表
        /// </summary>
        public IList<SalesProduct> ProductList { get; set; }
    }

    /// <summary>
    /// 国际系统销售产品类
    /// </summary>
    public class SalesProduct
    {
        /// <summary>
        /// 产品代码
        /// </summary>
        public string ProductCode { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 产品名称对应的英文名称
        /// </summary>
        public string ProductEname { get; set; }
        /// <summary>
        /// 产品处理时长
        /// </summary>
        public string ProductTime { get; set; }
        /// <summary>
        /// 体积系数
        /// </summary>
        public string VolumeCoefficient { get; set; }
        /// <summary>
        /// 产品备注
        /// </summary>
        public string ProductNote { get; set; }
        /// <summary>
        /// 产品服务范围
        /// </summary>
        public IList<ProductServiceArea> ServiceArea { get; set; }
    }

    /// <summary>
    /// 产品 服务范围
    /// </summary>
    public class ProductServiceArea
    {
        /// <summary>
        /// 服务范围城市所属国家的代码
        /// </summary>
        public string CountryCode { get; set; }
        /// <summary>
        /// 服务范围内的城市的州
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 服务范围内的城市的名称
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 服务范围内城市的起始邮编
        /// </summary>
        public string StartPostcode { get; set; }
        /// <summary>
        /// 服务范围内城市的结束邮编
        /// </summary>
        public string EndPostcode { get; set; }
    }
}
