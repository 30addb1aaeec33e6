using ESBasic;

namespace NORRAREL.Framework.Client.IM.Entity
{
    /// <summary>
    /// 查询导出返回值
    /// </summary>
    public class ExportResponse
    {
        /// <summary>
        /// 获取或设置 导出的文件名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 获取或设置 当次段长度
        /// </summary>
        public int length { get; set; }
        /// <summary>
        /// 获取或设置 总长度
        /// </summary>
        public long totalLength { get; set; }
        /// <summary>
        /// 获取或设置 文件段内容
        /// </summary>
        public byte[] data { get; set; }

        /// <summary>
        /// 获取或设置 下载心跳
        /// </summary>
        public int heartbeat { get; set; }

        /// <summary>
        /// 下载过程中是否进行下一次传送
        /// </summary>
        public bool havaNext { get; set; }

        /// <summary>
        /// 下次传送的索引
        /// </summary>
        public int indexer { get; set; }
    }
}
