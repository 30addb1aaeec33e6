// Stand-in for the NIM SDK: the older message sender; turns a receive event into its message arguments.
namespace NIM.SDKInterface
{
    public class NIMIMMessageSender
    {
        public static NIMIMMessageArgs ReceiveMessageEventArgsConvertToIMMessageArgs(NIMReceiveMessageEventArgs args)
        {
            if (args == null || args.Message == null || args.Message.MessageContent == null)
            {
                return null;
            }
            return new NIMIMMessageArgs { Message = args.Message.MessageContent, IsOfflineMsg = args.IsOfflineMsg };
        }
    }
}
