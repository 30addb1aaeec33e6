/*
 * Handles callbacks and event notifications from the NIM SDK for the chat main form, and keeps the
 * form's shared state in step with them: the recent-contact map _RecentList, the team map
 * _GroupList, the per-team member cache _chatGroupuser and the chatListHistory list control. Team
 * data flows from the session list into online team queries, then into member queries, then into
 * name-card queries, and each stage fills the next map before the UI rows are refreshed. System
 * notifications are parsed, matched against the user's message settings and filtered by
 * permission. They are then queued by subType in _NotifyCountList, and a one-shot 3-second timer
 * hands them to NotifyQueue on the UI thread. Most UI work is marshalled through
 * _actionWrapper.InvokeAction or the form's Invoke.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using NIM;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NIM.Session;
using NIM.User;
using Newtonsoft.Json;
using NIM.Friend;
using NIM.Team;
using DevExpress.Utils;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Notification;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    ///     聊天主界面
    /// </summary>
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {
        /// <summary>
        /// Applies the first message setting whose type equals the notification's msgType, compared
        /// case-insensitively after trimming and limited to settings with remind set, and returns
        /// the same object after changing it. A null return means an exception was logged, and
        /// OnReceivedSysNotification then drops the notification.
        /// </summary>
        private GetSysInformation InitMessageSettings(GetSysInformation sysinfo)
        {
            try
            {
                MessageSettingsInfo settinginfo = null;
                List<MessageSettingsInfo> listsetttingsTemp = listsettings.Where(res => res.type.Trim().Equals(sysinfo.msgType.Trim(), StringComparison.OrdinalIgnoreCase) && res.remind).ToList();
                if (listsetttingsTemp.Count >= 1)
                {
                    settinginfo = listsetttingsTemp[0];
                }
                else
                {
                    // With no matching setting, only offDelay changes: it is scaled from seconds
                    // to milliseconds, so 5 becomes 5000, while offMode, notify4PC and template
                    // keep the values sent in the message.
                    sysinfo.offDelay = sysinfo.offDelay*1000;
                    return sysinfo;
                }
                // The filter above keeps only settings with remind set, so this copy leaves a true
                // flag true; a false flag from the message is never raised here.
                if (sysinfo.notify4PC)
                {
                    sysinfo.notify4PC = settinginfo.remind;
                }

                sysinfo.musicname = settinginfo.sound;
                // The template is only rewritten when the message carries one. The new value is
                // the MsgTemplate.xml path under the application base directory with the setting's
                // template string appended directly after it, with no separator.
                if (!string.IsNullOrEmpty(sysinfo.template))
                {
                    var tmppath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config/templates/MsgTemplate.xml");
                    sysinfo.template = tmppath + settinginfo.template;
                }
                // autoClose selects the closing mode and discards any offDelay the message
                // carried. A negative value gives NotAuto with delay 0, zero gives AutoWithX with
                // delay 0, and a positive value such as 8 gives mode 2 with a delay of 8000 ms.
                if (settinginfo.autoClose < 0)
                {
                    sysinfo.offMode = EnumCloseSigns.NotAuto;
                    sysinfo.offDelay = 0;
                }
                else if (settinginfo.autoClose == 0)
                {
                    sysinfo.offMode = EnumCloseSigns.AutoWithX;
                    sysinfo.offDelay = 0;
                }
                else
                {
                    sysinfo.offMode = 2;
                    sysinfo.offDelay = settinginfo.autoClose*1000;
                }
                return sysinfo;
            }
            catch (Exception ex)
            {
                Logger.Write("IMMainForm.InitMessageSettings消息错误:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Treats result codes 200 and 0 as success and passes the uploaded url to
        /// ChatItemSendingHelper.ImageUpLoadSuccess; any other code calls ImageUploadFaild. Each
        /// static handler is checked for null first, so nothing happens when no sender is waiting.
        /// </summary>
        private void OnUploadImage(int rescode, string url)
        {
            try
            {
                Action action = () =>
                {
                    if (rescode == 200 || rescode == 0)
                    {
                        if (ChatItemSendingHelper.ImageUpLoadSuccess != null)
                        {
                            ChatItemSendingHelper.ImageUpLoadSuccess(url);
                        }
                    }
                    else
                    {
                        if (ChatItemSendingHelper.ImageUploadFaild != null)
                        {
                            ChatItemSendingHelper.ImageUploadFaild();
                        }
                    }
                };
                // Control.Invoke runs the action synchronously on the form's thread and rethrows
                // its exceptions here, so a failing handler is caught and logged instead of
                // escaping the SDK callback.
                Invoke(action);
            }
            catch (Exception ex)
            {
                Logger.Write("IMMainForm.OnUploadImage消息错误:" + ex.Message);
            }
        }

        private void OnUpdateMyCardComplete(NIM.ResponseCode response)
        {
        }

        private void OnMsglogStatusChanged(NIM.ResponseCode res, string result)
        {
            try
            {
                if (res == ResponseCode.kNIMResSuccess)
                {
                    // The result arrives as a JSON array holding one object; turning the brackets
                    // into spaces and trimming leaves the bare object, so "[{...}]" becomes
                    // "{...}" and deserializes into a single HasReadInfo.
                    HasReadInfo hasReadInfo =
                        JsonConvert.DeserializeObject<HasReadInfo>(result.Replace('[', ' ').Replace(']', ' ').Trim());
                    string item_id = hasReadInfo.talk_id;
                    // Receipts are only passed on for conversations present in the recent list,
                    // and only to a merge chat form that already exists; no form is opened for
                    // them.
                    if (!_RecentList.ContainsKey(item_id))
                    {
                        return;
                    }

                    ChatFormMerge existMergeForm = GetExistedMergeForm(item_id);
                    if (existMergeForm != null)
                    {
                        existMergeForm.OnHasReadChanged(hasReadInfo.talk_id, hasReadInfo.msg_timetag);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("IMMainForm.OnMsglogStatusChanged消息错误:" + ex.Message);
            }
        }

        private void OnBatchSubscribedEventChanged(NIM.ResponseCode code, List<NIM.NIMEventInfo> infoList)
        {
            // Forwards each event in the batch with the same response code, one call per event.
            foreach (var info in infoList)
            {
                OnSubscribedEventChanged(code, info);
            }
        }

        private void OnSubscribedEventChanged(NIM.ResponseCode code, NIM.NIMEventInfo info)
        {
            _actionWrapper.InvokeAction(() =>
            {
            });
        }

        private void OnSubscribeCompleted(NIM.ResponseCode code, int type, List<string> failedIDList)
        {
        }

        private void OnUnsubscribeCompleted(NIM.ResponseCode code, int type, List<string> failedIDList)
        {
        }
        private void GetFriendResult(NIMFriends ps)
        {
        }
        private void GetUserRelationCompleted(NIM.ResponseCode code, UserSpecialRelationshipItem[] list)
        {
        }
        private void InitMultipushState(NIM.ResponseCode code, ConfigMultiportPushParam param)
        {
        }
        /// <summary>
        /// Runs on the UI thread and builds recent-list rows from the stored sessions. P2P and team
        /// sessions are counted with separate indexes, so each kind is inserted at its own
        /// positions 0, 1, 2 and so on. The first completion also restores the saved main-form
        /// location.
        /// </summary>
        private void OnQuerySessionListCompleted(int count, SesssionInfoList session)
        {
            if (session == null || session.SessionList == null) return;
            _actionWrapper.InvokeAction(() =>
            {
                int userIndex = 0, groupIndex = 0;
                foreach (SessionInfo info in session.SessionList)
                {
                    if (info.Type == NIMSessionType.kNIMSessionTypeP2P)
                    {
                        // Duplicates are skipped, so a session list that arrives again does not
                        // add a second row for a contact.
                        if (_RecentList.ContainsKey(info.Id)) continue;
                        // This is a placeholder whose names are all the account id. It is shown at
                        // once and replaced when the name card arrives.
                        _RecentList.Add(info.Id, new NorrarelUser { UserID = info.Id, NicName = info.Id, DisplayName = info.Id });
                        AddEmptyUser(chatListHistory, info.Id, userIndex++, 0);
                        // Each contact gets its own online name-card query. The result overwrites
                        // the placeholder in _RecentList and refreshes the row, and it is routed
                        // through _actionWrapper like the rest of this block.
                        UserAPI.QueryUserNameCardOnline(new List<string> { info.Id }, (UserNameCard[] cards) => _actionWrapper.InvokeAction(() =>
                        {
                            foreach (var card in cards)
                            {
                                _RecentList[card.AccountId] = new NorrarelUser(card);
                                UpdateRecentUser(chatListHistory, _RecentList[card.AccountId]);
                            }
                        }));
                    }
                    else if (!_GroupList.ContainsKey(info.Id))
                    {
                        AddEmptyUser(chatListHistory, info.Id, groupIndex++, 1);
                        TeamAPI.QueryTeamInfoOnline(info.Id, OnQueryTeamListInfo);
                    }
                }
                // IsInit makes the location restore happen only once, even when the session list
                // is queried again.
                if (!IsInit)
                {
                    IsInit = true;
                    this.Location = ChatBaseSettings.Singleton.MainFormLocation;
                }
            });
            
        }
        private void OnDeleteRecentSessionComplete(int rescode, SessionInfo result, int totalUnreadCounts)
        {
            if (result == null) return;
            _actionWrapper.InvokeAction(() =>
            {
              
            });
        }
        private void OnSessionChanged(object sender, SessionChangedEventArgs e)
        {
            SessionInfo info = e.Info;
        }
        private void OnDeleteTeamListInfo(NIM.Team.NIMTeamEventData data)
        {
            _actionWrapper.InvokeAction(() =>
            {
            });
        }
        /// <summary>
        /// Removes the first row whose numeric id equals groupid. Convert.ToUInt32 throws for ids
        /// that are not unsigned integers, and that exception is raised inside the wrapped action.
        /// </summary>
        private void OnDeleteTeamListInfo(string groupid)
        {
            _actionWrapper.InvokeAction(() =>
            {
                var itemsById = chatListHistory.GetSubItemsById(Convert.ToUInt32(groupid));
                if (itemsById != null && itemsById.Length > 0)
                {
                    var itemChatGroup = itemsById[0];
                    itemChatGroup.OwnerListItem.SubItems.Remove(itemChatGroup);
                }
            });
         
        }
        /// <summary>
        /// Completes the team placeholder added by OnQuerySessionListCompleted. A team with no
        /// info, or with a member count of zero or less, has its placeholder row removed, looked up
        /// by a nickname equal to the team id. Otherwise the team is stored and shown, and its
        /// member list is requested.
        /// </summary>
        private void OnQueryTeamListInfo(NIM.Team.NIMTeamEventData data)
        {
            if (data.TeamEvent.TeamInfo == null)
            {
                _actionWrapper.InvokeAction(() =>
                {
                    var itemsById = chatListHistory.GetSubItemsByNicName(data.TeamEvent.TeamId);
                    if (itemsById != null && itemsById.Length > 0)
                    {
                        var itemChatGroup = itemsById[0];
                        itemChatGroup.OwnerListItem.SubItems.Remove(itemChatGroup);
                    }
                });
                return;
            }
            if (data.TeamEvent.TeamInfo.MembersCount <= 0)
            {
                _actionWrapper.InvokeAction(() =>
                {
                    var itemsById = chatListHistory.GetSubItemsByNicName(data.TeamEvent.TeamId);
                    if (itemsById != null && itemsById.Length > 0)
                    {
                        var itemChatGroup = itemsById[0];
                        itemChatGroup.OwnerListItem.SubItems.Remove(itemChatGroup);
                    }
                });
                return;
            }
            // This add happens before the UI work and does not check for an existing entry for the
            // same team.
            userTeamList.Add(data.TeamEvent.TeamInfo);
            _actionWrapper.InvokeAction(() =>
            {
                UpdateTeamList(new List<NIMTeamInfo> { data.TeamEvent.TeamInfo });
                // _GroupList is indexed directly after UpdateTeamList, so that call must leave an
                // entry under this team id, or the indexer throws KeyNotFoundException.
                UpdateTeamInfo(chatListHistory, _GroupList[data.TeamEvent.TeamInfo.TeamId]);
                // The member list is handled in OnQueryAllTeamMembersInfo, which can still remove
                // the row again if the current user is not a member.
                TeamAPI.QueryTeamMembersInfo(data.TeamEvent.TeamInfo.TeamId, OnQueryAllTeamMembersInfo);
            });
        }
        /// <summary>
        /// Refreshes a known team from fresh team info: the group entry, its last-message text and
        /// its row. It then re-queries the members and obtains the merge chat form for the group.
        /// Notifications without team info are ignored.
        /// </summary>
        private void OnQueryTeamInfo(NIM.Team.NIMTeamEventData data)
        {
            if (data.TeamEvent.TeamInfo == null)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {
                UpdateTeamList(new List<NIMTeamInfo> { data.TeamEvent.TeamInfo });
                // Like the list path, this relies on UpdateTeamList having put an entry under this
                // team id into _GroupList.
                NorrarelGroup group = _GroupList[data.TeamEvent.TeamInfo.TeamId];
                LastWordChanged(chatListHistory, group);
                AfterUpdateTeamInfo(chatListHistory, group);
                TeamAPI.QueryTeamMembersInfo(group.GroupID, OnQueryAllTeamMembersInfo);
                GetMergeForm(group.GroupID);
            });
        }

        /// <summary>
        /// Callback for automatic team-info queries. It returns early when there is no team info.
        /// </summary>
        private void OnAutoQueryTeamInfo(NIM.Team.NIMTeamEventData data)
        {
            if (data.TeamEvent.TeamInfo == null)
            {
                return;
            }
            _actionWrapper.InvokeAction(() =>
            {
              
            });
        }
        /// <summary>
        /// Decides whether the current user still belongs to the team and then rebuilds the cached
        /// member list from online name cards. The member count and the row are updated, and an
        /// open merge form receives the new members. The data is dropped when the count is zero or
        /// less or the list is null.
        /// </summary>
        public void OnQueryAllTeamMembersInfo(string tid, int memberCount, bool includeUserInfo, NIMTeamMemberInfo[] infoList)
        {
            if (memberCount <= 0 || infoList == null)
            {
                return;
            }

            bool isMember = false;
            foreach (var teamMemberInfo in infoList)
            {
                // The account id is upper-cased and compared exactly with LoginName, so account
                // "abc" matches LoginName "ABC" but not "abc".
                if (teamMemberInfo.AccountId.ToUpper() == AuthManager.AuthUserInfo.LoginName)
                {
                    isMember = true;
                }
            }
            // When the user is not in the returned list, the team's row is removed by numeric id,
            // but the _GroupList and _chatGroupuser entries are left untouched.
            if (!isMember)
            {
                _actionWrapper.InvokeAction(() =>
                {
                    var itemsById = chatListHistory.GetSubItemsById(Convert.ToUInt32(tid));
                    if (itemsById != null && itemsById.Length > 0)
                    {
                        var itemChatGroup = itemsById[0];
                        itemChatGroup.OwnerListItem.SubItems.Remove(itemChatGroup);
                    }
                });
                return;
            }
            List<string> listmember = new List<string>();
            // The action runs synchronously on the form's thread through Invoke. The name-card
            // callback is then routed through _actionWrapper before it touches shared state.
            Action action = delegate
            {
                foreach (var teamMemberInfo in infoList)
                {
                    listmember.Add(teamMemberInfo.AccountId);
                }
                UserAPI.QueryUserNameCardOnline(listmember, (UserNameCard[] cards) => _actionWrapper.InvokeAction(() =>
                {
                    List<NorrarelUser> users = cards.Select(card => new NorrarelUser(card)).ToList();
                    // locklist is the same lock the join notification takes, so a full replacement
                    // and a join merge do not interleave.
                    lock (locklist)
                    {
                        // Assigning through the indexer replaces the whole list, including joiners
                        // merged in by OnTeamEventNotify since the last query.
                        _chatGroupuser[tid] = users;
                    }
                    NorrarelGroup group;
                    if (_GroupList.TryGetValue(tid, out group))
                    {
                        // UserCount is the number of name cards returned, not the memberCount the
                        // SDK reported.
                        group.UserCount = users.Count;
                        AfterUpdateTeamInfo(chatListHistory, group);
                    }
                    ChatFormMerge mergeForm = GetExistedMergeForm(tid);
                    if (mergeForm != null)
                    {
                        mergeForm.UpdateGroupMembers(tid, users);
                    }
                }));
            };
            Invoke(action);

        }
        /// <summary>
        /// Shares the membership test with OnQueryAllTeamMembersInfo. Here the row removal for a
        /// non-member runs directly on the calling thread rather than through _actionWrapper.
        /// </summary>
        public void OnAutoQueryAllTeamMembersInfo(string tid, int memberCount, bool includeUserInfo, NIMTeamMemberInfo[] infoList)
        {
            if (memberCount <= 0 || infoList == null)
            {
                return;
            }

            bool isMember = false;
            foreach (var teamMemberInfo in infoList)
            {
                if (teamMemberInfo.AccountId.ToUpper() == AuthManager.AuthUserInfo.LoginName)
                {
                    isMember = true;
                }
            }
            if (!isMember)
            {
                var itemsById = chatListHistory.GetSubItemsById(Convert.ToUInt32(tid));
                if (itemsById != null && itemsById.Length > 0)
                {
                    var itemChatGroup = itemsById[0];
                    itemChatGroup.OwnerListItem.SubItems.Remove(itemChatGroup);
                }
                return;
            }
            List<string> listmember = new List<string>();
            Action action = delegate
            {
            };
            Invoke(action);
        }
        private void OnFriendChanged(object sender, NIM.Friend.NIMFriendProfileChangedArgs args)
        {
          
        }
        private void OnUserRelationshipSync(object sender, NIM.User.UserRelationshipSyncArgs e)
        {
        }
        private void OnUserRelationshipChanged(object sender, NIM.User.UserRelationshipChangedArgs e)
        {
        }
        private void OnUserNameCardChanged(object sender, NIM.User.UserNameCardChangedArgs e)
        {
        }
        private void SyncMultipushState(NIM.ResponseCode code, ConfigMultiportPushParam param)
        {
        }
        private void OnRecallMessage(NIM.ResponseCode result, RecallNotification[] notify)
        {
        }
        /// <summary>
        /// Dispatches team notifications by type. Invite re-queries the members. Join merges the
        /// operators' name cards into the member cache, and update copies the non-empty team
        /// fields. Leave and accept-invitation remove one member, or the whole team when the
        /// current user is the one removed. Kick removes the team outright. Any other type changes
        /// nothing.
        /// </summary>
        private void OnTeamEventNotify(object sender, NIM.Team.NIMTeamEventArgs e)
        {
            if (e.Data == null) return;
            if (e.Data.TeamEvent == null) return;
            //群通知消息，分为如下几种类型：
            //NIM.Team.NIMNotificationType.kNIMNotificationIdJoinTeam,   //加入群，这里成员发生变化 需要重新获取群成员
            //NIM.Team.NIMNotificationType.kNIMNotificationIdLeaveTeam,  //主动退群，成员发生变化，获取,成员信息会被删除
            //NIM.Team.NIMNotificationType.kNIMNotificationIdUpdateTeam, //群信息修改，更新界面
            //NIM.Team.NIMNotificationType.kNIMNotificationIdKickTeam,   //群成员被踢出群，自己或别人，成员发生变化，获取
            //NIM.Team.NIMNotificationType.kNIMNotificationIdAcceptInvitation//接收加群邀请委托
            if (e.Data.TeamEvent.NotificationType == NIMNotificationType.kNIMNotificationIdInviteTeam)//邀请加入群
            {
                // The refreshed member list goes through OnQueryAllTeamMembersInfo, which also
                // drops the team row if the current user is no longer listed.
                NIM.Team.TeamAPI.QueryTeamMembersInfo(e.Data.TeamEvent.TeamId, OnQueryAllTeamMembersInfo);
            }
            else if (e.Data.TeamEvent.NotificationType == NIM.Team.NIMNotificationType.kNIMNotificationIdJoinTeam)//加入群
            {
                if (string.IsNullOrEmpty(e.Data.TeamEvent.TeamId)) return;
                List<UserNameCard> usercard = e.Data.TeamEvent.OperatorNameCards;
                if (usercard == null) return;
                if (!usercard.Any()) return;
                try
                {
                    List<NorrarelUser> users = new List<NorrarelUser>();
                    foreach (var idInfo in usercard)
                    {
                        // Joiners are built from their name cards: both NicName and UserID hold
                        // the account id, DisplayName holds the nickname, and the status is set to
                        // Online.
                        NorrarelUser user = new NorrarelUser();
                        user.DisplayName = idInfo.NickName;
                        user.NicName = idInfo.AccountId;
                        user.UserID = idInfo.AccountId;
                        user.status = UserStatus.Online;
                        //设置扩充信息
                        if (!string.IsNullOrEmpty(idInfo.ExpandedData))
                        {

                            // ExpandedData must be JSON for GetStationInfo. A parse failure throws
                            // into the catch below, which logs it and drops the whole batch of
                            // joiners.
                            GetStationInfo stationinfo = JsonConvert.DeserializeObject<GetStationInfo>(idInfo.ExpandedData);
                            user.stationName = stationinfo.stationName;
                            user.Role = stationinfo.role;
                        }
                        users.Add(user);
                    }
                    lock (locklist)
                    {
                        // When no member list is cached yet, the joiners alone become the list,
                        // and in that branch the group's UserCount and row are not refreshed.
                        if (!_chatGroupuser.ContainsKey(e.Data.TeamEvent.TeamId))
                        {
                            _chatGroupuser.Add(e.Data.TeamEvent.TeamId, users);
                        }
                        else
                        {
                            List<NorrarelUser> listuser = _chatGroupuser[e.Data.TeamEvent.TeamId];
                            foreach (var userinfo in users)
                            {
                                // Existing entries with the same UserID are removed before the new
                                // one is appended, so joining B and C to [A, B] gives [A, B', C]
                                // with no duplicate ids.
                                if (listuser.FindAll(item => item.UserID == userinfo.UserID).Count > 0)
                                {
                                    listuser.RemoveAll(item => item.UserID == userinfo.UserID);
                                    listuser.Add(userinfo);
                                }
                                else
                                {
                                    listuser.Add(userinfo);
                                }
                            }
                            _chatGroupuser[e.Data.TeamEvent.TeamId] = listuser;

                            // The count is taken from the merged list, so in the example above it
                            // becomes 3.
                            if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                            {
                                var group = _GroupList[e.Data.TeamEvent.TeamId];
                                group.UserCount = _chatGroupuser[e.Data.TeamEvent.TeamId].Count;
                                AfterUpdateTeamInfo(chatListHistory, group);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    NORRAREL.Framework.Core.Logger.Write("JoinTeam通知:" + ex.Message);
                }


            }
            else if (e.Data.TeamEvent.NotificationType == NIM.Team.NIMNotificationType.kNIMNotificationIdUpdateTeam)//修改群信息
            {
                if (string.IsNullOrEmpty(e.Data.TeamEvent.TeamId)) return;
                // Only teams already in _GroupList are updated, and each field is copied only when
                // non-empty, so an empty name, icon or introduction keeps the old value.
                if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                {
                    NorrarelGroup group = _GroupList[e.Data.TeamEvent.TeamInfo.TeamId];
                    if (!string.IsNullOrEmpty(e.Data.TeamEvent.TeamInfo.Name))
                    {
                        group.DisplayName = e.Data.TeamEvent.TeamInfo.Name;
                    }
                    if (!string.IsNullOrEmpty(e.Data.TeamEvent.TeamInfo.TeamIcon))
                    {
                        Image img = null;
                        // The icon string is turned into an image, and a null result falls back to
                        // the default group image.
                        img = GetNIMImage(e.Data.TeamEvent.TeamInfo.TeamIcon);
                        if (img == null)
                        {
                            img = ChatBaseSettings.Singleton.DefaultGroupImage;
                        }
                        group.HeadImage = img;
                    }
                    if (!string.IsNullOrEmpty(e.Data.TeamEvent.TeamInfo.Introduce))
                    {
                        group.Signature = e.Data.TeamEvent.TeamInfo.Introduce;
                        if (!string.IsNullOrEmpty(group.Signature))
                        {
                            // The literal [SPLITSUMMRY] marker is removed from the introduction
                            // before it is shown as the group signature.
                            group.Signature = group.Signature.Replace(@"[SPLITSUMMRY]", "");
                        }
                    }
                    _GroupList[e.Data.TeamEvent.TeamInfo.TeamId] = group;
                    AfterUpdateTeamInfo(chatListHistory, group);
                    return;
                }

            }
            else if (e.Data.TeamEvent.NotificationType == NIM.Team.NIMNotificationType.kNIMNotificationIdLeaveTeam)//离开群
            {
                if (string.IsNullOrEmpty(e.Data.TeamEvent.TeamId)) return;
                // Nothing changes when the team has no cached member list, even if the team itself
                // is known.
                if (_chatGroupuser.ContainsKey(e.Data.TeamEvent.TeamId))
                {
                    List<NorrarelUser> users = _chatGroupuser[e.Data.TeamEvent.TeamId];
                    // The member removed is e.Data.AccountId, not an id from the team event.
                    if (users.FindAll(item => item.UserID == e.Data.AccountId).Count > 0)
                    {
                        users.RemoveAll(item => item.UserID == e.Data.AccountId);
                    }
                    _chatGroupuser[e.Data.TeamEvent.TeamId] = users;
                    if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                    {
                        var group = _GroupList[e.Data.TeamEvent.TeamId];
                        group.UserCount = _chatGroupuser[e.Data.TeamEvent.TeamId].Count;
                        AfterUpdateTeamInfo(chatListHistory, group);
                    }
                    return;
                }
            }
            else if (e.Data.TeamEvent.NotificationType == NIM.Team.NIMNotificationType.kNIMNotificationIdKickTeam)
            {
                //群成员被踢出群，移除该群
                if (string.IsNullOrEmpty(e.Data.TeamEvent.TeamId)) return;
                // Handled only for teams in _GroupList; an unknown team id is ignored.
                if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                {
                    NorrarelGroup group = _GroupList[e.Data.TeamEvent.TeamId];
                    // The row is removed before the dictionary entries because RemoveUser is
                    // handed the group object fetched from _GroupList.
                    RemoveUser(chatListHistory, group);
                    _GroupList.Remove(group.GroupID);
                    _chatGroupuser.Remove(group.GroupID);
                    return;
                }
            }
            else if (e.Data.TeamEvent.NotificationType == NIM.Team.NIMNotificationType.kNIMNotificationIdAcceptInvitation)
            {
                //委托删除
                if (string.IsNullOrEmpty(e.Data.TeamEvent.TeamId)) return;
                if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                {
                    if (e.Data.TeamEvent.IdCollection.Count > 0)
                    {
                        // Only the first id in IdCollection is examined. When it is the current
                        // user, the team is removed from the list, from both maps and from the
                        // merge form; otherwise that account is removed from the cached members.
                        if (e.Data.TeamEvent.IdCollection[0] == userme.UserID)
                        {
                            NorrarelGroup group = _GroupList[e.Data.TeamEvent.TeamId];
                            RemoveUser(chatListHistory, group);
                            _GroupList.Remove(group.GroupID);
                            _chatGroupuser.Remove(group.GroupID);
                            // The merge form is told only when one exists and has not been
                            // disposed.
                            if (_frmMerge != null && !_frmMerge.IsDisposed)
                            {
                                _frmMerge.DeleteGroup(group.GroupID);
                            }
                        }
                        else if (_chatGroupuser.ContainsKey(e.Data.TeamEvent.TeamId))
                        {
                            List<NorrarelUser> users = _chatGroupuser[e.Data.TeamEvent.TeamId];
                            if (users.FindAll(item => item.UserID == e.Data.TeamEvent.IdCollection[0]).Count > 0)
                            {
                                users.RemoveAll(item => item.UserID == e.Data.TeamEvent.IdCollection[0]);
                            }
                            _chatGroupuser[e.Data.TeamEvent.TeamId] = users;
                            if (_GroupList.ContainsKey(e.Data.TeamEvent.TeamId))
                            {
                                var group = _GroupList[e.Data.TeamEvent.TeamId];
                                group.UserCount = _chatGroupuser[e.Data.TeamEvent.TeamId].Count;
                                AfterUpdateTeamInfo(chatListHistory, group);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns a system notification into a queued popup entry. The attachment JSON is parsed,
        /// the message settings are loaded if missing and then applied, and messages with notify4PC
        /// off or failing the forward check are dropped. Exceptions anywhere in this path are
        /// logged and the notification is discarded.
        /// </summary>
        private void OnReceivedSysNotification(object sender, NIM.SysMessage.NIMSysMsgEventArgs e)
        {
 
            if (e.Message == null) return;
            if (e.Message.Content == null) return;
            
            try
            {
                var sysNotify = DataConvert.JsonToType<GetSysInformation>(e.Message.Content.Attachment);
                //单点登陆获取个人配置信息
                if (!HasMessageSettings)
                {
                    GetMessageSettings();
                }
                // A null result means settings processing failed, and the notification is dropped.
                sysNotify = InitMessageSettings(sysNotify);
                if (sysNotify == null) return;
                //仅仅PC消息的时候才会显示消息
                if (!sysNotify.notify4PC)
                {
                    return;
                }
                //消息转发类型 03  工号转发  04 权限转发
                if (sysNotify.forwardType == "03" || sysNotify.forwardType == "04")
                {
                    string[] strinfonew = null;
                    try
                    {
                        // forwardValue is a '|'-separated list of menu codes; Split fails when the
                        // value is null.
                        strinfonew = sysNotify.forwardValue.Split('|');
                    }
                    catch (Exception)
                    {
                        // The fallback takes forwardValue from the first matching setting.
                        // Indexing [0] throws when no setting matches, and the outer catch then
                        // drops the notification.
                        string strinfotemp = listsettings.Where(res => res.type.Trim().Equals(sysNotify.msgType.Trim(), StringComparison.OrdinalIgnoreCase) && res.remind).ToList()[0].forwardValue;
                        strinfonew = strinfotemp.Split('|');
                    }
                    // Passes when the user holds at least one menu whose Code is in the list; with
                    // "A01|B02", a menu coded A01 is enough.
                    List<AuthMenuInfo> ti = authMenuInfos.Where(res => strinfonew.Contains(res.Code)).ToList();
                    if (ti.Count <= 0) return;
                }
            
                // The timer is stopped and then set to fire once after 3000 ms, so each new
                // notification pushes the tick back. A burst of messages less than 3 s apart
                // produces one tick, 3 s after the last of them.
                timNotify.Change(-1, -1);
                timNotify.Change(3000, -1);

                // Notifications are grouped by subType, and each group's list keeps the order of
                // arrival.
                if (!_NotifyCountList.ContainsKey(sysNotify.subType))
                {
                    List<GetSysInformation> list = new List<GetSysInformation>();
                    list.Add(sysNotify);
                    _NotifyCountList.TryAdd(sysNotify.subType, list);
                }

                else
                {
                    List<GetSysInformation> value = null;
                    if (_NotifyCountList.TryGetValue(sysNotify.subType, out value))
                    {
                        // The list is changed in place, so writing it back stores the same
                        // reference that the dictionary already held.
                        value.Add(sysNotify);
                        _NotifyCountList[sysNotify.subType] = value;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("消息错误:" + ex.Message);
            }
        }

        /// <summary>
        /// One-shot tick of the threading timer. It stops the timer and runs NotifyQueue through
        /// _actionWrapper to show the queued notifications.
        /// </summary>
        private void timNotify_Tick(object value)
        {
            timNotify.Change(-1, -1);
            _actionWrapper.InvokeAction(NotifyQueue);
        }
        /// <summary>
        /// Adds one read-receipt request to the caller's list. Both wayBillNo and updateTypeId are
        /// filled from the message's waybillNo.
        /// </summary>
        private void AddInformationHasRead(GetSysInformation info, List<HasReadRequst> listhasread)
        {
            HasReadRequst hasread = new HasReadRequst();
            hasread.id = info.msgId;
            hasread.msgtype = info.msgType;
            hasread.wayBillNo = info.waybillNo;
            hasread.updateTypeId = info.waybillNo;
            listhasread.Add(hasread);
        }
        /// <summary>
        /// Copies a single processed notification into a display object with MsgCenterUrl 0.
        /// Convert.ToInt16 turns forwardType "03" into 3 and null into 0; a non-numeric value
        /// throws, and the method returns null.
        /// </summary>
        private NewNorrarelInformation GetNorrarelInformation(GetSysInformation sysinfo)
        {
            try
            {
                NewNorrarelInformation infomation = new NewNorrarelInformation();
                infomation.FormId = sysinfo.msgId;
                infomation.CloseTime = sysinfo.offDelay;
                infomation.NeedClose = sysinfo.offMode;
                infomation.MsgType = sysinfo.msgType;
                infomation.subType = sysinfo.subType;
                infomation.Title = sysinfo.title;
                infomation.DetailTitle = sysinfo.secTitle;
                infomation.Memo = sysinfo.content;
                //v1新增首页消息处理

                infomation.MsgCenterUrl = 0; ////0业务  1通知
                infomation.forwardType = Convert.ToInt16(sysinfo.forwardType);
                infomation.forwardValue = sysinfo.forwardValue;
                infomation.musicname = sysinfo.musicname;
                infomation.template = sysinfo.template;
                // Append is always a one-element array holding this message's append value.
                infomation.Append = new[] { sysinfo.append };
               
                return infomation;
            }
            catch (Exception ex)
            {
                Logger.Write("消息错误:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds one display object for a group of notifications that share a subType. With more
        /// than one message, the first message supplies the id, closing settings and types, and the
        /// matching setting supplies the summary title, texts, forwarding, sound and template. An
        /// empty list throws at listsysinfo[0], and null is returned.
        /// </summary>
        private NewNorrarelInformation GetNorrarelInformation(List<GetSysInformation> listsysinfo)
        {
            try
            {
                NewNorrarelInformation infomation = new NewNorrarelInformation();

                if (listsysinfo.Count > 1)
                {
                    MessageSettingsInfo settinginfo = null;
                    // Only the first message's msgType selects the setting; with no remind-enabled
                    // match the whole group yields null.
                    List<MessageSettingsInfo> listsetttingsTemp = listsettings.Where(res => res.type.Trim().Equals(listsysinfo[0].msgType.Trim(), StringComparison.OrdinalIgnoreCase) && res.remind).ToList();
                    if (listsetttingsTemp.Count >= 1)
                    {
                        settinginfo = listsetttingsTemp[0];
                    }
                    else
                    {
                        return null;
                    }
                    infomation.FormId = listsysinfo[0].msgId;
                    infomation.CloseTime = listsysinfo[0].offDelay;
                    infomation.NeedClose = listsysinfo[0].offMode;
                    infomation.MsgType = listsysinfo[0].msgType;
                    infomation.subType = listsysinfo[0].subType;
                    infomation.Title = settinginfo.title;
                    infomation.DetailTitle = settinginfo.secTitle;
                    infomation.Memo = settinginfo.content;
                    //v1新增首页消息处理
                    infomation.MsgCenterUrl = 1; ////0业务  1通知
                    infomation.forwardType = Convert.ToInt16(settinginfo.forwardType);
                    infomation.forwardValue = settinginfo.forwardValue;
                    infomation.musicname = settinginfo.sound ;
                    infomation.template = settinginfo.template;
                    // Every message's append value is kept in arrival order, so three grouped
                    // messages give an Append array of length 3 beside one summary title.
                    object[] objsQty = new object[listsysinfo.Count];
                    for (int i = 0; i < listsysinfo.Count; i++)
                    {
                        objsQty[i] = listsysinfo[i].append;
                    }
                    infomation.Append = objsQty;
                }
                else
                {
                    // A single message is copied as it is, like the single overload, but with
                    // MsgCenterUrl 1.
                    infomation.FormId = listsysinfo[0].msgId;
                    infomation.CloseTime = listsysinfo[0].offDelay;
                    infomation.NeedClose = listsysinfo[0].offMode;
                    infomation.MsgType = listsysinfo[0].msgType;
                    infomation.subType = listsysinfo[0].subType;
                    infomation.Title = listsysinfo[0].title;
                    infomation.DetailTitle = listsysinfo[0].secTitle;
                    infomation.Memo = listsysinfo[0].content;
                    //v1新增首页消息处理
                    infomation.MsgCenterUrl = 1; ////0业务  1通知
                    infomation.forwardType = Convert.ToInt16(listsysinfo[0].forwardType);
                    infomation.forwardValue = listsysinfo[0].forwardValue;
                    infomation.musicname = listsysinfo[0].musicname;
                    infomation.template = listsysinfo[0].template;
                    infomation.Append = new[] { listsysinfo[0].append };
                }
             
                return infomation;
            }
            catch (Exception ex)
            {
                Logger.Write("消息错误:" + ex.Message);
                return null;
            }
        }
        private void OnDataSyncCompleted(NIM.DataSync.NIMDataSyncType syncType, NIM.DataSync.NIMDataSyncStatus status, string jsonAttachment)
        {

        }

        /// <summary>
        /// Refreshes the names of recent contacts from name cards, ignoring accounts not in
        /// _RecentList or without a row. The name used is the card's nickname if non-empty, then
        /// the stored DisplayName, then the account id, and it is written to both the row and
        /// _RecentList.
        /// </summary>
        private void GetRecentUserList(NIM.User.UserNameCard[] cardlist)
        {
            if (cardlist == null) return;
            _actionWrapper.InvokeAction(() =>
            {
                foreach (var item in cardlist)
                {
                    if (_RecentList.ContainsKey(item.AccountId))
                    {
                        // Rows are looked up by the account id converted to UInt32, which throws
                        // for ids that are not unsigned integers.
                        var subItem = chatListHistory.GetSubItemById(Convert.ToUInt32(item.AccountId));
                        if (subItem != null)
                        {
                            subItem.DisplayName = !string.IsNullOrEmpty(item.NickName) ? item.NickName : (_RecentList[item.AccountId].DisplayName ?? item.AccountId);
                            _RecentList[item.AccountId].DisplayName = subItem.DisplayName;
                            subItem.OwnerListItem.Refresh();
                        }
                    }
                }
            });
        }
    }
}
