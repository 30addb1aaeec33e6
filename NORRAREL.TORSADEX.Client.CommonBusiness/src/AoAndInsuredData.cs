/*
 * Bundles two separately filled lists into one object: problem-item records as ArbitrationInfo and
 * insured-item records as InsuredApplyInfo, each null until set.
 */
using System.Collections.Generic;
using C5.CRM.Service.Contract.Model;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class AoAndInsuredData
    {
        /// <summary>
        /// 问题件数据
        /// </summary>
        public IList<ArbitrationInfo> ProblemList { get; set; }
        /// <summary>
        /// 保价件数据
        /// </summary>
        public IList<InsuredApplyInfo> InsuredList { get; set; }
    }
}
