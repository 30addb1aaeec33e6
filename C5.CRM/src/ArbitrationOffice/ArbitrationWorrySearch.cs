using System;

namespace CRM.Service.ArbitrationOffice.Contract
{
    /// <summary>
    /// 索赔（仲裁）申请
    /// </summary>
    [Serializable]
    public class ArbitrationWorrySearch
    {
    }
}
