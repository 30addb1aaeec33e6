using NORRAREL.Framework.Utility;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 国际件基础类型设置表
    /// </summary>
    public enum ExpBasicDataType
    {

        /// <summary>
        /// 物料
        /// </summary>
        [EnumDescription("物料")]
        MATERIEL,

        /// <summary>
        /// 运输方式
        /// </summary>
        [EnumDescription("运输方式")]
        TRANSPORTTYPE,

        /// <summary>
        /// 留仓原因
        /// </summary>
        [EnumDescription("留仓原因")]
        LATEREASON,

        /// <summary>
        /// 操作频次
        /// </summary>
        [EnumDescription("操作频次")]
        OPFREQUENCY,

        /// <summary>
        /// 组织规则
        /// </summary>
        [EnumDescription("组织规则")]
        BUSINESSRULE,

        /// <summary>
        /// 运单激活全部
        /// </summary>
        [EnumDescription("运单激活全部")]
        MATERIEL_ALL,
        /// <summary>
        /// 新分区 承运商关系
        /// </summary>
        [EnumDescription(" 承运商关系 ")]
        CARRIERGROUPCARRIER,

        /// <summary>
        /// 新分区 承运商
        /// </summary>
        [EnumDescription("承运商")]
        CARRIERGROUP,
        /// <summary>
        /// 新分区 承运商  承运商基础数据
        /// </summary>
        [EnumDescription("承运商基础数据")]
        CARRIERBASE,

        /// <summary>
        /// 新分区 货代组 货代组关系数据
        /// </summary>
        [EnumDescription("货代组关系数据")]
        FORWARDERGROUPFORWARDER,
        /// <summary>
        /// 新分区 货代组 货代组数据
        /// </summary>
        [EnumDescription("货代组数据")]
        FORWARDERGROUP,
        /// <summary>
        /// 新分区 货代组 货代组基础数据
        /// </summary>
        [EnumDescription("货代组基础数据")]
        FORWARDERBASE,

        /// <summary>
        /// 新分区 国际件燃油附加费
        /// </summary>
        [EnumDescription("国际件燃油附加费")]
        INTBAF,

        /// <summary>
        /// 新分区 国际件价格
        /// </summary>
        [EnumDescription("国际件价格")]
        INTPIRCE,

        /// <summary>
        /// 新分区 价格明细
        /// </summary>
        [EnumDescription("价格明细")]
        FREIGHT,

        /// <summary>
        /// 新分区 组织
        /// </summary>
        [EnumDescription("组织")]
        ORGGROUP,

        /// <summary>
        /// 新分区 组织关系
        /// </summary>
        [EnumDescription("组织关系")]
        ORGGROUPORG,

        /// <summary>
        /// 新分区 价格规则
        /// </summary>
        [EnumDescription("价格规则")]
        PRICERULE,

        /// <summary>
        /// 新分区 价格类型
        /// </summary>
        [EnumDescription("价格类型")]
        PRICETYPE,

        /// <summary>
        /// 新分区 产品
        /// </summary>
        [EnumDescription("产品")]
        PRODUCT,

        /// <summary>
        /// 新分区 建包规则
        /// </summary>
        [EnumDescription("建包规则")]
        PKGRULE,


        /// <summary>
        /// 新分区 建包明细
        /// </summary>
        [EnumDescription("建包明细")]
        ORGGROUPBUILDDETAIL,

        /// <summary>
        /// 新分区 网点组
        /// </summary>
        [EnumDescription("网点组")]
        ORGGROUPBUILD,

        /// <summary>
        /// 新分区 网点组明细
        /// </summary>
        [EnumDescription("网点组明细")]
        ORGGROUPBUILDORG,

        /// <summary>
        /// 新分区 城市与中心对应关系 
        /// </summary>
        [EnumDescription("城市与中心对应关系")]
        ORGCITYMAP,

        /// <summary>
        /// 汽运司机信息
        /// </summary>
        [EnumDescription("汽运司机信息", 1)]
        MOT_DRIVER,

        /// <summary>
        /// 汽运车辆信息
        /// </summary>
        [EnumDescription("汽运车辆信息", 1)]
        MOT_VEHICLE,

        /// <summary>
        /// 汽运自有车辆信息
        /// </summary>
        [EnumDescription("汽运自有车辆信息", 1)]
        MOT_VEHICLE_BILL,

        /// <summary>
        /// 汽运线路信息
        /// </summary>
        [EnumDescription("汽运线路信息", 1)]
        MOT_LINE,

        /// <summary>
        /// 汽运线路路段
        /// </summary>
        [EnumDescription("汽运线路路段", 1)]
        LINE_SECTION,

        /// <summary>
        /// 汽运线路频次信息
        /// </summary>
        [EnumDescription("汽运线路频次信息", 1)]
        MOT_LINE_FREQUENCY,

        /// <summary>
        /// 路由数据（路由申请信息）
        /// </summary>
        [EnumDescription("路由申请信息", 2)]
        DOWN_MACHINE,

        /// <summary>
        /// 同步路由机器配置
        /// </summary>
        [EnumDescription("同步路由机器配置", 2)]
        SYNCHRONOUS_MACHINE_CONFIG,

        /// <summary>
        /// 包路由下载
        /// </summary>
        [EnumDescription("包路由下载", 2)]
        CONTAINER_BILL_ROUTRE,

        /// <summary>
        /// 单号路由下载
        /// </summary>
        [EnumDescription("下载路由数据", 2)]
        WAYBILL_ROUTE,

        /// <summary>
        /// 检查路由数据
        /// </summary>
        [EnumDescription("检查路由数据", 2)]
        CHECK_ROUTE_EXIST,

         /// <summary>
        /// 路由时效
        /// </summary>
        [EnumDescription(" 路由时效", 3)]
        RUTEFFECTIVE,

        /// <summary>
        /// 通缉件查询
        /// </summary>
        [EnumDescription("通缉件", 3)]
        WANTED_C5,
        /// <summary>
        /// 同步国际件发票数据
        /// </summary>
        [EnumDescription("同步国际件发票数据", 3)]
        EXP_IE_C5,
        /// <summary>
        /// 同步收件/订单信息
        /// </summary>
        [EnumDescription("同步收件/订单信息", 3)]
        WAYBILL_DOWNLOAD_INFO_C5,
        /// <summary>
        /// 前置库数据源切换
        /// </summary>
        [EnumDescription("前置库数据源", 3)]
        SUPPORT_FRONT_DB,

        /// <summary>
        /// 同步业务类型
        /// </summary>
        [EnumDescription("业务类型", 4)]
        BUSINESSTYPE,

        /// <summary>
        /// 离线用户数据
        /// </summary>
        [EnumDescription("离线用户数据", 4)]
        USERLIST
    }
}
