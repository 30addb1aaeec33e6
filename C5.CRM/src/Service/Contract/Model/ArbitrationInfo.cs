using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 问题件（仲裁）数据
    /// </summary>
    [Serializable]
    public class ArbitrationInfo
    {
    }
}
