/*
 * Serializable reply of a three-segment code lookup, made of a list of items. Each item holds
 * parallel cn and yto field sets: a single-time code with its org, and a query code with its org
 * and workers. ThreeCodeWorkerInfo pairs a worker code with a name.
 */
using System;
using System.Collections.Generic;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 三段码查询返回
    /// </summary>
    [Serializable]
    public class ShortAddressRsponseInfo
    {
        public List<ThreeCodeSingleTimeItem> threeCodeSingleTime { get; set; }
    }

    /// <summary>
    /// 三段码（存网单 isCNOrder=0 取 cn 字段，否则取 yto 字段）
    /// </summary>
    [Serializable]
    public class ThreeCodeSingleTimeItem
    {
        /// <summary>
        /// The class only carries the selector: 0 means the cn fields and any other value the yto
        /// fields, and choosing between them is left to the caller.
        /// </summary>
        public int isCNOrder { get; set; }

        public string cnsingleTimeThreeCode { get; set; }

        public string cnsingleTimeOrgCode { get; set; }

        public string cnsingleTimeOrgName { get; set; }

        public string cnqueryThreeCode { get; set; }

        public string cnqueryOrgCode { get; set; }

        public string cnqueryOrgName { get; set; }

        public List<ThreeCodeWorkerInfo> cnqueryWorkerCode { get; set; }

        public string ytosingleTimeThreeCode { get; set; }

        public string ytosingleTimeOrgCode { get; set; }

        public string ytosingleTimeOrgName { get; set; }

        public string ytoqueryThreeCode { get; set; }

        public string ytoqueryOrgCode { get; set; }

        public string ytoqueryOrgName { get; set; }

        public List<ThreeCodeWorkerInfo> ytoqueryWorkerCode { get; set; }
    }

    /// <summary>
    /// 三段码对应的员工
    /// </summary>
    [Serializable]
    public class ThreeCodeWorkerInfo
    {
        public string workerCode { get; set; }

        public string workerName { get; set; }
    }
}
