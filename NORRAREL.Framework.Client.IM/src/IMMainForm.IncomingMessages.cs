/*
 * Converts one message received from the NIM SDK into chat box content and routes it to its
 * conversation, for one-to-one (P2P) and team sessions. Each supported message type gets a
 * ChatBoxContent with text or a placeholder image. The handler then checks whether the
 * conversation is known: P2P partners in _RecentList, teams in _GroupList. Known conversations go
 * straight to HandleInformation. Unknown ones first start an online query, and its callback calls
 * InitUseByID or registers a NorrarelGroup before calling HandleInformation. Showing such a
 * message therefore waits on the SDK callback and is skipped if the query returns nothing.
 */
using CCWin;
using CCWin.SkinControl;
using NIM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.IM.Properties;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {
        /// <summary>
        /// Entry point for one received message. The try/catch covers only the work that runs
        /// inline. Callbacks passed to QueryUserNameCardOnline and QueryTeamInfoOnline run after
        /// this method returns, so exceptions inside them are not caught here. Message types other
        /// than text, image, file, audio and custom match no case in either switch, and nothing
        /// happens for them.
        /// </summary>
        private void DealRecentEventMessage(NIM.NIMReceiveMessageEventArgs args)
        {
            try
            {
                NIM.NIMIMMessage message = args.Message.MessageContent;
                // A receive event without message content produces nothing.
                if (null == message)
                {
                    return;
                }

                //Event Message
                string _sendid, userid, recentid;
                // In the P2P branch, userid and recentid end up holding the same counterpart id.
                // userid is used as the _RecentList key and in HandleInformation, and recentid is
                // used as the id for the name-card query.
                NIM.NIMMessageType messagetype;
                string _receiveid;

                // P2P sessions are keyed by the other party's user id. Every other session type
                // takes the else branch and is treated as a team conversation keyed by TalkID.
                if (message.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeP2P)
                {
                    _sendid = message.SenderID;
                    _receiveid = message.ReceiverID;
                    userid = ImConstDefine.Empty;
                    recentid = "";
                    // A P2P message where the current user is neither sender nor receiver belongs
                    // to none of this user's conversations and is dropped.
                    if (_sendid != this.userme.UserID && _receiveid != this.userme.UserID)
                    {
                        return;
                    }
                    // Picks the counterpart: the receiver for a message userme sent, the sender
                    // for one userme received. With userme.UserID "a", sender "a" to receiver "b"
                    // and sender "b" to receiver "a" both give userid = recentid = "b", so both
                    // directions land in the same conversation. _sendid is still passed on
                    // unchanged, so the handler can tell who wrote the message.
                    if (_sendid == this.userme.UserID)
                    {
                        recentid = message.ReceiverID;
                        userid = _receiveid;
                    }
                    else
                    {
                        recentid = message.SenderID;
                        userid = _sendid;
                    }

                    // Each case follows the same shape: read the timestamp, build the content,
                    // then either hand it off directly or fetch the partner's name card first.
                    messagetype = message.MessageType;
                    switch (messagetype)
                    {
                        case NIM.NIMMessageType.kNIMMessageTypeText:
                            {
                                // The as cast relies on MessageType matching the runtime subclass.
                                // The numeric TimeStamp is turned into a string before
                                // SecurityHelper converts it to a DateTime.
                                NIM.NIMTextMessage textmessage = message as NIM.NIMTextMessage;
                                DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(textmessage.TimeStamp));
                                // Text messages show their own text. Every content object in this
                                // method uses the same font (ImConstDefine.FontName, 9pt regular)
                                // and red color.
                                ChatBoxContent content = new ChatBoxContent(textmessage.TextContent, new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);

                                //判断最近是否有该用户
                                if (!_RecentList.ContainsKey(userid))
                                {
                                    // Unknown partner: their name card is fetched online. The
                                    // content, time and message are captured by the closure, so
                                    // the message is shown only when the SDK calls back. A null or
                                    // empty result shows nothing. Only the first card is used,
                                    // matching the single id requested.
                                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { recentid }, delegate(NIM.User.UserNameCard[] ListUser)
                                    {
                                        if (ListUser == null || !ListUser.Any())
                                        {
                                            return;
                                        }
                                        // Runs directly in the SDK callback, without the
                                        // _actionWrapper hand-off used by the team branch. It
                                        // receives the fetched card together with the original
                                        // sender, time, content and message.
                                        this.InitUseByID(ListUser[0], _sendid, dttime, content, message);
                                    });
                                }
                                else
                                {
                                    // Known partner: the session type enum is narrowed to Int16
                                    // for HandleInformation. The counterpart id, not the sender
                                    // id, names the conversation.
                                    this.HandleInformation(userid, _sendid, Convert.ToInt16(textmessage.SessionType), dttime, content, message);
                                }
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeImage:
                            {
                                NIM.NIMImageMessage imagemessage = message as NIM.NIMImageMessage;
                                DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(imagemessage.TimeStamp));
                                NIM.NIMMessageAttachment attachment = imagemessage.ImageAttachment;
                                Image image = null;

                                // The picture is fetched from the attachment's RemoteUrl before
                                // anything is shown, so the image is already inside content by the
                                // time any later callback runs.
                                image = this.GetNIMImage(attachment.RemoteUrl);

                                // This return leaves the whole method, not just the case. An image
                                // message whose picture cannot be obtained is neither shown nor
                                // used to add the partner to the recent list.
                                if (image == null)
                                {
                                    return;
                                }

                                // The text is a fixed placeholder label, and the fetched picture
                                // is attached as a foreign image with index 0.
                                ChatBoxContent content = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                                content.AddForeignImage(0, image);
                                // The 0 is the list's initial capacity, so PicturePositions
                                // becomes an empty list, not a list containing 0.
                                content.PicturePositions = new List<uint>(0);

                                //判断最近是否有该用户
                                if (!_RecentList.ContainsKey(userid))
                                {
                                    // Same deferred name-card lookup as for text. If the query
                                    // returns nothing, the downloaded image is discarded along
                                    // with the message.
                                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { recentid }, delegate(NIM.User.UserNameCard[] ListUser)
                                    {
                                        if (ListUser == null || !ListUser.Any())
                                        {
                                            return;
                                        }
                                        this.InitUseByID(ListUser[0], _sendid, dttime, content, message);
                                    });
                                }
                                else
                                {
                                    this.HandleInformation(userid, _sendid, Convert.ToInt16(imagemessage.SessionType), dttime, content, message);
                                }
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeFile:
                            {
                                NIM.NIMFileMessage filemessage = message as NIM.NIMFileMessage;
                                DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(filemessage.TimeStamp));
                                NIM.NIMMessageAttachment attachment = filemessage.FileAttachment;
                                // Files are not downloaded. Only a label is shown: a fixed prefix,
                                // then DisplayName and FileExtension joined with nothing in
                                // between, so any separating dot must already be part of one of
                                // them.
                                string filepath = "[文件]" + filemessage.FileAttachment.DisplayName + filemessage.FileAttachment.FileExtension;
                                ChatBoxContent content = new ChatBoxContent(filepath, new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);

                                //判断最近是否有该用户
                                if (!_RecentList.ContainsKey(userid))
                                {
                                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { recentid }, delegate(NIM.User.UserNameCard[] ListUser)
                                    {
                                        if (ListUser == null || !ListUser.Any())
                                        {
                                            return;
                                        }
                                        this.InitUseByID(ListUser[0], _sendid, dttime, content, message);
                                    });
                                }
                                else
                                {
                                    this.HandleInformation(userid, _sendid, Convert.ToInt16(filemessage.SessionType), dttime, content, message);
                                }
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeAudio:
                            {
                                NIM.NIMAudioMessage audiomessage = message as NIM.NIMAudioMessage;
                                DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(audiomessage.TimeStamp));
                                ChatBoxContent content = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                                // Audio is shown as the bundled _audio resource image, under the
                                // same placeholder label used for images.
                                Image _imgp = Resources._audio;
                                // The image's Tag carries the message's ClientMsgID, linking the
                                // displayed icon back to this specific message.
                                _imgp.Tag = message.ClientMsgID;
                                content.AddForeignImage(0, _imgp);
                                content.PicturePositions = new List<uint>(0);

                                //判断最近是否有该用户
                                if (!_RecentList.ContainsKey(userid))
                                {
                                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { recentid }, delegate(NIM.User.UserNameCard[] ListUser)
                                    {
                                        if (ListUser == null || !ListUser.Any())
                                        {
                                            return;
                                        }
                                        this.InitUseByID(ListUser[0], _sendid, dttime, content, message);
                                    });
                                }
                                else
                                {
                                    this.HandleInformation(userid, _sendid, Convert.ToInt16(audiomessage.SessionType), dttime, content, message);
                                }
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeCustom:
                            {
                                // Custom messages are not cast to a subclass, so the timestamp and
                                // session type come from the base message.
                                DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(message.TimeStamp));
                                ChatBoxContent content = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                                // Custom content is shown as the bundled nosupport image, tagged
                                // with ClientMsgID like the audio icon.
                                Image _imgp = Resources.nosupport;
                                _imgp.Tag = message.ClientMsgID;
                                content.AddForeignImage(0, _imgp);
                                content.PicturePositions = new List<uint>(0);

                                //判断最近是否有该用户
                                if (!_RecentList.ContainsKey(userid))
                                {
                                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { recentid }, delegate(NIM.User.UserNameCard[] ListUser)
                                    {
                                        if (ListUser == null || !ListUser.Any())
                                        {
                                            return;
                                        }
                                        this.InitUseByID(ListUser[0], _sendid, dttime, content, message);
                                    });
                                }
                                else
                                {
                                    // Known partner for a custom message: immediate hand-off, with
                                    // the session type taken from the base message.
                                    this.HandleInformation(userid, _sendid, Convert.ToInt16(message.SessionType), dttime, content, message);
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Team branch: TalkID names the conversation. Unlike the P2P branch, there is
                    // no check that userme is the sender or receiver.
                    string _talkid;
                    _sendid = message.SenderID;
                    _receiveid = message.ReceiverID;
                    _talkid = message.TalkID;
                    messagetype = message.MessageType;
                    switch (messagetype)
                    {
                        // These case sections have no braces, so they all share the switch block's
                        // declaration space. That is why later sections use numbered names such as
                        // dttime2, content3 and attachment2.
                        case NIM.NIMMessageType.kNIMMessageTypeText:
                            NIM.NIMTextMessage textmessage = message as NIM.NIMTextMessage;
                            DateTime dttime = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(textmessage.TimeStamp));
                            ChatBoxContent content = new ChatBoxContent(textmessage.TextContent, new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);

                            //判断最近是否有该用户
                            if (!_GroupList.ContainsKey(_talkid))
                            {
                                // Unknown team: its info is fetched online. Only a null TeamInfo
                                // stops the callback. The rest of the work (icon, group record,
                                // _GroupList update, members query and display) is handed to
                                // _actionWrapper.InvokeAction instead of running directly in the
                                // callback body.
                                NIM.Team.TeamAPI.QueryTeamInfoOnline(_talkid, delegate(NIM.Team.NIMTeamEventData DataInfo)
                                {
                                    // A missing TeamInfo drops the message: no group is registered
                                    // and nothing is shown.
                                    if (DataInfo.TeamEvent.TeamInfo == null)
                                    {
                                        return;
                                    }
                                    _actionWrapper.InvokeAction(new Action(delegate()
                                    {
                                        Image _headImage = null;
                                        // The team icon is fetched through GetNIMImage. When that
                                        // yields null, the shared DefaultGroupImage from
                                        // ChatBaseSettings is used, so the group always gets a
                                        // head image.
                                        _headImage = this.GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
                                        if (_headImage == null)
                                        {
                                            _headImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                                        }
                                        // The group record is built from the team info. NicName
                                        // and GroupID both take TeamId, and CreateUserID takes
                                        // OwnerId.
                                        NorrarelGroup group = new NorrarelGroup();
                                        group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
                                        group.HeadImage = _headImage;
                                        group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
                                        // Only "\n" is removed, so "line1\nline2" becomes
                                        // "line1line2" and "a\r\nb" becomes "a\rb". A null or
                                        // empty introduction is left as it is.
                                        if (!string.IsNullOrEmpty(group.Signature))
                                        {
                                            group.Signature = group.Signature.Replace("\n", "");
                                        }
                                        group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
                                        group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
                                        // Checked again because several messages from the same
                                        // unknown team can each start their own
                                        // QueryTeamInfoOnline before any callback runs. The first
                                        // callback stores the group, and later ones skip the Add
                                        // but still query members and show their own message.
                                        if (!_GroupList.ContainsKey(group.GroupID))
                                        {
                                            _GroupList.Add(group.GroupID, group);
                                        }
                                        // Member details are requested asynchronously and handled
                                        // by OnQueryAllTeamMembersInfo. The message is shown right
                                        // away, without waiting for that result.
                                        NIM.Team.TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
                                        // The team id names the conversation, and _sendid is
                                        // passed along so the handler can still tell members
                                        // apart.
                                        this.HandleInformation(_talkid, _sendid, Convert.ToInt16(textmessage.SessionType), dttime, content, message);
                                    }));
                                });
                            }
                            else
                            {
                                // Known team: the message is shown immediately, with no query.
                                this.HandleInformation(_talkid, _sendid, Convert.ToInt16(textmessage.SessionType), dttime, content, message);
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeImage:
                            NIM.NIMImageMessage imagemessage = message as NIM.NIMImageMessage;
                            DateTime dttime2 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(imagemessage.TimeStamp));
                            NIM.NIMMessageAttachment attachment = imagemessage.ImageAttachment;
                            Image image = null;

                            // As in the P2P branch, a picture that cannot be obtained returns from
                            // the whole method before any team lookup starts.
                            image = this.GetNIMImage(attachment.RemoteUrl);

                            if (image == null)
                            {
                                return;
                            }

                            ChatBoxContent content2 = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                            content2.AddForeignImage(0, image);
                            content2.PicturePositions = new List<uint>(0);

                            //判断最近是否有该用户
                            if (!_GroupList.ContainsKey(_talkid))
                            {
                                // Same team lookup and registration as for text. Only the time,
                                // content and session type passed to HandleInformation differ.
                                NIM.Team.TeamAPI.QueryTeamInfoOnline(_talkid, delegate(NIM.Team.NIMTeamEventData DataInfo)
                                {
                                    if (DataInfo.TeamEvent.TeamInfo == null)
                                    {
                                        return;
                                    }
                                    _actionWrapper.InvokeAction(new Action(delegate()
                                    {
                                        Image _headImage = null;
                                        _headImage = this.GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
                                        if (_headImage == null)
                                        {
                                            _headImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                                        }
                                        NorrarelGroup group = new NorrarelGroup();
                                        group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
                                        group.HeadImage = _headImage;
                                        group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
                                        if (!string.IsNullOrEmpty(group.Signature))
                                        {
                                            group.Signature = group.Signature.Replace("\n", "");
                                        }
                                        group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
                                        group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
                                        if (!_GroupList.ContainsKey(group.GroupID))
                                        {
                                            _GroupList.Add(group.GroupID, group);
                                        }
                                        // Each callback that reaches this point requests members
                                        // again, even when the group was already registered by an
                                        // earlier callback.
                                        NIM.Team.TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
                                        this.HandleInformation(_talkid, _sendid, Convert.ToInt16(imagemessage.SessionType), dttime2, content2, message);
                                    }));
                                });
                            }
                            else
                            {
                                this.HandleInformation(_talkid, _sendid, Convert.ToInt16(imagemessage.SessionType), dttime2, content2, message);
                            }
                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeFile:
                            NIM.NIMFileMessage filemessage = message as NIM.NIMFileMessage;
                            DateTime dttime3 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(filemessage.TimeStamp));
                            NIM.NIMMessageAttachment attachment2 = filemessage.FileAttachment;
                            // Same file label as in the P2P branch: prefix, DisplayName and
                            // FileExtension joined directly.
                            string filepath = "[文件]" + filemessage.FileAttachment.DisplayName + filemessage.FileAttachment.FileExtension;
                            ChatBoxContent content3 = new ChatBoxContent(filepath, new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);

                            //判断最近是否有该用户
                            if (!_GroupList.ContainsKey(_talkid))
                            {
                                // Deferred team lookup for a file message. If the SDK returns no
                                // TeamInfo, the label is never shown.
                                NIM.Team.TeamAPI.QueryTeamInfoOnline(_talkid, delegate(NIM.Team.NIMTeamEventData DataInfo)
                                {
                                    if (DataInfo.TeamEvent.TeamInfo == null)
                                    {
                                        return;
                                    }
                                    _actionWrapper.InvokeAction(new Action(delegate()
                                    {
                                        Image _headImage = null;
                                        _headImage = this.GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
                                        if (_headImage == null)
                                        {
                                            _headImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                                        }
                                        NorrarelGroup group = new NorrarelGroup();
                                        group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
                                        group.HeadImage = _headImage;
                                        group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
                                        if (!string.IsNullOrEmpty(group.Signature))
                                        {
                                            group.Signature = group.Signature.Replace("\n", "");
                                        }
                                        group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
                                        group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
                                        if (!_GroupList.ContainsKey(group.GroupID))
                                        {
                                            _GroupList.Add(group.GroupID, group);
                                        }
                                        NIM.Team.TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
                                        this.HandleInformation(_talkid, _sendid, Convert.ToInt16(filemessage.SessionType), dttime3, content3, message);
                                    }));
                                });
                            }
                            else
                            {
                                // Known team: the file label is shown immediately.
                                this.HandleInformation(_talkid, _sendid, Convert.ToInt16(filemessage.SessionType), dttime3, content3, message);
                            }

                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeAudio:
                            NIM.NIMAudioMessage audiomessage = message as NIM.NIMAudioMessage;
                            DateTime dttime4 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(audiomessage.TimeStamp));
                            ChatBoxContent content4 = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                            // Team audio uses the bundled _audio image tagged with ClientMsgID, as
                            // in the P2P branch.
                            Image _imga = Resources._audio;
                            _imga.Tag = message.ClientMsgID;
                            content4.AddForeignImage(0, _imga);
                            content4.PicturePositions = new List<uint>(0);

                            if (!_GroupList.ContainsKey(_talkid))
                            {
                                // Deferred team lookup for an audio message, identical in steps to
                                // the text case.
                                NIM.Team.TeamAPI.QueryTeamInfoOnline(_talkid, delegate(NIM.Team.NIMTeamEventData DataInfo)
                                {
                                    if (DataInfo.TeamEvent.TeamInfo == null)
                                    {
                                        return;
                                    }
                                    _actionWrapper.InvokeAction(new Action(delegate()
                                    {
                                        Image _headImage = null;
                                        _headImage = this.GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
                                        if (_headImage == null)
                                        {
                                            _headImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                                        }
                                        NorrarelGroup group = new NorrarelGroup();
                                        group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
                                        group.HeadImage = _headImage;
                                        group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
                                        if (!string.IsNullOrEmpty(group.Signature))
                                        {
                                            group.Signature = group.Signature.Replace("\n", "");
                                        }
                                        group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
                                        group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
                                        if (!_GroupList.ContainsKey(group.GroupID))
                                        {
                                            _GroupList.Add(group.GroupID, group);
                                        }
                                        NIM.Team.TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
                                        this.HandleInformation(_talkid, _sendid, Convert.ToInt16(audiomessage.SessionType), dttime4, content4, message);
                                    }));
                                });
                            }
                            else
                            {
                                // Known team: the audio icon is shown immediately.
                                this.HandleInformation(_talkid, _sendid, Convert.ToInt16(audiomessage.SessionType), dttime4, content4, message);
                            }

                            break;
                        case NIM.NIMMessageType.kNIMMessageTypeCustom:
                            // Custom team messages read TimeStamp from the base message, since no
                            // subclass cast is made.
                            DateTime dttime5 = SecurityHelper.ConvertTimeStampToDateTime(Convert.ToString(message.TimeStamp));
                            ChatBoxContent content5 = new ChatBoxContent("[图片]", new Font(ImConstDefine.FontName, 9, FontStyle.Regular), Color.Red);
                            // The nosupport image stands in for the custom payload, tagged with
                            // the message's ClientMsgID.
                            Image _img = Resources.nosupport;
                            _img.Tag = message.ClientMsgID;
                            content5.AddForeignImage(0, _img);
                            content5.PicturePositions = new List<uint>(0);

                            if (!_GroupList.ContainsKey(_talkid))
                            {
                                // Deferred team lookup for a custom message. The group is
                                // registered first, then the placeholder is shown.
                                NIM.Team.TeamAPI.QueryTeamInfoOnline(_talkid, delegate(NIM.Team.NIMTeamEventData DataInfo)
                                {
                                    if (DataInfo.TeamEvent.TeamInfo == null)
                                    {
                                        return;
                                    }
                                    _actionWrapper.InvokeAction(new Action(delegate()
                                    {
                                        Image _headImage = null;
                                        _headImage = this.GetNIMImage(DataInfo.TeamEvent.TeamInfo.TeamIcon);
                                        if (_headImage == null)
                                        {
                                            _headImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                                        }
                                        NorrarelGroup group = new NorrarelGroup();
                                        group.DisplayName = DataInfo.TeamEvent.TeamInfo.Name;
                                        group.HeadImage = _headImage;
                                        group.NicName = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.Signature = DataInfo.TeamEvent.TeamInfo.Introduce;
                                        if (!string.IsNullOrEmpty(group.Signature))
                                        {
                                            group.Signature = group.Signature.Replace("\n", "");
                                        }
                                        group.GroupID = DataInfo.TeamEvent.TeamInfo.TeamId;
                                        group.CreateUserID = DataInfo.TeamEvent.TeamInfo.OwnerId;
                                        group.UserCount = DataInfo.TeamEvent.TeamInfo.MembersCount;
                                        if (!_GroupList.ContainsKey(group.GroupID))
                                        {
                                            _GroupList.Add(group.GroupID, group);
                                        }
                                        NIM.Team.TeamAPI.QueryTeamMembersInfo(DataInfo.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
                                        // The session type comes from the base message, as in the
                                        // P2P custom case.
                                        this.HandleInformation(_talkid, _sendid, Convert.ToInt16(message.SessionType), dttime5, content5, message);
                                    }));
                                });
                            }
                            else
                            {
                                // Known team: the placeholder is shown immediately.
                                this.HandleInformation(_talkid, _sendid, Convert.ToInt16(message.SessionType), dttime5, content5, message);
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures raised inline are logged, as a fixed prefix plus the exception
                // message. The message that caused the failure is not retried or shown.
                Logger.Write("处理最近会话失败" + ex.Message);
            }
        }
    }
}
