namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 处理返回值类型
    /// </summary>
    public enum RetValType
    {
        /// <summary>
        /// XML文件md5验证失败
        /// </summary>
        Md5Fail=5,

        /// <summary>
        /// 失败
        /// </summary>
        Fail = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 异常
        /// </summary>
        Error = -1,

        /// <summary>
        /// 订单已入库，不可再次录单
        /// </summary>
        AlreadyInputBill = 2,

        /// <summary>
        /// 禁止更新订单信息
        /// </summary>
        CanNotUpdateBill = -2,

        /// <summary>
        /// 无数据
        /// </summary>
        NoData = 10
        }
 }
