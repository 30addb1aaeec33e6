// Stand-in for the NIM SDK: TalkAPI, sending messages (a message's file is uploaded first) and the
// receive, send-result and recall callbacks, fed by what the server relays.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using NIM.Nos;

namespace NIM
{
    public static class TalkAPI
    {
        private static RecallMessageDelegate recallHandler;

        public static event EventHandler<NIMReceiveMessageEventArgs> OnReceiveMessageHandler;
        public static event EventHandler<MessageArcEventArgs> OnSendMessageCompleted;

        /// <summary>Sends the message through the server; the send result comes through OnSendMessageCompleted.</summary>
        public static void SendMessage(NIMIMMessage message, ProgressResultHandler uploadProgress = null)
        {
            NimLink.RunSend(() =>
            {
                ResponseCode code = ResponseCode.kNIMResSuccess;
                NIMMessageAttachment attachment = message.FileAttachmentOf();
                if (attachment != null && string.IsNullOrEmpty(attachment.RemoteUrl) && !string.IsNullOrEmpty(message.LocalFilePath))
                {
                    string url;
                    code = NosAPI.UploadFile(message.LocalFilePath, uploadProgress, out url);
                    attachment.RemoteUrl = url;
                    attachment.DisplayName = attachment.DisplayName ?? Path.GetFileNameWithoutExtension(message.LocalFilePath);
                    attachment.FileExtension = attachment.FileExtension ?? Path.GetExtension(message.LocalFilePath);
                }
                if (code == ResponseCode.kNIMResSuccess)
                {
                    JObject answer = NimLink.Post("send", new { msg = JObject.FromObject(message) });
                    code = NimLink.Code(answer);
                    if (code == ResponseCode.kNIMResSuccess)
                    {
                        message.SenderID = NimLink.AccountId;
                        message.ServerMsgId = (long)answer["ServerMsgId"];
                        message.TimeStamp = (long)answer["TimeStamp"];
                    }
                }
                OnSendMessageCompleted?.Invoke(null, new MessageArcEventArgs(new MessageArc
                {
                    Response = code,
                    TalkId = message.ReceiverID
                }));
            });
        }

        public static void RegRecallMessageCallback(RecallMessageDelegate handler)
        {
            recallHandler = handler;
        }

        internal static void OnReceived(NIMIMMessage message)
        {
            OnReceiveMessageHandler?.Invoke(null, new NIMReceiveMessageEventArgs(message));
        }

        /// <summary>A message of this login's sessions was recalled: tells the recall callback, and the
        /// receive handlers with a recall notice (kind 5) whose Extension maps the message's server id to
        /// its client id.</summary>
        internal static void OnRecalled(RecallNotification notification)
        {
            recallHandler?.Invoke(ResponseCode.kNIMResSuccess, new[] { notification });
            OnReceiveMessageHandler?.Invoke(null, new NIMReceiveMessageEventArgs
            {
                MessageType = (int)NIMMessageType.kNIMMessageTypeNotification,
                SenderID = notification.SessionType == Session.NIMSessionType.kNIMSessionTypeTeam || notification.FromId == NimLink.AccountId ? notification.ToId : notification.FromId,
                SenderName = notification.FromId,
                Extension = new Dictionary<string, string> { { notification.ServerMsgId.ToString(), notification.MsgId } }
            });
        }
    }
}
