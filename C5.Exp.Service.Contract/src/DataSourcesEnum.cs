namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单数据来源
    /// </summary>
    public enum DataSourcesEnum
    {
        /// <summary>界面录入</summary>
        FormFill = 1
    }
}
