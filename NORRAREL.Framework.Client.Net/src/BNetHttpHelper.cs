namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 加密 HTTP 请求（3DES 报文、签名头）：即 EncryptHttpHelper，在调用方使用的名字下
    /// </summary>
    public class BNetHttpHelper : EncryptHttpHelper
    {
    }
}
