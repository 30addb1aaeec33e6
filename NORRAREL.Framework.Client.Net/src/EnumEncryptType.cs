namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// HTTP 报文加密方式
    /// </summary>
    public enum EnumEncryptType
    {
        NONE,
        DES,
        RSA
    }
}
