/*
 * Keeps the main IM form's recent-contact and group lists in step with NIM events and drives group
 * creation. Query results update the local user store, _GroupList, _RecentList and the signed-in
 * user. Incoming messages are handled as recalls or forwarded to DealRecentEventMessage. The
 * ChatListBox helpers build ChatListSubItem rows, with the user helpers using item 0 and the group
 * helpers item 1, and move a conversation to the top when its last message changes. Group creation
 * alternates between an info form and an invite form, then queries name cards and station online
 * status to compose the notice before TeamAPI.CreateTeam.
 */
using ESBasic;
using ESBasic.ObjectManagement.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Cef.Core;
using NORRAREL.SecurityCenter.Core;
using NIM.Team;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Core;
using System.Drawing;
using CCWin.SkinControl;
using NIM;
using NORRAREL.Framework.Client.IM.Properties;
using System.Reflection;
using DevExpress.XtraEditors;
using C5.CRM.Service.Contract.Model;

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCWin.CCSkinMain, ITwinkleNotifySupporter
    {
        #region 消息句柄补充
        
        #region 最近联系人相关
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRecentUserList(List<NIM.User.UserNameCard> cardlist)
        {
            // Null or empty lists return before any work is handed to _actionWrapper.
            if (cardlist == null||cardlist.Count<=0)//
            {
                return;
            }            
            _actionWrapper.InvokeAction(() =>
            {
                if (cardlist != null && cardlist.Count > 0)
                {
                    DataInit.UpdateOrInsertUserList(cardlist);//维护数据库产品级用户列表
                }
                
            });
        } 
        #endregion
        #region 群组相关
        /// <summary>
        /// Builds a new NorrarelGroup for each team and stores it with the indexer. Unlike the
        /// message handlers, this replaces any existing entry for the same id instead of keeping
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTeamList(List<NIMTeamInfo> teamlist)
        {
            if (teamlist == null||teamlist.Count<=0)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {               
                foreach (var t in teamlist)
                {
                    NorrarelGroup group = new NorrarelGroup(t.TeamID);
                    group.CreateTime = t.CreateTime;
                    group.Creator = t.Creator;
                    group.DisplayName = t.Name;
                    group.HeadImage = IMFormUtils.BuildTeamHeadPicStringByTeamID(t.TeamID, t.TeamIcon);
                    group.ManageType = t.ManageType;
                    group.MemberNotify = t.MemberNotify;
                    group.TeamType = t.TeamType;
                    group.UserCount = t.MemberCount;
                    group.Signature = t.Memo;
                    // A null or empty memo gets a fixed placeholder notice text instead.
                    if (string.IsNullOrEmpty(t.Memo))
                    {
                        group.Signature = "暂无群公告";
                    }
                    _GroupList[t.TeamID] = group;
                }

            });

        }
        #endregion
        #region 用户名片相关
        /// <summary>
        /// Handles the name card of a message sender. Only a card whose UserId equals sendID is
        /// cached, has its chat info updated and gets a chat form opened. Any other card is
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitUseByID(NIM.User.UserNameCard card, string sendID, DateTime dttime, object content,NIM.NIMIMMessage msg)
        {
            if (card == null)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {
                NorrarelUser user;
                if (card != null && card.UserId == sendID)//是与我聊天好友的信息资料
                {
                    if (string.IsNullOrEmpty(card.Name))
                    {
                        // A card without a name shows the sender id as its name.
                        card.Name = sendID;
                    }
                    user = new NorrarelUser(card);//获取初始化YtoUser
                    // An already cached user is kept; the new NorrarelUser is stored only when the
                    // id is new.
                    if (!_RecentList.ContainsKey(sendID))
                    {
                        _RecentList.Add(sendID, user);
                    }
                    // Because sendID is now in _RecentList, CreateNewChatForm takes its local
                    // branch and opens the merge form without another online query, provided
                    // sendID has no '@' part.
                    UpDateFormInfo(sendID, dttime, content ,msg);//更新本地的聊窗资料
                    CreateNewChatForm(sendID);
                }
            });

        }
        /// <summary>
        /// Overload used after a name-card query. A matching card for a known user only refreshes
        /// that user's row in chatListHistory and leaves the cached entry as it is. A matching card
        /// for a new user only adds it to _RecentList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitUseByID(NIM.User.UserNameCard card, string infoid)
        {
            if (card == null)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {
                NorrarelUser user;
                if (card != null && card.UserId == infoid)//是与我聊天好友的信息资料
                {
                    user = new NorrarelUser(card);//获取初始化YtoUser
                    if (_RecentList.ContainsKey(infoid))
                    {
                        UpdateRecentUser(chatListHistory, user);
                    }
                    else
                    {
                        _RecentList.Add(infoid, user);//不存在最近联系人内，则将这个人像最近联系人读取里面添加
                    }                    
                }
            });

        }
        /// <summary>
        /// Replaces userme only when the card belongs to the signed-in user; userme must already be
        /// set, since its UserID is read for the comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitUseme(NIM.User.UserNameCard card)
        {
            if (card == null)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {
                NorrarelUser user;
                if (card.UserId == userme.UserID)//是我的用户信息
                {
                    user = new NorrarelUser(card);//初始化YtoUser
                    userme = user;//我的资料
                }
            });
        }
        #endregion
        #region 群组创建相关
        /// <summary>
        /// Both create callbacks ask for the team info online and differ only in the handler that
        /// receives it: OnQueryTeamInfo here, OnAutoQueryTeamInfo in the automatic path below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnCreateGroup(string teamid)
        {
            if (string.IsNullOrEmpty(teamid))
            {
                return;
            }
            // An empty or null team id returns above without any online query.
            NIM.Team.TeamAPI.QueryTeamInfoOnline(teamid, new TeamChangedNotificationDelegate(this.OnQueryTeamInfo));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnAutoCreateGroup(string teamid)
        {
            if (string.IsNullOrEmpty(teamid))
            {
                return;
            }
            NIM.Team.TeamAPI.QueryTeamInfoOnline(teamid, new TeamChangedNotificationDelegate(this.OnAutoQueryTeamInfo));
        }
        
        /// <summary>
        /// Keeps a single invite form under key "0" in inviteFormManager; a later call brings the
        /// existing form forward and focuses it instead of opening another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnNextCreateGroup(NorrarelGroup groupTmp)
        {
            if (groupTmp==null)
            {
                return;
            }
            try
            {
                var groupInviteForm = inviteFormManager.GetForm("0");
                if (groupInviteForm == null)
                {
                    // The form goes to the left of the chat list: x is the list's screen x minus
                    // 432 and a 5-pixel gap. For a list at screen x 300, x becomes -137, so the
                    // form is placed 5 pixels right of this form instead. y is the client area's
                    // screen offset plus 150.
                    var _point = this.PointToScreen(this.chatListHistory.Location);
                    int y = _point.Y - this.chatListHistory.Location.Y + 150;
                    int x = _point.X - 432 - 5;
                    if (x < 0)
                    {
                        x = this.Right + 5;
                    }
                    groupInviteForm = new InviteGroupForm(this.userme, groupTmp, new System.Drawing.Point(x, y), this._RecentList);
                    // Finishing in the invite form leads to OnCreateGroup and going back leads to
                    // OnBackCreateGroup, so the invite form and the info form call each other
                    // through these events.
                    groupInviteForm.CompleteCreateGroup += new ESBasic.CbGeneric<string>(this.OnCreateGroup);
                    groupInviteForm.BackCreateGroup += new ESBasic.CbGeneric<NorrarelGroup>(this.OnBackCreateGroup);
                    inviteFormManager.Add(groupInviteForm);
                    groupInviteForm.BringToFront();
                    groupInviteForm.Show();
                    return;
                }
                groupInviteForm.BringToFront();
                groupInviteForm.Focus();
                return;
            }
            catch (Exception ex)
            {
                Logger.Write("获取群组的临时ID失败！" + ex.Message);
            }
          
        }
        /// <summary>
        /// Counterpart of OnNextCreateGroup. It keeps one info form under key "0" in
        /// userInformationFormManager and places it by the same left-or-right rule. The form's
        /// NextCreateGroup event leads back to the invite form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnBackCreateGroup(NorrarelGroup groupTmp)
        {
            if (groupTmp == null)
            {
                return;
            }
            try
            {
                var upinfoForm = userInformationFormManager.GetForm("0");
                if (upinfoForm == null)
                {
                    var _point = this.PointToScreen(this.chatListHistory.Location);
                    int y = _point.Y - this.chatListHistory.Location.Y + 150;
                    int x = _point.X - 432 - 5;
                    if (x < 0)
                    {
                        x = this.Right + 5;
                    }
                    upinfoForm = new UpDateInformationForm(new Point(x, y), userme, groupTmp);
                    upinfoForm.NextCreateGroup += new ESBasic.CbGeneric<NorrarelGroup>(this.OnNextCreateGroup);            
                    userInformationFormManager.Add(upinfoForm);
                    upinfoForm.BringToFront();
                    upinfoForm.Show();
                    return;
                }
                upinfoForm.BringToFront();
                upinfoForm.Focus();
                return;
            }
            catch (Exception ex)
            {
                Logger.Write("获取群组的临时ID失败！" + ex.Message);
            }
        }
        #endregion
        #region 聊天室相关
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSessionInviteNotify(long channel_id,string uid,int mode,long time,string custom_info)
        {
            _actionWrapper.InvokeAction(() =>
            {
                // Asks for the inviting user's name card online; InitUserInfomation handles the
                // reply.
                NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { uid }, new NIM.User.GetUserNameCardResultDelegate(InitUserInfomation));
            });
        }
        #endregion
        #region 消息接收
        /// <summary>
        /// 接收消息通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReceiveMessage(object sender, NIM.NIMReceiveMessageEventArgs args)
        {    
           // Every received message goes through ReceiveMessageSync, which hands the work to
           // _actionWrapper.
           ReceiveMessageSync(args);
        }
        /// <summary>
        /// 同步消息接收
        /// </summary>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiveMessageSync( NIM.NIMReceiveMessageEventArgs args)
        {
            _actionWrapper.InvokeAction(() =>
            {
                try
                {
                    // Type 5 is treated as a recall; every other type goes to
                    // DealRecentEventMessage.
                    switch (args.MessageType)
                    { 
                        case 5://消息已召回
                            if (args.Extension != null)
                            {
                                string talkID = args.SenderID;
                                // A recall counts as a group recall when SenderID is a known group
                                // id in _GroupList.
                                bool isGroup = _GroupList.ContainsKey(talkID);
                                // Each extension entry stands for one recalled message, so several
                                // entries give several notices and several removals from the chat
                                // form.
                                foreach (var item in args.Extension)
                                {
                                    string RevertedMessageID = item.Value;//撤回消息的客户端自定义id
                                    string RevertedClientID = item.Key;//撤回消息的唯一id
                                    if (isGroup)
                                    {
                                        NorrarelGroup group;
                                        if (_GroupList.TryGetValue(talkID, out group))
                                        {
                                            // In a group, SenderName is looked up in _RecentList
                                            // to name who recalled; an unknown sender gets a
                                            // generic notice text.
                                            if (_RecentList.ContainsKey(args.SenderName))
                                            {
                                                HandleSysInformation(args.SenderID, _RecentList[args.SenderName].DisplayName + "撤回了一条消息");
                                            }
                                            else
                                            {
                                                HandleSysInformation(args.SenderID, "对方撤回了一条消息");
                                            }
                                            // A null group form throws here; the catch below logs
                                            // it and the remaining extension entries are not
                                            // processed.
                                            group.form.LostTheMessage(talkID, args.SenderName, RevertedMessageID);
                                        }
                                    }
                                    else
                                    {
                                        NorrarelUser friend;
                                        // Outside groups, only recalls from senders already in
                                        // _RecentList are handled; recalls from unknown senders
                                        // are ignored.
                                        if (_RecentList.TryGetValue(args.SenderID, out friend))
                                        {
                                            friend.form.LostTheMessage(talkID, args.SenderName, RevertedMessageID);
                                            HandleSysInformation(args.SenderID, _RecentList[args.SenderID].DisplayName + "撤回了一条消息");
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            DealRecentEventMessage(args);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("接收消息句柄发生异常:" + ex.Message);
                }
            });
        }
       #endregion
        #region 消息提醒处理
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleSysInformation(string UserID, string text)
        {
        }
        /// <summary>
        /// Routes by informationType: 0 pushes a friend message and 1 a group message to
        /// notifyIcon. Any other value reposts the call with BeginInvoke when it runs off the
        /// control's thread, and otherwise does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleInformation(string TalkID, string SendID, int informationType, DateTime time, object tag, NIMIMMessage msg)
        {
            if (informationType == 0)
            {
                this.notifyIcon.PushFriendMessage(TalkID, SendID, informationType, time, tag, msg);
                return;
            }
            if (informationType == 1)
            {
                this.notifyIcon.PushGroupMessage(TalkID, SendID, informationType, time, tag, msg);
                return;
            }
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new CbGeneric<string, string, int, DateTime, object, NIMIMMessage>(this.HandleInformation), new object[] { TalkID, SendID, informationType, time, tag, msg });
            }
        } 
        #endregion

        #endregion
        #region 用户列表维护函数
        /// <summary>
        /// 向最近联系人列表添加新用户
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="userid"></param>
        /// <param name="insertIndex"></param>
        /// <param name="UserOrGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddEmptyUser(ChatListBox listbox, string userid, int insertIndex,int UserOrGroup)
        {
            // Inserts a placeholder row that holds only the user id as NicName, an offline status
            // and blank text. UserOrGroup picks the list item and insertIndex the position. Any
            // exception from the insert is caught and logged.
            try
            {
                ChatListSubItem user = new ChatListSubItem();
                user.ID = 0;
                user.DisplayName = "";//人名                
                user.IsTwinkle = false;
                user.NicName = userid;
                user.PersonalMsg = "";
                user.Status = ChatListSubItem.UserStatus.Offline;
                //插入最近联系人列表
                listbox.Items[UserOrGroup].SubItems.Insert(insertIndex, user);               
            }
            catch (Exception ex)
            {
                Logger.Write("AddEmptyUser错误！" + ex.Message);
            }
        }
        /// <summary>
        /// 更新最近联系人，历史会话列表
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRecentUser(ChatListBox listbox, NorrarelUser user)
        {
            // Builds a replacement row for a user and swaps it in at the position of the existing
            // row with the same NicName; if no row matches, nothing changes.
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = user.HeadImage;//头像地址
                user_new.DisplayName = user.DisplayName;
                // A non-empty stationName takes the place of the display name; NicName is set the
                // same way in both branches.
                if (!string.IsNullOrEmpty(user.stationName))
                {
                    user_new.DisplayName = user.stationName;
                    user_new.NicName = user.NicName;
                }
                else
                {
                    user_new.DisplayName = user.DisplayName;
                    user_new.NicName = user.NicName;
                }
                if (!string.IsNullOrEmpty(user.Role))
                {
                    // Role text longer than 18 characters is cut to 18 and given "...". A
                    // 25-character role shows its first 18 characters followed by "...". An empty
                    // role leaves PersonalMsg unset.
                    if (user.Role.Length > 18)
                    {
                        user_new.PersonalMsg = user.Role.Substring(0, 18) + "...";
                    }
                    else
                    {
                        user_new.PersonalMsg = user.Role;
                    }
                }                
                user_new.Status = user.status;
                // Only the first row with a matching NicName is replaced; any further matches stay
                // as they are.
                ChatListSubItem[] subList = listbox.GetSubItemsByNicName(user.NicName);
                if (subList != null && subList.Length > 0)
                {
                    ChatListSubItem subtemp = subList[0];
                    // The index is read from chatListHistory's item 0, the list this method is
                    // given at its shown call.
                    int index = chatListHistory.Items[0].SubItems.IndexOf(subtemp);
                    listbox.Items[0].SubItems.Insert(index, user_new);//插入最近联系人队列中                    
                    // Inserting at the old index pushes the old row down one place, so removing it
                    // afterwards leaves the new row exactly where the old one was.
                    subtemp.OwnerListItem.SubItems.Remove(subtemp);//从历史会话队列中删除
                }
            }
            catch (Exception ex)
            {
                Logger.Write("更新最近联系人列表出错：" + ex.Message);
            }

        }
        /// <summary>
        /// 更新最近联系人，历史会话列表使用的是group
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="group"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateTeamInfo(ChatListBox listbox, NorrarelGroup group)
        {
            // Group version of the swap: a fresh row built from group replaces the matching row in
            // item 1 at the same position.
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = group.HeadImage;//头像地址      
                user_new.DisplayName = group.DisplayName;
                user_new.IsTwinkle = false;
                // The member count is shown in place of a nickname; a group with 12 members gets
                // "12成员".
                user_new.NicName = Convert.ToString(group.UserCount) + "成员";
                // Convert.ToUInt32 needs GroupID to be a numeric string within the uint range;
                // anything else throws and is only logged by the catch.
                user_new.ID = Convert.ToUInt32(group.GroupID);
                user_new.PersonalMsg = group.Signature;
                user_new.Status = ChatListSubItem.UserStatus.Group;
                ChatListSubItem[] subList = listbox.GetSubItemsByNicName(group.GroupID);
                if (subList != null && subList.Length > 0)
                {
                    ChatListSubItem subtemp = subList[0];
                    int index = chatListHistory.Items[1].SubItems.IndexOf(subtemp);
                    listbox.Items[1].SubItems.Insert(index, user_new);//插入最近联系人队列中
                    subtemp.OwnerListItem.SubItems.Remove(subtemp);//从历史会话队列中删除
                }
            }
            catch (Exception ex)
            {
                Logger.Write("更新最近联系人列表出错：" + ex.Message);
            }
        }
        /// <summary>
        /// Same swap as UpdateTeamInfo, but it finds the old row by its numeric ID, the field the
        /// group AddRecentUser fills, and repaints the list afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AfterUpdateTeamInfo(ChatListBox listbox, NorrarelGroup group)
        {
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = group.HeadImage;//头像地址      
                user_new.DisplayName = group.DisplayName;
                user_new.IsTwinkle = false;
                user_new.NicName = Convert.ToString(group.UserCount) + "成员";
                user_new.ID = Convert.ToUInt32(group.GroupID);
                user_new.PersonalMsg = group.Signature;
                user_new.Status = ChatListSubItem.UserStatus.Group;
                ChatListSubItem[] subList = listbox.GetSubItemsById(Convert.ToUInt32(group.GroupID));
                if (subList != null && subList.Length > 0)
                {
                    ChatListSubItem subtemp = subList[0];
                    int index = chatListHistory.Items[1].SubItems.IndexOf(subtemp);
                    listbox.Items[1].SubItems.Insert(index, user_new);//插入最近联系人队列中
                    subtemp.OwnerListItem.SubItems.Remove(subtemp);//从历史会话队列中删除
                    listbox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("更新最近联系人列表出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 添加最近联系人
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRecentUser(ChatListBox listbox, NorrarelUser user, int insertIndex)
        {
            // Inserts a user row into item 0 at insertIndex and repaints. It then subscribes to
            // NIM events for the user's NicName. OnSubscribeCompleted receives the subscription
            // result.
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = user.HeadImage;//头像地址
                user_new.ID = 0;
                user_new.DisplayName = user.DisplayName;//人名                
                user_new.IsTwinkle = false;
                if (!string.IsNullOrEmpty(user.stationName))
                {
                    user_new.DisplayName = user.stationName;
                    user_new.NicName = user.NicName;
                }
                else
                {
                    user_new.DisplayName = user.DisplayName;
                    user_new.NicName = user.NicName;//UserID
                }
                if (!string.IsNullOrEmpty(user.Role))
                {
                    if (user.Role.Length > 18)
                    {
                        user_new.PersonalMsg = user.Role.Substring(0, 18) + "...";
                    }
                    else
                    {
                        user_new.PersonalMsg = user.Role;
                    }
                }                                
                user_new.Status = user.status;
                //插入最近联系人列表
                listbox.Items[0].SubItems.Insert(insertIndex, user_new);
                listbox.Invalidate();
                // The duration argument is 3 * 24 * 60 * 60 = 259,200, with sync-type
                // subscription; a failure here is logged after the row has already been inserted.
                NIM.NIMSubscribeApi.Subscribe(1, 3 * 24 * 60 * 60, NIM.NIMEventSubscribeSyncEventType.kNIMEventSubscribeSyncTypeSync, new List<string> { user.NicName }, OnSubscribeCompleted);
            }
            catch (Exception ex)
            {
                Logger.Write("AddRecentUser错误！" + ex.Message);
            }
        }

        /// <summary>
        /// 添加最近联系人(群组)
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="group"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRecentUser(ChatListBox listbox, NorrarelGroup group, int insertIndex)
        {
            // Group rows go into item 1 with the numeric group id as ID, which RemoveUser,
            // LastWordChanged and AfterUpdateTeamInfo use to find them again; groups get no event
            // subscription.
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = group.HeadImage;//头像地址
                user_new.ID = Convert.ToUInt32(group.GroupID);
                user_new.DisplayName = group.DisplayName;//人名                
                user_new.IsTwinkle = false;
                user_new.NicName = Convert.ToString(group.UserCount) + "成员";
                user_new.PersonalMsg = group.Signature;
                user_new.Status = ChatListSubItem.UserStatus.Group;
                //插入最近联系人列表
                listbox.Items[1].SubItems.Insert(insertIndex, user_new);//插入到群组最近联系人队列
                listbox.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("添加最近联系人(群组)错误！" + ex.Message);
            }
        }

        /// <summary>
        /// 将搜索出来的结果添加至历史会话与最近联系人列表前面
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        /// <param name="insertIndex">插入位置</param>
        /// <param name="itemIndex">插入item</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSearchUser(ChatListBox listbox, NorrarelUser user, int insertIndex,int itemIndex)
        {
            // For itemIndex 0 the row shows the signature and a NicName made of NicName followed
            // by UserID, so "ab" and "42" give "ab42". For other items the message is blank and
            // NicName is kept as it is.
            try
            {
                ChatListSubItem user_new = new ChatListSubItem();
                user_new.HeadImage = user.HeadImage;//头像地址
                user_new.ID = 0;
                user_new.DisplayName = user.DisplayName;//人名                
                user_new.IsTwinkle = false;
                if (itemIndex==0)
                {
                    user_new.PersonalMsg = user.Signature;
                    user_new.NicName = user.NicName + user.UserID ;
                }
                else
                {
                    user_new.PersonalMsg = "";
                    user_new.NicName = user.NicName;//UserID
                }
                user_new.Status = user.status;
                //插入最近联系人列表
                listbox.Items[itemIndex].SubItems.Insert(insertIndex, user_new);
                listbox.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("AddRecentUser错误！" + ex.Message);
            }
        }

        /// <summary>
        /// 删除最近联系人中的一个人
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUser(ChatListBox listbox, NorrarelUser user)
        {
            try
            {
                // User rows are found by NicName equal to the UserID; only the first match is
                // removed and the list repainted.
                ChatListSubItem[] sublist = listbox.GetSubItemsByNicName(user.UserID);
                if (sublist != null && sublist.Length > 0)
                {
                    ChatListSubItem subtemp = sublist[0];

                    subtemp.OwnerListItem.SubItems.Remove(subtemp);
                    listbox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("RemoveUser" + ex.Message);
            }
        }
        /// <summary>
        /// 从列表中删除user
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUser(ChatListBox listbox, NorrarelGroup user)
        {
            try
            {
                // Group rows are found by numeric id; a non-numeric GroupID throws and is only
                // logged.
                ChatListSubItem[] sublist = listbox.GetSubItemsById(Convert.ToUInt32(user.GroupID));
                if (sublist != null && sublist.Length > 0)
                {
                    ChatListSubItem subtemp = sublist[0];

                    subtemp.OwnerListItem.SubItems.Remove(subtemp);
                    listbox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("从列表中删除user" + ex.Message);
            }
        }
        /// <summary>
        /// 最后一句话已经改变
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LastWordChanged(ChatListBox listbox, NorrarelUser user)
        {
            try
            {
                // Moves the conversation to the top of its own list item by removing the row and
                // inserting it at position 0 of the same item.
                ChatListSubItem[] sublist = listbox.GetSubItemsByNicName(user.UserID);
                if (sublist != null && sublist.Length > 0)
                {
                    ChatListSubItem subtemp = sublist[0];

                    subtemp.OwnerListItem.SubItems.Remove(subtemp);
                    subtemp.OwnerListItem.SubItems.Insert(0, subtemp);
                }
                else
                {
                    // With no existing row, a new one is added at position 0 through
                    // AddRecentUser, which also subscribes to the user's events.
                    AddRecentUser(listbox, user, 0);
                }
                listbox.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("LastWordChanged" + ex.Message);
            }
        }
        /// <summary>
        /// 最后一句话改变
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="group"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LastWordChanged(ChatListBox listbox, NorrarelGroup group)
        {
            try
            {
                // Same move-to-top for groups, looked up by numeric id; a missing row is added at
                // the head of item 1 instead.
                ChatListSubItem[] sublist = listbox.GetSubItemsById(Convert.ToUInt32(group.GroupID));
                if (sublist != null && sublist.Length > 0)
                {
                    ChatListSubItem subtemp = sublist[0];

                    subtemp.OwnerListItem.SubItems.Remove(subtemp);
                    subtemp.OwnerListItem.SubItems.Insert(0, subtemp);
                }
                else
                {
                    AddRecentUser(listbox, group, 0);
                }
                listbox.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("最后一句话改变 错误" + ex.Message);
            }
        }
        /// <summary>
        /// 更新最后的到达时间
        /// </summary>
        /// <param name="isGroup"></param>
        /// <param name="friendOrGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void form_LastWordChanged(bool isGroup, string friendOrGroup)
        {
            // isGroup chooses between _GroupList and _RecentList. An id missing from the chosen
            // dictionary throws KeyNotFoundException, which is logged, and no row moves.
            try
            {
                if (isGroup)//如果是群ID
                {
                    NorrarelGroup group = _GroupList[friendOrGroup];
                    LastWordChanged(this.chatListHistory, group);//改变它的最后到达时间
                }
                else
                {
                    NorrarelUser user = _RecentList[friendOrGroup];
                    LastWordChanged(this.chatListHistory, user);//改变它的最后到达时间
                }
            }
            catch (Exception ex)
            {
                Logger.Write("更新最后的到达时间错误！" + ex.Message);
            }
            
        }
        #endregion
        #region 窗体相关
        #region 会话相关
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FormLastRead(string userid, long timestamp)
        {
            try
            {
                _actionWrapper.InvokeAction(() =>
                {
                    NIM.NIMIMMessage cMsg = null;
                    //更新
                    NIM.NIMSessionApi.GetByID(userid, cMsg);   
                });
            }
            catch (Exception ex)
            {
                Logger.Write("会话相关发生错误！" + ex.Message);
            }

        } 
        #endregion
        /// <summary>
        /// 新起聊天窗口
        /// </summary>
        /// <param name="friendID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNewChatForm(string friendID)
        {
            // friendID may carry a second id after '@'. "u1@x9" opens a chat with u1 and appends
            // x9 to the merge form. With no '@' the extra id stays empty and nothing is appended.
            string _infoID = "";
            try
            {
                string[] ids = friendID.Split('@');
                string userid = ids[0];//查询的好友ID
                if (ids.Length > 1)
                {
                    _infoID = ids[1];
                }

                // A chat with the signed-in user's own id is not opened.
                if (userid == userme.UserID)//自己则直接返回
                {
                    return;
                }
                // Unknown users are fetched online first. The form opens from the callback only
                // when the returned card matches userid, and on that path it is not focused.
                if (!_RecentList.ContainsKey(userid))//不存在则从网上查询用户信息
                {
                    NIM.User.UserAPI.QueryUserNameCardOnline(new List<string> { userid }, new NIM.User.GetUserNameCardResultDelegate((card, id) =>
                    {
                         _actionWrapper.InvokeAction(() =>
                         {
                             if (card != null && card.UserId == userid)//是与我聊天好友的信息资料
                             {
                                 NorrarelUser user = new NorrarelUser(card);//获取初始化YtoUser
                                 // Indexer assignment, so an entry added meanwhile by another path
                                 // is overwritten instead of throwing.
                                 _RecentList[userid] = user;
                                 ChatFormMerge formmerge = GetMergeForm(userid);
                                 if (_infoID!="")
                                 {
                                     formmerge.AppendInfoId(_infoID,userid);
                                 }
                             }
                         });
                    
                    }));
                }
                else
                {
                    // A known user opens the merge form at once, gets the extra id appended if
                    // present, and is focused.
                    ChatFormMerge mergeForm = GetMergeForm(userid);
                    if (_infoID != "")
                    {
                        mergeForm.AppendInfoId(_infoID,userid);
                    }
                    mergeForm.Focus();
                }                
            }
            catch (Exception ex)
            {
                Logger.Write("创建新的聊天窗口时出错啦！" + ex.Message);
            }
        }
        #endregion
        #region 群组相关
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNewTeam(object[] groupUser)
        {
            try
            {                
                // groupUser is read by position: [0] name, [1] memo, [2] member list, [3]
                // station-to-org map. An element of another type becomes null through as, and
                // fewer than four elements throws and is logged.
                var id = groupUser[0] as string;
                var memo = groupUser[1] as string;
                var uids = groupUser[2] as List<string>;

                Dictionary<string, string> stationAndOrg = groupUser[3] as Dictionary<string, string>;

                // A non-empty map picks the overload that adds station details to the notice; a
                // null or empty map uses the three-argument overload.
                if (stationAndOrg != null && stationAndOrg.Count > 0)
                {
                    this.CreateNewTeam(id, memo, uids, stationAndOrg);
                }
                else
                {
                    this.CreateNewTeam(id, memo, uids);
                }
                
            }
            catch (Exception ex)
            {
                Logger.Write("根据数组创建群组失败" + ex.Message);
            }
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNewTeam(string groupName,string groupMemo, List<string> UserInfo, Dictionary<string, string> OrgInfo)
        {
            try
            {
                
                // The login name is removed so the count check sees only invitees, then added back
                // so the creator is a member. ["me","a"] becomes ["a"], passes the check, and is
                // sent as ["a","me"]. The caller's list is changed in place.
                string userStationId = AuthManager.AuthUserInfo.StationId;
                UserInfo.Remove(AuthManager.AuthUserInfo.LoginName);
                // A station id containing the ConstHelper marker blocks creation with a notice
                // before the invitee count is checked; both early returns leave the login name
                // removed.
                if (userStationId.Contains(ConstHelper.Const_Station_qTransit))
                {
                    CommonUI.ShowNoticeMessageBox("自由行用户不允许和营业部门直接聊天!");
                    return;
                }
                if (UserInfo.Count < 1)
                {
                    CommonUI.ShowNoticeMessageBox("请邀请用户，在创建群聊");
                    return;
                }                
                UserInfo.Add(AuthManager.AuthUserInfo.LoginName);

                // Name cards are queried for all members, but only a callback whose card is the
                // signed-in user goes on to create the team. Callbacks for other cards do nothing,
                // and the body runs through base.Invoke.
                NIM.User.UserAPI.QueryUserNameCardOnline(UserInfo, (card1,arg2)=>{
                    base.Invoke(new MethodInvoker(delegate
                    {
                        System.Collections.Generic.List<NIM.User.UserNameCard> lstOnlineUser = new System.Collections.Generic.List<NIM.User.UserNameCard>();
                        // Station text is added to the notice only when the login name joined with
                        // "@" and the org code differs from the station id. With "u1" and "A01"
                        // against station "u1@A01", this branch is skipped and the team is created
                        // directly below.
                        if (((card1 != null) && (card1.UserId == AuthManager.AuthUserInfo.LoginName)) && (AuthManager.AuthUserInfo.LoginName + "@" +
AuthManager.AuthUserInfo.OrgCode != AuthManager.AuthUserInfo.StationId))
                        {
                            // Fetches the name card of the login center's station; its Mobile and
                            // Birth fields fill the representative and outlet parts of the notice.
                            NIM.User.UserAPI.QueryUserNameCardOnline(new System.Collections.Generic.List<string> { AuthManager.AuthUserInfo.StationOfLoginCenter }, new NIM.User.GetUserNameCardResultDelegate((card, id) =>
                            {

                                string OrgInfoStr = "";
                                foreach (var item in OrgInfo)
                                {
                                    OrgInfoStr += item.Value+",";
                                }
                                // Org values are joined with commas and the trailing comma is cut.
                                // Values "A" and "B" give "A,B", and an empty map gives "".
                                OrgInfoStr = OrgInfoStr.Length > 0 ? OrgInfoStr.Substring(0, OrgInfoStr.Length - 1) : "";
                                string strStations = "";
                                List<HttpOnlineStatusRespInfo> stationUserLists = this.getStationUser(OrgInfo);
                                if (card != null)
                                {
                                    // A value of "0" in Mobile or Birth leaves that part out; a
                                    // null value adds the label with empty text.
                                    if (card.Mobile != "0")
                                        strStations += "代表：" + ((card.Mobile) != null ? card.Mobile : "") + "  ";

                                    if (card.Birth != "0") strStations += "网点：" + ((card.Birth) != null ? card.Birth : "") + "   ";
                                }

                                if (!string.IsNullOrEmpty(strStations))
                                {
                                    if (strStations.Length > 0)
                                    {
                                        // Without station online data the notice only lists the
                                        // station text. With it, each entry adds
                                        // name:online/total, for example "S1:3/10 ".
                                        if (stationUserLists == null || stationUserLists.Count <= 0)
                                        {
                                            groupMemo += "\n\n \n \n 请注意，本群将显示： " + strStations + " ";
                                        }
                                        else
                                        {
                                            groupMemo += "\n\n请注意，本调查群内会会显示 " + strStations +OrgInfoStr + " 在线用户，请注意";
                                            groupMemo += "\n 网点在线/总人数：\n";
                                            foreach (var lineuser in stationUserLists)
                                            {
                                                groupMemo += lineuser.StatitionName + ":" + lineuser.OnlindUserCount + "/" + lineuser.AllUserCount + " ";
                                            }
                                        }
                                    }
                                }
                                // Creates a Normal team whose members include the creator added
                                // back above; CreateNewTeamCompleted receives the result.
                                NIM.Team.TeamAPI.CreateTeam(groupName, groupMemo, "", NIM.Team.NIMTeamType.Normal, "", UserInfo, "", "", CreateNewTeamCompleted, "");
                            }));
                            return;
                        }
                        if ((card1 != null) && (card1.UserId == AuthManager.AuthUserInfo.LoginName))
                        {
                            NIM.Team.TeamAPI.CreateTeam(groupName, groupMemo, "", NIM.Team.NIMTeamType.Normal, "", UserInfo, "", "", CreateNewTeamCompleted, "");
                        }
                    }));
                });
                
                  
            }
            catch (Exception ex)
            {
                Logger.Write("根据指定参数创建群组失败" + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<HttpOnlineStatusRespInfo> getStationUser(Dictionary<string, string> orgInfo)
        {
            try
            {
                List<HttpOnlineStatusRespInfo> totalUser = new List<HttpOnlineStatusRespInfo>();
                // Loads the IM executable from the relative IM folder and reaches IMFormUtils
                // through reflection; a missing file or type throws and makes this method return
                // null.
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom("IM\\NORRAREL.Framework.Client.IM.exe");
                Type utilsType = assembly.GetType("NORRAREL.Framework.Client.IM.IMFormUtils");
                foreach (var item in orgInfo)
                {
                    // GetOrgIdByCode is invoked as a static method with the station code and an
                    // empty string, and the resulting org id is sent with the code to
                    // GetStationOnlineStatus.
                    var orgId = (string)utilsType.InvokeMember("GetOrgIdByCode", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { item.Key, "" });
                    GetStationOnlineStatus(item.Key, orgId);

                }
                return totalUser;
            }
            catch (Exception ex) 
            {
                Logger.Write("获取网点在线状态异常!" + ex.Message);
                // Any exception gives null, which the notice code above treats like having no
                // station data.
                return null;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<OnlineStatus> GetStationOnlineStatus(string stationCodes1, string stationCodes2)
        {
            try
            {
                string url = "/thc/queryAuthCenter/getStationOnlineStatus";
                // The request goes to the getStationOnlineStatus path under the SC.WebService
                // service address, carrying both codes.
                string webUrl = ServiceConfigs.GetServiceElement("SC.WebService").ServiceAddress + url;
                HttpStationOnlneReqsInfo pPar = new HttpStationOnlneReqsInfo();
                pPar.StationCodes[0] = stationCodes1;
                pPar.StationCodes[1] = stationCodes2;
                BodyResponse<HttpOnlineStatusRespInfo> _result = EncryptHttpHelper.OpenHttpRequest<HttpOnlineStatusRespInfo, HttpStationOnlneReqsInfo>(webUrl, pPar);
                // Only status "1" with non-null data and states yields the list; every other
                // response, and any exception, gives null.
                if (_result != null && _result.status != null && _result.status == "1" && _result.Data != null && _result.Data.OnlineStates != null)
                {
                    return _result.Data.OnlineStates;

                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("获取网点在线状态异常！" + ex.Message);
                return null;
            }
           
        }

        #endregion
    }
}
