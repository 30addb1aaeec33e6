/*
 * Event handlers for the main chat window: context actions on the recent-chat list, opening the
 * profile and group-creation forms, launching an updater, snapping the window to screen edges, and
 * a contact/station search. GuideFrm, HideFrm, ShowFrm and ZoomFrm share the isGuide and isShrink
 * flags. Mouse movement sets isGuide when the window is near an edge, and the timer tick then
 * hides or reveals the window from the mouse position. Typing calls btnSearch_Click, which fetches
 * results through UserStationSearch, fills the pending result lists, and has lbluser_Click move
 * them five at a time into chatListUser; a double-click then opens either a browser form or a
 * chat.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ESBasic.ObjectManagement.Forms;
using NIM;
using NIM.User;
using NIM.Friend;
using NIM.Session;
using NIM.Team;
using ESBasic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using CCWin;
using CCWin.SkinControl;
using System.Diagnostics;
using System.IO;
using NORRAREL.SecurityCenter.Core;
using System.Drawing;
using Newtonsoft.Json;
using System.Reflection.Emit;
using Convert = System.Convert;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Cef.Core;
using CefSharp;
using CefSharp.WinForms;

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCSkinMain,ITwinkleNotifySupporter
    {
        #region 事件

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteUser_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected item is looked up by NicName in the recent-user map, then by its ID
                // as a string in the group map. If neither matches, nothing happens. A null
                // SelectSubItem throws here, and the catch below logs it.
                if (_RecentList.ContainsKey(chatListHistory.SelectSubItem.NicName))
                {
                    NorrarelUser user = _RecentList[chatListHistory.SelectSubItem.NicName];
                    //删除会话
                    SessionAPI.DeleteRecentSession(NIMSessionType.kNIMSessionTypeP2P, user.NicName, OnDeleteRecentSessionComplete);
                    // After the P2P recent session is removed, the user's account is also
                    // unsubscribed. Both calls finish in their callbacks, not here.
                    NIMSubscribeApi.UnSubscribe(1, new List<string> { user.NicName }, OnUnsubscribeCompleted);
                }
                else if (_GroupList.ContainsKey(Convert.ToString(chatListHistory.SelectSubItem.ID)))
                {
                    NorrarelGroup group = _GroupList[Convert.ToString(chatListHistory.SelectSubItem.ID)];
                    // The group's creator may only dismiss the whole team; any other member may
                    // only leave it. Both paths report back through OnDeleteTeamListInfo.
                    if (group.CreateUserID == userme.UserID)
                    {
                        if (MessageBox.Show(this, "是否确认删除" + group.DisplayName + "群组", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            TeamAPI.DismissTeam(group.NicName, OnDeleteTeamListInfo);
                        }
                    }
                    else
                    {
                        if (MessageBox.Show(this, "是否确认退出" + group.DisplayName + "群组", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            TeamAPI.LeaveTeam(group.NicName, OnDeleteTeamListInfo);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception is logged and swallowed, so a failed delete leaves the list
                // unchanged and shows no message.
                Logger.Write("[批量删除会话]" + ex.Message);
            }
        }

        /// <summary>
        /// 退出群组
        /// </summary>
        private void LeaveGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ChatListSubItem item = chatListHistory.SelectSubItem;
                // The indexer throws KeyNotFoundException when the selected item is not in the
                // group map. The catch below logs that, so the menu item does nothing for
                // non-group entries.
                NorrarelGroup group = _GroupList[Convert.ToString(item.ID)];
                if (group.CreateUserID == userme.UserID)
                {
                    if (MessageBox.Show(this, "是否确认删除" + group.DisplayName + "群组", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        TeamAPI.DismissTeam(group.NicName, OnDeleteTeamListInfo);
                    }
                }
                else
                {
                    if (MessageBox.Show(this, "是否确认退出" + group.DisplayName + "群组", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        TeamAPI.LeaveTeam(group.NicName, OnDeleteTeamListInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("[退出群组出错]" + ex.Message);
            }
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateUser_Click(object sender, EventArgs e)
        {
            try
            {
                // The form manager keeps at most one profile form per user ID. If one is already
                // open, it is brought forward instead of a second one being created.
                UpDateInformationForm form = userInformationFormManager.GetForm(userme.UserID);
                if (form == null)
                {
                    Point pointPanel = PointToScreen(panelHistory.Location);
                    // y is the panel's screen Y minus its client Y, which gives the window's
                    // client-origin screen Y, plus 150. x puts the form 439 pixels left of the
                    // panel.
                    int y = pointPanel.Y - panelHistory.Location.Y + 150;
                    int x = pointPanel.X - 432 - 7;
                    // When the left placement would go off-screen, the form opens just right of
                    // the main window instead. For example, a panel at screen X 300 gives x =
                    // -139, so the form opens at Right + 5.
                    if (x < 0)
                    {
                        x = this.Right + 5;
                    }
                    form = new UpDateInformationForm(new Point(x,y), userme, usermecard);
                    // InitUseme is subscribed so the main window refreshes its own user data after
                    // the profile is saved.
                    form.AfterUpdateUser += InitUseme;
                    userInformationFormManager.Add(form);
                    form.BringToFront();
                    form.Show();
                }
                else
                {
                    form.BringToFront();
                    form.Focus();
                }
            }
            catch(Exception ex)
            {
                Logger.Write("[打开个人信息错误]" + ex.Message);
            }
        }

        /// <summary>
        /// 关于版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Version_Click(object sender, EventArgs e)
        {
            // Invoke runs the prompt on the UI thread. Called from a click on that thread, it runs
            // synchronously.
            Invoke(new Action(() =>
            {
                // The version shown comes from AssemblyUtil.GetMiddleNumber applied to the file
                // version. Choosing Cancel does nothing.
                if (MessageBox.Show(
                        "当前版本为" + AssemblyUtil.GetMiddleNumber(AssemblyUtil.GetFileVersion()) + ",是否需要更新.",
                        "系统更新", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    string mFileName = Constant.UPDATE_FILE + "Launcher\\NORRAREL.Framework.Client.BootLoader.exe";
                    // If the launcher executable is missing, accepting the prompt has no effect,
                    // and the user gets no message.
                    if (File.Exists(mFileName))
                    {
                        if (File.Exists(mFileName))
                        {
                            Process p = new Process();

                            p.StartInfo.FileName = mFileName;

                            // The literal argument "true" is handed to the launcher unchanged.
                            p.StartInfo.Arguments = "true";

                            p.StartInfo.UseShellExecute = false;//不使用系统外壳程序启动。

                            p.StartInfo.RedirectStandardOutput = false;

                            p.StartInfo.RedirectStandardError = false;

                            p.StartInfo.CreateNoWindow = true;//不创建窗口。

                            // The launcher is started before the tile notifier is told the UI is
                            // quitting. Environment.Exit then ends the process with code 0 at
                            // once, instead of closing the form normally.
                            p.Start();
                            TileNotifyApi.GetInstance().OnQuitUI();

                            Environment.Exit(0);
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowForm_Click(object sender, EventArgs e)
        {
            // The window goes back to the location stored in ChatBaseSettings, which also undoes
            // any edge-shrunk offset.
            this.Location = ChatBaseSettings.Singleton.MainFormLocation;
            this.BringToFront();
            this.Invalidate();
        }

        /// <summary>
        /// 隐藏窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 贴边
        /// </summary>
        private void GuideFrm()
        {
            try
            {
                // Edges are tested in order left, top, right, each with a tolerance of under 10
                // pixels. For example, Left = 7 snaps to 0 and sets isGuide. Only the first
                // matching edge snaps.
                if (Left < 10 && Left > -10)
                {
                    Left = 0;
                    isGuide = true;
                }
                else if (Top < 10 && Top > -10)
                {
                    Top = 0;
                    isGuide = true;
                }
                else if (Right < Screen.GetWorkingArea(this).Width + 10 && Right > Screen.GetWorkingArea(this).Width - 10)
                {
                    Left = Screen.GetWorkingArea(this).Width - this.Width;
                    isGuide = true;
                }
                else
                {
                    // Moving away from every edge clears isGuide, so ZoomFrm will no longer shrink
                    // the window.
                    isGuide = false;
                }
            }
            catch(Exception ex)
            {
                Logger.Write("[IntoEdge]" + ex.Message);
            }
        }
        /// <summary>
        /// 缩小窗体
        /// </summary>
        private void HideFrm()
        {
            try
            {
                if (Left == 0)
                {
                    // Shrinking leaves a 3-pixel strip visible. For a window 280 wide docked left,
                    // Left becomes -277.
                    Left = -(this.Width - 3);
                }
                else if (Top == 0)
                {
                    Top = -(this.Height - 3);
                }
                else if (Right == Screen.GetWorkingArea(this).Width)
                {
                    Left = Screen.GetWorkingArea(this).Width - 3;
                }
                // isShrink is set even if no edge matched. isGuide is cleared so the window is not
                // shrunk again until a mouse move snaps it anew, and TopMost keeps the visible
                // strip above other windows.
                isShrink = true;
                isGuide = false;
                TopMost = true;
            }
            catch(Exception ex)
            {
                Logger.Write("[Shrink]" + ex.Message);
            }
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        private void ShowFrm()
        {
            try
            {
                // Each test undoes the matching offset from HideFrm. The right case checks Right
                // == workingWidth + Width - 3, which is the same as Left == workingWidth - 3.
                if (Left == -(this.Width - 3))
                {
                    Left = 0;
                }
                else if (Top == -(this.Height - 3))
                {
                    Top = 0;
                }
                else if (Right == Screen.GetWorkingArea(this).Width + this.Width - 3)
                {
                    Left = Screen.GetWorkingArea(this).Width - this.Width;
                }
                // isGuide is left false here, so after being revealed the window shrinks again
                // only after a mouse move over it calls GuideFrm and sets isGuide.
                isShrink = false;
            }
            catch(Exception ex)
            {
                Logger.Write("[Show]" + ex.Message);
            }
        }


        /// <summary>
        /// 根据鼠标坐标隐藏显示窗体
        /// </summary>
        private void ZoomFrm()
        {
            try
            {
                int positionX = Control.MousePosition.X;
                int positionY = Control.MousePosition.Y;
                int x = this.Location.X;
                int y = this.Location.Y;
                // The strict comparisons against bounds widened by 1 make the test inclusive,
                // Location <= mouse <= Location + size. The bounds are those of the whole window,
                // including any part shifted off-screen.
                if (positionX > x - 1 && positionX < x + this.Width + 1 && positionY > y - 1 && positionY < y + this.Height + 1)
                {
                    // Entering the bounds reveals a shrunk window. Leaving them shrinks the window
                    // only while it is snapped to an edge.
                    if (isShrink)
                    {
                        ShowFrm();
                    }
                }
                else
                {
                    if (isGuide)
                    {
                        HideFrm();
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Write("[Zoom]" + ex.Message);
            }
        }

        /// <summary>
        /// 鼠标移动到窗体时触发贴边效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Each mouse move re-runs edge detection, so dragging the window near an edge snaps
            // it.
            GuideFrm();
        }

        /// <summary>
        /// The timer polls the cursor position, because the mouse may leave the window without
        /// raising an event on the form.
        /// </summary>
        private void timZoom_Tick(object sender, EventArgs e)
        {
            ZoomFrm();
        }
        #endregion

        private void IMMainForm_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank query returns early without clearing earlier results.
                if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
                {
                    return;
                }
                // All four result collections and both list groups are cleared first, so each
                // search replaces the previous results completely.
                _SearchStationList.Clear();
                _SearchUserList.Clear();
                _SearchList.Clear();
                _DicSearchList.Clear();
                chatListUser.Items[0].SubItems.Clear();
                chatListUser.Items[1].SubItems.Clear();
                // All spaces are removed, not just leading and trailing ones. For example, "ab c"
                // is sent as "abc".
                string keyWord = txtSearch.Text.Replace(" ", "").Trim();
                // A null response, which covers both HTTP failure and a nonzero status, skips
                // filling and paging. The lists then stay empty after the clear above.
                UserStationSearchResp resp = UserStationSearch(keyWord);
                if (resp != null)
                {
                    if (resp.stationList != null)
                    {
                        // Stations fill group 1, and their codes go into _SearchList, which the
                        // double-click handler uses to tell stations apart. The IsOpen toggles run
                        // once per record, so the group filled last stays expanded.
                        foreach (SearchInfo search in resp.stationList)
                        {
                            NorrarelUser yUser = new NorrarelUser();
                            yUser.DisplayName = search.stationName;
                            yUser.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                            yUser.NicName = search.stationCode;
                            yUser.UserID = search.stationCode;
                            yUser.status = UserStatus.Online;
                            _SearchStationList.Add(yUser);
                            _SearchList.Add(yUser.NicName);
                            chatListUser.Items[0].IsOpen = false;
                            chatListUser.Items[1].IsOpen = true;
                        }
                    }
                    if (resp.userList != null)
                    {
                        // Users fill group 0 and are processed after stations, so when both kinds
                        // come back, the user group ends up expanded.
                        foreach (SearchInfo search in resp.userList)
                        {
                            NorrarelUser yUser = new NorrarelUser();
                            yUser.DisplayName = search.stationName;//姓名
                            yUser.HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                            yUser.NicName = search.userName;//账户名
                            yUser.Signature = search.role;
                            yUser.UserID = search.userCode;
                            yUser.status = UserStatus.Online;
                            _SearchUserList.Add(yUser);
                            // The map key is userName joined with userCode, and the value is the
                            // userCode. A duplicate key makes Add throw, and that exception skips
                            // the remaining records and the paging call below.
                            _DicSearchList.Add(search.userName + search.userCode, search.userCode);
                            chatListUser.Items[0].IsOpen = true;
                            chatListUser.Items[1].IsOpen = false;
                        }
                    }
                    // The first page of up to five entries per group is shown right away.
                    lbluser_Click(sender, null);
                }
            }
            catch(Exception ex)
            {
                Logger.Write("[SearchUserStation]" + ex.Message);
            }
            finally
            {
                // The finally block re-enables the search controls whether the search succeeded,
                // returned null or threw.
                txtSearch.Enabled = true;
                btnClose.Enabled = true;
                lbluser.Enabled = true;
            }
        }

        /// <summary>
        /// 显示下5条搜索结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbluser_Click(object sender, EventArgs e)
        {
            try
            {
                // The more-results panel is judged before this page is taken. With 12 users it
                // shows while 12 and then 7 remain, and it hides on the third click, which adds
                // the last 2.
                if (_SearchUserList.Count > 5 || _SearchStationList.Count > 5)
                {
                    paneluser.Visible = true;
                }
                else
                {
                    paneluser.Visible = false;
                }
                if (_SearchUserList.Count > 0)
                {
                    // begin and end both start at the group's current count, so a page is appended
                    // after the entries already shown. The loop stops once five have been added.
                    int begin = chatListUser.Items[0].SubItems.Count;
                    int end = chatListUser.Items[0].SubItems.Count;
                    foreach (NorrarelUser user in _SearchUserList)
                    {
                        AddSearchUser(chatListUser, user, chatListUser.Items[0].SubItems.Count, 0);
                        end++;
                        if (end >= (begin + 5))
                        {
                            break;
                        }
                    }
                    // The entries just shown are removed from the front of the pending list.
                    // Because of that, the list always holds only what is still unshown.
                    if (_SearchUserList.Count > 5)
                    {
                        _SearchUserList.RemoveRange(0, 5);
                    }
                    else
                    {
                        _SearchUserList.RemoveRange(0, _SearchUserList.Count);
                    }
                }
                if (_SearchStationList.Count > 0)
                {
                    int begin = chatListUser.Items[1].SubItems.Count;
                    int end = chatListUser.Items[1].SubItems.Count;
                    foreach (NorrarelUser user in _SearchStationList)
                    {
                        // Stations are inserted at the running index end, while users above use
                        // the live SubItems count. Both append in order.
                        AddSearchUser(chatListUser, user, end, 1);
                        end++;
                        if (end >= (begin + 5))
                        {
                            break;
                        }
                    }
                    if (_SearchStationList.Count > 5)
                    {
                        _SearchStationList.RemoveRange(0, 5);
                    }
                    else
                    {
                        _SearchStationList.RemoveRange(0, _SearchStationList.Count);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Write("[SearchUserStationPlus]" + ex.Message);
            }
        }

        private UserStationSearchResp UserStationSearch(string keyword)
        {
            try
            {
                string address = ChatBaseSettings.Singleton.HttpIMAddress + Constant.URL_USERSTATION;
                UserStationSearchReqs req = new UserStationSearchReqs();

                req.keyWord = keyword;
                BodyResponse<UserStationSearchResp> response = EncryptHttpHelper.OpenHttpRequest<UserStationSearchResp, UserStationSearchReqs>(address, req);
                // The status is converted to an integer, and only 0 counts as success. Any other
                // value throws with the server message, and the catch turns that into a logged
                // null.
                if (Convert.ToInt32(response.status) == 0)
                {
                    return response.Data;
                }
                else
                {
                    throw new Exception("查询异常," + response.message);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("[ERROR]查询程序异常:" + ex.Message);
                return null;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the search resets the text, switches back to the history panel, and clears
            // all pending and shown results, as a new search does.
            txtSearch.Text = "";
            btnClose.Visible = false;
            panelHistory.Visible = true;
            panelsearchlist.Visible = false;
            paneluser.Visible = false;
            _SearchStationList.Clear();
            _SearchUserList.Clear();
            _SearchList.Clear();
            _DicSearchList.Clear();
            chatListUser.Items[0].SubItems.Clear();
            chatListUser.Items[1].SubItems.Clear();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            string txt = txtSearch.Text.Replace(" ", "").Trim();
            // The placeholder label shows only while the text, with spaces removed, is empty.
            lblTxtSearch.Visible = txt.Length < 1;
            if (!string.IsNullOrEmpty(txt))
            {
                panelHistory.Visible = false;
                panelsearchlist.Visible = true;
                btnClose.Visible = true;
                // Text containing any digit needs at least 4 characters before it searches, and
                // other text needs 2. For example, "ab" searches, but "a1" waits until "a123".
                // Each qualifying keystroke runs a synchronous search.
                if (Regex.IsMatch(txt, @"\d"))
                {
                    if (txt.Length >= 4)
                    {
                        btnSearch_Click(null, null);
                    }
                }
                else
                {
                    if (txt.Length >= 2)
                    {
                        btnSearch_Click(null, null);
                    }
                }
            }
        }
        private void chatListUser_DoubleClickSubItem(object sender, ChatListEventArgs e, MouseEventArgs es)
        {
            // Station codes in _SearchList are checked before the user map, so a value found in
            // both opens the station view.
            if (_SearchList.Contains(e.SelectSubItem.NicName))
            {
                try
                {
                    // The browser form type is loaded by reflection from a DLL path relative to
                    // the working directory. InvokeMember with a null target calls the static
                    // CommonCefFrom with the code, an empty string and null.
                    Type cefFormType = Assembly.LoadFrom("NORRAREL.Framework.Client.IM.CefBusiness.dll").GetType("NORRAREL.Framework.Client.IM.Business.CefForm");
                    object[] objParaScriptBuilder = { e.SelectSubItem.NicName, "", null };
                    cefFormType.InvokeMember("CommonCefFrom", BindingFlags.InvokeMethod, null, null, objParaScriptBuilder);

                }
                catch (Exception ex)
                {
                    Logger.Write("查询快递网点出错" + ex.Message);
                }
            }
            else if (_DicSearchList.ContainsKey(e.SelectSubItem.NicName))
            {
                // For a user entry, the mapped userCode is passed to CreateNewChatForm.
                CreateNewChatForm(_DicSearchList[e.SelectSubItem.NicName].ToString());
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter searches at once, skipping the length thresholds in TextChanged, although
                // blank text still returns early.
                btnSearch_Click(null, null);
            }
            // Pressing Backspace on an empty box resets the search view, since clearing the text
            // in TextChanged does not restore the history panel.
            if (e.KeyCode == Keys.Back && txtSearch.Text.Trim() == "")
            {
                btnClose_Click(null, null);
            }
        }

        private void lblTxtSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        private void picGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The fixed key "Create" keeps at most one group-creation form open, and an
                // existing one is brought forward.
                UpDateInformationForm form = userInformationFormManager.GetForm("Create");
                if (form == null)
                {
                    Point pointPanel = PointToScreen(chatListHistory.Location);
                    int y = pointPanel.Y - chatListHistory.Location.Y + 150;
                    // The placement follows the profile form above, but is based on
                    // chatListHistory and offset 437 pixels instead of 439.
                    int x = pointPanel.X - 432 - 5;
                    if (x < 0)
                    {
                        x = this.Right + 5;
                    }
                    form = new UpDateInformationForm(new Point(x,y), userme);
                    // The two-argument constructor opens the form for group creation, and the next
                    // step is handed to OnNextCreateGroup.
                    form.NextCreateGroup += OnNextCreateGroup;
                    userInformationFormManager.Add(form);
                    form.BringToFront();
                    form.Show();
                }
                else
                {
                    form.BringToFront();
                    form.Focus();
                }
            }
            catch(Exception ex)
            {
                Logger.Write("打开消息盒子错误" + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only during explicit disposal, not during
            // finalization, and the base class then disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
