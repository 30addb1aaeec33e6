// Stand-in for the NIM SDK: raised for a message (or a recall notice) the server relays to this login.
// MessageType is the message's kind, 5 for a recall notice; SenderID is the session (the other party or
// the team), SenderName the sending account.
using System;
using System.Collections.Generic;

namespace NIM
{
    public class NIMReceiveMessageEventArgs : EventArgs
    {
        public NIMReceiveMessageEventArgs()
        {
        }

        public NIMReceiveMessageEventArgs(NIMIMMessage message)
        {
            Message = message;
            MessageType = (int)message.MessageType;
            SenderID = message.TalkID;
            SenderName = message.SenderID;
        }

        public NIMMessageResult Message { get; set; }
        public bool IsOfflineMsg { get; set; }
        public int MessageType { get; set; }
        public string SenderID { get; set; }
        public string SenderName { get; set; }
        public Dictionary<string, string> Extension { get; set; }
    }
}
