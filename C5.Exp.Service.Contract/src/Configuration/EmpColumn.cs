namespace NORRAREL.SecurityCenter.Configuration
{
    /// <summary>
    /// 运单导入的集成列名（CompanyColumnName 对照后的列）
    /// </summary>
    public class EmpColumn
    {
        /// <summary>运单号</summary>
        public static string WaybillNo = "WaybillNo";
        /// <summary>寄件人</summary>
        public static string SendMan = "SendName";
        /// <summary>收件省</summary>
        public static string ReceiverProvinceName = "ReceiveProvince";
        /// <summary>收件人</summary>
        public static string ReceEmp = "ReceiveName";
        /// <summary>内件名称</summary>
        public static string GoodsName = "GoodsName1";
        /// <summary>服务类型</summary>
        public static string TransType = "ExpressContent";
        /// <summary>重量</summary>
        public static string Weight = "Weight";
        /// <summary>保价金额</summary>
        public static string InsuranceValue = "DeclareValue";
        /// <summary>产品代码</summary>
        public static string ProductCode = "EffectiveType";
        /// <summary>客户区域</summary>
        public static string CusArea1 = "DesOrgCode";
        /// <summary>代收货款</summary>
        public static string CollTranAmount = "CollectionAmount";
        /// <summary>至付款</summary>
        public static string ToPayAmount = "PaymentAmount";
    }
}
