// Stand-in for the NIM SDK: MessagelogAPI, the message log that the server keeps (recalled messages are
// left out) and read receipts: a receipt marks the session read and tells the other party, whose
// status-changed callback gets [{"talk_id": reader, "msg_timetag": time of the message read}].
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NIM.Session;

namespace NIM.Messagelog
{
    public static class MessagelogAPI
    {
        private static MsglogStatusChangedDelegate statusChanged;

        /// <summary>Up to limit messages of the session older than endTimestamp (ms; 0 for now), newest first.</summary>
        public static void QueryMsglogLocally(string accountId, NIMSessionType sType, int limit, long endTimestamp, QueryMsglogResultDelegate action)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("history", new { id = accountId, type = (int)sType, limit = limit, end = endTimestamp });
                NIMIMMessage[] messages = ((JArray)answer["msgs"] ?? new JArray()).Cast<JObject>().Select(NIMIMMessage.FromJson).ToArray();
                action?.Invoke(NimLink.Code(answer), accountId, sType, new MsglogQueryResult { MsglogCollection = messages });
            });
        }

        /// <summary>Tells the sender of the message that it has been read.</summary>
        public static void SendReceipt(NIMIMMessage msg, OperateMsglogResultDelegate action)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("receipt", new { type = (int)msg.SessionType, id = msg.TalkID, timetag = msg.TimeStamp });
                action?.Invoke(NimLink.Code(answer), JsonConvert.SerializeObject(new[] { new { talk_id = msg.TalkID, msg_timetag = msg.TimeStamp } }));
            });
        }

        public static void RegMsglogStatusChangedCb(MsglogStatusChangedDelegate action)
        {
            statusChanged = action;
        }

        internal static void OnReceipt(string talkId, long msgTimetag)
        {
            statusChanged?.Invoke(ResponseCode.kNIMResSuccess, JsonConvert.SerializeObject(new[] { new { talk_id = talkId, msg_timetag = msgTimetag } }));
        }
    }
}
