using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
    public enum BarCodeType
    {
        /// <summary>
        /// 运单条码类型“1”.
        /// </summary>
        [EnumDescription("运单")]
        BillCode = 0,

        /// <summary>
        /// 到付条码类型“4”
        /// </summary>
        [EnumDescription("到付运单")]
        DBillCode = 1,

        /// <summary>
        /// 民航专用条码类型“8”
        /// </summary>
        [EnumDescription("民航运单")]
        MHBillCode = 2,

        /// <summary>
        /// 回单条码类型“2”
        /// </summary>
        [EnumDescription("回单")]
        ReturnBillCode = 3,
        /// <summary>
        /// 包签条码类型0
        /// </summary>
        [EnumDescription("包签")]
        Bag = 4,

        /// <summary>
        /// 笼签条码类型1
        /// </summary>
        [EnumDescription("笼签")]
        Cage = 5,

        /// <summary>
        /// 车签条码类型5
        /// </summary>
        [EnumDescription("车签")]
        Car = 6,

        /// <summary>
        /// 铅封条码类型8
        /// </summary>
        [EnumDescription("铅封")]
        Seal = 7,

        /// <summary>
        /// 网点编号条码6
        /// </summary>
        [EnumDescription("网点编号")]
        Station = 8,

        /// <summary>
        /// 员工编号条码类型7
        /// </summary>
        [EnumDescription("员工编号")]
        Employee = 9,
        /// <summary>
        /// 用户编号条码类型7
        /// </summary>
        [EnumDescription("用户编号")]
        Customer = 10,

        /// <summary>
        /// 线路编号条码类型9
        /// </summary>
        [EnumDescription("线路编号")]
        LineNo = 11,

        /// <summary>
        /// 驾驶员编号条码类型10
        /// </summary>
        [EnumDescription("驾驶员编号")]
        Driver = 12,
        /// <summary>
        /// 未知
        /// </summary>
        Unknow,

        // 条码规则识别出的类型(BarcodeHelper 与录单使用)
        Waybill,
        Subpackage,
        VasProduct,
        BarCode,
        Envelope,
        Box,
        Bucket,
        PackingMachine,
        UnloadArea,
        ReturnToScanCode,
        PostPayScanCode,
        CustomScanCode,
        EmployeeScanCode,
        NoRules,
        BillBarCode,
        CodeBill,
        Express,
        NorrarelWayBill,
        MailWaybill,
        ForeignWayBill,
        AbroadlInternational,
        ICProductCode,
        ProductBarCode,
        DBill,
        MHBill,
        // 运单录入(004)用到的类型
        BarCode7,
        子单号,
        备用单号,
        // 运单录入(004)对条码规则识别出的普通运单(Waybill)的几种叫法
        NoType = Waybill,
        NoWayBill = Waybill,
        NormalWaybill = Waybill,
        BarCode10 = Waybill,
        单号 = Waybill,
        // 批量导入里与普通运单相对的到付运单(同录入页的 DBill)
        WayBill = DBill,
    }
}
