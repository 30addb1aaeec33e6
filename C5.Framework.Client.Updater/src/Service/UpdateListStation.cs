namespace C5.Framework.Client.Updater.Service
{
    /// <summary>
    /// 网点更新配置：指定网点或用户使用的版本目录
    /// </summary>
    public class UpdateListStation
    {
        public string UpdateVersionNo { get; set; }

        public string UpdateStationCode { get; set; }

        public string UpdateUserCode { get; set; }
    }
}
