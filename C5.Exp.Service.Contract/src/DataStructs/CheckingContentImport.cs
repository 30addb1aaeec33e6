namespace C5.Exp.Service.Contract.DataStructs
{
    /// <summary>
    /// 运单批量导入的列名（经 CompanyColumnName 对照后的列，与导入校验读的列名一致）
    /// </summary>
    public class CheckingContentImport
    {
        /// <summary>运单号码</summary>
        public static string Orders = "WaybillNo";
        /// <summary>收件时间</summary>
        public static string Store_Time = "TakeTime";
        /// <summary>收件员编码</summary>
        public static string Taking_Emp_Code = "TakeUser";
        /// <summary>寄托物类型</summary>
        public static string Express_Content = "ExpressContent";
        /// <summary>时效类型</summary>
        public static string Effective_Type = "EffectiveType";
        /// <summary>目的网点</summary>
        public static string Dest_City = "DesOrgCode";
        /// <summary>寄件人</summary>
        public static string Sender_Name = "SendName";
        /// <summary>寄件客户编码</summary>
        public static string Sender_Code = "SenderCustomerCode";
        /// <summary>寄件人电话</summary>
        public static string Sender_Phone = "SendTel";
        /// <summary>寄件人手机</summary>
        public static string Sender_Fee = "SendMobilePhone";
        /// <summary>寄件城市</summary>
        public static string Weighting_Fee = "SendCity";
        /// <summary>寄件区县</summary>
        public static string Deliver_Counter = "SendCounty";
        /// <summary>寄件地址</summary>
        public static string Deliver_Ate = "SendCustomerAddress";
        /// <summary>收件人</summary>
        public static string Storer_Name = "ReceiveName";
        /// <summary>收件客户编码</summary>
        public static string Storer_Code = "ReceiveCustomerCode";
        /// <summary>收件人手机</summary>
        public static string Storer_Mobile = "ReceiveMobilePhone";
        /// <summary>收件人电话</summary>
        public static string Storer_Tel = "ReceiveTel";
        /// <summary>收件城市</summary>
        public static string Storer_City = "ReceiveCity";
        /// <summary>收件区县</summary>
        public static string Storer_Counter = "ReceiveCounty";
        /// <summary>收件地址</summary>
        public static string Storer_Ate = "ReceiveCustomerAddress";
        /// <summary>长</summary>
        public static string Goods_Length = "Length";
        /// <summary>宽</summary>
        public static string Goods_Width = "Width";
        /// <summary>高</summary>
        public static string Goods_Height = "Height";
        /// <summary>重量</summary>
        public static string Goods_Weight = "Weight";
        /// <summary>物品描述</summary>
        public static string Goods = "GoodsDescription";
        /// <summary>件数</summary>
        public static string Goods_Number = "Packages";
        /// <summary>备注</summary>
        public static string Remark = "Remark";
        /// <summary>结算方式</summary>
        public static string Gate_Code = "PayType";
        /// <summary>运费</summary>
        public static string Trans_Amt = "TransAmount";
        /// <summary>到付款</summary>
        public static string To_Trans_Amt = "PaymentAmount";
        /// <summary>代收货款</summary>
        public static string Collection_Amt = "CollectionAmount";
        /// <summary>保价金额</summary>
        public static string Goods_Value = "DeclareValue";
        /// <summary>内件一</summary>
        public static string Gate_No = "GoodsName1";
        /// <summary>件数一</summary>
        public static string Goods_Count = "GoodsCount1";
        /// <summary>内件二</summary>
        public static string Goods_Name = "GoodsName2";
        /// <summary>件数二</summary>
        public static string Other = "GoodsCount2";
        /// <summary>内件三</summary>
        public static string Owner = "GoodsName3";
        /// <summary>件数三</summary>
        public static string Goods_Count3 = "GoodsCount3";
        /// <summary>内件四</summary>
        public static string Goods_Name4 = "GoodsName4";
        /// <summary>件数四</summary>
        public static string Goods_Count4 = "GoodsCount4";
    }
}
