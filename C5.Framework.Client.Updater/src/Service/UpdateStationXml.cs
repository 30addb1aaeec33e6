using System.Collections.Generic;

namespace C5.Framework.Client.Updater.Service
{
    /// <summary>
    /// 网点更新列表文件（C5.Framework.Client.Updater.exe.xml）
    /// </summary>
    public class UpdateStationXml
    {
        public List<UpdateListStation> VersionRows { get; set; }
    }
}
