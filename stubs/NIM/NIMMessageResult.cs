// Stand-in for the NIM SDK: a received message with its result code.
namespace NIM
{
    public class NIMMessageResult
    {
        public ResponseCode Response { get; set; }
        public NIMIMMessage MessageContent { get; set; }

        /// <summary>A message taken as successfully received.</summary>
        public static implicit operator NIMMessageResult(NIMIMMessage message)
        {
            return new NIMMessageResult { Response = ResponseCode.kNIMResSuccess, MessageContent = message };
        }
    }
}
