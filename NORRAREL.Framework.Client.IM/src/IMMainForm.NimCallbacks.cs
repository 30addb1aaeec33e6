/*
 * Handles callbacks from the NIM SDK on the main form, plus a drain of the pending
 * system-notification queue. A lookup of the user's own name card initialises the current user
 * from its first entry. A kick-out sets _beKicked and queues a logout through _actionWrapper, and
 * SDK logout completion hands off to OnLogoutFinished on a new thread. A recent-user card query
 * stores the cards and rebuilds the recent list. NotifyQueue walks _NotifyCountList group by
 * group, turns each group into information popups plus a has-read request, then empties the queue
 * whether or not processing failed.
 */
using CCWin;
using CCWin.SkinControl;
using Newtonsoft.Json;
using NIM;
using NIM.Session;
using NIM.SysMessage;
using NIM.Team;
using NIM.User;
using NORRAREL.Framework.Client.CoreManager;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using CefSharp.WinForms;
using CefSharp;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// IM主界面窗口
    /// </summary>
    public partial class IMMainForm : CCWin.CCSkinMain, ITwinkleNotifySupporter
    {
        private void OnLocalSys(UserNameCard[] ListUser)
        {
            if (ListUser != null && ListUser.Any())
            {
                // Only the first card is used; any further cards in the array are ignored.
                InitUseme(ListUser[0]);
            }
        }


        private void OnKickoutCallback(NIM.NIMKickoutResult r)
        {
            // The flag is set before the logout is queued, so it is already true when
            // _BekickedLogout runs.
            _beKicked = true;
            //被踢了   
            _actionWrapper.InvokeAction(_BekickedLogout);
        }

        private void _BekickedLogout()
        {
            // A failing LogoutNim is logged here instead of escaping into the action wrapper.
            try
            {
                LogoutNim();
            }
            catch (Exception ex)
            {
                Logger.Write("被踢下线注销异常" + ex.Message);
            }
        }

        private void OnLogoutNimCallback(NIM.NIMLogoutResult r)
        {
            // OnLogoutFinished runs on its own thread rather than on the thread that delivered the
            // SDK callback.
            new Thread(OnLogoutFinished).Start();
        }

        private void OnQueryMyCard(UserNameCard[] ListRecentUser)
        {

            // A null or empty result leaves userNameCardList as it was.
            if (ListRecentUser == null || !ListRecentUser.Any())
            {
                return;
            }
            userNameCardList = ListRecentUser.ToList();
            GetRecentUserList(ListRecentUser);
        }

        /// <summary>
        /// Each queue entry maps a key to a list of GetSysInformation items, and every item ends up
        /// in the InformationHasRead list built for its group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyQueue()
        {
            try
            {
                if (_NotifyCountList.Count > 0)
                {
                    foreach (var _notifylist in _NotifyCountList)
                    {
                        // Items under this key are deduplicated by waybill number, and the one
                        // with the latest timestamp wins. For example, two items for the same
                        // waybill with timestamps t1 < t2 give a single popup for the t2 item, but
                        // both items still go into the has-read list.
                        if (_notifylist.Key == "ZT-1-808")
                        {
                            Dictionary<string, GetSysInformation> diclist = new Dictionary<string, GetSysInformation>();
                            InformationHasRead info = new InformationHasRead();
                            List<HasReadRequst> list = new List<HasReadRequst>();
                            info.list = list;
                            foreach (var item in _notifylist.Value)
                            {
                                if (diclist.ContainsKey(item.waybillNo))
                                {
                                    if (ShaHelper.ConvertTimeStampToDateTime(diclist[item.waybillNo].timestamp) < ShaHelper.ConvertTimeStampToDateTime(item.timestamp))
                                    {
                                        diclist[item.waybillNo] = item;
                                    }
                                }
                                else
                                {
                                    diclist.Add(item.waybillNo, item);
                                }

                                // Superseded items are added to the has-read list too, so the
                                // request marks every received item.
                                this.AddInformationHasRead(item, list);
                            }
                            foreach (var item in diclist)
                            {
                                NewNorrarelInformation newyto = this.GetNorrarelInformation(item.Value);
                                // Each popup in this group gets a count of 1 and shares the same
                                // info object.
                                this.GetInformationForm(newyto, 1, info);
                            }
                        }
                        else
                        {
                            // Settings are matched by the subType of the group's first item. A
                            // group with no matching setting produces no popup. An empty group
                            // throws here, and the catch then clears the whole queue.
                            var settings = listsettings.Where(x => x.subType == _notifylist.Value[0].subType).ToList();
                            InformationHasRead info = new InformationHasRead();
                            List<HasReadRequst> list = new List<HasReadRequst>();
                            info.list = list;
                            if (settings.Count >= 1)
                            {
                                // When merge is set, a single popup covers the whole group with a
                                // count equal to the group size, for example 5 items give a count
                                // of 5.
                                if (settings[0].merge)
                                {
                                    foreach (var item in _notifylist.Value)
                                    {
                                        this.AddInformationHasRead(item, list);
                                    }
                                    NewNorrarelInformation newyto = this.GetNorrarelInformation(_notifylist.Value);
                                    this.GetInformationForm(newyto, _notifylist.Value.Count, info);
                                }
                                else
                                {
                                    // Without merging there is one popup per item. The shared list
                                    // grows as the loop runs, so the n-th popup's info holds n
                                    // entries at the time it is created.
                                    foreach (var item in _notifylist.Value)
                                    {
                                        this.AddInformationHasRead(item, list);
                                        NewNorrarelInformation newyto = this.GetNorrarelInformation(new List<GetSysInformation>() { item });
                                        this.GetInformationForm(newyto, 1, info);
                                    }
                                }
                            }
                        }

                    }
                    // Clearing after the loop keeps groups from being shown again on the next
                    // drain.
                    _NotifyCountList.Clear();
                }

            }
            catch (Exception ex)
            {
                // The queue is also emptied on failure, which drops any groups not yet shown.
                _NotifyCountList.Clear();
                Logger.Write("处理消息队列异常" + ex.Message);
            }

        }
    }
}
