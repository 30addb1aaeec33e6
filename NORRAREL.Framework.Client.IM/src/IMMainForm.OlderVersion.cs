/*
 * This part of the main form reacts to NIM team events, user name-card results, recent-session
 * loading and network status, and it drives startup login and broadcast popups. Team events are
 * dispatched by type in team_TeamEvent. That handler updates the shared maps _GroupList,
 * _chatGroupuser (guarded by locklist), _ForMerge and _chatMessage along with the chatListHistory
 * control. Member refreshes go through QueryTeamMember or UpDateGroupTeamMember, which query
 * members and then their online name cards. Recent sessions flow from OnQueryRecentUserList
 * through RecentUpdateDone to HandleOldMessages, which extracts message content and calls
 * HandleInformation to place a time-ordered row in the recent list. Startup runs LogonByCheck,
 * then InitializeUserInfo, then logOn, then InitializeUserInfoDone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using CCWin;
using CCWin.SkinControl;
using NIM;
using NORRAREL.Framework.Client.CoreManager.WinservForm;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using ESBasic.Converter;
using ESBasic;
using NORRAREL.Framework.Core.Entity.Client;
using NORRAREL.Framework.Core.ServiceContracts;
using NORRAREL.Framework.Client.Net.Http;
using NORRAREL.Framework.Client.Net.Tcp;
using NORRAREL.Framework.Core.Entity;
using NORRAREL.Framework.Core.CommonPlatform;
using NORRAREL.Framework.Core.WinservFormManager;
using NORRAREL.Framework.Core.Constants;
using NORRAREL.Framework.Core.AutoUpdateManager;
using NORRAREL.SecurityCenter.Core;
using CefSharp;
using CefSharp.WinForms;
using NORRAREL.Framework.Cef.Core;
using Newtonsoft.Json;
using DevExpress.XtraGrid;
using NORRAREL.Framework.Client.Net;
using DevExpress.XtraGrid.Views.Grid;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 聊天主界面
    /// </summary>
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {

        /// <summary>
        /// Holds 23 strings, each returned by ol99ukmDA for a distinct integer argument.
        /// </summary>
        private List<string> cloumnlist = new List<string>() 
        { 
           btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42444)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42483)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42522)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42553)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42596)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42629)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42668)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42701)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42744)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42781)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42820)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42849)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42892)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42917)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42960)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42989)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43032)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43057)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43100)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43125)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43172)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43201)
          ,btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43248)
        };


        /// <summary>
        /// Fetches the team's members synchronously, then requests their online name cards. The
        /// callback rebuilds the cached member list for tid from the returned cards, replacing the
        /// old contents entirely, and refreshes the group's member count. An empty member array
        /// throws before any card query is made. The caller in team_TeamEvent catches this and logs
        /// it.
        /// </summary>
        private void QueryTeamMember(string tid)
        {
            List<string> listmember = new List<string>();
            NIM.Team.NIMTeamMemberInfo[] infoList;
            Team.QueryTeamMember(tid, out infoList);

            if (infoList.Count() > 0)
            {
                foreach (NIM.Team.NIMTeamMemberInfo member in infoList)
                {
                    // Account ids are upper-cased before the name-card query, so the cache holds
                    // whatever casing the returned cards carry.
                    listmember.Add(member.AccountId.ToUpper());
                }
            }
            else
            {
                throw (new Exception(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43296)));
            }

            NIM.User.UserAPI.QueryUserNameCardOnline(listmember,
               (NIM.User.UserNameCard[] ListGroupUser) =>
               {
                   // A null or empty card result leaves the cache and the displayed count
                   // untouched.
                   if (ListGroupUser == null || !ListGroupUser.Any())
                   {
                       return;
                   }

                   try
                   {
                       List<NorrarelUser> list = new List<NorrarelUser>();
                       foreach (NIM.User.UserNameCard card in ListGroupUser)
                       {
                           // Each card becomes an Online user whose NicName and UserID are both
                           // the account id. The nickname becomes the display name.
                           NorrarelUser tuser = new NorrarelUser();
                           tuser.DisplayName = card.NickName;
                           tuser.NicName = card.AccountId;
                           tuser.UserID = card.AccountId;
                           tuser.status = UserStatus.Online;

                           if (!String.IsNullOrEmpty(card.ExpandedData))
                           {
                               // ExpandedData is parsed as JSON for station name and role. A parse
                               // failure jumps to the catch below, so the whole batch is discarded
                               // and nothing is cached.
                               var nnStationInfo = JsonConvert.DeserializeObject<GetStationInfo>(card.ExpandedData);
                               tuser.stationName = nnStationInfo.stationName;
                               tuser.Role = nnStationInfo.role;
                           }
                           list.Add(tuser);
                       }

                       // locklist serialises changes to _chatGroupuser with the other
                       // member-update paths in this class.
                       lock(locklist)
                       { 
                            //处理成员变更，把群成员和会话团队成员同步
                            if (!_chatGroupuser.ContainsKey(tid))
                            {
                                // On first sight of the team the new list is stored directly, and
                                // the group count is not touched on this path.
                                _chatGroupuser.Add(tid, list);
                            }
                            else
                            {
                                // The existing List instance is cleared and refilled rather than
                                // swapped, so the dictionary keeps pointing at the same object.
                                List<NorrarelUser> _templist = _chatGroupuser[tid];
                                _templist.Clear();
                                foreach (NorrarelUser temp in list)
                                {
                                    _templist.Add(temp);
                                }
                                _chatGroupuser[tid] = _templist;

                                // The count is only pushed to the UI row when the group is already
                                // known in _GroupList. For example, 12 returned cards set
                                // UserCount to 12.
                                if (_GroupList.ContainsKey(tid))
                                {
                                    NorrarelGroup _NorrarelGroup = _GroupList[tid];
                                    _NorrarelGroup.UserCount = _chatGroupuser[tid].Count;
                                    AfterUpdateTeamInfo(chatListHistory, _NorrarelGroup);
                                }
                            }
                       }
                   }
                   catch (Exception ex)
                   {
                       Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20442) + ex.Message);
                   }

                   
               });
        }

        /// <summary>
        /// Does the same member and name-card query as QueryTeamMember, but merges instead of
        /// replacing. Returned users overwrite cached entries with the same id, and cached users
        /// missing from the result are kept. Afterwards it focuses the team's merge form on the UI
        /// thread. An empty member array throws before the card query.
        /// </summary>
        private void UpDateGroupTeamMember(string tid)
        {
            List<string> listmember = new List<string>();
            NIM.Team.NIMTeamMemberInfo[] infoList;
            Team.QueryTeamMember(tid, out infoList);

            if (infoList.Count() > 0)
            {
                foreach (NIM.Team.NIMTeamMemberInfo member in infoList)
                {
                    listmember.Add(member.AccountId.ToUpper());
                }
            }
            else
            {
                throw (new Exception(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39002)));
            }

            NIM.User.UserAPI.QueryUserNameCardOnline(listmember,
               (NIM.User.UserNameCard[] ListGroupUser) =>
               {
                   if (ListGroupUser == null || !ListGroupUser.Any())
                   {
                       return;
                   }

                   try
                   {
                       List<NorrarelUser> list = new List<NorrarelUser>();
                       foreach (NIM.User.UserNameCard card in ListGroupUser)
                       {
                           NorrarelUser tuser = new NorrarelUser();
                           tuser.DisplayName = card.NickName;
                           tuser.NicName = card.AccountId;
                           tuser.UserID = card.AccountId;
                           tuser.status = UserStatus.Online;
                           
                           if (!String.IsNullOrEmpty(card.ExpandedData))
                           {
                               var nnStationInfo = JsonConvert.DeserializeObject<GetStationInfo>(card.ExpandedData);
                               tuser.stationName = nnStationInfo.stationName;
                               tuser.Role = nnStationInfo.role;
                           }
                           list.Add(tuser);
                       }

                       lock (locklist)
                       {
                           //处理成员变更，把群成员和会话团队成员同步
                           if (!_chatGroupuser.ContainsKey(tid))
                           {
                               _chatGroupuser.Add(tid, list);
                           }
                           else
                           {
                               List<NorrarelUser> _templist = _chatGroupuser[tid];

                               foreach (NorrarelUser userinfo in list)
                               {
                                   // Ids are compared case-insensitively by upper-casing both
                                   // sides. A cached "abc" and a returned "ABC" count as the same
                                   // user. The old entry is removed and the new one is appended at
                                   // the end, so refreshed users move to the back of the list.
                                   if (_templist.FindAll(item => item.UserID.ToUpper() == userinfo.UserID.ToUpper()).Count > 0)
                                   {
                                       _templist.RemoveAll(item => item.UserID.ToUpper() == userinfo.UserID.ToUpper());
                                       _templist.Add(userinfo);
                                   }
                                   else
                                   {
                                       _templist.Add(userinfo);
                                   }
                               }
                               // The result is written back for clarity, but _templist is the same
                               // object already held in the dictionary.
                               _chatGroupuser[tid] = _templist;

                               if (_GroupList.ContainsKey(tid))
                               {
                                   NorrarelGroup _NorrarelGroup = _GroupList[tid];
                                   _NorrarelGroup.UserCount = _chatGroupuser[tid].Count;
                                   AfterUpdateTeamInfo(chatListHistory, _NorrarelGroup);
                               }
                           }

                           // The focus runs for any team present in _GroupList, including one
                           // whose member list was stored for the first time just above.
                           if (_GroupList.ContainsKey(tid))
                           {
                               // Invoke runs the focus on the form's thread, as WinForms controls
                               // require, and this callback waits until it finishes.
                               Invoke(new Action(() =>
                               {
                                   GetMergeForm(tid).Focus();
                               }));
                           }
                       }
                   }
                   catch (Exception ex)
                   {
                       Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20442) + ex.Message);
                   }
               });
        }



        /// <summary>
        /// Dispatches one team notification by its event type. Add and Update handle the current
        /// user joining or being updated. Leave handles someone leaving, with separate paths for
        /// the current user and for others. Remove drops the whole team locally. MemberModify,
        /// MuteListAdd and MuteListRemove adjust the merge form's manager and mute state. Any
        /// exception from a branch, including one rethrown by Invoke, is logged by the outer catch.
        /// </summary>
        void team_TeamEvent(object sender, NIM.Team.NIMTeamEventArgs e)
        {
            try
            {
                // For Add and Update, the team's merge form is reset with an empty join message
                // before the check on who the event concerns.
                if (e.Data.TeamEvent.EventType == NIMTeamEventType.Add || e.Data.TeamEvent.EventType == NIMTeamEventType.Update)
                {
                    //修改入会消息
                    GetMergeForm(e.Data.TeamEvent.Id).EditTeamMessage("");
                    // When the event names a member and the first one is not the current account,
                    // handling stops here. An event with no ids carries on as if it concerned the
                    // current user.
                    if (e.Data.TeamEvent.IdCollection!= null && e.Data.TeamEvent.IdCollection.Length > 0)
                    {
                        if (e.Data.TeamEvent.IdCollection[0] != NIMClient.config.accountID)
                        {
                            return;
                        }
                    }
                    else
                    {
                        //后台发通知，可能存在userid为空的情况，暂时不处理这种情况
                    }

                    // A join for a team already in _GroupList only bumps the shown count, for
                    // example from 8 to 9.
                    if (e.Data.TeamEvent.EventType == NIMTeamEventType.Add && _GroupList.ContainsKey(e.Data.TeamEvent.Id))
                    {
                        //如果成员列表有，就不走这个逻辑了
                        NorrarelGroup teaminfo = _GroupList[e.Data.TeamEvent.Id];
                        teaminfo.UserCount = teaminfo.UserCount + 1;
                        UpdateInfo( chatListHistory, teaminfo);
                    }

                    // An update remembers the team as _FocusTeamid and starts a merge refresh of
                    // its members, which ends by focusing that team's form.
                    if (e.Data.TeamEvent.EventType == NIMTeamEventType.Update)
                    {
                        _FocusTeamid = e.Data.TeamEvent.Id;
                        UpDateGroupTeamMember(e.Data.TeamEvent.Id);
                    }
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.Leave)
                {
                    
                    // Leave events for teams not in _GroupList are ignored.
                    if (!_GroupList.ContainsKey(e.Data.TeamEvent.Id))
                    {
                        return;
                    }

                    if (e.Data.TeamEvent.IdCollection != null && e.Data.TeamEvent.IdCollection.Length > 0)
                    {
                        // The current account leaving triggers cleanup of its recent-list row, its
                        // _GroupList entry, its merge form and its cached messages. The cached
                        // member list in _chatGroupuser is left in place.
                        if (e.Data.TeamEvent.IdCollection[0] == NIMClient.config.accountID)
                        {
                            //自己主动离开组织
                            if (chatListHistory.InvokeRequired)
                            {
                                Invoke(new Action(() =>
                                {
                                    // Membership is checked again inside the delegate because the
                                    // dictionary may have changed before the UI thread ran it.
                                    if (_GroupList.ContainsKey(e.Data.TeamEvent.Id))
                                    {
                                        var item = _GroupList[e.Data.TeamEvent.Id];
                                        this.chatListHistory.Items.Remove(chatListHistory.FindListSubItemByNicName(item.GroupID));
                                        _GroupList.Remove(e.Data.TeamEvent.Id);
                                        if (_ForMerge.ContainsKey(item.GroupID))
                                        {
                                            _ForMerge.Remove(item.GroupID);
                                        }
                                        if (_chatMessage.ContainsKey(item.GroupID))
                                        {
                                            _chatMessage.Remove(item.GroupID);
                                        }
                                    }
                                }));
                            }
                        }
                        else
                        {
                            // Another member leaving is first removed from the cached member list
                            // under locklist. If the team has a cached list that lacks this user,
                            // the handler returns without touching the count. If the team has no
                            // cached list, processing continues with an empty name.
                            string  itemname = "";
                            lock (locklist)
                            {
                            if (_chatGroupuser.ContainsKey(e.Data.TeamEvent.Id))
                            {
                                List<NorrarelUser> userList = _chatGroupuser[e.Data.TeamEvent.Id];

                                if (userList.Find(item => item.UserID == e.Data.TeamEvent.IdCollection[0]) == null)
                                {
                                    return;
                                }
                                else
                                {
                                    NorrarelUser temp = userList.Find(item => item.UserID == e.Data.TeamEvent.IdCollection[0]);
                                    // The display name is captured before removal so the leave
                                    // notice can still show it.
                                    itemname = temp.DisplayName;
                                    userList.RemoveAll(item => item.UserID == e.Data.TeamEvent.IdCollection[0]);
                                    _chatGroupuser[e.Data.TeamEvent.Id] = userList;
                                }
                            }
                            }

                            //相关同事离开了我的组织
                            if (chatListHistory.InvokeRequired)
                            {
                                Invoke(new Action(() =>
                                {
                                    if (_GroupList.ContainsKey(e.Data.TeamEvent.Id))
                                    {
                                        var item = _GroupList[e.Data.TeamEvent.Id];
                                        // The shown count drops by one, for example from 9 to 8,
                                        // whether or not the user was found in the cache.
                                        item.UserCount = item.UserCount - 1;
                                        UpdateInfo(chatListHistory, item);
                                        
                                        // The leave notice is only written when a cached display
                                        // name was found above.
                                        if (itemname != "")
                                        {
                                            // The team id is parsed as an unsigned 32-bit number
                                            // to find its rows. A parse failure propagates out of
                                            // Invoke and is logged by the outer catch.
                                            CCWin.SkinControl.ChatListSubItem[] events = chatListHistory.GetSubItemsById(Convert.ToUInt32(e.Data.TeamEvent.Id));

                                            if (events != null && events.Length > 0)
                                            {
                                                if (_ForMerge.ContainsKey(e.Data.TeamEvent.Id))
                                                {
                                                    // The leave text is logged in the merge form. When
                                                    // the team's row is currently selected, a
                                                    // notification record is also added to its visible
                                                    // history.
                                                    _ForMerge[e.Data.TeamEvent.Id].LogLeaveTeam(itemname + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43640));

                                                    if (events[0].isSelect)
                                                    {
                                                        MessageNotify notify = new MessageNotify();
                                                        notify.SetEvent(itemname + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43640));
                                                        string Msg = JsonConvert.SerializeObject(notify);

                                                        // Count() here counts the characters of the
                                                        // serialised JSON, so any non-empty string passes.
                                                        if (Msg != null && Msg.Count() > 0)
                                                        {
                                                            NIMIMMessage msg = new NIMIMMessage();
                                                            msg.MessageType = NIMMessageType.NIMMessageTypeNotification;
                                                            msg.DateStatus = NIMMessageStatus.NIMMessageStatusSent;
                                                            msg.SendStatus = NIMSendMessageStatus.NIMSendMessageStatusStartSend;
                                                            msg.ReceiveMode = NIMReceiveMode.NIMReceiveModeByTeam;
                                                            msg.Direction = NIMIMMessageDirection.NIMMessageDirectionSend;

                                                            List<string> list = new List<string>();
                                                            list.Add(NIMClient.config.accountID);

                                                            // The record is added as sent by the current account
                                                            // with only that account as recipient, so it appears
                                                            // locally in the open conversation.
                                                            _ForMerge[e.Data.TeamEvent.Id].AddRecordMessage(NIMClient.config.accountID, DateTime.Now, Msg, msg, list);
                                                        }
                                                    }
                                                }
                                            }
                                        }                    
                                    }
                                }));
                            }
                        }
                    }
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.Remove )
                {
                    // Removing the team clears the same state as leaving it, plus the cached
                    // member list. This path runs on the calling thread without Invoke.
                    if (!_GroupList.ContainsKey(e.Data.TeamEvent.Id))
                    {
                        return;
                    }

                    // _GroupList is keyed by the event id, while the other maps are cleaned by the
                    // group's GroupID.
                    NorrarelGroup teaminfo = _GroupList[e.Data.TeamEvent.Id];
                    this.chatListHistory.Items.Remove(chatListHistory.FindListSubItemByNicName(teaminfo.GroupID));
                    _GroupList.Remove(e.Data.TeamEvent.Id);
                    if (_ForMerge.ContainsKey(teaminfo.GroupID))
                    {
                        _ForMerge.Remove(teaminfo.GroupID);
                    }

                    if (_chatMessage.ContainsKey(teaminfo.GroupID))
                    {
                        _chatMessage.Remove(teaminfo.GroupID);
                    }

                    if (_chatGroupuser.ContainsKey(teaminfo.GroupID))
                    {
                        _chatGroupuser.Remove(teaminfo.GroupID);
                        if (_chatGroupuser.ContainsKey(teaminfo.GroupID))
                        {
                            _chatGroupuser.Remove(teaminfo.GroupID);
                        }
                    }
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.MemberAdd && e.Data.TeamEvent.IdCollection.Count() > 0)
                {
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.MemberModify && e.Data.TeamEvent.IdCollection.Count() > 0)
                {
                    //管理员设置或取消管理员
                    if (e.Data.TeamEvent.IdCollection[0].Contains(NIMClient.config.accountID))
                    {
                        Invoke(new Action(() =>
                        {
                            // The merge form is told whether the new member type equals the
                            // manager type. True grants the manager view and false removes it.
                            GetMergeForm(e.Data.TeamEvent.Id).EditManager(e.Data.TeamEvent.State == (uint)NIMTeamMemberType.NIMTeamMemberTypeManager, e.Data.TeamEvent.Id);
                        }));
                    }

                    // The full member list is re-queried after every member change, whoever it
                    // concerns.
                    QueryTeamMember(e.Data.TeamEvent.Id);
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.MuteListAdd)
                {
                    //修改禁言情况
                    if (e.Data.TeamEvent.IdCollection[0].Contains(NIMClient.config.accountID))
                    {
                        Invoke(new Action(() =>
                        {
                            // 1 marks the current user as muted in the team's form, and the
                            // MuteListRemove branch below passes 0 to clear it.
                            GetMergeForm(e.Data.TeamEvent.Id).EditbanMsgICON(1);
                        }));
                    }
                }
                else if (e.Data.TeamEvent.EventType == NIMTeamEventType.MuteListRemove)
                {
                    //修改禁言情况
                    if (e.Data.TeamEvent.IdCollection[0].Contains(NIMClient.config.accountID))
                    {
                        Invoke(new Action(() =>
                        {
                            GetMergeForm(e.Data.TeamEvent.Id).EditbanMsgICON(0);
                        }));
                    }
                }
            }
            catch (Exception er)
            {
                Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43704) + er.Message);
            }
            
        }

        /// <summary>
        /// Handles a name-card result, using only its first card. For the open conversation partner
        /// (not the current user), only the merge form's head image is refreshed, and only when an
        /// image was loaded. Other accounts update the existing recent entry and its row, or are
        /// added to _RecentList without a row update. Afterwards every recent entry lacking a head
        /// image gets the default one, and GetUnLoadFriendInfo is called, even for an empty card
        /// array.
        /// </summary>
        void friend_GetUserNameCardResultDelegate(object sender, NIM.User.UserNameCard[] ListUserNameCard)
        {
            System.Drawing.Image image = null;
            if (ListUserNameCard.Length > 0)
            {
                NIM.User.UserNameCard card = ListUserNameCard[0];
                image = GetNIMImage(card.IconUrl);

                //如果是黑名单的icon，群内消息不更新mebegroup界面的icon
                if (toChatName == card.AccountId && card.AccountId != NIMClient.config.accountID)
                {
                    if (image != null)
                    {
                        Invoke(new Action(() =>
                        {
                            GetMergeForm(toChatName).ResetHeadImage(image);
                        }));
                    }
                }
                else
                {
                    if (_RecentList.ContainsKey(card.AccountId))
                    {
                        NorrarelUser tuser = _RecentList[card.AccountId];
                        tuser.DisplayName = card.NickName;
                        tuser.HeadImage = image;
                        tuser.NicName = card.AccountId;
                        tuser.Signature = card.Signature;
                        tuser.UserID = card.AccountId;

                        //更新列表显示
                        if (chatListHistory.InvokeRequired)
                        {
                            // The row update is marshalled to the list control's thread when the
                            // callback arrives on another thread.
                            chatListHistory.Invoke(new Action(() =>
                            {
                                UpdateRecentUser(chatListHistory, tuser);
                            }));
                        }
                        else
                        {
                            UpdateRecentUser(chatListHistory, tuser);
                        }
                    }
                    else
                    {
                        // Newly seen contacts are only stored in _RecentList here, and no list row
                        // is created for them on this path.
                        NorrarelUser tuser = new NorrarelUser();
                        tuser.DisplayName = card.NickName;
                        tuser.HeadImage = image;
                        tuser.NicName = card.AccountId;
                        tuser.Signature = card.Signature;
                        tuser.UserID = card.AccountId;
                        _RecentList.Add(card.AccountId, tuser);
                    }
                }
            }

            foreach (var pair in _RecentList)
            {
                if (pair.Value.HeadImage == null)
                {
                    // Both branches assign the same default image, so every entry without an image
                    // ends up with DefaultHeadImage.
                    if (pair.Value.NicName == SysConfigBclass.UsersMEInfo.UserName + BASEMAILDOMAIN)
                    {
                        pair.Value.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                    }
                    else
                    {
                        pair.Value.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                    }
                }
            }

            GetUnLoadFriendInfo(chatListHistory);
        }

        /// <summary>
        /// Starts fetching friend data first. Stored sessions are replayed only when SessionHandler
        /// reports UpdateOOFinish. The log line records the session count and whether the replay
        /// ran.
        /// </summary>
        void OnQueryRecentUserList(object sender, List<NIM.Session.NIMRecentSessionInfo> datas)
        {
            friend.GetUserDateFromNet();

            bool write = false;
            if (SessionHandler.Singleton.UpdateOOFinish)
            {
                RecentUpdateDone(datas);
                // HisMessageEnd is signalled only after all sessions have been replayed into the
                // list.
                GetMergeForm().HisMessageEnd();
                write = true;
            }
            Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43752) + datas.Count + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43801) + write);
        }

        void friend_QueryUserMarkNameEventDelegate(object sender, NIM.User.UserMarkNameEventArgs e)
        {
            //不做处理
        }

        void friend_FriendDeleteEvent(object sender, NIM.User.UserInfoChangedEventArgs e)
        {
        }

        /// <summary>
        /// Removes every team row from the recent list, then asks for the joined-team list so the
        /// rows can be rebuilt from the result. Rows are matched by comparing SessionType as a
        /// string with the team type's description.
        /// </summary>
        void ReloadRecentTeamListInfo()
        {
            var item = chatListHistory.GetListSubItems();
            // Iterating a ToArray copy lets rows be removed without disturbing the enumeration.
            foreach (ChatListSubItem child in item.ToArray())
            {
                if (Convert.ToString(child.SessionType) == EnumPersonalShowType.NorrarelTeam.GetDesc().ToString())
                {
                    chatListHistory.Items.Remove(child);
                }
            }
            Team.GetUserJoinedTeamList();
        }

        void friend_FriendInfoChangedEvent(object sender, NIM.User.UserInfoChangedEventArgs e)
        {
        }
        

        /// <summary>
        /// Reacts only to network-status notifications. Link down disconnects and starts the
        /// relogin timer. A kick is only logged. Half link down stops the timer. Link up stops the
        /// timer and logs in again only when workingWhitelabel is visible, otherwise it just logs.
        /// </summary>
        void OnEventloginStatus(object sender, KeyValuePair<NIM.NIMNotificationType, NIM.NIMNotificationCode> e)
        {
            if (e.Key == NIM.NIMNotificationType.NIMNotificationTypeNetStatus)
            {
                if (e.Value == NIM.NIMNotificationCode.NIMNotificationCodeLinkDown)
                {
                    NIM.SDKInterface.NIMIMService.Disconnect();
                    Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20537));
                    Invoke(new Action(() =>
                    {
                        // The Enabled check keeps repeated link-down notices from restarting a
                        // timer that is already running.
                        if (!_timerReLogin.Enabled)
                        {
                            _timerReLogin.Start();
                        }
                    }));
                }
                else if (e.Value == NIM.NIMNotificationCode.NIMNotificationCodeLinkKicked)
                {
                    Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20604));
                }
                else if (e.Value == NIM.NIMNotificationCode.NIMNotificationCodeHalfLinkDown)
                {
                    // This branch stops the timer directly on the calling thread, unlike the
                    // Invoke used by the other branches.
                    if (_timerReLogin.Enabled)
                    {
                        _timerReLogin.Stop();
                    }
                }
                else if (e.Value == NIM.NIMNotificationCode.NIMNotificationCodeLinkUp)
                {
                    Invoke(new Action(() =>
                    {
                        if (_timerReLogin.Enabled)
                        {
                            _timerReLogin.Stop();
                        }

                        if (!this.workingWhitelabel.Visible)
                        {
                            Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(27236));
                        }
                        else
                        {
                            Login();
                        }
                    }));
                }
            }
        }


        /// <summary>
        /// 最新会话列表加载完成
        /// </summary>
        /// <param name="datas"></param>
        void RecentUpdateDone(List<NIM.Session.NIMRecentSessionInfo> datas)
        {
            // Sessions are replayed in the order the SDK delivered them, and each placement in
            // HandleInformation depends on the rows added before it.
            foreach (var item in datas)
            {
                HandleOldMessages(item.SessionId, item.SessionTime, item.SessionInfo, item.MessageInfo);
            }
        }

        /// <summary>
        /// Replays the last message of one stored session into the UI. Notification messages only
        /// refresh the contact's preview text. Other messages for sessions without a merge form are
        /// also handed to SessionHandler. Text, image, audio and file content is then routed to
        /// HandleInformation. Team messages go through only when received. One-to-one messages go
        /// through directly for known contacts, or after a name-card lookup for unknown ones. All
        /// other message types stop without adding a row.
        /// </summary>
        public void HandleOldMessages(string sessionID, DateTime sessionTime, string sessionInfo, NIMIMMessage message)
        {
            if (message.MessageType == NIMMessageType.NIMMessageTypeNotification)
            {
                //检查是否要处理
                if (!NotificationDetector.ProcessMessage(message, sessionID))
                {                    
                    return;
                }
                else
                {
                    //freshly，用于最近会话每次刷新时及时更新会话中一些提示信息
                    if (_RecentList.ContainsKey(sessionID))
                    {
                        NorrarelUser user = _RecentList[sessionID];
                        // showlist is read right after ProcessMessage and is taken to hold the
                        // pieces of this notification.
                        List<Object> curlist = NotificationDetector.showlist;
                        string defaultcontent = "最新消息...";

                        if (curlist != null && curlist.Count > 0)
                        {
                            string showContent = "";
                            // Each recognised piece overwrites showContent, so the last recognised
                            // piece wins. For example, a list of [Txt, Face] yields only the face
                            // markup.
                            foreach (Object obj in curlist)
                            {
                                if (obj.GetType().FullName == typeof(Line).FullName)
                                {
                                    defaultcontent = "";
                                    showContent = "<Line></Line>";
                                }
                                else if (obj.GetType().FullName == typeof(DoubleFace).FullName)
                                {
                                    defaultcontent = "";
                                    showContent = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43852) + ((DoubleFace)obj).value + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43861) + ((DoubleFace)obj).content + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20493);
                                }
                                else if (obj.GetType().FullName == typeof(Face).FullName)
                                {
                                    defaultcontent = "";
                                    showContent = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43883) + ((Face)obj).value + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20493);
                                }
                                else if (obj.GetType().FullName == typeof(Txt).FullName)
                                {
                                    defaultcontent = "";
                                    showContent = ((Txt)obj).content;
                                }
                            }

                            // A non-empty list with no recognised pieces leaves the preview and
                            // row time unchanged.
                            if(showContent == "")
                            {
                                return;
                            }
                            else
                            {
                                user.SignatureTemp = showContent;
                            }
                        }
                        else
                        {
                            // With no pieces at all, the preview falls back to the default text.
                            user.SignatureTemp = defaultcontent;
                        }

                        UpdateOfflineInfo(chatListHistory, user, sessionTime);

                    }
                    else
                    {
                        //不应该走进这里，有异常
                        Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43892));
                        return;
                    }
                    // Notification messages never reach the content routing below.
                    return;
                }
            }

            // Sessions that already have a merge form skip this step. Others have the message
            // converted into IM message arguments for SessionHandler, which is marked as not
            // offline.
            if (_ForMerge.ContainsKey(sessionID))
            {
            }
            else
            {
                NIM.SDKInterface.NIMIMMessageSender NIMMessageSender = new NIM.SDKInterface.NIMIMMessageSender();

                NIM.NIMReceiveMessageEventArgs args = new NIM.NIMReceiveMessageEventArgs();
                args.Message = message;
                args.IsOfflineMsg = false;

                NIM.SDKInterface.NIMIMMessageArgs Imargs = NIM.SDKInterface.NIMIMMessageSender.ReceiveMessageEventArgsConvertToIMMessageArgs(args);
                if (Imargs != null)
                {
                    SessionHandler.Singleton.HandleRecentMessages(Imargs);
                }
            }

            // Content depends on the message type. Text gives the text. Image and file give the
            // local file path. Audio gives "duration:path" with non-positive durations written as
            // 0, so 5 and a.amr give "5:a.amr". A failed cast leaves content null.
            Object content = null;
            switch (message.MessageType)
            {
                case NIMMessageType.NIMMessageTypeText:
                    content = message.Text;
                    break;
                case NIMMessageType.NIMMessageTypeImage:
                    NIM.NIMImageObject imgObject = message.MessageObject as NIM.NIMImageObject;
                    if (imgObject != null)
                    {
                        content = imgObject.FilePath;
                    }
                    break;
                case NIMMessageType.NIMMessageTypeAudio:
                    NIM.NIMAudioObject audioObj = message.MessageObject as NIM.NIMAudioObject;
                    if (audioObj != null)
                    {
                        int duration = 0;
                        if (audioObj.Duration > 0)
                        {
                            duration = audioObj.Duration;
                        }
                        content = duration + ":" + audioObj.FilePath;
                    }
                    break;
                case NIMMessageType.NIMMessageTypeFile:
                    NIM.NIMFileObject ioobject = message.MessageObject as NIM.NIMFileObject;
                    if (ioobject != null)
                    {
                        content = ioobject.FilePath;
                    }
                    break;
                default:
                    return;
            }

            // Only received team messages are shown. A team message sent by this account ends
            // here.
            if (message.ReceiveMode == NIM.NIMReceiveMode.NIMReceiveModeByTeam)
            {
                if (message.Direction == NIMIMMessageDirection.NIMMessageDirectionReceive)
                {
                    NorrarelGroup grouid = new NorrarelGroup();
                    grouid.GroupID = sessionID;

                    //群消息，检查是否是群消息@自己
                    if(NotificationDetector.processATTaged(message, sessionID)) { }

                    // When the team is not in _GroupList, the placeholder group holding only the
                    // session id is used, so the prefix is built from its unset GroupName.
                    foreach (var item in _GroupList)
                    {
                        if (item.Key == sessionID)
                        {
                            grouid = item.Value;
                            break;
                        }
                    }
                    string showString = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43926) + grouid.GroupName + "》" + sessionInfo;

                    List<string> list = new List<string>();
                    list.Add(sessionID);

                    // Outside the open conversation, the sender text is prefixed with the group
                    // name. In the open conversation only sessionInfo is shown.
                    if (toChatName != sessionID)
                    {
                        HandleInformation(sessionID, showString, list, sessionTime, content, message);
                    }
                    else
                    {
                        HandleInformation(sessionID, sessionInfo, list, sessionTime, content, message);
                    }

                }
                else
                {
                    return;
                }
            }
            else
            {

                // Known contacts show their display name as the sender when the conversation is
                // not open. For the current account's own session the blank user is used. Sent
                // messages pass the session id as the sender with no unread count.
                if (_RecentList.ContainsKey(sessionID))
                {
                    NorrarelUser user2 = new NorrarelUser();

                    if (sessionID == NIMClient.config.accountID)
                    {
                    }
                    else
                    {
                        user2 = _RecentList[sessionID];
                    }

                    if (message.Direction == NIMIMMessageDirection.NIMMessageDirectionReceive)
                    {
                        List<string> listut = new List<string>();
                        listut.Add(sessionID);
                        if (toChatName != sessionID)
                        {
                            HandleInformation(sessionID, user2.DisplayName, listut, sessionTime, content, message);
                        }
                        else
                        {
                            HandleInformation(sessionID, sessionInfo, listut, sessionTime, content, message);
                        }
                    }
                    else
                    {
                        HandleInformation(sessionID, sessionID, 0, sessionTime, content, message);
                    }
                }
                else
                {
                    //recentlist没有此人，原因有二， 1、可能遇到新消息导致本地信息错误  2、曾经删除的好友
                    if (sessionID == NIMClient.config.accountID)
                    {
                        HandleInformation(sessionID, sessionID, 0, sessionTime, content, message);
                    }
                    else
                    {
                        List<string> userlist = new List<string>();
                        userlist.Add(sessionID);
                        
                        // The looked-up contact is stored as OffLine. Without ExpandedData it gets
                        // empty station fields and the custom default image in place of any icon.
                        NIM.User.UserAPI.QueryUserNameCard(userlist,
                            (NIM.User.UserNameCard[] ListGroupUser) =>
                            {
                                try
                                {
                                    if (ListGroupUser.Count() > 0)
                                    {
                                        NIM.User.UserNameCard card = ListGroupUser[0];

                                        Image image = null;
                                        image = GetNIMImage(card.IconUrl);

                                        if (image == null)
                                        {
                                            image = ChatBaseSettings.Singleton.DefaultHeadImage;
                                        }

                                        NorrarelUser tuser = new NorrarelUser();
                                        tuser.DisplayName = card.NickName;
                                        tuser.HeadImage = image;
                                        tuser.NicName = card.AccountId;
                                        tuser.Signature = card.Signature;
                                        tuser.UserID = card.AccountId;
                                        tuser.status = UserStatus.OffLine;
                                        
                                        if (!String.IsNullOrEmpty(card.ExpandedData))
                                        {
                                            var nnStationInfo = JsonConvert.DeserializeObject<GetStationInfo>(card.ExpandedData);
                                            tuser.stationCode = nnStationInfo.stationCode;
                                            tuser.stationName = nnStationInfo.stationName;
                                            tuser.Role = nnStationInfo.role;
                                        }
                                        else
                                        {
                                            tuser.stationCode = "";
                                            tuser.stationName = "";
                                            tuser.Role = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(888);
                                            tuser.HeadImage = ChatBaseSettings.Singleton.DefaultCustomImage;
                                        }

                                        // The contact is only added when absent, since another
                                        // callback may have added it meanwhile.
                                        if (!_RecentList.ContainsKey(tuser.UserID))
                                        {
                                            _RecentList.Add(tuser.UserID, tuser);
                                        }

                                        // The row is keyed by the card's account id, with the
                                        // session id as the sender text.
                                        HandleInformation(tuser.UserID, sessionID, 0, sessionTime, content, message);
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(39352) + e.Message);
                                }
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Runs the startup sequence in order. LoginRep and GetInformationCard come first, then
        /// InitializeUserInfo, which loads config and logs in. When that succeeds, a TCP client is
        /// created for the current account, logOn is called with the stored password, and startup
        /// is finished with InitializeUserInfoDone. On failure the client info is shown and the
        /// process exits with code 0.
        /// </summary>
        public void LogonByCheck(string account, string password)
        {
            LoginRep("16557", "7", "920833");
            GetInformationCard(account);

            if (InitializeUserInfo(account))
            {
                // A null password is replaced by an empty string before it reaches logOn.
                if (SysConfigBclass.UsersMEInfo.Password == null) SysConfigBclass.UsersMEInfo.Password = "";
                jabberSendMessagesClient = new TCPClient(NIMClient.config.accountID);
                logOn(NIMClient.config.accountID, SysConfigBclass.UsersMEInfo.Password);
                InitializeUserInfoDone(account);
            }
            else
            {
                Cursor = Cursors.Default;
                MessageboxEx.Show(SysConfigBclass.ClientInfo);
                Environment.Exit(0);
            }
        }

        void OnEventLogon(object sender, NIM.NIMLogonEventArgs e)
        {
            Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(43952) + e.Result.ToString());
            if (e.Result == NIM.NIMResCode.kNIMResSuccess)
            {
            }
        }

        #region 本地数据接口方法
        /// <summary>
        /// Loads the book history, block list, user info and team info, in that order.
        /// </summary>
        void InitLocalRecentInfo()
        {
            GetBookHistory();
            updateBlockList();
            GetUserInfoToLocal(true);
            GetTeamInfoToLocal(true);
        }
#endregion

        /// <summary>
        /// 插入本地信息
        /// 返回插入之前会话的时间间隔
        /// </summary>
        /// <param name="via"></param>
        /// <param name="fromUser"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        int HandleLocalInformation(NorrarelUser via, DateTime messageTime, string fromUser, object content, NIM.NIMIMMessage msg)
        {
            
            int timePass = 0;

            if (GetMergeForm(via.UserID).ListHistory.LocalMessageStartTime == null ||
                GetMergeForm(via.UserID).ListHistory.LocalMessageStartTime.Day != messageTime.Day)
            {
                timePass = 1;
                AddMessage(via.UserID, messageTime, messageTime, content, msg);
                GetMergeForm(via.UserID).ListHistory.ListView.AddTimeMessage(messageTime);
            }

            // The fragment test uses the current clock, not messageTime, so an old message
            // replayed late still opens a new fragment.
            if (DateTime.Now.AddSeconds(-TimeBreak) > GetMergeForm(via.UserID).ListHistory.LocalMessageFragmentStart)
            {
                GetMergeForm(via.UserID).ListHistory.LocalMessageFragmentStart = messageTime;
                timePass = 2;
                GetMergeForm(via.UserID).ListHistory.ListView.AddTimeMessage(messageTime);
                AddMessage(via.UserID, messageTime, messageTime, content, msg);
            }

            // Messages from the current UserName go on the right and all others on the left, both
            // with the contact's head image.
            if (fromUser == SysConfigBclass.UsersMEInfo.UserName)
            {
                GetMergeForm(via.UserID).ListHistory.ListView.AddRightMessage(messageTime, content, via.HeadImage);
            }
            else
            {

                GetMergeForm(via.UserID).ListHistory.ListView.AddLeftMessage(messageTime, content, via.HeadImage);
            }

            GetMergeForm(via.UserID).ListHistory.ListView.Scroll2Bottom();
            return timePass;
        }

        /// <summary>
        /// Static with a single object parameter, so it matches the callback shape used by timers
        /// and thread-pool work items.
        /// </summary>
        static void MystiqueCallback(object state)
        {
            WriteMemory();
        }

        IMMainForm mainForm;

        Client.LogicGestures.TweenMemo twMem;

        /// <summary>
        /// 记录遍历人员与关联码信息
        /// </summary>
        /// <param name="recentContactId"></param>
        /// <param name="messageSenderName"></param>
        /// <param name="listut"></param>
        /// <param name="sessionTime"></param>
        /// <param name="content"></param>
        /// <param name="msg"></param>
        public void HandleInformation(string recentContactId, string messageSenderName, List<string> listut, DateTime sessionTime, Object content, NIM.NIMIMMessage msg)
        {
            HandleInformation(recentContactId, messageSenderName, 0, sessionTime, content, msg);
        }

       /// <param name="recentContactId"></param>
       /// <param name="messageSenderName"></param>
       /// <param name="unReadCount"></param>
       /// <param name="sessionTime"></param>
       /// <param name="content"></param>
       /// <param name="msg"></param>
        public void HandleInformation(string recentContactId, string messageSenderName, int unReadCount, DateTime sessionTime, object content, NIM.NIMIMMessage msg)
        {
            if (messageSenderName == NIMClient.config.accountID)   //如果是自己的消息
            {
                // content.ToString() is used for the current user's messages, so content must be
                // non-null for them.
                if (content.ToString().IndexOf(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44017)) > -1 
                    || content.ToString().IndexOf(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44036)) > -1)
                {
                    return;
                }
            }            

            ////不知道是这个消息是从那个人发出的，所以查找最近会话列表
            List<CCWin.SkinControl.ChatListSubItem> listSubItems = chatListHistory.GetListSubItems();

            ChatListSubItem chatListSubItem = null;
            string nickName = recentContactId; //最近联系人
            string em = "";
            bool isInform = false;

            // Dictionary Keys and Values enumerate in matching order, so index i gives the name
            // belonging to key i.
            for (int i = 0; i < _GroupList.Count; i++)
            {
                if (nickName == _GroupList.Keys.ElementAt(i))
                {
                    nickName = _GroupList.Values.ElementAt(i).GroupName;
                    isInform = true;
                }
            }

            if (_RecentList.ContainsKey(recentContactId))
            {
                em = _RecentList[recentContactId].stationName;
            }

            foreach (ChatListSubItem item in listSubItems)
            {

                // Rows are matched by their Tag string against the contact or team id.
                if (recentContactId == Convert.ToString(item.Tag))
                {
                    chatListSubItem = item;
                    item.SubText = messageSenderName;
                    if (unReadCount > 0)
                    {
                        int tempUn = item.UnRead;
                        item.UnRead = tempUn + unReadCount;                        
                    }
                    break;
                }
            }
                EnumPersonalShowType typeEnumPersonalShowType = EnumPersonalShowType.NorrarelTeam;

            //队列里面找不到 会话人员
            if (chatListSubItem == null)
            {
                if (isInform == false)
                {
                    typeEnumPersonalShowType = EnumPersonalShowType.NorrarelUser;
                }

                // The sender name picks the row's subtitle. The two Utility constants get fixed
                // subtitles, and any other value is shown as the subtitle itself.
                switch (messageSenderName)
                {
                    case Utility.UnreadHistoryMessge:
                        chatListSubItem = new CCWin.SkinControl.ChatListSubItem()
                        {
                            Text = nickName,
                            SubText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44044),
                            UnRead = unReadCount,
                            HeadImage = null,
                            Tag = recentContactId,
                            EmNameReal = em,
                            SessionType = typeEnumPersonalShowType,
                            TimeInfo = sessionTime
                        };
                        break;
                    case Utility.OfflineMsg:
                        chatListSubItem = new CCWin.SkinControl.ChatListSubItem()
                        {
                            Text = nickName,
                            SubText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44073),
                            UnRead = unReadCount,
                            HeadImage = null,
                            Tag = recentContactId,
                            EmNameReal = em,
                            SessionType = typeEnumPersonalShowType,
                            TimeInfo = sessionTime
                        };
                        break;
                    default:
                        chatListSubItem = new CCWin.SkinControl.ChatListSubItem()
                        {
                            Text = nickName,
                            SubText = messageSenderName,
                            UnRead = unReadCount,
                            HeadImage = null,
                            Tag = recentContactId,
                            EmNameReal = em,
                            SessionType = typeEnumPersonalShowType,
                            TimeInfo = sessionTime
                        };
                        break;
                }
            }
            chatListSubItem.TimeInfo = sessionTime;

            ChatListSubItem temp = null;
            ChatListSubItem[] array = new ChatListSubItem[chatListHistory.Items.Count];
            chatListHistory.Items.CopyTo(array, 0);
            // The time is compared with the first row. A gap of an hour or more (Days or Hours
            // non-zero) pulls the new time next to it. For example, with the top row at 10:00, a
            // message at 12:30 becomes 10:00 and one at 08:00 becomes 10:00:01.
            if (array.Any())
            {
                temp = chatListHistory.Items[0];
                if (chatListSubItem.TimeInfo >= temp.TimeInfo)
                {
                    TimeSpan chatListTime = chatListSubItem.TimeInfo - temp.TimeInfo;
                    if (chatListTime.Hours > 0 || chatListTime.Days > 0)
                    {
                        chatListSubItem.TimeInfo = temp.TimeInfo;
                    }
                }
                else
                {
                    TimeSpan subTime = temp.TimeInfo - chatListSubItem.TimeInfo;
                    if (subTime.Hours > 0 || subTime.Days > 0)
                    {
                        chatListSubItem.TimeInfo = temp.TimeInfo.AddSeconds(1);
                    }
                }
            }

            List<ChatListSubItem> resultItems = new List<ChatListSubItem>();
            ChatListSubItem[] subArray = new ChatListSubItem[chatListHistory.Items.Count];
            chatListHistory.Items.CopyTo(subArray, 0);
            if (subArray.Any())
            {
                // Rows whose time is not earlier than the new one are collected in list order. For
                // times [10:05, 10:03, 10:01] and a new time of 10:02, the last match is 10:03 at
                // index 1, so the row goes to index 2.
                resultItems = subArray.ToList().FindAll(item => item.TimeInfo >= chatListSubItem.TimeInfo);
            }
            if (resultItems.Count() > 0)
            {
                temp = resultItems.LastOrDefault();
                chatListHistory.Items.Insert(chatListHistory.Items.IndexOf(temp) + 1, chatListSubItem);
            }
            else
            {
                // When no row is as new or newer, the row goes to the top.
                chatListHistory.Items.Insert(0, chatListSubItem);
            }
        }
        
        /// <summary>
        /// 获取急处理事件
        /// </summary>
        private void QuickReplyDone()
        {
            Thread t = new Thread(new ThreadStart(GetToDoList));
            t.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44075);
            t.Start();
        }

        /// <summary>
        /// Adds the number of cached messages across all sessions to blockMsg without resetting it
        /// first. For example, sessions holding 3 and 4 messages add 7 on each call.
        /// </summary>
        void GetMieBlockMSG()
        {
            foreach (List<NorrarelMessage> messagelist in _chatMessage.Values)
            {
                blockMsg += messagelist.Count;
            }
        }

        /// <summary>
        /// 这个方法会重复写好友列表，会导致好友移除会话列表的BUG
        /// 将所有的历史消息加入最近会话列表
        /// </summary>
        public void GetTheEndOfTheRefreshMessageFragment()
        {
            RefreshBusiness();

            foreach (NorrarelUser c in _buddyList.ToArray())
            {
                RunTaskThreads(c.UserID, "");
            }
            GetMieBlockMSG();
        }

        private object _lockMD5Decoding = new object();
        /// <summary>
        /// MD5转码。返回32位MD5加密码
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private string GetMD5(string content)
        {
            lock (_lockMD5Decoding)
            {
                System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] b1 = md5.ComputeHash(Encoding.Default.GetBytes(content));
                StringBuilder sb = new StringBuilder();
                for (int j = 0; j < b1.Length; j++)
                {
                    sb.Append(b1[j].ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44086)));
                }
                return sb.ToString();
            }
        }

        private void QuicklyAddBuddyQuestion(string text)
        {
        }
        
        /// <summary>
        /// LoadConfig must come first because keepLogin, read next, comes from it. The method then
        /// shows the login label, calls Logbegin and Login, and reports success.
        /// </summary>
        public bool InitializeUserInfo(string userName)
        {
            LoadConfig();
            if (keepLogin)
            {
                buttonClientCtrl.Visible = false;
            }

            usernameLabel.Text = _loginlabel;

            Logbegin();
            
            BuddyProcessOnline = true;
            Login();

            return true;
        }

        /// <summary>
        /// Finishes startup after login. When _GeneralInfodate2String is non-null and equals
        /// RcTime, client checking is turned off, a message with that time is shown, and setup
        /// stops there. Otherwise it sets the report host and port, adds the red-dot labels, builds
        /// the user and working lists, shows the quote panel, and starts the to-do fetch when quick
        /// reply is enabled.
        /// </summary>
        public void InitializeUserInfoDone(string userName)
        {
            if (_GeneralInfodate2String == SysConfigBclass.UpDataClientinfo.RcTime && _GeneralInfodate2String != null)
            {
                _checkClientState = false;
                MessageboxEx.Show(this, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44130)
                     + SysConfigBclass.UpDataClientinfo.RcTime
                     + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44137));
                return;
            }

            _ReportSettingForm.HostIP = SysConfigBclass.ServiceAddress.ServiceIP;
            _ReportSettingForm.HostPort = SysConfigBclass.ServiceAddress.XmppManagerPort;

            //增加业务消息小红点
            if (norrarelWebsite.Item != null)
            {
                // Only the first website item whose SysName matches gets the red label, because of
                // the break.
                foreach (var item in norrarelWebsite.Item)
                {
                    if (item.SysName == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44153))
                    {
                        item.AddEndLabel = ComposingTemplate.CreateComposingTemplateRedLabel(twinkleNotifier, item.ID.ToString());

                        break;
                    }
                }
            }

            //增加业务监听小红点
            btnWorkingNotification.ShowRedLabel = ComposingTemplate.CreateRedLabel(twinkleNotifier, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44180));

            InitializeUserList();
            ShowyWorkingListView();

            ShowQuotePanel();

            if (canQuickReply)
            {
                QuickReplyDone();
            }
        }


        /// <summary>
        /// Running total of cached messages filled by GetMieBlockMSG. It only grows during the
        /// form's lifetime.
        /// </summary>
        private int blockMsg = 0;

        private static void WriteMemory()
        {
            Process pi = Process.GetCurrentProcess();
        }

        /// <summary>
        /// Compares the string with two fixed values. One shows the user name in the label, the
        /// other opens the recent history view, and any other value does nothing.
        /// </summary>
        private void NewClassTest(string tempWindowStr)
        {
            if (tempWindowStr == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44156))
            {
                usernameLabel.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(27175) + SysConfigBclass.UsersMEInfo.UserName;
            }
            else if (tempWindowStr == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44205))
            {
                ShowRecentHistoryBk();
            }
        }

        public void HideBottomTask()
        {
            Hides();
        }

        /// <summary>
        /// 定时器检查问题清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timerCheckAskTask_Tick(object sender, EventArgs e)
        {
            if (!nowIsAskPeriod())
            {
                return;
            }

            ProcessMydb1();

            if ((_resultList == null || (_resultList != null && _resultList.Count == 0))
                && (_resultListQuestion == null || (_resultListQuestion != null && _resultListQuestion.Count == 0)))
            {
                return;
            }

            btnToDoNotification.ShowRedLabel = false;
            ToDoNotification toDoNotification = new ToDoNotification();
            toDoNotification.ShowHistoryPreviewForm(_resultList, _resultListQuestion);
        }

        /// <summary>
        /// 当前时间是否在定时问卷时间内
        /// </summary>
        /// <returns></returns>
        private bool nowIsAskPeriod()
        {
            DateTime nowday = System.DateTime.Now;
            string nowhour = nowday.Hour.ToString();
            if (nowhour.Length == 1)
            {
                nowhour = "0" + nowhour;
            }
            return (nowhour.Equals("08") || nowhour.Equals("09") || nowhour.Equals("10") || nowhour.Equals("11") ||
                    nowhour.Equals("14") || nowhour.Equals("15") || nowhour.Equals("16"));
        }

        /// <summary>
        /// Handles broadcast payloads, ignoring end notices. The payload's ToString picks the type.
        /// Run starts broadERP on a new thread, and Barcode is ignored. Anything else must be a
        /// broadcastMessage, which is stored and shown on the UI thread. A tag of 0 opens a
        /// PopLogin box whose closing calls AppExitBecauseNotSync. Other tags open FormBroadcast,
        /// where repeated Message and File broadcasts are logged and dropped, and files go to
        /// HandlerFile. Exceptions are logged.
        /// </summary>
        void broadcastmessage_PlayMessageEvent(object sender, object payload, bool isEnd)
        {
            try
            {
                DateTime? tempBroadcastmessageTime = null;
                string tempBroadcastTag = null;

                if (isEnd == true)
                {
                    return;
                }

                // The exact type is compared, so subclasses of broadcastMessage skip this block.
                if (payload.GetType() == typeof(broadcastMessage))
                {
                    // The current time stands in when there is no previous broadcast time or the
                    // payload has none, and likewise for an empty tag. A missing value therefore
                    // never matches the previous one.
                    if (lastBroadcastmessageTime == null || ((Client.CoreManager.WinservForm.broadcastMessage)payload).timestartstamp == null)
                    {
                        tempBroadcastmessageTime = DateTime.Now;
                    }
                    else
                    {
                        tempBroadcastmessageTime = ((Client.CoreManager.WinservForm.broadcastMessage)payload).timestartstamp;
                    }

                    if (((Client.CoreManager.WinservForm.broadcastMessage)payload).youLastBroadMessageTagTime == null || ((Client.CoreManager.WinservForm.broadcastMessage)payload).youLastBroadMessageTagTime == "")
                    {
                        tempBroadcastTag = DateTime.Now.ToString();
                    }
                    else
                    {
                        tempBroadcastTag = ((Client.CoreManager.WinservForm.broadcastMessage)payload).youLastBroadMessageTagTime.ToString();
                    }

                    // Same start time but a different tag is treated as a new delivery of the same
                    // broadcast. An empty filemd5v is filled with the current time string so the
                    // payload is distinct.
                    if (tempBroadcastmessageTime == lastBroadcastmessageTime && tempBroadcastTag != lastBroadcastmessageTag)
                    {
                        if (((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v == null || ((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v == "")
                        {
                            ((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v = DateTime.Now.ToString();
                        }
                    }
                }

                if (Convert.ToString(payload) == EnumBroadCastMessageType.Run)
                {
                    Thread a = new Thread(new ThreadStart(broadERP));
                    a.Start();
                }
                else if (!(Convert.ToString(payload) == EnumBroadCastMessageType.Barcode))
                {
                    var jsf = payload;
                    if (payload != null && jsf.GetType() == typeof(broadcastMessage))
                    {
                        broadcastmessage = ((Client.CoreManager.WinservForm.broadcastMessage)payload);
                    }
                    else
                    {
                        return;
                    }

                    Invoke(new Action(() =>
                    {
                        if (((Client.CoreManager.WinservForm.broadcastMessage)payload).youLastBroadMessageTag == 0)
                        {
                            PopLogin showMessageBox = new PopLogin();

                            // Closing this box calls AppExitBecauseNotSync.
                            showMessageBox.FormClosedEvent = (o, args) => AppExitBecauseNotSync();

                            DateTime dt;
                            string mess;
                            int ss;

                            string jfd22 = Client.CoreManager.WinservForm.broadcastMessage.ConvertToWinservBroadcastMessage(payload, out dt, out mess, out ss);

                            // Converted text takes priority. When the conversion yields an empty
                            // string, the box shows the raw mess and timestamp instead.
                            if (jfd22 != "")
                            {
                                showMessageBox.ShowMessageBox(jfd22, ss);
                                return;
                            }
                            else
                            {
                                showMessageBox.ShowMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44236) + ((Client.CoreManager.WinservForm.broadcastMessage)payload).mess + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44245) + ((Client.CoreManager.WinservForm.broadcastMessage)payload).timestartstamp.ToString());
                            }
                        }
                        else
                        {
                            FormBroadcast frmBroadcast = new FormBroadcast();
                            DateTime dt;
                            string mess;
                            int ss;
                            string mskMessage = Client.CoreManager.WinservForm.broadcastMessage.ConvertToWinservBroadcastMessage(payload, out dt, out mess, out ss);

                            DateTime datenow = DateTime.Now;

                            // A broadcast counts as already seen when its converted time is still
                            // in the unread queue, or when its non-null start time prints the same
                            // as the last one. Concatenating with an empty string turns null into
                            // text, so the check does not throw.
                            if (broadcastmessageNoreadMessageQueue.ContainsKey(dt) || (((Client.CoreManager.WinservForm.broadcastMessage)payload).timestartstamp + "" == lastBroadcastmessageTime + ""
                                && ((Client.CoreManager.WinservForm.broadcastMessage)payload).timestartstamp != null))
                            {
                                if (tempBroadcastmessageTime == lastBroadcastmessageTime && tempBroadcastTag != lastBroadcastmessageTag)
                                {
                                    if (((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v == null || ((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v == "")
                                    {
                                        ((Client.CoreManager.WinservForm.broadcastMessage)payload).filemd5v = DateTime.Now.ToString();
                                    }
                                }
                                else
                                {
                                    // Repeats that are not new deliveries are dropped only for the
                                    // Message and File types. Other types fall through and are
                                    // shown again.
                                    if (Convert.ToString(payload) == EnumBroadCastMessageType.Message)
                                    {
                                        Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44344));
                                        return;
                                    }
                                    else if (Convert.ToString(payload) == EnumBroadCastMessageType.File)
                                    {
                                        Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44387));
                                        return;
                                    }
                                }
                            }

                            if (mskMessage != "")
                            {
                                frmBroadcast.ShowMessageBox(mskMessage, ss);
                            }

                            // File broadcasts are passed to HandlerFile with the converted
                            // message, after any popup has been shown.
                            if (Convert.ToString(payload) == EnumBroadCastMessageType.File)
                            {
                                HandlerFile(payload, mess);
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Write(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44430) + ex.Message);
            }
        }


        /// <summary>
        /// Set to true again in InitializeUserInfo before Login runs.
        /// </summary>
        private bool BuddyProcessOnline = true;

        private int _heightSingle = 45;
        private int _heightHeader = 30;
    }
}
