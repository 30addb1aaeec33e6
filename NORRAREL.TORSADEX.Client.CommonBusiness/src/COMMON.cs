using NORRAREL.Framework.Utility;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 上传服务区域
    /// </summary>
    public enum TransferTypeEnum
    {
        /// <summary>
        /// EMS业务员配合服务区
        /// </summary>
        [EnumDescription("EMS")]
        IC000021 = 0,
        /// <summary>
        /// 有偿派送服务区
        /// </summary>
        [EnumDescription("有偿派送")]
        IC000022 = 1
    }

    /// <summary>
    /// 产品时效类型
    /// </summary>
    public enum ProductEffectiveType
    {
        /// <summary>
        /// 计时达当日
        /// </summary>
        [EnumDescription("计时达当日")]
        C010 = 0,
        /// <summary>
        /// 计时达次日
        /// </summary>
        [EnumDescription("计时达次日")]
        C011 = 1,
        /// <summary>
        /// 同城当天件
        /// </summary>
        [EnumDescription("同城当天件")]
        C006 = 2,
        /// <summary>
        /// 区域当天件
        /// </summary>
        [EnumDescription("区域当天件")]
        C007 = 3,
        /// <summary>
        /// 国内次晨达
        /// </summary>
        [EnumDescription("国内次晨达")]
        C002 = 4,
        /// <summary>
        /// 国内次日达
        /// </summary>
        [EnumDescription("国内次日达")]
        C003 = 5,
        /// <summary>
        /// 隔日达
        /// </summary>
        [EnumDescription("隔日达")]
        C004 = 6,
        /// <summary>
        /// 72小时件
        /// </summary>
        [EnumDescription("72小时件")]
        C005 = 7,
        /// <summary>
        /// 专机件
        /// </summary>
        [EnumDescription("专机件")]
        C008 = 8
    }
    /// <summary>
    /// 问题件状态
    /// </summary>
    public enum IssueStatus
    {
        /// <summary>
        /// 未处理
        /// </summary>
        [EnumDescription("未处理")]
        PD10 = 0,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        PD20 = 1,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        PD30 = 2,
        /// <summary>
        /// 取消
        /// </summary>
        [EnumDescription("取消")]
        PD40 = 3,
        /// <summary>
        /// 结案
        /// </summary>
        [EnumDescription("结案")]
        PD50 = 4,
    }

    /// <summary>
    /// 进出港类型
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// 进港
        /// </summary>
        [EnumDescription("进港")]
        rrvlPort = 0,
        /// <summary>
        /// 出港
        /// </summary>
        [EnumDescription("出港")]
        lvPort = 1,
    }
    /// <summary>
    /// 问题件回复类型
    /// </summary>
    public enum ReplyType
    {
        /// <summary>
        /// 知晓类
        /// </summary>
        [EnumDescription("知晓类")]
        PROBLEMREPLY1 = 0,
        /// <summary>
        /// 回复类
        /// </summary>
        [EnumDescription("回复类")]
        PROBLEMREPLY2 = 1,
    }

    /// <summary>
    /// 超区上报状态
    /// </summary>
    public enum OverRangeStatus
    {
        /// <summary>
        /// 取消
        /// </summary>
        [EnumDescription("取消")]
        S00 = 0,
        /// <summary>
        /// 未处理
        /// </summary>
        [EnumDescription("未处理")]
        S10 = 1,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        S20 = 2,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        S30 = 3
    }
    /// <summary>
    /// 超区上报详细状态
    /// </summary>
    public enum OverRangeDeatilStatus
    {
        /// <summary>
        /// 取消
        /// </summary>
        [EnumDescription("取消上报")]
        Cancel = 1000,
        /// <summary>
        /// 上报
        /// </summary>
        [EnumDescription("超区件上报")]
        Status1010 = 1010,
        /// <summary>
        /// 仲裁上报
        /// </summary>
        [EnumDescription("仲裁上报")]
        Status2021 = 2021,
        /// <summary>
        /// 换单
        /// </summary>
        [EnumDescription("待换单")]
        Status2022 = 2022,
        /// <summary>
        /// 暂放
        /// </summary>
        [EnumDescription("暂放")]
        Status2023 = 2023,
        /// <summary>
        /// 裁定超区（待换单）
        /// </summary>
        [EnumDescription("裁定超区待换单")]
        Status3022 = 3022,
        /// <summary>
        /// 超时默认换单
        /// </summary>
        [EnumDescription("超时默认换单")]
        Status4022 = 4022,
        /// <summary>
        /// 换单完成
        /// </summary>
        [EnumDescription("换单完成")]
        Status1030 = 1030,
        /// <summary>
        /// 有偿派送
        /// </summary>
        [EnumDescription("有偿派送")]
        Status2031 = 2031,
        /// <summary>
        /// 退回
        /// </summary>
        [EnumDescription("退回")]
        Status2032 = 2032,
        /// <summary>
        /// 客户自提
        /// </summary>
        [EnumDescription("客户自提")]
        Status2033 = 2033,
        /// <summary>
        /// 裁定未超区
        /// </summary>
        [EnumDescription("裁定未超区")]
        Status3034 = 3034,
        /// <summary>
        /// 裁定超区
        /// </summary>
        [EnumDescription("裁定超区")]
        Status3031 = 3031,
        /// <summary>
        /// 超时默认派送
        /// </summary>
        [EnumDescription("超时默认派送")]
        Status4031 = 4031,
        /// <summary>
        /// 超时默认未换单
        /// </summary>
        [EnumDescription("超时默认未换单")]
        Status4033 = 4033,
        /// <summary>
        /// 超时默认未超区
        /// </summary>
        [EnumDescription("超时默认未超区")]
        Status4034 = 4034,
        /// <summary>
        /// 超时默认超区
        /// </summary>
        [EnumDescription("超时默认超区")]
        Status4032 = 4032
    }
    /// <summary>
    /// 超区处理详细状态
    /// </summary>
    public enum OverRangeDealStatus
    {
        /// <summary>
        /// 取消
        /// </summary>
        [EnumDescription("取消")]
        Cancel = 1000,
        /// <summary>
        /// 未处理
        /// </summary>
        [EnumDescription("未处理")]
        WaitDeal = 1010,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        Processing2021 = 2021,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        Processing2022 = 2022,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        Processing2023 = 2023,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        Processing3022 = 3022,
        /// <summary>
        /// 处理中
        /// </summary>
        [EnumDescription("处理中")]
        Processing4022 = 4022,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish1030 = 1030,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish2031 = 2031,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish2032 = 2032,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish2033 = 2033,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish3034 = 3034,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish3031 = 3031,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish4031 = 4031,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish4033 = 4033,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish4034 = 4034,
        /// <summary>
        /// 处理完成
        /// </summary>
        [EnumDescription("处理完成")]
        Finish4032 = 4032
    }
    /// <summary>
    /// 单据类型
    /// </summary>
    public enum ExeType
    {
        /// <summary>
        /// 运单
        /// </summary>
        [EnumDescription("快件")]
        Exe = 10,
        /// <summary>
        /// 回单
        /// </summary>
        [EnumDescription("回单")]
        Receipt = 15,
        /// <summary>
        /// 包
        /// </summary>
        [EnumDescription("包")]
        Bag = 20,
        /// <summary>
        /// 笼
        /// </summary>
        [EnumDescription("笼")]
        Cage = 30,
        /// <summary>
        /// 车
        /// </summary>
        [EnumDescription("车")]
        Car = 40,
    }

    /// <summary>
    /// 运单查询的公共常量
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 信息查询接口成功的状态码
        /// </summary>
        public const string REQUESTSUCCESS = "200";

        /// <summary>
        /// 详情界面查询（高级别）的操作类型
        /// </summary>
        public const string OpertypeSearchPopupHw = "searchPopupHw";

        /// <summary>
        /// 非详情界面查询（低级别）的操作类型
        /// </summary>
        public const string OpertypeSearchPopupLw = "searchPopupLw";

        /// <summary>
        /// 页面样式缓存（BaseRegularSettings 的键）
        /// </summary>
        public const string WebStyleCache = "WebStyleCache";
    }
}
