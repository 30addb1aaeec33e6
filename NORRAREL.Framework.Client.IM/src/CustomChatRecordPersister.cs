/*
 * Turns locally stored NIM message history into numbered pages of chat records, caches them, and
 * hands each page to subscribers of GetPage. A page request either replays a page already held in
 * pagelist or starts an asynchronous QueryMsglogLocally call. OnQueryMsglog then converts the
 * returned messages with InsertPage, caches a non-empty page under the index saved in
 * nowpageindex, and raises GetPage. Each new page is anchored at the timestamp of the last message
 * of the page before it, so pages are fetched in order starting from 1. Because nowpageindex is
 * written when a query starts and read when it completes, only one query should be outstanding at
 * a time.
 */
using System;
using System.Collections.Generic;
using CCWin.SkinControl;
using System.Drawing;
using NIM;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 聊天记录[自定义数据源]
    /// </summary>
    public class CustomChatRecordPersister : IChatRecordPersister
    {

        /// <summary>
        /// Cached pages keyed by page index. Only non-empty results are stored, and keys grow from
        /// 1 one page at a time, so the Count comparisons in the Get...Page methods treat Count as
        /// the highest cached index.
        /// </summary>
        private Dictionary<int, ChatRecordPage> pagelist;
        /// <summary>
        /// Raised with the page that answers a request. It is raised with null when the query
        /// returned no message collection, or when the previous page needed to continue is not
        /// cached. It can fire directly inside a Get...Page call (for a cached page or null) or
        /// from the query callback.
        /// </summary>
        public event Action<ChatRecordPage> GetPage;

        /// <summary>
        /// 分页记录
        /// </summary>
        public void ClearPage()
        {
            // Empties the cache, so the next request again starts at page 1 from the current time.
            pagelist.Clear();
        }

        public CustomChatRecordPersister()
        {
            nowpageindex = 1;
            pagelist = new Dictionary<int, ChatRecordPage>();
            ClearPage();
        }

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="code"></param>
        /// <param name="accountId"></param>
        /// <param name="sType"></param>
        /// <param name="result"></param>
        private void OnQueryMsglog(ResponseCode code, string accountId, NIM.Session.NIMSessionType sType, NIM.Messagelog.MsglogQueryResult result)
        {
            // A null collection ends the request with a null page, and nothing is cached.
            if (result.MsglogCollection == null)
            {
                if (GetPage != null)
                {
                    GetPage(null);
                }
                return;
            }
            //插入聊天记录
            ChatRecordPage newpage = InsertPage(result.MsglogCollection);
            newpage.totalCount = 20;
            // The page takes the index recorded when its query was issued; a second query started
            // before this callback would already have overwritten that value.
            newpage.pageIndex = nowpageindex;
            // Empty pages are not cached, so asking for the same index again re-runs the query.
            // Dictionary.Add throws if the index is already present, which the Count checks in the
            // request methods normally prevent.
            if (newpage.Content.Count > 0)
            {
                pagelist.Add(newpage.pageIndex, newpage);
            }
            //返回值
            if (GetPage != null)
            {
                // Subscribers receive the page even when it is empty and therefore uncached.
                GetPage(newpage);
            }
        }

        /// <summary>
        /// 转换聊天记录到页
        /// </summary>
        /// <param name="messagelist"></param>
        /// <returns></returns>
        private ChatRecordPage InsertPage(NIM.NIMIMMessage[] messagelist)
        {
            ChatRecordPage p = new ChatRecordPage();
            List<ChatMessageRecord> list = new List<ChatMessageRecord>();
            // Builds one ChatMessageRecord per non-null message, in the order the SDK returned
            // them. Every such message yields a record, even when its type is ignored below or its
            // image cannot be loaded. Such a record gets msg and keeps the starting values of a
            // new ChatMessageRecord for everything else.
            foreach (var item in messagelist)
            {
                // Null entries are skipped entirely: they produce no record and do not change
                // lastTimestamp.
                if (item == null)
                {
                    continue;
                }
                ChatMessageRecord record = new ChatMessageRecord();
                // Point-to-point messages get isGroupChat false. Every other session type goes to
                // the else branch and is marked as a group chat.
                if (item.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeP2P)
                {
                    switch (item.MessageType)
                    {
                        // Video, location and notification messages get no fields filled in, only
                        // msg below.
                        case NIM.NIMMessageType.kNIMMessageTypeVideo:
                        case NIM.NIMMessageType.kNIMMessageTypeLocation:
                        case NIM.NIMMessageType.kNIMMessageTypeNotification:
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeText:
                            // MessageType must match the concrete message class, because the
                            // as-cast yields null otherwise and the next line would throw.
                            NIM.NIMTextMessage text = item as NIM.NIMTextMessage;
                            record.speakerID = text.SenderID;
                            record.isGroupChat = false;
                            // The numeric timestamp is passed to SecurityHelper in string form to
                            // be turned into a DateTime.
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(text.TimeStamp));
                            record.audienceID = text.ReceiverID;
                            // Text is shown in the configured default font at 9 points, regular
                            // style, in red; the other message types below use the same styling.
                            ChatBoxContent recordcontent1 = new ChatBoxContent(text.TextContent, new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            record.Content = recordcontent1;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeImage:
                            NIM.NIMImageMessage image = item as NIM.NIMImageMessage;
                            DateTime newdatetime2 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(image.TimeStamp));
                            NIM.NIMMessageAttachment attachment2 = image.ImageAttachment;
                            System.Drawing.Image ret2 = null;
                            System.Net.WebRequest wr2 = null;;
                            System.IO.Stream fs2 = null;
                            if (!string.IsNullOrEmpty(attachment2.RemoteUrl))
                            {
                                try
                                {
                                    if (Uri.IsWellFormedUriString(Uri.UnescapeDataString(attachment2.RemoteUrl), UriKind.RelativeOrAbsolute) && IsHttpUrl(attachment2.RemoteUrl))
                                    {
                                        // The download is synchronous, so InsertPage, and with it
                                        // the query callback, waits for each image response in
                                        // turn.
                                        wr2 = System.Net.WebRequest.Create(attachment2.RemoteUrl);
                                        using (fs2 = wr2.GetResponse().GetResponseStream())
                                        {
                                            if (fs2 != null)
                                            {
                                                ret2 = System.Drawing.Image.FromStream(fs2);
                                            }
                                            fs2.Close();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                finally
                                {
                                    if (wr2 != null)
                                    {
                                        wr2 = null;
                                    }
                                    if (fs2 != null)
                                    {
                                        fs2.Close();
                                        fs2.Dispose();
                                    }
                                }
                            }
                            // Fields are filled only when an image was decoded. A missing URL, a
                            // rejected URL, or any exception during the download leaves the record
                            // with only msg set.
                            if (ret2 != null)
                            {
                                record.speakerID = image.SenderID;
                                record.isGroupChat = false;
                                record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(image.TimeStamp));
                                record.audienceID = image.ReceiverID;
                                ChatBoxContent recordcontent2 = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                                // The downloaded image is added at position 0 next to the
                                // placeholder text, and PicturePositions is then set to a new
                                // empty list.
                                recordcontent2.AddForeignImage(0, ret2);
                                recordcontent2.PicturePositions = new List<uint>();
                                record.Content = recordcontent2;  
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeFile:
                            NIM.NIMFileMessage fileMsg = item as NIM.NIMFileMessage;
                            record.speakerID = fileMsg.SenderID;
                            record.isGroupChat = false;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(fileMsg.TimeStamp));
                            record.audienceID = fileMsg.ReceiverID;
                            NIM.NIMMessageAttachment fileattachment = fileMsg.FileAttachment;
                            // Only the display name and extension are shown; the file attachment
                            // itself is not fetched.
                            ChatBoxContent filecontent = new ChatBoxContent("[文件]" + fileMsg.FileAttachment.DisplayName + fileMsg.FileAttachment.FileExtension, new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            record.Content = filecontent;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeAudio:
                            NIM.NIMAudioMessage audioMsg = item as NIM.NIMAudioMessage;
                            record.speakerID = audioMsg.SenderID;
                            record.isGroupChat = false;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(audioMsg.TimeStamp));
                            record.audienceID = audioMsg.ReceiverID;
                            ChatBoxContent audiocontent = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            // Audio is shown as a bundled icon with placeholder text. The icon's
                            // Tag holds ClientMsgID so the picture can be traced back to its
                            // message.
                            System.Drawing.Image imgtmp1 = Properties.Resources._audio;
                            imgtmp1.Tag = item.ClientMsgID;
                            audiocontent.AddForeignImage(0, imgtmp1);
                            audiocontent.PicturePositions = new List<uint>();
                            record.Content = audiocontent;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeCustom:
                            record.speakerID = item.SenderID;
                            record.isGroupChat = false;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(item.TimeStamp));
                            record.audienceID = item.ReceiverID;
                            ChatBoxContent recordcontent4 = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            // Custom messages are shown with the bundled nosupport picture, tagged
                            // with ClientMsgID in the same way.
                            System.Drawing.Image imgtmp4 = Properties.Resources.nosupport;
                            imgtmp4.Tag = item.ClientMsgID;
                            recordcontent4.AddForeignImage(0, imgtmp4);
                            recordcontent4.PicturePositions = new List<uint>();
                            record.Content = recordcontent4;
                            break;
                        default:
                            break;
                    }
                }
                //组聊天
                else
                {
                    // Team sessions and every other non-P2P type follow the same rules as the P2P
                    // branch; the only difference is that isGroupChat is true.
                    switch (item.MessageType)
                    {
                        case NIM.NIMMessageType.kNIMMessageTypeVideo:
                        case NIM.NIMMessageType.kNIMMessageTypeLocation:
                        case NIM.NIMMessageType.kNIMMessageTypeNotification:
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeText:
                            NIM.NIMTextMessage text = item as NIM.NIMTextMessage;
                            record.speakerID = text.SenderID;
                            record.isGroupChat = true;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(text.TimeStamp));
                            record.audienceID = text.ReceiverID;
                            ChatBoxContent recordcontent1 = new ChatBoxContent(text.TextContent, new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            record.Content = recordcontent1;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeImage:
                            NIM.NIMImageMessage image = item as NIM.NIMImageMessage;
                            DateTime newdatetime2 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(image.TimeStamp));
                            NIM.NIMMessageAttachment attachment2 = image.ImageAttachment;
                            System.Drawing.Image ret2 = null; ;
                            System.Net.WebRequest wr2 = null; ;
                            System.IO.Stream fs2 = null; ;
                            // Same URL checks, synchronous download and failure handling as the
                            // P2P image case.
                            if (!string.IsNullOrEmpty(attachment2.RemoteUrl))
                            {
                                try
                                {
                                    if (Uri.IsWellFormedUriString(Uri.UnescapeDataString(attachment2.RemoteUrl), UriKind.RelativeOrAbsolute) && IsHttpUrl(attachment2.RemoteUrl))
                                    {
                                        wr2 = System.Net.WebRequest.Create(attachment2.RemoteUrl);
                                        using (fs2 = wr2.GetResponse().GetResponseStream())
                                        {
                                            if (fs2 != null)
                                            {
                                                ret2 = System.Drawing.Image.FromStream(fs2);
                                            }
                                            fs2.Close();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                finally
                                {
                                    if (wr2 != null)
                                    {
                                        wr2 = null;
                                    }
                                    if (fs2 != null)
                                    {
                                        fs2.Close();
                                        fs2.Dispose();
                                    }
                                }
                            }
                            if (ret2 != null)
                            {
                                record.speakerID = image.SenderID;
                                record.isGroupChat = true;
                                record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(image.TimeStamp));
                                record.audienceID = image.ReceiverID;
                                ChatBoxContent recordcontent2 = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                                recordcontent2.AddForeignImage(0, ret2);
                                recordcontent2.PicturePositions = new List<uint>();
                                record.Content = recordcontent2;
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeFile:
                            NIM.NIMFileMessage fileMsg = item as NIM.NIMFileMessage;
                            record.speakerID = fileMsg.SenderID;
                            record.isGroupChat = true;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(fileMsg.TimeStamp));
                            record.audienceID = fileMsg.ReceiverID;
                            NIM.NIMMessageAttachment fileattachment = fileMsg.FileAttachment;
                            ChatBoxContent filecontent = new ChatBoxContent("[文件]" + fileMsg.FileAttachment.DisplayName + fileMsg.FileAttachment.FileExtension, new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            record.Content = filecontent;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeAudio:
                            NIM.NIMAudioMessage audioMsg = item as NIM.NIMAudioMessage;
                            record.speakerID = audioMsg.SenderID;
                            record.isGroupChat = true;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(audioMsg.TimeStamp));
                            record.audienceID = audioMsg.ReceiverID;
                            ChatBoxContent audiocontent = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            System.Drawing.Image imgtmp1 = Properties.Resources._audio;
                            imgtmp1.Tag = item.ClientMsgID;
                            audiocontent.AddForeignImage(0, imgtmp1);
                            audiocontent.PicturePositions = new List<uint>();
                            record.Content = audiocontent;
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeCustom:
                            record.speakerID = item.SenderID;
                            record.isGroupChat = true;
                            record.occureTime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(item.TimeStamp));
                            record.audienceID = item.ReceiverID;
                            ChatBoxContent recordcontent4 = new ChatBoxContent("[图片]", new Font(new Font(Properties.Settings.Default.DefaultFontName, 9F), FontStyle.Regular), Color.Red);
                            System.Drawing.Image imgtmp4 = Properties.Resources.nosupport;
                            imgtmp4.Tag = item.ClientMsgID;
                            recordcontent4.AddForeignImage(0, imgtmp4);
                            recordcontent4.PicturePositions = new List<uint>();
                            record.Content = recordcontent4;
                            break;
                        default:
                            break;
                    }
                }
                // The original SDK message is kept on every record, including records with no
                // content.
                record.msg = item;
                // Overwritten for each non-null message, so it ends as the timestamp of the last
                // message in collection order. The next page's query starts from this value.
                p.lastTimestamp = item.TimeStamp;
                list.Add(record);
            }
            p.Content = list;
            return p;
        }

        /// <summary>
        /// 私聊记录
        /// </summary>
        /// <param name="friendID"></param>
        /// <param name="timestamp"></param>
        /// <param name="totalcount"></param>
        /// <param name="pageindex"></param>
        private void GetIMHistory(string friendID, long timestamp, int totalcount, int pageindex)
        {
            nowpageindex = pageindex;
            // The result arrives through OnQueryMsglog, not as a return value; totalcount is the
            // page size the caller passed in.
            NIM.Messagelog.MessagelogAPI.QueryMsglogLocally(friendID, NIM.Session.NIMSessionType.kNIMSessionTypeP2P, totalcount, timestamp,OnQueryMsglog);
        }

        /// <summary>
        /// 群聊记录
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="timestamp"></param>
        /// <param name="totalcount"></param>
        /// <param name="pageindex"></param>
        private void GetGroupIMHistory(string groupID,long timestamp,int totalcount,int pageindex)
        {
            nowpageindex = pageindex;
            // Same as GetIMHistory, but queries a team session.
            NIM.Messagelog.MessagelogAPI.QueryMsglogLocally(groupID, NIM.Session.NIMSessionType.kNIMSessionTypeTeam, totalcount, timestamp, OnQueryMsglog);
        }

        /// <summary>
        /// Page index of the pending query: set just before each query and read by OnQueryMsglog to
        /// number the result.
        /// </summary>
        private int nowpageindex;

        private static bool IsHttpUrl(string url)
        {
            Uri uri;
            // Accepts only absolute URIs whose scheme is http or https; relative strings fail
            // TryCreate.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// timeScope and myID do not affect the query. With pages 1 and 2 cached (Count 2),
        /// pageIndex 2 replays the cached page at once. pageIndex 3 queries from page 2's
        /// lastTimestamp and numbers the result 3. pageIndex 5 finds no page 4 and raises
        /// GetPage(null).
        /// </summary>
        public void GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex)
        {
            if (pagelist.Count < pageIndex)
            {
                // With nothing cached, the query always starts at the current time and is numbered
                // 1, whatever pageIndex was asked for; a request for page 3 on an empty cache
                // yields page 1.
                if (pagelist.Count == 0)
                {
                    GetIMHistory(friendID, SecurityHelper.ConvertDateTimeToInt(DateTime.Now), pageSize, 1);
                }
                else if (pagelist.ContainsKey(pageIndex - 1))
                {
                    GetIMHistory(friendID, pagelist[pageIndex - 1].lastTimestamp, pageSize, pageIndex);
                }
                //前一页为空（未缓存）或尚未取回：没有可接着取的记录
                else if (GetPage != null)
                {
                    GetPage(null);
                }
            }
            else
            {
                // Count >= pageIndex is taken to mean the page is cached. A pageIndex below 1 is
                // not a key, so the indexer throws.
                nowpageindex = pageIndex;
                if (GetPage != null)
                {
                    GetPage(pagelist[pageIndex]);
                }
            }
        }

        /// <summary>
        /// Same paging rules as GetChatRecordPage, applied to a team session identified by groupID.
        /// </summary>
        public void GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex)
        {
            if (pagelist.Count < pageIndex)
            {
                if (pagelist.Count == 0)
                {
                    GetGroupIMHistory(groupID, SecurityHelper.ConvertDateTimeToInt(DateTime.Now), pageSize,1);
                }
                else if (pagelist.ContainsKey(pageIndex - 1))
                {
                    GetGroupIMHistory(groupID, pagelist[pageIndex - 1].lastTimestamp, pageSize, pageIndex);
                }
                //前一页为空（未缓存）或尚未取回：没有可接着取的记录
                else if (GetPage != null)
                {
                    GetPage(null);
                }
            }
            else
            {
                nowpageindex = pageIndex;
                if (GetPage != null)
                {
                    GetPage(pagelist[pageIndex]);
                }
            }
        }
        /// <summary>
        /// Has no body, so inserted records are neither stored nor paged.
        /// </summary>
        public void InsertChatMessageRecord(ChatMessageRecord record)
        {
 
        }
    }
}
