// Stand-in for the NIM SDK: NIMSubscribeApi, subscribing to other accounts' online state. The server keeps
// the subscriptions, answers with the current states and pushes each change while they last.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace NIM
{
    public class NIMSubscribeApi
    {
        public delegate void PushEventDelegate(ResponseCode code, NIMEventInfo info);
        public delegate void BatchPushEventDelegaet(ResponseCode code, List<NIMEventInfo> infoList);
        public delegate void SubscribeEventDelegate(ResponseCode code, int type, List<string> failedIDList);

        private static PushEventDelegate pushed;
        private static BatchPushEventDelegaet batchPushed;

        public static void RegPushEventCb(PushEventDelegate handler)
        {
            pushed = handler;
        }

        public static void RegBatchPushEventCb(BatchPushEventDelegaet handler)
        {
            batchPushed = handler;
        }

        /// <summary>Subscribes for the given time (seconds); with sync the current states come at once.</summary>
        public static void Subscribe(int type, long ttl, NIMEventSubscribeSyncEventType syncType, List<string> accids, SubscribeEventDelegate handler)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("subscribe", new { type = type, ttl = ttl, ids = accids });
                ResponseCode code = NimLink.Code(answer);
                handler?.Invoke(code, type, code == ResponseCode.kNIMResSuccess ? new List<string>() : accids);
                List<NIMEventInfo> states = ((JArray)answer["events"] ?? new JArray()).ToObject<List<NIMEventInfo>>();
                if (syncType == NIMEventSubscribeSyncEventType.kNIMEventSubscribeSyncTypeSync && states.Any())
                {
                    batchPushed?.Invoke(ResponseCode.kNIMResSuccess, states);
                }
            });
        }

        public static void UnSubscribe(int type, List<string> accids, SubscribeEventDelegate handler)
        {
            NimLink.Run(() =>
            {
                ResponseCode code = NimLink.Code(NimLink.Post("unsubscribe", new { type = type, ids = accids }));
                handler?.Invoke(code, type, code == ResponseCode.kNIMResSuccess ? new List<string>() : accids);
            });
        }

        internal static void OnPushed(NIMEventInfo info)
        {
            pushed?.Invoke(ResponseCode.kNIMResSuccess, info);
        }
    }
}
