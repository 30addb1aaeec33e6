using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public partial class MdmLineSectionInfo : BaseInfo
    {
        #region 成员变量
        #endregion

        #region 字段
        /// <summary>
        /// Line值
        /// </summary>   
        public MdmLineInfo Line {get;set;}

        /// <summary>
        /// StartOrgCode值
        /// </summary>   
        public string StartOrgCode {get;set;}

        /// <summary>
        /// StartOrgName值
        /// </summary>   
        public string StartOrgName {get;set;}

        /// <summary>
        /// StartOrgType值
        /// </summary>   
        public string StartOrgType {get;set;}

        /// <summary>
        /// EndOrgCode值
        /// </summary>   
        public string EndOrgCode {get;set;}

        /// <summary>
        /// EndOrgName值
        /// </summary>   
        public string EndOrgName {get;set;}

        /// <summary>
        /// EndOrgType值
        /// </summary>   
        public string EndOrgType {get;set;}

        /// <summary>
        /// LineSection值区段
        /// </summary>   
        public string LineSection {get;set;}

        /// <summary>
        /// LineSectionCodeCA00304375两个点代码串联如：36-24或ADAPT使用、既区段编码CA00304375
        /// </summary>   
        public string LineSectionCode {get;set;}

        /// <summary>
        /// LineSectionLength值区段长度
        /// </summary>   
        public double LineSectionLength {get;set;}

        /// <summary>
        /// LineSectionOrder值线路中的路段排序
        /// </summary>   
        public float LineSectionOrder {get;set;}

        /// <summary>
        /// LineSectionName值区段名称
        /// </summary>   
        public string LineSectionName {get;set;}

        /// <summary>
        /// Remark值备注
        /// </summary>   
        public string Remark {get;set;}

        /// <summary>
        /// Status值
        /// </summary>   
        public string Status {get;set;}

        /// <summary>
        /// LineFrequencyDetails值
        /// </summary>   
        public object LineFrequencyDetails { get; set; }

        /// <summary>
        /// LineID值
        /// </summary>   
        public string LineID {get;set;}

        /// <summary>
        /// LineNo值
        /// </summary>   
        public string LineNo {get;set;}

        /// <summary>
        /// LineStatus值
        /// </summary>   
        public float LineStatus {get;set;}

        /// <summary>
        /// ID值
        /// </summary>   
        public string Id {get;set;}
        #endregion

        #region 构造/析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MdmLineSectionInfo(){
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
