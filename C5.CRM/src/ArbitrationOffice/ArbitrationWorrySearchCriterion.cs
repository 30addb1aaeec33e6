/*
 * Serializable query criteria for claim (arbitration) applications: a list of waybill numbers plus
 * PageNo and Limit, both held as strings.
 */
using System;
using System.Collections.Generic;

namespace CRM.Service.ArbitrationOffice.Contract
{
    /// <summary>
    /// 索赔（仲裁）申请查询条件
    /// </summary>
    [Serializable]
    public class ArbitrationWorrySearchCriterion
    {
        public List<string> waybillNoList { get; set; }

        public string PageNo { get; set; }

        public string Limit { get; set; }
    }
}
