using System;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public partial class MdmLineInfo : BaseInfo
    {
        #region 成员变量
        #endregion

        #region 字段
        /// <summary>
        /// OrgName值
        /// </summary>   
        public string OrgName {get;set;}

        /// <summary>
        /// OrgCode值
        /// </summary>   
        public string OrgCode {get;set;}

        /// <summary>
        /// OrgType值
        /// </summary>   
        public string OrgType {get;set;}

        /// <summary>
        /// StartOrgName值
        /// </summary>   
        public string StartOrgName {get;set;}

        /// <summary>
        /// StartOrgCode值
        /// </summary>   
        public string StartOrgCode {get;set;}

        /// <summary>
        /// StartOrgType值
        /// </summary>   
        public string StartOrgType {get;set;}

        /// <summary>
        /// EndOrgName值
        /// </summary>   
        public string EndOrgName {get;set;}

        /// <summary>
        /// EndOrgCode值
        /// </summary>   
        public string EndOrgCode {get;set;}

        /// <summary>
        /// EndOrgType值
        /// </summary>   
        public string EndOrgType {get;set;}

        /// <summary>
        /// LineNo值
        /// </summary>   
        public string LineNo {get;set;}

        /// <summary>
        /// LineName值
        /// </summary>   
        public string LineName {get;set;}

        /// <summary>
        /// LineProperty值
        /// </summary>   
        public string LineProperty {get;set;}

        /// <summary>
        /// TransType值
        /// </summary>   
        public string TransType {get;set;}

        /// <summary>
        /// UnlockTime值
        /// </summary>   
        public DateTime? UnlockTime {get;set;}

        /// <summary>
        /// FeeCost值
        /// </summary>   
        public double? FeeCost {get;set;}

        /// <summary>
        /// TransAirType值
        /// </summary>   
        public long? TransAirType {get;set;}

        /// <summary>
        /// LineAir值
        /// </summary>   
        public long LineAir {get;set;}

        /// <summary>
        /// Province值
        /// </summary>   
        public string Province {get;set;}

        /// <summary>
        /// FullDistance值
        /// </summary>   
        public double? FullDistance {get;set;}

        /// <summary>
        /// FullTakeTime值
        /// </summary>   
        public int FullTakeTime {get;set;}

        /// <summary>
        /// InventoryAllocationNote值
        /// </summary>   
        public string InventoryAllocationNote {get;set;}

        /// <summary>
        /// StowageArea值
        /// </summary>   
        public string StowageArea {get;set;}

        /// <summary>
        /// LineStatus值
        /// </summary>   
        public long LineStatus {get;set;}

        /// <summary>
        /// Remark值
        /// </summary>   
        public string Remark {get;set;}

        /// <summary>
        /// Status值
        /// </summary>   
        public string Status {get;set;}

        /// <summary>
        /// LineSections值
        /// </summary>   
        public object LineSections { get; set; }

        /// <summary>
        /// LineFrequencies值
        /// </summary>   
        public object LineFrequencies { get; set; }

        /// <summary>
        /// CommandLineId值
        /// </summary>   
        public string CommandLineId {get;set;}

        /// <summary>
        /// ID值
        /// </summary>   
        public string Id {get;set;}
        #endregion

        #region 构造/析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MdmLineInfo(){
            InitBaseInfo();
            InitializeComponent();
        }
        #endregion

        #region 公共方法
        #endregion

        #region 辅助方法
        /// <summary>
        /// 自定义扩展方法
        /// </summary>
        partial void InitializeComponent();
        #endregion
        }
}
