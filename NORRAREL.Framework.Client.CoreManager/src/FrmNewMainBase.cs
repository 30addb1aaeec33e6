/*
 * Partial main shell form that hosts opened screens as DevExpress tabbed MDI pages. Requests to
 * show a screen, whether direct calls or chat notices, go through LoadView. It moves the call onto
 * the UI thread and refuses once more than 11 tabs exist. It then either reselects a tab whose
 * text equals the menu name or attaches the new form as an MDI child. Page events reorder new tabs
 * and reopen the welcome page when it is gone. Theme changes set the skin, recolour the title bar,
 * store the choice and pass it to the chat form in _imform through dynamic calls, while static
 * flags and a lower-cased URL dictionary hold exit prompt and silenced address state for all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTabbedMdi;
using NORRAREL.Framework.Client.CoreManager.Properties;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

// 这个命名空间和程序集下还有其它的partial部件
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 系统主界面部分
    /// 注意：界面中不包括任何业务逻辑性代码
    /// </summary>
    public partial class FrmNewMainBase : FrmMainBase
    {
        /// <summary>
        /// 添加事件
        /// </summary>
        /// <param name="p_Object">控件</param>
        /// <param name="p_EventName">触发</param>
        /// <param name="this_EventName">运行此类的方法</param>
        public void AddEvent(object p_Object, string p_EventName, string this_EventName)
        {
            // The event is looked up by name on the target's runtime type, and an unknown name is
            // ignored. The handler must be a public method of this form's runtime type whose
            // signature matches the event's delegate type, or CreateDelegate throws.
            try
            {
                EventInfo Event = p_Object.GetType().GetEvent(p_EventName);
                if (Event == null)
                    return;
 
                MethodInfo methMyEventHandler;
                // Add "My" event handler
                //获取当前这个类的MethodInfo
                methMyEventHandler = this.GetType().GetMethod(this_EventName,
                    BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                Delegate del = Delegate.CreateDelegate(Event.EventHandlerType, this, methMyEventHandler);

                Event.AddEventHandler(p_Object, del);
            }
            catch (Exception ex)
            {
                // Any failure, including an ambiguous or missing handler name, is rethrown as a
                // plain Exception that carries only the message, so callers see neither the
                // original type nor its stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行此类中的方法
        /// </summary>
        /// <param name="p_Object">控件</param>
        /// <param name="p_EventName">UserControl控件名称</param>
        public void DoEvent(object p_Object, string p_EventName)
        {
            try
            {
                // GetMethod by name alone throws when the name is overloaded, and Invoke with null
                // arguments suits only a parameterless method. A name that matches nothing is
                // silently ignored.
                MethodInfo Event = p_Object.GetType().GetMethod(p_EventName);
                if (Event == null)
                    return;
                Event.Invoke(p_Object, null);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region NIM事件接收测试
         /// <summary>
        /// 登录失败提醒
        /// </summary>
        public void NIM_LoginError(string errcode)
        {
            CommonUI.ShowErrorMessageBox("连接群组登录失败" + errcode);
        }

         /// <summary>
         /// 登录成功提醒
         /// </summary>
        public void NIM_LoginComplete()
        {
            try
            {
                // Before the window handle exists the login notice is dropped. Otherwise
                // UpdateNIMtoServer is queued onto the UI thread, and this call returns without
                // waiting for it.
                if (this.IsHandleCreated)
                {
                    Action action = UpdateNIMtoServer;
                    BeginInvoke(action);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 接收到消息的响应事件
        /// </summary>
        /// <param name="Append"></param>
        /// <param name="msgtype"></param>
        /// <param name="frmurl"></param>
        public void NIM_ReceiveNotify(object[] Append, string msgtype, string frmurl, string assemblyName, string menuName)
        {

            try
            {
                #region 创建窗体
                // An empty assemblyName means frmurl is a server address, so a web form is built
                // by type name with frmurl as its only constructor argument and opened under
                // menuName.
                if (string.IsNullOrEmpty(assemblyName)) //请求服务器URL
                {
                    object[] args = new object[] { frmurl };
                    Assembly assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.CoreManager.Web.dll");
                    FrmBase frm = null;
                    try
                    {
                        // The type name is matched ignoring case, and a created object that is not
                        // a FrmBase becomes null through the as cast.
                        frm = (assembly.CreateInstance("NORRAREL.Framework.Client.CoreManager.Web.FrmWebForm", true, BindingFlags.Default, null, args, null, null)) as FrmBase;
                        LoadView(frm, menuName, frmurl);
                    }
                    catch (Exception)
                    {
                        // Failures in creating the form or in LoadView end here with a generic
                        // message, but a failure in LoadFrom above reaches the outer handler
                        // instead.
                        CommonUI.ShowMessageBox("加载程序集失败");
                    }
                }
                else
                {
                    // With an assembly name, it is passed to InitViewInfo first, and then the
                    // LoadView overload taking the notice's extra data opens the screen.
                    InitViewInfo(assemblyName);
                    LoadView(Append, msgtype, frmurl, assemblyName, menuName);
                } 
                #endregion
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        } 
        #endregion

        public void NIM_ReceiveImage(string imgurl)
        {
            string clickcontent = imgurl;
            // Invoke blocks the calling thread until the UI thread has handled the image form.
            this.Invoke(new Action(() => 
            {

                try
                {
                    NIMImageReceive frm = new NIMImageReceive(clickcontent);
                    frm.MdiParent = this;
                    frm.Text = "灰度图";
                    // Only the selected tab is checked. If it is an earlier image tab with the
                    // same title it is closed before the new one shows, while an image tab
                    // elsewhere stays open. Every exception in this block is swallowed.
                    if(this.mdiManager.SelectedPage.Text=="灰度图")
                    {
                        this.mdiManager.SelectedPage.MdiChild.Close();
                    }
                    frm.Show();
                }
                catch (Exception)
                {
                }

            }));
        }

        /// <summary>
        /// 创建NIM聊天窗体
        /// </summary>
        /// <param name="friendID"></param>
        public override void CreateChatForm(string friendID)
        {
            // _imform is reached through dynamic binding, so a null _imform or a missing ToPeople
            // method only fails at run time.
            dynamic info = _imform;
            info.ToPeople(friendID);
        }

        /// <summary>
        /// 创建一个讨论组
        /// </summary>
        public override void CreateNewTeam(string groupName, string groupMemo, List<string> groupUser)
        {
            // The group arguments go to CreateNewGroup as they are, with binding resolved at run
            // time as in CreateChatForm.
            dynamic info = _imform;
            info.CreateNewGroup(groupName, groupMemo, groupUser);
        }

        /// <summary>
        /// NIM刷新头像
        /// </summary>
        /// <param name="filename">文件路径</param>
        public void UpdateHeadImg(string filename,Image img)
        {
            try
            { 
                // The local avatar is replaced before the chat form is told. If the dynamic call
                // fails, the picture stays updated and the error is only logged.
                picHead.BackgroundImage = img;
                dynamic info = _imform;
                info.UpdateHeadImage(filename);
            }
            catch(Exception ex)
            {
                Logger.Write("NIM刷新头像异常:" + ex);
            }
        }

        /// <summary>
        /// 负责将菜单中的程序集，放置在一个字典中，方便切换界面时检索
        /// </summary>
        /// <param name="authMenuInfo"></param>
        private void GetAssemblys(AuthMenuInfo authMenuInfo)
        {
            try
            {
                // Addition serves as both key and value. Empty values and duplicates are skipped,
                // so calling this for every menu item keeps one entry per assembly.
                if (!string.IsNullOrEmpty(authMenuInfo.Addition) && !_assemblyNames.ContainsKey(authMenuInfo.Addition))
                    _assemblyNames.Add(authMenuInfo.Addition, authMenuInfo.Addition);
            }
            catch (Exception ex)
            {
                Logger.Write("加载菜单程序集时异常："+ex);
            }
        }

        /// <summary>
        /// 切换系统风格
        /// </summary>
        /// <param name="rgb"></param>
        private void ChangeSkins(int[,] rgb)
        {
            // Row 0 of rgb becomes the title background colour and row 1 the checked colour. For
            // example, {{24,146,237},{22,129,210}} sets StyleBackColor to (24,146,237) and
            // StyleCheckColor to (22,129,210).
            StyleBackColor = Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]);
            StyleCheckColor = Color.FromArgb(rgb[1, 0], rgb[1, 1], rgb[1, 2]);

            BtnMouseLeaveColorControl(picBtnClose);
            BtnMouseLeaveColorControl(picBtnHidden);
            BtnMouseLeaveColorControl(picShrink);
            // Only for the C5System variant is the logo replaced by an embedded resource and
            // resized to 200 by 73.
            if (ChooseSystem.SystemName == ChooseSystem.C5System)
            {
                ResourceManager rm = new ResourceManager("NORRAREL.Framework.Client.CoreManager.Properties.Resources", typeof(NORRAREL.Framework.Client.CoreManager.Properties.Resources).Assembly);
                this.picLogo.BackgroundImage = (Bitmap)rm.GetObject("C5LOGO.png");
                this.picLogo.Size = new System.Drawing.Size(200, 73);
            }

            // Logo, button strip and title panel all share the new back colour, so the title bar
            // reads as one band.
            picLogo.BackColor = StyleBackColor;
            picBtn.BackColor = StyleBackColor;
            panelTitle.BackColor = StyleBackColor;
        }

        /// <summary>
        /// 更换系统主题
        /// </summary>
        /// <param name="name"></param>
        private void ItemClick(string name)
        {
            // The DevExpress skin is set by name first. The switch then maps known theme names to
            // a two-row colour table, and ChangeSkins runs only when the back colour differs, so
            // choosing the current theme again does not redraw.
            defaultLookAndFeel1.LookAndFeel.SetSkinStyle(name);
            switch (name)
            {
                case "淡雅蓝":
                    if (StyleBackColor != Color.FromArgb(24, 146, 237))
                    {
                        int[,] temp = new int[,] { { 24, 146, 237 }, { 22, 129, 210 } };
                        ChangeSkins(temp);
                    }
                    break;
                case "静谧绿":
                    if (StyleBackColor != Color.FromArgb(79, 121, 168))
                    {
                        int[,] temp = new int[,] { { 79, 121, 168 }, { 70, 107, 149 } };
                        ChangeSkins(temp);
                    }
                    break;
                case "优雅红":
                    if (StyleBackColor != Color.FromArgb(217, 53, 53))
                    {
                        int[,] temp = new int[,] { { 217, 53, 53 }, { 193, 47, 47 } };
                        ChangeSkins(temp);
                    }
                    break;
                case "皓月白":
                    if (StyleBackColor != Color.FromArgb(55, 206, 137))
                    {
                        int[,] temp = new int[,] { { 55, 206, 137 }, { 28, 182, 112 } };
                        ChangeSkins(temp);
                    }
                    break;
                // Unknown theme names get the same colours as 静谧绿.
                default:
                    if (StyleBackColor != Color.FromArgb(79, 121, 168))
                    {
                        int[,] temp = new int[,] { { 79, 121, 168 }, { 70, 107, 149 } };
                        ChangeSkins(temp);
                    }
                    break;
            }
            try
            {
                // The choice is saved through a Settings instance created from a separately loaded
                // assembly. A failure here is logged and does not undo the skin already applied.
                Settings newConfig = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "Configuration.Manager.dll").CreateInstance("NORRAREL.Framework.Client.CoreManager.Properties.Settings") as Settings;
                newConfig.SetValue("Skins", name);
                dynamic info = _imform;
                if (info != null) { info.UpdateNIMSkins(name); }
            }
            catch (Exception ex)
            {
                Logger.Write("切换样式时异常：" + ex);
            }
            // The home page title image is refreshed even when saving or notifying the chat form
            // failed.
            ChangeHomePageTitleImage();
        }


        #region 界面跳转
        /// <summary>
        /// 切换界面
        /// </summary>
        /// <param name="frmBase"></param>
        public override void LoadView(FrmBase frmBase, object menuName, object addr)
        {
            //必须在同一线程
            if (InvokeRequired)
            {
                // A call from another thread is re-posted to the UI thread and returns at once, so
                // the caller cannot count on the view being open when this returns.
                BeginInvoke(new Action<FrmBase, object, object>(LoadView), new object[] { frmBase, menuName, addr });
                return;
            }
            // The check runs before the new form is added, so with 11 pages a twelfth still opens
            // and only the thirteenth is refused.
            if (mdiManager.Pages.Count > 11)
            {
                CommonUI.ShowMessageBox("界面已经达到最大数量，不能再打开界面。请关闭部分界面！");
                return;
            }
            if(this.mdiManager.Pages!=null && this.mdiManager.Pages.Count>0)
            {
                foreach (XtraMdiTabPage item in this.mdiManager.Pages)
                {
                    // Tabs are matched by text against menuName, so two menus with the same name
                    // share one tab. menuName must not be null.
                    if(item.Text==menuName.ToString())
                    {
                        this.mdiManager.SelectedPage = item;
                        this.CurrentView = item.MdiChild as FrmBase;

                        var targetURL = addr as string;
                        // The address goes to the form of the reselected tab. A non-string addr
                        // arrives as null.
                        (item.MdiChild as FrmBase).OnNotify(targetURL);

                        return;
                    }
                }
            }

            // The new form is remembered in _frmBase and prepared by OnBaseLoad before it is
            // attached, titled with menuName and shown as a new tab.
            _frmBase = frmBase;
            _frmBase.OnLoad();
            _frmBase.MdiParent = this;
            _frmBase.Text = menuName.ToString();
            _frmBase.Show();

        }
        #endregion

        /// <summary>
        /// 检查传入url是否符合要求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsMatchUrl(string url)
        {
            // The scheme may be http, https, index or empty, followed by ://. Then come dot-joined
            // word groups with at least one dot, optional query-like word pairs, and an optional
            // trailing slash or extension. A one-word host without a dot fails to match.
            string pattern = @"^(http|https|index|)://(?:\w+\.)+\w+(?:[?=]\w+(?:&\w+=\w+|[&/]\w+)*)*(?:/|.[a-zA-Z]+)?$";
            return System.Text.RegularExpressions.Regex.IsMatch(url, pattern);
        }
        /// <summary>
        /// 设置欢迎页面的内容
        /// </summary>
        /// <param name="html">html内容</param>
        public void SetMainPageHtml(string html)
        {
           
        }


        public override void SetTabPageName(string name)
        {
            // The name index.html is ignored. Any other name renames the selected tab, but only
            // when at least one tab exists.
            if (name == "index.html") return;
            if (mdiManager.Pages.Count>0)
            {
                mdiManager.SelectedPage.Text = name;
            }
        }
        
        public override void CloseTabPage()
        {
            // Only acts while a tab is open, and then disposes the form of the selected tab.
            if (mdiManager.Pages.Count > 0)
            {
                (this.mdiManager.SelectedPage.MdiChild as FrmBase).Dispose();
            }
        }

        public override void SetMainPageUc(System.Windows.Forms.UserControl userControl)
        {
        }
        private void mdiManager_PageAdded(object sender, MdiTabPageEventArgs e)
        {
            // Children that are not FrmBase keep their place and get no preview.
            FrmBase current = e.Page.MdiChild as FrmBase;
            if (current != null)
            {

                // The selected index is read before the move. A form with InsertAfterSelectedPage
                // is taken out and reinserted just after it, so with tab 2 selected the new tab
                // lands at index 3.
                int currentIndex = CurrentIndex;
                if (current.InsertAfterSelectedPage)
                {
                    this.mdiManager.Pages.Remove(e.Page);
                    this.mdiManager.Pages.Insert(currentIndex + 1, e.Page);
                }
                this.InitMdiFormPreview(e.Page, current.PreviewImage);
            }
        }

        /// <summary>
        /// 当窗体被关闭时判断是不是欢迎主页面，如果是则重新加载一遍
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdiManager_PageRemoved(object sender, MdiTabPageEventArgs e)
        {
            // Any remaining tab titled 系统欢迎页 stops the reload. When none is left, including after
            // the last tab closes, the welcome page is opened again.
            if (this.mdiManager.Pages != null && this.mdiManager.Pages.Count > 0)
            {
                foreach (XtraMdiTabPage item in this.mdiManager.Pages)
                {
                    FrmBase frm = item.MdiChild as FrmBase;
                    if (frm != null && frm.Text == "系统欢迎页")
                    {
                        //存在欢迎页面直接退出
                        return;
                    }
                }
            }
            LoadView("Web.dll", "FrmWebForm", "系统欢迎页");
        }

        #region MDI窗体大小自动适应
        private void setTag(Control cons)
        {
            // Each control's original width, height, left, top and font size are stored in its Tag
            // as colon-separated text, recursing into children. setControls scales from these
            // saved values, so setTag must run first.
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ":" + con.Height + ":" + con.Left + ":" + con.Top + ":" + con.Font.Size;
                if (con.Controls.Count > 0)
                    setTag(con);
            }
        }

        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Width and left use the x factor, height and top the y factor, and font size the
                // smaller of the two. For example, a control 100 wide at 12pt with factors 1.5 and
                // 1.2 becomes 150 wide at 14.4pt. Scaling from the stored originals keeps repeated
                // resizes from compounding, and a control whose Tag was never set by setTag throws
                // here.
                string[] mytag = con.Tag.ToString().Split(new char[] { ':' });
                float a = Convert.ToSingle(mytag[0]) * newx;
                con.Width = (int)a;
                a = Convert.ToSingle(mytag[1]) * newy;
                con.Height = (int)a;
                a = Convert.ToSingle(mytag[2]) * newx;
                con.Left = (int)a;
                a = Convert.ToSingle(mytag[3]) * newy;
                con.Top = (int)a;
                float currentSize = Convert.ToSingle(mytag[4]) * Math.Min(newx, newy);
                con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                if (con.Controls.Count > 0)
                {
                    setControls(newx, newy, con);
                }
            } 
        }
        #endregion

        /// <summary>
        /// 设置需要提醒
        /// </summary>
        /// <param name="need">是否需要提醒用户</param>
        public static void NeedCloseNotify(bool need)
        {
            // The flag is static, so it applies to every instance of the main form.
            _needCloseNotify = need;
        }

        /// <summary>
        /// 设置出现异常后不再提示的URL
        /// </summary>
        /// <param name="url">异常URL</param>
        /// <param name="message">终止提示信息</param>
        public static void AddSpecialNotice(string url, string message)
        {
            // URLs are lower-cased as keys, so any lookup must lower-case too. A second add of the
            // same URL keeps the first message, and a null url throws.
            if(!DicSpecialNotice.ContainsKey(url.ToLower()))
            {
                DicSpecialNotice.Add(url.ToLower(),message);
            }
        }

        /// <summary>
        /// 移除出现异常不再提示的URL
        /// </summary>
        /// <param name="url">异常URL</param>
        public static void RemoveSpecialNotice(string url)
        {
            // Removing a URL that is not present does nothing, and case differences are ignored as
            // in AddSpecialNotice.
            if (DicSpecialNotice.ContainsKey(url.ToLower()))
            {
                DicSpecialNotice.Remove(url.ToLower()); 
            }
        }

        /// <summary>
        /// 设置标记禁止出现退出提示
        /// </summary>
        public static void CancelCloseNotify()
        {
            // Unlike NeedCloseNotify, this only sets the flag, and nothing shown here clears it
            // again.
            _cancelCloseNotify = true;
        }
 
    }
}
