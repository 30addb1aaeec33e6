// Stand-in for the NIM SDK: the callback delegates of the message log API.
using NIM.Session;

namespace NIM.Messagelog
{
    public delegate void QueryMsglogResultDelegate(ResponseCode code, string accountId, NIMSessionType sType, MsglogQueryResult result);
    public delegate void OperateMsglogResultDelegate(ResponseCode code, string result);
    public delegate void MsglogStatusChangedDelegate(ResponseCode res, string result);
}
