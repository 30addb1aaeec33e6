using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件分页查询条件
    /// </summary>
    [Serializable]
    public class IssueExpressCriterion
    {
    }
}
