/*
 * Public static delegate fields, so one handler pair is shared across the process; a plain
 * assignment replaces the previous handler.
 */
using System;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 正在发送图片的聊天项：上传成功（图片地址）或失败时的处理
    /// </summary>
    public static class ChatItemSendingHelper
    {
        public static Action<string> ImageUpLoadSuccess;
        public static Action ImageUploadFaild;
    }
}
