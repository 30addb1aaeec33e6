namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 物料信息
    /// </summary>
    public class MaterielInfo : BaseInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string MaterialCode { get; set; }

        /// <summary>
        /// 起始号
        /// </summary>
        public string StartNo { get; set; }

        /// <summary>
        /// 结束号
        /// </summary>
        public string EndNo { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// 可配送的数量，无使用
        /// </summary>
        public int SpecQty { get; set; }

        /// <summary>
        /// 物料所属机构
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 机构类型，固定字典
        /// </summary>
        public string OrgType { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreateUserName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 当前流程所在的节点，0编辑；1：审核环节
        /// 如是2或3来审核通过，如是1或3则最终审核不通过
        /// </summary>
        public int Steps { get; set; }

        /// <summary>
        /// 父下发机构
        /// </summary>
        public string ParentOrgCode { get; set; }

        /// <summary>
        /// 物料有效截止日期
        /// </summary>
        public string ExpireTime { get; set; }

        /// <summary>
        /// 状态：
        /// 1:有效， 无内容为无效
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 激活类型：
        /// 激活类型：A:激活，A1：系统激活，A2:手工激活
        /// 取消激活类型：C:取消激活，C1：系统自动取消激活，C2:手工取消激活
        /// </summary>
        public string ActivedType { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// 只有一种  N: 对内， Y : 对远程加盟网点
        /// </summary>
        public string IsOpen { get; set; }

        /// <summary>
        /// 作废类型，
        /// 用户领取的某个物料在全Q范围内连续6个月内未扫描作业，系统自动作废该用户账号下的单据，该类型为S1系统自动作废
        /// 若用户在系统内自行进行扫描领取的单号作废操作，作废类型为：S2用户手工自行作废
        /// </summary>
        public string InvalidType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyUserCode { get; set; }

        /// <summary>
        /// 修改人名称
        /// </summary>
        public string ModifyUserName { get; set; }

        /// <summary>
        /// 修改时
        /// </summary>
        public string ModifyTime { get; set; }

        /// <summary>
        /// 是否已领用，Y为已领用，为空则为未领用
        /// </summary>
        public string UsedStatus { get; set; }

        public MaterielInfo()
        {
        }
    }
}
