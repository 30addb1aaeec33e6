namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 报文签名（nonce、时间戳、checkSum、摘要）：即安全中心 StationManger.ShaHelper，在本命名空间下的名字
    /// </summary>
    public class ShaHelper : NORRAREL.SecurityCenter.Core.StationManger.ShaHelper
    {
    }
}
