/*
 * IM 主窗体中各部分调用而没有写出的方法：托盘图标的支持（ITwinkleNotifySupporter），聊天窗口的打开，
 * 我的名片、会话列表事件、连接状态、系统通知弹窗和退出。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using NIM;
using NIM.Team;
using NIM.User;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {
        #region ITwinkleNotifySupporter 成员

        /// <summary>
        /// Friend and group chats share one merged window, so both GetChatForm and GetChatGroupForm
        /// go through GetMergeForm. That call opens or reuses the window and returns it typed as
        /// the interface the tray icon asks for.
        /// </summary>
        public IChatForm GetChatForm(string friendID)
        {
            return GetMergeForm(friendID);
        }

        /// <summary>
        /// Returns null unless the merged window is alive and already holds a chat for this ID. It
        /// never creates a window.
        /// </summary>
        public IChatForm GetExistedChatForm(string friendID)
        {
            return GetExistedMergeForm(friendID);
        }

        public IChatGroupForm GetChatGroupForm(string groupID)
        {
            return GetMergeForm(groupID);
        }

        public IChatGroupForm GetExistedChatGroupForm(string groupID)
        {
            return GetExistedMergeForm(groupID);
        }

        /// <summary>
        /// Falls back to the raw ID when the friend is not in _RecentList, so an unknown sender
        /// still gets a label.
        /// </summary>
        public string GetFriendName(string friendID)
        {
            NorrarelUser user;
            return _RecentList.TryGetValue(friendID, out user) ? user.DisplayName : friendID;
        }

        /// <summary>
        /// Same fallback for groups: the ID itself is shown when the group is not in _GroupList.
        /// </summary>
        public string GetGroupName(string groupID)
        {
            NorrarelGroup group;
            return _GroupList.TryGetValue(groupID, out group) ? group.DisplayName : groupID;
        }

        /// <summary>
        /// 新消息提示音
        /// </summary>
        public void PlayAudioAsyn()
        {
            // The sound plays only when SoundChat is exactly "1" or "true". The comparison is
            // case-sensitive, so "True" stays silent. Any exception is logged, not thrown, so a
            // sound failure does not break message handling.
            try
            {
                if (ChatBaseSettings.Singleton.SoundChat == "1" || ChatBaseSettings.Singleton.SoundChat == "true")
                {
                    SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("播放提示音异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 系统通知提示音
        /// </summary>
        public void PlayNotifyAsyn(string musicname)
        {
            // Gated by SoundNotify in the same way as PlayAudioAsyn. The system Exclamation sound
            // is the one played.
            try
            {
                if (ChatBaseSettings.Singleton.SoundNotify == "1" || ChatBaseSettings.Singleton.SoundNotify == "true")
                {
                    SystemSounds.Exclamation.Play();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("播放提示音异常：" + ex.Message);
            }
        }

        /// <summary>
        /// A known user with a head image gets it converted to a 64-pixel icon. Unknown users, or
        /// users without an image, get the default icon.
        /// </summary>
        public Icon GetHeadIcon(string userID)
        {
            NorrarelUser user;
            if (_RecentList.TryGetValue(userID, out user) && user.HeadImage != null)
            {
                return ImageHelper.ConvertToIcon(user.HeadImage, 64);
            }
            return ChatBaseSettings.Singleton.DefaultIcon;
        }

        /// <summary>
        /// Returns the default icon for every status.
        /// </summary>
        public Icon GetStatusIcon(UserStatus status)
        {
            return ChatBaseSettings.Singleton.DefaultIcon;
        }

        /// <summary>
        /// Same rule as GetHeadIcon, applied to _GroupList.
        /// </summary>
        public Icon GetGroupIcon(string groupID)
        {
            NorrarelGroup group;
            if (_GroupList.TryGetValue(groupID, out group) && group.HeadImage != null)
            {
                return ImageHelper.ConvertToIcon(group.HeadImage, 64);
            }
            return ChatBaseSettings.Singleton.DefaultIcon;
        }

        public Icon Icon64
        {
            get { return ChatBaseSettings.Singleton.DefaultIcon; }
        }

        public Icon NoneIcon64
        {
            get { return ChatBaseSettings.Singleton.NoneIcon; }
        }

        #endregion

        #region 聊天窗口

        /// <summary>
        /// 打开与好友或群的聊天（在合并的聊天窗口中），并交给它暂存的消息
        /// </summary>
        public ChatFormMerge GetMergeForm(string friendOrGroupID)
        {
            // The merged window is created lazily and created again once it has been closed and
            // disposed. Handlers are attached only when a new window is made, so a reused window
            // is never subscribed twice.
            if (_frmMerge == null || _frmMerge.IsDisposed)
            {
                _frmMerge = new ChatFormMerge(userme);
                _frmMerge.LastWordChanged += form_LastWordChanged;
                _frmMerge.InviteMember += OnInviteMember;
            }
            NorrarelGroup group;
            NorrarelUser user;
            // Group IDs are checked before friend IDs, so an ID present in both lists opens the
            // group chat.
            if (_GroupList.TryGetValue(friendOrGroupID, out group))
            {
                List<NorrarelUser> members;
                // The member cache is read under locklist, the same lock OnInviteMember takes.
                lock (locklist)
                {
                    _chatGroupuser.TryGetValue(friendOrGroupID, out members);
                }
                _frmMerge.ShowGroupChat(group, members);
                // When no member list is cached, the chat opens with null members and a member
                // query is sent. Its result goes to OnQueryAllTeamMembersInfo.
                if (members == null)
                {
                    TeamAPI.QueryTeamMembersInfo(friendOrGroupID, OnQueryAllTeamMembersInfo);
                }
            }
            else if (_RecentList.TryGetValue(friendOrGroupID, out user))
            {
                _frmMerge.ShowChat(user);
            }
            // An ID found in neither list still shows and activates the window and delivers
            // pending messages, but adds no chat.
            if (!_frmMerge.Visible)
            {
                _frmMerge.Show();
            }
            _frmMerge.Activate();
            // Messages the tray icon is holding for this ID are handed over only after the window
            // is visible and active.
            this.notifyIcon.DeliverUnhandleMessage(friendOrGroupID);
            return _frmMerge;
        }

        /// <summary>
        /// 已打开与好友或群的聊天时为该聊天窗口，否则为 null
        /// </summary>
        public ChatFormMerge GetExistedMergeForm(string friendOrGroupID)
        {
            // Being open is not enough; the window must already contain a chat for this particular
            // ID.
            if (_frmMerge == null || _frmMerge.IsDisposed || !_frmMerge.HasChat(friendOrGroupID))
            {
                return null;
            }
            return _frmMerge;
        }

        /// <summary>
        /// 邀请成员加入已有的群
        /// </summary>
        private void OnInviteMember(string groupID)
        {
            try
            {
                // inviteFormManager keeps at most one invite form per group, so a repeated request
                // only brings the existing form forward.
                var groupInviteForm = inviteFormManager.GetForm(groupID);
                if (groupInviteForm == null)
                {
                    List<NorrarelUser> members;
                    lock (locklist)
                    {
                        _chatGroupuser.TryGetValue(groupID, out members);
                    }
                    // The form is placed 5 pixels right of the main window, level with its top.
                    // With no cached member list, only the current user is passed as a member.
                    groupInviteForm = new InviteGroupForm(this.userme, groupID, new Point(this.Right + 5, this.Top), this._RecentList, members ?? new List<NorrarelUser> { userme });
                    groupInviteForm.CompleteCreateGroup += new ESBasic.CbGeneric<string>(this.OnCreateGroup);
                    inviteFormManager.Add(groupInviteForm);
                    groupInviteForm.Show();
                }
                groupInviteForm.BringToFront();
                groupInviteForm.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("邀请群成员失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 第一次收到某人的消息：加入最近联系人列表，并把消息交给托盘图标
        /// </summary>
        private void UpDateFormInfo(string sendID, DateTime dttime, object content, NIMIMMessage msg)
        {
            // Only a contact already in _RecentList updates the last word in the chat list.
            // HandleInformation receives the message either way, with SessionType narrowed to
            // Int16.
            NorrarelUser user;
            if (_RecentList.TryGetValue(sendID, out user))
            {
                LastWordChanged(this.chatListHistory, user);
            }
            HandleInformation(sendID, msg.SenderID, Convert.ToInt16(msg.SessionType), dttime, content, msg);
        }

        private void InitUserInfomation(UserNameCard card, string id)
        {
            InitUseByID(card, id);
        }

        private void chatListHistory_DoubleClickSubItem(object sender, ChatListEventArgs e, MouseEventArgs es)
        {
            // Double-clicking empty space gives no item and does nothing.
            ChatListSubItem item = e.SelectSubItem;
            if (item == null)
            {
                return;
            }
            string groupID = Convert.ToString(item.ID);
            // Group items carry a numeric ID, and ID 0 never counts as a group. For example, ID
            // 1234 present in _GroupList opens the group chat. Otherwise the NicName, such as
            // "abc", is looked up in _RecentList and opens a friend chat.
            if (item.ID != 0 && _GroupList.ContainsKey(groupID))
            {
                GetMergeForm(groupID);
            }
            else if (_RecentList.ContainsKey(item.NicName))
            {
                CreateNewChatForm(item.NicName);
            }
        }

        private void chatListHistory_MouseEnterHead(object sender, ChatListEventArgs e)
        {
            NorrarelUser user;
            // Hovering an item whose NicName is not a known contact shows no card.
            if (e.MouseOnSubItem == null || !_RecentList.TryGetValue(e.MouseOnSubItem.NicName, out user))
            {
                return;
            }
            // Any previous card is closed first, so at most one card is open.
            if (userInformationForm != null && !userInformationForm.IsDisposed)
            {
                userInformationForm.Close();
            }
            Point point = PointToScreen(chatListHistory.Location);
            // The card goes 245 pixels left of the list's screen position when that stays above
            // zero; otherwise it goes 5 pixels right of the main window. For example, a list at
            // screen X 300 gives X 55, while X 200 gives -45 and falls back to Right + 5. Y
            // follows the mouse.
            int x = point.X - 245 > 0 ? point.X - 245 : Right + 5;
            userInformationForm = new UserInformationForm(user, new Point(x, Control.MousePosition.Y));
            userInformationForm.Show();
        }

        private void chatListHistory_MouseLeaveHead(object sender, ChatListEventArgs e)
        {
            if (userInformationForm != null && !userInformationForm.IsDisposed)
            {
                userInformationForm.Close();
            }
            // Reset to null so the next hover always builds a fresh card.
            userInformationForm = null;
        }

        #endregion

        #region 托盘与窗体

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button opens the main window through ShowForm_Click.
            if (e.Button == MouseButtons.Left)
            {
                ShowForm_Click(sender, e);
            }
        }

        private void imgLogo_Click(object sender, EventArgs e)
        {
            ShowForm_Click(sender, e);
        }

        /// <summary>
        /// 有待处理消息：会话列表中的该项闪烁
        /// </summary>
        private void notifyIcon_UnhandleMessageOccured(UnhandleMessageType type, string friendOrGroupID)
        {
            // The start and the end of an unhandled message both go through _actionWrapper to
            // SetTwinkleState. They differ only in the flag.
            _actionWrapper.InvokeAction(() => SetTwinkleState(type, friendOrGroupID, true));
        }

        private void notifyIcon_UnhandleMessageGone(UnhandleMessageType type, string friendOrGroupID)
        {
            _actionWrapper.InvokeAction(() => SetTwinkleState(type, friendOrGroupID, false));
        }

        private void SetTwinkleState(UnhandleMessageType type, string friendOrGroupID, bool twinkle)
        {
            // Group items are found by numeric ID, so a group ID must parse as UInt32 or Convert
            // throws. Friend items are found by NicName. Every matching item is changed, and
            // Invalidate repaints the list so the new state shows.
            ChatListSubItem[] items = type == UnhandleMessageType.Group
                ? chatListHistory.GetSubItemsById(Convert.ToUInt32(friendOrGroupID))
                : chatListHistory.GetSubItemsByNicName(friendOrGroupID);
            foreach (ChatListSubItem item in items)
            {
                item.IsTwinkle = twinkle;
            }
            chatListHistory.Invalidate();
        }

        #endregion

        #region 我的名片

        /// <summary>
        /// 取到我的云信名片：显示我的名称和签名
        /// </summary>
        private void QueryUserNameCardOnlineCompleted(UserNameCard card, string accountId)
        {
            _actionWrapper.InvokeAction(() =>
            {
                // When the query returns no card, one is built from the account ID and the
                // logged-in user's name, so userme is never left unset.
                if (card == null)
                {
                    card = new UserNameCard { AccountId = accountId, NickName = AuthManager.AuthUserInfo.UserName };
                }
                usermecard = card;
                userme = new NorrarelUser(card);
                labelName.Text = userme.DisplayName;
                // An empty signature falls back to the station name.
                labelSignature.Text = string.IsNullOrEmpty(userme.Signature) ? userme.stationName : userme.Signature;
            });
        }

        #endregion

        #region 连接状态

        private void OnIMDisconnected()
        {
            // Only logs; no reconnect is started here.
            Logger.Write("与云信的连接已断开");
        }

        private void OnAutoReloginFinished(NIMLoginResult loginRes)
        {
            Logger.Write("云信自动重新登录：" + loginRes.Code);
        }

        #endregion

        #region 群

        private void CreateNewTeamCompleted(NIMTeamEventData data)
        {
            // Success passes the new team ID to OnCreateGroup. Failure shows the response code to
            // the user.
            if (data.TeamEvent.ResponseCode == ResponseCode.kNIMResSuccess)
            {
                OnCreateGroup(data.TeamEvent.TeamId);
            }
            else
            {
                CommonUI.ShowNoticeMessageBox("创建群失败，错误码:" + data.TeamEvent.ResponseCode);
            }
        }

        private void OnAutoCreateTeamComplete(NIMTeamEventData data)
        {
            // Same as CreateNewTeamCompleted, except that success goes to OnAutoCreateGroup.
            if (data.TeamEvent.ResponseCode == ResponseCode.kNIMResSuccess)
            {
                OnAutoCreateGroup(data.TeamEvent.TeamId);
            }
            else
            {
                CommonUI.ShowNoticeMessageBox("创建群失败，错误码:" + data.TeamEvent.ResponseCode);
            }
        }

        /// <summary>
        /// 以指定成员创建群
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateNewTeam(string groupName, string groupMemo, List<string> UserInfo)
        {
            try
            {
                // The login name is removed first so Count reflects invitees only, then added back
                // once before creating. For example, ["a","me"] becomes ["a"], passes the check,
                // and is sent as ["a","me"]. The caller's list is changed in place and, on either
                // early return, is left without the login name.
                UserInfo.Remove(AuthManager.AuthUserInfo.LoginName);
                // Users whose StationId contains the qTransit constant are refused before any team
                // is created.
                if (AuthManager.AuthUserInfo.StationId.Contains(ConstHelper.Const_Station_qTransit))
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
                NIM.Team.TeamAPI.CreateTeam(groupName, groupMemo, "", NIM.Team.NIMTeamType.Normal, "", UserInfo, "", "", CreateNewTeamCompleted, "");
            }
            catch (Exception ex)
            {
                Logger.Write("根据指定参数创建群组失败" + ex.Message);
            }
        }

        #endregion

        #region 系统通知

        /// <summary>
        /// 弹出系统通知；点击查看时通知主程序打开对应的页面
        /// </summary>
        private void GetInformationForm(NewNorrarelInformation info, int count, InformationHasRead readrequest)
        {
            // A null notice is ignored.
            if (info == null)
            {
                return;
            }
            // One popup is kept per FormId. The sound and Show happen only when the popup is new;
            // an existing one is just brought forward.
            NewInformationForm form = NewinformationFormManager.GetForm(info.FormId);
            if (form == null)
            {
                form = new NewInformationForm(info, count, readrequest, listsettings);
                // bClose is not passed on. ReceiveNotify is raised only when something is
                // subscribed.
                form.ReturnNotify += (append, msgtype, url, dllname, txtname, bClose) =>
                {
                    if (ReceiveNotify != null)
                    {
                        ReceiveNotify(append, msgtype, url, dllname, txtname);
                    }
                };
                NewinformationFormManager.Add(form);
                PlayNotifyAsyn(info.musicname);
                form.Show();
            }
            form.BringToFront();
        }

        #endregion

        #region 切换账号

        /// <summary>
        /// 切换账号后（主窗体 OnChangeComplete 调用）：清空最近会话，按当前登录账号重新取自己的名片和最近会话
        /// </summary>
        public void refreshIM()
        {
            // Both lookups and every sub-item are cleared, but the list groups stay. The card and
            // the recent sessions are then re-queried, and their results arrive through the
            // callbacks.
            _RecentList.Clear();
            _GroupList.Clear();
            foreach (ChatListItem item in chatListHistory.Items)
            {
                item.SubItems.Clear();
            }
            NIM.User.UserAPI.QueryUserNameCardOnline(new List<string>() { AuthManager.AuthUserInfo.LoginName }, new GetUserNameCardResultDelegate(QueryUserNameCardOnlineCompleted));
            NIM.Session.SessionAPI.QueryAllRecentSession(new NIM.Session.QueryRecentHandler(OnQuerySessionListCompleted));
        }

        /// <summary>
        /// 切换账号后（主窗体 DoOther 调用）：随账号而变的菜单权限和消息推送设置按当前账号重取
        /// </summary>
        public void IMChangeUser()
        {
            // Menu rights are read again from AuthManager for the new account.
            authMenuInfos = AuthManager.AuthMenus;
            HasMessageSettings = false;
        }

        /// <summary>
        /// 打开群聊（主窗体在网页发起群聊时调用，参数为 群ID@运单号）：不在群列表里的群先从网上查询
        /// </summary>
        public void CreateNewTeamChatForm(string groupID)
        {
            // "123@456" gives team ID "123". Input without '@' is used whole.
            string teamId = groupID.Split('@')[0];
            if (_GroupList.ContainsKey(teamId))
            {
                GetMergeForm(teamId);
                return;
            }
            // For an unknown team, the online result goes to OnQueryTeamListInfo first. The chat
            // opens only if _GroupList now contains the ID, so a failed query opens nothing.
            TeamAPI.QueryTeamInfoOnline(teamId, data =>
            {
                OnQueryTeamListInfo(data);
                _actionWrapper.InvokeAction(() =>
                {
                    if (_GroupList.ContainsKey(teamId)) GetMergeForm(teamId);
                });
            });
        }

        /// <summary>
        /// 更新头像（主窗体的个人信息窗体换了图片后调用）：上传图片，把地址写进自己的名片
        /// </summary>
        public void UpdateHeadImage(string filename)
        {
            // IconUrl is set on usermecard, so the card must already have been loaded by
            // QueryUserNameCardOnlineCompleted. Upload and update failures are only logged.
            NIM.Nos.NosAPI.Upload(filename, (rescode, url) =>
            {
                if (rescode != (int)ResponseCode.kResSuccess)
                {
                    Logger.Write("上传头像失败：" + rescode);
                    return;
                }
                usermecard.IconUrl = url;
                UserAPI.UpdateMyCard(usermecard, response =>
                {
                    if (response != ResponseCode.kResSuccess) Logger.Write("更新头像失败：" + response);
                });
            }, null, null);
        }

        #endregion

        #region 退出

        /// <summary>
        /// 退出：登出云信和 IM 服务，隐藏托盘图标
        /// </summary>
        public void IMExit()
        {
            try
            {
                // The semaphore starts at zero, so WaitOne blocks until it is released or 10
                // seconds pass. The remaining logout steps run in either case.
                Semaphore s = new Semaphore(0, 1);
                NIM.ClientAPI.Logout(NIMLogoutType.kNIMLogoutAppExit, r => OnLogoutCompleted(r, s));
                s.WaitOne(TimeSpan.FromSeconds(10));
                OnLogoutFinished();
                NimLogin.LogoutNIM();
                this.notifyIcon.Visible = false;
                this.notifyIcon.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Write("IM退出异常：" + ex.Message);
            }
        }

        #endregion
    }
}
