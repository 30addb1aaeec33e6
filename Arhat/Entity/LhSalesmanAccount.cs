namespace Arhat.Entity
{
    /// <summary>
    /// 业务员/客户账号
    /// </summary>
    public class LhSalesmanAccount : BaseReq
    {
        public string code { get; set; }

        public string name { get; set; }

        /// <summary>
        /// 账号类型：5 业务员，6 客户
        /// </summary>
        public int userType { get; set; }
    }
}
