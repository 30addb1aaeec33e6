/*
 * Implements a member picker that either creates a new team from a draft group or invites more
 * people into an existing team; which mode applies is set by the constructor used. The left list
 * is filled with recent contacts and with results of a remote keyword search, shown five per page.
 * The right list mirrors `_groupuserList`, the selection keyed by user ID. Double-clicks move
 * people in or out of that selection, and a station hit opens `SelectUserForm` to pick its users.
 * On confirm, the selection's NicName values go to the NIM team API, and its completion callback
 * raises `CompleteCreateGroup` and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using ESBasic.ObjectManagement.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
using C5.CRM.Service.Contract.Model;
namespace NORRAREL.Framework.Client.IM
{
    public partial class InviteGroupForm : CCWin.CCSkinMain, IManagedForm<string>
    {
        Dictionary<string, NorrarelUser> _userList = new Dictionary<string, NorrarelUser>();
        /// <summary>
        /// The signed-in user; in create mode it is seeded into the selection and cannot be
        /// double-clicked out of it.
        /// </summary>
        NorrarelUser _userme = new NorrarelUser();
        /// <summary>
        /// Current selection keyed by UserID; every entry has a matching sub-item in group 0 of
        /// `chatListOut`, and its count is what `btnOK_Click` checks against the 2 to 199 limit.
        /// </summary>
        Dictionary<string, NorrarelUser> _groupuserList = new Dictionary<string, NorrarelUser>();

        /// <summary>
        /// Raised with the new or invited team's ID when the team call succeeds.
        /// </summary>
        public event ESBasic.CbGeneric<string> CompleteCreateGroup;
        /// <summary>
        /// Raised on cancel with `_group`, which is null in invite mode.
        /// </summary>
        public event ESBasic.CbGeneric<NorrarelGroup> BackCreateGroup;
        /// <summary>
        /// Team ID in invite mode and the `FormID` key; it stays empty in create mode.
        /// </summary>
        string _groupid = "";
        private Point _point;
        NorrarelGroup _group = null;
        /// <summary>
        /// Built in `btnOK_Click` and finished in `OnUploadImage` when a group head image has to be
        /// uploaded first.
        /// </summary>
        NIM.Team.NIMTeamInfo _newteaminfo;
        List<string> listmember = new List<string>();
        Dictionary<string, NorrarelUser> _Recentlist;
        /// <summary>
        /// Members already in the team; null means create mode, and that null check chooses the
        /// branch in `InitForm` and `chatListOut_DoubleClickSubItem`.
        /// </summary>
        List<NorrarelUser> _groupuser = null;
        /// <summary>
        /// User results not yet shown; `lbluser_Click` takes five at a time from the front.
        /// </summary>
        private List<NorrarelUser> _SearchUserList = new List<NorrarelUser>();
        /// <summary>
        /// Station codes from the last search; a double-clicked code found here opens the station
        /// detail form instead of adding a member.
        /// </summary>
        private List<string> _SearchList = new List<string>();
        /// <summary>
        /// Station results not yet shown, paged the same way as `_SearchUserList`.
        /// </summary>
        private List<NorrarelUser> _SearchStationList = new List<NorrarelUser>();
        /// <summary>
        /// All user results of the last search, kept whole so a double-clicked hit can be resolved
        /// after paging has emptied `_SearchUserList`.
        /// </summary>
        private List<NorrarelUser> _DicSearchList = new List<NorrarelUser>();
        /// <summary>
        /// Reused between station double-clicks while it is open; a disposed instance is replaced.
        /// </summary>
        private SelectUserForm selectform;
        /// <summary>
        /// Key under which the form manager tracks this form: the team ID in invite mode, an empty
        /// string in create mode.
        /// </summary>
        public string FormID
        {
            get
            {
                return this._groupid;
            }
        }

        /// <summary>
        /// Create mode: `_groupuser` stays null and `_group` supplies name, signature and head
        /// image for the new team.
        /// </summary>
        public InviteGroupForm(NorrarelUser user, NorrarelGroup group, Point pt,Dictionary<string, NorrarelUser> recentlist)
        {
            InitializeComponent();

            this._userme = user;
            this._group = group;
            this._groupuser = null;
            this._Recentlist = recentlist;

            // Width is pinned at 434 while height may grow up to the screen's working area and
            // shrink to no less than 500.
            this.MaximumSize = new Size(434, Screen.GetWorkingArea(this).Height);
            this.MinimumSize = new Size(434, 500);

            this.btnBack.Text = "取消";
          
        }
        /// <summary>
        /// 已有群组改造
        /// </summary>
        /// <param name="user"></param>
        /// <param name="teamId"></param>
        /// <param name="pt"></param>
        /// <param name="recentlist"></param>
        /// <param name="groupuserlist"></param>
        public InviteGroupForm(NorrarelUser user, string teamId, Point pt, Dictionary<string, NorrarelUser> recentlist, List<NorrarelUser> groupuserlist)
        {
            InitializeComponent();

            this._userme = user;
            this._group = null;
            // Invite mode: `_group` is null, so `btnOK_Click` takes the invite branch, and
            // `groupuserlist` fixes the members that cannot be removed.
            this._groupid = teamId;
            this._Recentlist = recentlist;
            this._groupuser = groupuserlist;
            
            this.MaximumSize = new Size(434, Screen.GetWorkingArea(this).Height);
            this.MinimumSize = new Size(434, 500);

            this.btnBack.Text = "返回";
          
        }

        private void InviteGroupForm_Load(object sender, EventArgs e)
        {
            this.InitForm();
        }

        /// <summary>
        /// Rebuilds both lists from scratch; the list boxes stay disabled until the selection is
        /// seeded, and any exception is only logged.
        /// </summary>
        private void InitForm()
        {
            try
            {
                this.chatListUser.Items[0].SubItems.Clear();
                this.chatListOut.Items[0].SubItems.Clear();
                this.paneluser.Visible = false;
                this.listmember.Clear();
                this._groupuserList.Clear();
                this.chatListUser.Enabled = false;
                this.chatListOut.Enabled = false;
                int i = 0;
                // Recent contacts go into group 2 at indexes 0, 1, 2 … in dictionary enumeration
                // order, so the list keeps that order.
                foreach (KeyValuePair<string, NorrarelUser> item in this._Recentlist)
                {
                    this.AddUser(chatListUser, item.Value, i, 2);
                    i++;
                }
                // Create mode seeds only the current user; invite mode appends every existing
                // member, so an empty member list leaves both list boxes disabled.
                if (this._groupuser == null)
                {
                    this.AddUser(chatListOut, 0);
                    this._groupuserList.Add(this._userme.UserID, this._userme);
                    this.chatListUser.Enabled = true;
                    this.chatListOut.Enabled = true;
                }
                else
                {
                    foreach (NorrarelUser item in this._groupuser)
                    {
                        AddUser(chatListOut, item, chatListOut.Items[0].SubItems.Count, 0);
                        this._groupuserList.Add(item.UserID, item);
                        this.chatListUser.Enabled = true;
                        this.chatListOut.Enabled = true;
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Write("InitForm"+ex.Message);
            }
        }

        /// <summary>
        /// 增加一个用户到界面中
        /// </summary>
        /// <param name="user"></param>
        /// <param name="insertIndex">插入位置</param> 
        public void AddUser(CCWin.SkinControl.ChatListBox listbox, NorrarelUser user, int insertIndex, int chastlistIndex)
        {
            CCWin.SkinControl.ChatListSubItem subItem = new CCWin.SkinControl.ChatListSubItem();
            subItem.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
            subItem.IsTwinkle = false;
            subItem.PersonalMsg = user.stationName;
            subItem.DisplayName = user.DisplayName;
            subItem.NicName = user.NicName;
            subItem.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            // `chastlistIndex` picks the group: 0 is the first group and 2 is the recent group in
            // `chatListUser`; an index past the item count throws.
            listbox.Items[chastlistIndex].SubItems.Insert(insertIndex, subItem);
            listbox.Invalidate();
        }



        /// <summary>
        /// Same as the four-argument overload but always inserts the current user into group 0.
        /// </summary>
        public void AddUser(CCWin.SkinControl.ChatListBox listbox, int insertIndex)
        {
            CCWin.SkinControl.ChatListSubItem subItem = new CCWin.SkinControl.ChatListSubItem();
            subItem.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
            subItem.IsTwinkle = false;
            subItem.PersonalMsg = this._userme.stationName;
            subItem.DisplayName = this._userme.DisplayName;
            subItem.NicName = this._userme.NicName;
            subItem.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            listbox.Items[0].SubItems.Insert(insertIndex, subItem);
            listbox.Invalidate();
        }
        /// <summary>
        /// 移除一个离开的用户
        /// </summary>
        /// <param name="user"></param>
        public void RemoveUser(CCWin.SkinControl.ChatListBox listbox, NorrarelUser user)
        {
            // Matches by NicName and removes only the first hit from whichever group owns it; no
            // match leaves the list unchanged.
            CCWin.SkinControl.ChatListSubItem[] items = listbox.GetSubItemsByNicName(user.NicName);
            if (items == null || items.Length == 0)
            {
                return;
            }
            CCWin.SkinControl.ChatListSubItem item = items[0];
            item.OwnerListItem.SubItems.Remove(item);
            listbox.Invalidate();
        }

        //取消按钮
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Notifies before closing so the caller can go back to its own step with the draft
            // group; in invite mode the argument is null.
            if (null != this.BackCreateGroup)
            {
                this.BackCreateGroup(this._group);
            }
            this.Close();
        }


        /// <summary>
        /// 创建群
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._group != null)
                {   //群组创建
                    // The count includes the current user in create mode, so at least one other
                    // person must be picked; 199 is the largest size allowed.
                    if (_groupuserList.Count < 2)
                    {
                        CommonUI.ShowNoticeMessageBox("成员数不得小于2,请选择成员！");
                        return;
                    }
                    if (_groupuserList.Count >199)
                    {
                        CommonUI.ShowNoticeMessageBox("成员数已达到上限199人,请重新选择成员！");
                        return;
                    }
                    this._newteaminfo = new NIM.Team.NIMTeamInfo();
                    this._newteaminfo.Introduce = this._group.Signature;
                    this._newteaminfo.Name = this._group.DisplayName;
                    // A custom head image with a non-empty NicName triggers an upload of that
                    // NicName first, and the team is then created from `OnUploadImage`; otherwise
                    // the team is created at once.
                    if (this._group.HeadImage != ChatBaseSettings.Singleton.DefaultGroupImage && this._group.NicName != "")
                    {
                        NIM.Nos.NosAPI.Upload(this._group.NicName, this.OnUploadImage, null, null);
                    }
                    else
                    {  
                        List<string> listMembers = new List<string>();
                        foreach (KeyValuePair<string, NorrarelUser> item in this._groupuserList)
                        {
                            listMembers.Add(item.Value.NicName);
                        }
                        NIM.Team.TeamAPI.CreateTeam(this._newteaminfo, listMembers.ToArray(), "", this.OnCreateTeamComplete);
                    }
                }
                else
                {//已有群组邀请
                    if (this._groupuserList.Count < 2)
                     {
                         CommonUI.ShowNoticeMessageBox("成员数不得小于2,请选择成员！"); 
                        return;
                     }
                     if (this._groupuserList.Count >199)
                     {
                         CommonUI.ShowNoticeMessageBox("成员数已达到上限199人,请重新选择成员！");
                         return;
                     }
                    // Collects all selected NicNames, then drops those of existing members so that
                    // only newcomers are invited; for example, selection {a, b, c} with members
                    // {a, b} invites only c.
                    List<string> listmembers = new List<string>();
                    foreach (KeyValuePair<string, NorrarelUser> item in this._groupuserList)
                    {
                        listmembers.Add(item.Value.NicName);
                    }
                    //取差集
                    foreach (NorrarelUser item in _groupuser)
                    {
                        listmembers.Remove(item.NicName);
                    }
                    // Reaching here with the count check passed but nothing new left means the
                    // selection holds only existing members.
                    if (listmembers.Count <= 0)
                    {
                        CommonUI.ShowNoticeMessageBox("成员数不得为空,请选择成员！");
                        return;
                    }
                    // Invites share the create callback, so success closes the form in both modes.
                    NIM.Team.TeamAPI.Invite(Convert.ToString(this._groupid), listmembers.ToArray(), "", this.OnCreateTeamComplete);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("移除群成员InviteGroupForm->OnMemberChange出错" + ex.Message);
            }
        }

        //移除群
        private void chatListOut_DoubleClickSubItem(object sender, CCWin.SkinControl.ChatListEventArgs e, MouseEventArgs es)
        {
            // The current user's own entry is never removable; this compares the sub-item's
            // NicName with UserID, which are set equal for searched users.
            if (e.SelectSubItem.NicName == this._userme.UserID)
            {
                return;
            }
            //群创建时
            if (_groupuser == null)
            {
   
                // The dictionary lookup uses the sub-item's NicName as the UserID key, so the two
                // must match for each selected entry.
                NorrarelUser rtnobj = this._groupuserList[e.SelectSubItem.NicName];
                this._groupuserList.Remove(e.SelectSubItem.NicName);
                this.RemoveUser(chatListOut, rtnobj);
            }
            else
            {
                //列表中有则不能移除
                List<NorrarelUser> templist = _groupuser.Where(x => x.UserID == e.SelectSubItem.NicName).ToList();
                // Only people added during this session can be removed; existing team members stay
                // listed.
                if (templist.Count <= 0)
                {
                    NorrarelUser rtnobj = this._groupuserList[e.SelectSubItem.NicName];
                    this._groupuserList.Remove(e.SelectSubItem.NicName);
                    this.RemoveUser(chatListOut, rtnobj);
                }
            }
        }
        /// <summary>
        /// 上传图片回调
        /// </summary>
        /// <param name="rescode"></param>
        /// <param name="url"></param>
        private void OnUploadImage(int rescode, string url)
        {
            // The upload callback is marshalled onto the UI thread via Invoke before touching form
            // state or creating the team.
            Action action = () =>
            {
                try
                {
                    // On failure the team is not created and the form stays open, so the user can
                    // confirm again.
                    if (rescode != (int)NIM.ResponseCode.kNIMResSuccess)
                    {
                        CommonUI.ShowNoticeMessageBox("上传群头像失败，错误码:" + rescode.ToString());
                        Logger.Write("上传群头像失败，错误码:" + rescode.ToString());
                        return;
                    }
                    this._newteaminfo.TeamIcon = url;
                    List<string> listMembers = new List<string>();
                    foreach (KeyValuePair<string, NorrarelUser> item in this._groupuserList)
                    {
                        listMembers.Add(item.Value.NicName);
                    }
                    NIM.Team.TeamAPI.CreateTeam(this._newteaminfo, listMembers.ToArray(), "", this.OnCreateTeamComplete);
                }
                catch (Exception ex)
                {
                    Logger.Write("上传群头像失败" + ex.Message);
                }
            };
            this.Invoke(action);
        }
        /// <summary>
        /// 创建群完成
        /// </summary>
        /// <param name="data"></param>
        private void OnCreateTeamComplete(NIM.Team.NIMTeamEventData data)
        {
            // Any response other than success leaves the form open and only reports the code.
            if (data.TeamEvent.ResponseCode == NIM.ResponseCode.kNIMResSuccess)
            {
                Action action;
                if (data.TeamEvent.InvalidIDList != null && data.TeamEvent.InvalidIDList.Count > 0)
                {
                    // Joins the rejected account IDs with spaces, for example ["u1", "u2"] gives
                    // "u1 u2"; the team still counts as created.
                    string invalidString = data.TeamEvent.InvalidIDList.Aggregate((a, b) => a + " " + b);
                    CommonUI.ShowNoticeMessageBox("群创建成功，但下列账户无效:" + string.Format(@"{0}. 群ID:{1}", invalidString, data.TeamEvent.TeamId));

                    NORRAREL.Framework.Core.Logger.Write("OnCreateTeamComplete：" + string.Format(@"{0}. 群ID:{1}", invalidString, data.TeamEvent.TeamId));
                }
                // Subscribers run on the thread that delivers this callback; only `Close` is
                // marshalled through Invoke.
                if (null != this.CompleteCreateGroup)
                {
                    this.CompleteCreateGroup(data.TeamEvent.TeamId);
                }
                action = () =>
                {
                    this.Close();
                };
                this.Invoke(action);
            }
            else
            {
                CommonUI.ShowNoticeMessageBox("创建群失败，错误码:" + data.TeamEvent.ResponseCode.ToString());
                NORRAREL.Framework.Core.Logger.Write("OnCreateTeamComplete：" + data.TeamEvent.ResponseCode.ToString());
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank input returns without clearing the previous results.
                if (string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
                {
                    return;
                }
                this._SearchStationList.Clear();
                this._SearchUserList.Clear();
                this._SearchList.Clear();
                this._DicSearchList.Clear();
                this.chatListUser.Items[0].SubItems.Clear();
                this.chatListUser.Items[1].SubItems.Clear();
                // Removes the hint phrase that the placeholder label shows, so pasted hint text is
                // not sent as part of the keyword.
                string value = this.txtSearch.Text.Replace("关键字/工号", "").Trim();
                UserStationSearchResp item = UserStationSearch(value);
                if (item != null)
                {
                    if (item.stationList != null)
                    {
                        foreach (SearchInfo staitems in item.stationList)
                        {
                            NorrarelUser user = new NorrarelUser();
                            user.DisplayName = staitems.stationName;
                            user.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                            user.NicName = staitems.stationCode;
                            user.UserID = staitems.stationCode;
                            user.status = CCWin.SkinControl.ChatListSubItem.UserStatus.Online;
                            this._SearchStationList.Add(user);
                            this._SearchList.Add(user.NicName);
                            // Station hits open the station group and fold the user group; the
                            // user loop below runs after and reverses this whenever both kinds are
                            // found.
                            this.chatListUser.Items[0].IsOpen = false;
                            this.chatListUser.Items[1].IsOpen = true;
                        }
                    }
                    if (item.userList != null)
                    {
                        foreach (SearchInfo useritems in item.userList)
                        {
                            NorrarelUser user = new NorrarelUser();
                            user.DisplayName = useritems.userName;
                            user.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                            user.NicName = useritems.userCode;
                            user.Signature = useritems.role;
                            user.UserID = useritems.userCode;
                            user.status = CCWin.SkinControl.ChatListSubItem.UserStatus.Online;
                            user.stationCode = useritems.stationCode;
                            user.stationName = useritems.stationName;
                            this._SearchUserList.Add(user);
                            this._DicSearchList.Add(user);
                            // Users found keep both their code as NicName and UserID, which later
                            // double-click lookups rely on.
                            this.chatListUser.Items[0].IsOpen = true;
                            this.chatListUser.Items[1].IsOpen = false;
                        }

                    }
                    // Shows the first page of each result kind right away; a null response skips
                    // this and leaves both groups empty.
                    this.lbluser_Click(sender, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("搜索异常" + ex.Message);
            }
            finally
            {
                // Runs whether the search succeeded or threw, so the search controls are left
                // enabled.
                this.txtSearch.Enabled = true;
                this.btnClose.Enabled = true;
                this.lbluser.Enabled = true;
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbluser_Click(object sender, EventArgs e)
        {
            try
            {
                // Visibility is decided from the count before this page is taken: with 12 users
                // the first click shows 5 and leaves 7, the second shows 5 and leaves 2, and the
                // third hides the panel and shows the last 2.
                if (this._SearchUserList.Count > 5 || this._SearchStationList.Count > 5)
                {
                    this.paneluser.Visible = true;
                }
                else
                {
                    this.paneluser.Visible = false;
                }

                if (this._SearchUserList.Count > 0)
                {
                    // `count1` fixes where this page starts; `count` grows by one per insert, so
                    // the loop breaks after five inserts.
                    int count1 = this.chatListUser.Items[0].SubItems.Count;
                    int count = this.chatListUser.Items[0].SubItems.Count;
                    foreach (NorrarelUser user in this._SearchUserList)
                    {
                        this.AddSearchUser(this.chatListUser, user, this.chatListUser.Items[0].SubItems.Count, 0);
                        count++;
                        if (count >= (count1 + 5))
                        {
                            break;
                        }
                    }
                    // Drops exactly the entries just shown, which are the first min(5, Count) of
                    // the list.
                    if (this._SearchUserList.Count > 5)
                    {
                        this._SearchUserList.RemoveRange(0, 5);
                    }
                    else
                    {
                        this._SearchUserList.RemoveRange(0, this._SearchUserList.Count);
                    }
                }

                // Stations page the same way into group 1, inserting at the running `count`
                // instead of re-reading the group size.
                if (this._SearchStationList.Count > 0)
                {
                    int count1 = this.chatListUser.Items[1].SubItems.Count;
                    int count = this.chatListUser.Items[1].SubItems.Count;
                    foreach (NorrarelUser user in this._SearchStationList)
                    {
                        this.AddSearchUser(this.chatListUser, user, count, 1);
                        count++;
                        if (count >= (count1 + 5))
                        {
                            break;
                        }
                    }
                    if (this._SearchStationList.Count > 5)
                    {
                        this._SearchStationList.RemoveRange(0, 5);
                    }
                    else
                    {
                        this._SearchStationList.RemoveRange(0, this._SearchStationList.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("分页查询出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 增加一条搜索记录到界面中
        /// </summary>
        /// <param name="listbox"></param>
        /// <param name="user"></param>
        /// <param name="insertIndex"></param>
        /// <param name="itemIndex"></param>
        public void AddSearchUser(CCWin.SkinControl.ChatListBox listbox, NorrarelUser user, int insertIndex, int itemIndex)
        {
            try
            {
                CCWin.SkinControl.ChatListSubItem subItem = new CCWin.SkinControl.ChatListSubItem();
                subItem.HeadImage = user.HeadImage;
                subItem.ID = 0;
                subItem.IsTwinkle = false;
                // Group 0 holds people and shows their station name as the second line; station
                // entries in other groups leave it blank.
                if (itemIndex == 0)
                {
                    subItem.PersonalMsg = user.stationName;
                    subItem.NicName = user.NicName;
                    subItem.DisplayName = user.DisplayName;
                }
                else
                {
                    subItem.PersonalMsg = "";
                    subItem.NicName = user.NicName;
                    subItem.DisplayName = user.DisplayName;
                }
                subItem.Status = user.status;
                listbox.Items[itemIndex].SubItems.Insert(insertIndex, subItem);
                listbox.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Write("增加一突弃暮喜榈浇涣髡校" + ex.Message);
            }
        }

        /// <summary>
        /// 查询指定用户或站点信息
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private UserStationSearchResp UserStationSearch(string keyword)
        {
            try
            {
                //1:获取地址
                string address = ChatBaseSettings.Singleton.HttpIMAddress + @"/userStationInfo/getSingleUserOrStationByCode";
                //2:封装入参
                UserStationSearchReqs request = new UserStationSearchReqs();
                request.keyWord = keyword;

                //3:发送请求
                BodyResponse<UserStationSearchResp> userStationSearchResp = EncryptHttpHelper.OpenHttpRequest<UserStationSearchResp, UserStationSearchReqs>(address, request);
                // Status 0 means success and yields `Data`; any other status, or any exception, is
                // logged and turns into a null return.
                if (Convert.ToInt32(userStationSearchResp.status) == 0)
                {
                    return userStationSearchResp.Data;
                }
                else
                {
                    throw new Exception("查询远程信息失败" + userStationSearchResp.message);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("根据用户或者站点ID获取用户信息失败：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clearing the text also fires `txtSearch_TextChanged`, which shows the placeholder
            // label again because the text is now empty.
            this.txtSearch.Text = "";
            this.btnClose.Visible = false;
            this.paneluser.Visible = false;

            this._SearchStationList.Clear();
            this._SearchUserList.Clear();
            this._SearchList.Clear();
            this._DicSearchList.Clear();
            this.chatListUser.Items[0].SubItems.Clear();
            this.chatListUser.Items[1].SubItems.Clear();
        }
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Auto-search starts only when enough has been typed: digit-only input needs 4 or more
            // characters ("123" waits, "1234" searches), and any other input needs 2 or more ("ab"
            // searches).
            string str = this.txtSearch.Text.Replace("关键字/工号", "").Trim();
            this.lblTxtSearch.Visible = str.Length < 1;
            if (!string.IsNullOrEmpty(str))
            {
                this.btnClose.Visible = true;
                if (Regex.IsMatch(str, @"^[0-9]{1,}$"))
                {
                    if (str.Length >= 4)
                    {
                        btnSearch_Click(null, null);
                    }
                }
                else if (str.Length >= 2)
                {
                    btnSearch_Click(null, null);
                }
            }
        }
        /// <summary>
        /// 添加选择用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chatListUser_DoubleClickSubItem(object sender, CCWin.SkinControl.ChatListEventArgs e, MouseEventArgs es)
        {
            // Station codes are kept in `_SearchList`, so a station hit opens its detail form, and
            // any other entry is added to the selection.
            if (_SearchList.Contains(e.SelectSubItem.NicName))
            {
                try
                {
                    // Loads the helper assembly by file name from the working directory and calls
                    // its static `GetPostionDetailsUrl` with the station code, which returns the
                    // page `SelectUserForm` displays.
                    Assembly assembly = Assembly.LoadFrom("NORRAREL.Framework.Cef.Core.dll");
                    var ob = assembly.GetType("NORRAREL.Framework.Cef.Core.CefHelper");
                    object[] param = new object[] { e.SelectSubItem.NicName, "" };
                    string html = (string)ob.InvokeMember("GetPostionDetailsUrl", System.Reflection.BindingFlags.InvokeMethod, null, null, param);
               
                    // One detail form is shared: it is created on first use or after disposal and
                    // subscribed each time, and otherwise an open form is refreshed with the new
                    // station and focused.
                    if (selectform == null)
                    {
                        selectform = new SelectUserForm(e.SelectSubItem.NicName, html,"");
                        selectform.selectWaybillno += new Action<List<OnlineStatus>>(Selectform_selectWaybillno);
                        
                        selectform.Show();
                    }
                    else if (selectform.IsDisposed)
                    {
                        selectform = new SelectUserForm(e.SelectSubItem.NicName, html, "");
                        selectform.selectWaybillno += new Action<List<OnlineStatus>>(Selectform_selectWaybillno);
                        
                        selectform.Show();
                    }
                    else
                    {
                        selectform.Refresh(e.SelectSubItem.NicName, html,"");
                        selectform.Focus();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("打开成员明细报错：" + ex.Message);
                }
                
            }
            else
            {
                // Duplicates are ignored, so each UserID appears once in the selection.
                if (_groupuserList.ContainsKey(e.SelectSubItem.NicName))
                {
                    return;
                }
                NorrarelUser users = null;
                // Recent contacts are found by key; otherwise the entry must come from the current
                // search results, and the first user with that UserID is used.
                if(_Recentlist.ContainsKey(e.SelectSubItem.NicName)){
                    users = _Recentlist[e.SelectSubItem.NicName];
                }
                else
                {
                  users =  _DicSearchList.Where(x => x.UserID == e.SelectSubItem.NicName).ToList()[0];
                }
                this._groupuserList.Add(users.UserID, users);
                this.AddUser(chatListOut, users, chatListOut.Items[0].SubItems.Count, 0);
            }
        }
        /// <summary>
        /// 选择用户
        /// </summary>
        /// <param name="listinfo"></param>
        private void Selectform_selectWaybillno(List<OnlineStatus> listinfo)
        {
            // Users picked in the station detail form are rebuilt from their status records with
            // UserCode as both NicName and UserID, and those already selected are skipped.
            foreach (var item in listinfo)
            {
                NorrarelUser user = new NorrarelUser();
                user.stationCode = item.StationCode;
                user.stationName = item.StationName;
                user.Role = item.Role;
                user.NicName = item.UserCode;
                user.UserID = item.UserCode;
                user.DisplayName = item.UserName;
                if (!this._groupuserList.ContainsKey(item.UserCode))
                {
                    this._groupuserList.Add(user.UserID, user);
                    this.AddUser(chatListOut, user, chatListOut.Items[0].SubItems.Count, 0);
                }
            }
        }

        /// <summary>
        /// 回车查询，退格重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {            
            // Enter forces a search regardless of length, beyond the automatic one in
            // `txtSearch_TextChanged`.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
            // Backspace that leaves the box blank resets the results the same way the clear button
            // does.
            if (e.KeyCode == Keys.Back && this.txtSearch.Text.Trim() == "")
            {
                this.btnClose_Click(null, null);
            }
        }

        /// <summary>
        /// The placeholder label sits over the borderless text box, so a click on it is passed on
        /// as focus to the box.
        /// </summary>
        private void lblTxtSearch_Click(object sender, EventArgs e)
        {
            this.txtSearch.Focus();
        }
    }
}
