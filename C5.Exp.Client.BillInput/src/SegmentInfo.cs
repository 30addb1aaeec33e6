using System;

namespace C5.Exp.Client.BillInput
{
    public class SegmentInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string WaybillNo { get; set; }

        /// <summary>
        /// 寄件人所在省编码
        /// </summary>
        public string SendProvCode { get; set; }

        /// <summary>
        /// 寄件人所在省
        /// </summary>
        public string SendProv { get; set; }

        /// <summary>
        /// 寄件人所在市编码
        /// </summary>
        public string SendCityCode { get; set; }

        /// <summary>
        /// 寄件人所在市
        /// </summary>
        public string SendCity { get; set; }

        /// <summary>
        /// 寄件人所在县编码
        /// </summary>
        public string SendTownCode { get; set; }

        /// <summary>
        /// 寄件人所在县
        /// </summary>
        public string SendTown { get; set; }

        /// <summary>
        /// 寄件人详址
        /// </summary>
        public string SendApp { get; set; }

        /// <summary>
        /// 收件人所在省编码
        /// </summary>
        public string ReceiveProvCode { get; set; }

        /// <summary>
        /// 收件人所在省
        /// </summary>
        public string ReceiveProv { get; set; }

        /// <summary>
        /// 收件人所在市编码
        /// </summary>
        public string ReceiveCityCode { get; set; }

        /// <summary>
        /// 收件人所在市
        /// </summary>
        public string ReceiveCity { get; set; }

        /// <summary>
        /// 收件人所在县编码
        /// </summary>
        public string ReceiveTownCode { get; set; }

        /// <summary>
        /// 收件人所在县
        /// </summary>
        public string ReceiveTown { get; set; }

        /// <summary>
        /// 收件人详址
        /// </summary>
        public string ReceiveApp { get; set; }

        /// <summary>
        /// 区段代码
        /// </summary>
        public string SegmentCode { get; set; }

        /// <summary>
        /// 创建人登录名
        /// </summary>
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 创建人中文名
        /// </summary>
        public string CreateUserName { get; set; }

        /// <summary>
        /// 创建终端
        /// </summary>
        public string CreateTerminal { get; set; }

        /// <summary>
        ///  创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        ///打印次数
        /// </summary>
        public int? PrintCount { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public DateTime? PrintTime { get; set; }

        /// <summary>
        /// 更新人登录名
        /// </summary>
        public string ModifyUserCode { get; set; }

        /// <summary>
        ///  更新人中文名
        /// </summary>
        public string ModifyUserName { get; set; }

        /// <summary>
        ///  更新终端
        /// </summary>
        public string ModifyTerminal { get; set; }

        /// <summary>
        ///  更新时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }

        /// <summary>
        /// 状态0 草稿；1待处理；10区段待处理；20区段已处理；30区段处理失败；-1删除
        /// </summary>
        public int? SegmentStatus { get; set; }

        /// <summary>
        /// 上传状态（0待上传1已上传  -1上传失败等待重新上传）
        /// </summary>
        public int? UploadStatus { get; set; }

        /// <summary>
        /// 上传结果
        /// </summary>
        public string UploadMsg { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }

        /// <summary>
        /// 上级公司
        /// </summary>
        public string SourceOrgCode { get; set; }

        /// <summary>
        /// 执行公司
        /// </summary>
        public string OperationOrgCode { get; set; }

        /// <summary>
        ///  备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否删除,0未删除，1已删除
        /// </summary>
        public int? IsDelete { get; set; }

        /// <summary>
        ///  设备编码
        /// </summary>
        public string DeviceCode { get; set; }

        /// <summary>
        /// Cpuid
        /// </summary>
        public string CpuId { get; set; }

        /// <summary>
        /// 电子面单录入客户端程序版本号
        /// </summary>
        public string VersionNo { get; set; }

        /// <summary>
        /// 扩展1
        /// </summary>
        public int? Extend1 { get; set; }

        /// <summary>
        /// 扩展2
        /// </summary>
        public string Extend2 { get; set; }

        /// <summary>
        /// 操作分公司
        /// </summary>
        public string orgCode { get; set; }


    }
}
