// Stand-in for the NIM SDK: the callback delegates of the NIM namespace.
namespace NIM
{
    public delegate void ConfigMultiportPushDelegate(ResponseCode code, ConfigMultiportPushParam param);
    public delegate void RecallMessageDelegate(ResponseCode result, RecallNotification[] notify);
}
