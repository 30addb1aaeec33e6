using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 保价件数据
    /// </summary>
    [Serializable]
    public class InsuredApplyInfo
    {
    }
}
