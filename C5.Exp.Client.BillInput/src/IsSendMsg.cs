namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 是否发送短信
    /// 0-未支付运费(快收未发送短信)-录单更新同时发送
    /// 1-快收
    /// 2-派件
    /// 3-快收+派件
    /// 4-揽件
    /// 5-快收+揽件
    /// 6-揽件+派件
    /// 7-快收+派件+揽件
    /// </summary>
    public enum IsSendMsg
    {
        DotSendMsg = 0,
        SendQianShouMsg = 1,
        SendPaiSongMsg = 2,
        SendPaiAndQianMsg = 3,
        SendLanShouMsg = 4,
        SendLanAndQianMsg = 5,
        SendLanAndPaiMsg = 6,
        SendAllMsg = 7
    }
}
