// Stand-in for the NIM SDK: a chat message as it is sent, relayed by the server and kept in the message
// log. The server fills in the sender, the time tag (ms since 1970) and its own message id.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NIM.Session;

namespace NIM
{
    public class NIMIMMessage
    {
        public NIMIMMessage()
        {
            ClientMsgID = Guid.NewGuid().ToString("N");
        }

        public NIMSessionType SessionType { get; set; }
        public NIMMessageType MessageType { get; set; }

        /// <summary>The other party's account (P2P) or the team id.</summary>
        public string ReceiverID { get; set; }
        public string SenderID { get; set; }
        public long TimeStamp { get; set; }
        public string ClientMsgID { get; set; }
        public long ServerMsgId { get; set; }

        /// <summary>A file to upload with the message; kept on the sending side only.</summary>
        [JsonIgnore]
        public string LocalFilePath { get; set; }

        /// <summary>The session the message belongs to: the team, or in P2P the other party.</summary>
        [JsonIgnore]
        public string TalkID
        {
            get { return SessionType == NIMSessionType.kNIMSessionTypeTeam || SenderID == NimLink.AccountId ? ReceiverID : SenderID; }
        }

        /// <summary>The text of a text message, else null.</summary>
        [JsonIgnore]
        public string Text
        {
            get { var text = this as NIMTextMessage; return text == null ? null : text.TextContent; }
        }

        [JsonIgnore]
        public object MessageObject { get; set; }
        [JsonIgnore]
        public NIMMessageStatus DateStatus { get; set; }
        [JsonIgnore]
        public NIMSendMessageStatus SendStatus { get; set; }
        [JsonIgnore]
        public NIMReceiveMode ReceiveMode { get; set; }
        [JsonIgnore]
        public NIMIMMessageDirection Direction { get; set; }

        /// <summary>The attachment whose file travels with the message, if any.</summary>
        internal virtual NIMMessageAttachment FileAttachmentOf()
        {
            return null;
        }

        /// <summary>Reads a relayed message into its kind's class and sets the states seen from this login.</summary>
        internal static NIMIMMessage FromJson(JObject json)
        {
            NIMIMMessage message;
            switch ((NIMMessageType)(int)(json["MessageType"] ?? 0))
            {
                case NIMMessageType.kNIMMessageTypeText:
                    message = json.ToObject<NIMTextMessage>();
                    break;
                case NIMMessageType.kNIMMessageTypeImage:
                    message = json.ToObject<NIMImageMessage>();
                    message.MessageObject = new NIMImageObject { FilePath = ((NIMImageMessage)message).ImageAttachment?.RemoteUrl };
                    break;
                case NIMMessageType.kNIMMessageTypeAudio:
                    message = json.ToObject<NIMAudioMessage>();
                    NIMAudioAttachment audio = ((NIMAudioMessage)message).AudioAttachment;
                    message.MessageObject = new NIMAudioObject { FilePath = audio?.RemoteUrl, Duration = audio == null ? 0 : audio.Duration };
                    break;
                case NIMMessageType.kNIMMessageTypeFile:
                    message = json.ToObject<NIMFileMessage>();
                    message.MessageObject = new NIMFileObject { FilePath = ((NIMFileMessage)message).FileAttachment?.RemoteUrl };
                    break;
                default:
                    message = json.ToObject<NIMIMMessage>();
                    break;
            }
            message.Direction = message.SenderID == NimLink.AccountId ? NIMIMMessageDirection.NIMMessageDirectionSend : NIMIMMessageDirection.NIMMessageDirectionReceive;
            message.ReceiveMode = message.SessionType == NIMSessionType.kNIMSessionTypeTeam ? NIMReceiveMode.NIMReceiveModeByTeam : NIMReceiveMode.NIMReceiveModeByP2P;
            message.DateStatus = NIMMessageStatus.NIMMessageStatusSent;
            message.SendStatus = NIMSendMessageStatus.NIMSendMessageStatusSent;
            return message;
        }
    }
}
