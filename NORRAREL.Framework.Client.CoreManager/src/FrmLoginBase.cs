/*
 * The login window for a desktop client that signs a user in and then hands over to the main form.
 * Sign-in can come from the QR tab, where an embedded browser shows the page at the configured QR
 * address and can call into LoginAuthInfo.AuthInfo (exposed to the page as "QRcode"), or from the
 * password tab, which takes an employee code, a phone number and an SMS code. Both paths clear the
 * task manager, let the subclass refill tasks through InitTask, attach the main form to each task,
 * queue them and run InitTaskManager.Excute on a worker thread. The manager's Message and Complete
 * events come back through UIInvoke to update the progress bars, re-enable input or show the main
 * window. LoginAuthInfo.AuthInfo is the shared state: it carries the credentials, and its
 * msgOrQRcode is "1" on the password tab and "2" on the QR tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Common;
using NORRAREL.Framework.Client.CoreManager.Properties;
using NORRAREL.SecurityCenter.Core;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 登录界面父类
    /// </summary>
    public partial class FrmLoginBase : FrmBase
    {
        #region 字段
        /// <summary>
        /// Subclasses fill this list in their InitTask overrides; the login paths copy each entry
        /// into taskManager with the main form attached.
        /// </summary>
        public List<InitTaskBase> tasks;

        /// <summary>
        /// Created by the main-window constructor, which the parameterless one chains to.
        /// </summary>
        private InitTaskManager taskManager;

        /// <summary>
        /// 线程
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// 主窗口
        /// </summary>
        private FrmMainBase frmMainBase;

        // 退出程序
        public bool isMainClose;

        /// <summary>
        /// 标示界面是否需要下载基础数据
        /// </summary>
        protected bool isDownLoad = true;

        /// <summary>
        /// 计数器
        /// </summary>
        private int count;
        /// <summary>
        /// 时间
        /// </summary>
        private int time = 60;
        /// <summary>
        /// Created in InitWebBrowser and placed inside panelControlCode by LoadQr, so it must exist
        /// before LoadQr runs.
        /// </summary>
        private CefSharp.WinForms.ChromiumWebBrowser chromiumWebBrowser;
        /// <summary>
        /// 二维码登录地址
        /// </summary>
        private string qrAddress;
        /// <summary>
        /// APP的二维码登录地址
        /// </summary>
        private string appAddress;
        /// <summary>
        /// 是否启用短信或扫码登录
        /// </summary>
        private bool enbaleMsg = false;
        #endregion

        #region 窗体构造函数

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        /// <param name="frmMainBase">主窗口</param>
        public FrmLoginBase(FrmMainBase frmMainBase)
        {
            // Runs first because the steps below use controls it creates, such as picAppQR and
            // panelControlCode.
            this.InitializeComponent();
            // Service configuration, the embedded browser and the main form are set up only at run
            // time, not in the designer.
            if (!base.DesignMode)
            {
                // 获取二维码登录地址
                this.qrAddress = ServiceConfigs.GetServiceElement("QRcode").ServiceAddress;
                // appAddress must be set before InitAppQR below, which loads the image from it.
                this.appAddress = ServiceConfigs.GetServiceElement("App_QRcode").ServiceAddress;
                // "2" matches the QR tab, which the designer selects at start; the tab-change
                // handler later switches this between "1" and "2".
                LoginAuthInfo.AuthInfo.msgOrQRcode = "2";
                // A QR sign-in reported through AuthInfo starts the same task run as the login
                // button; TaskManager_Complete unsubscribes after a successful login.
                LoginAuthInfo.AuthInfo.QRLogin += new Action<string>(this.QRLogin);
                this.InitAppQR();
                this.ChangeSkins(null);
                // Must come before LoadQr, which docks this browser into the panel; AuthInfo is
                // passed so the page can reach it.
                this.InitWebBrowser(LoginAuthInfo.AuthInfo);
                this.LoadQr();
                // With no main window supplied, a new FrmMain is created here; the back-reference
                // lets the main form reach this login form.
                this.frmMainBase = ((frmMainBase == null) ? new FrmMain() : frmMainBase);
                this.frmMainBase.FrmLoginBase = this;
                this.Closing += new CancelEventHandler(FrmLoginBase_Closing);
            }
            // The lines below run in design mode too, so taskManager and tasks are never null
            // after construction.
            this.isMainClose = false;
            this.taskManager = new InitTaskManager();
            this.tasks = new List<InitTaskBase>();
            // Complete and Message are raised from the worker thread; both handlers marshal their
            // work to the UI thread with UIInvoke.
            this.taskManager.Complete += new Action(TaskManager_Complete);
            this.taskManager.Message += new Action<string, bool>(TaskManager_Message);
            // Publishes this login form through a static property on FrmMainParent so other code
            // can reach it.
            FrmMainParent.GetFormLogin = this;
        }

        /// <summary>
        /// 窗体关闭方法 退出登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLoginBase_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // When the close is requested with isMainClose set, no question is asked: the
                // worker is stopped, AuthInfo disposed and the close allowed.
                if (this.isMainClose)
                {
                    this._thread?.Abort();
                    LoginAuthInfo.AuthInfo.Dispose();
                    e.Cancel = false;
                    return;
                }

                // On Yes the main form is closed as well, so the whole application exits; any
                // other answer keeps the login form open.
                if (CommonUI.ShowQuestionMessageBox("您确定要退出应用程序吗？") == DialogResult.Yes)
                {
                    this._thread?.Abort();
                    this.frmMainBase.Close();
                    LoginAuthInfo.AuthInfo.Dispose();
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception error)
            {
                // Any exception is only logged; e.Cancel keeps whatever value it had at that
                // point.
                Logger.Write(" :" + error);
            }
        }
        #endregion

        /// <summary>
        /// 禁止控件
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableControls(bool enabled)
        {
            // The chained assignment gives all seven controls the same Enabled value, so input is
            // locked while tasks run and unlocked afterwards.
            this.lblAppName.Enabled = this.picLogin.Enabled = (
                this.chkShip.Enabled = (
                this.txtPassword.Enabled = (
                this.txtUserName.Enabled = (
                this.picBtnSetting.Enabled = this.btnLogin.Enabled = enabled))));

            // Only the progress bar on the current tab is shown or hidden:
            // marqueeProgressBarControl1 belongs to the password tab and
            // marqueeProgressBarControl2 to the QR tab.
            if (enabled)
            {
                if (this.xtraTabControlLogin.SelectedTabPage == this.xtrTabPassword)
                {
                    this.marqueeProgressBarControl1.Visible = false;
                }
                else if (this.xtraTabControlLogin.SelectedTabPage == this.xtraTabQR)
                {
                    this.marqueeProgressBarControl2.Visible = false;
                }
            }
            else
            {
                if (this.xtraTabControlLogin.SelectedTabPage == this.xtrTabPassword)
                {
                    this.marqueeProgressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
                    this.marqueeProgressBarControl1.Visible = true;
                }
                else if (this.xtraTabControlLogin.SelectedTabPage == this.xtraTabQR)
                {
                    this.marqueeProgressBarControl2.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
                    this.marqueeProgressBarControl2.Visible = true;
                    // Resumes the marquee and gives it width 100. This undoes SetMarQueeText,
                    // which pauses it at width 0 to show static text.
                    this.marqueeProgressBarControl2.Properties.Paused = false;
                    this.marqueeProgressBarControl2.Properties.MarqueeWidth = 100;
                }
            }
        }
        /// <summary>
        /// 加载登录二维码
        /// </summary>
        private void LoadQr()
        {
            //清楚所有控件
            this.panelControlCode.Controls.Clear();
            // Clearing the panel first means only the browser is left in it, and Fill makes the QR
            // page take the whole panel.
            this.chromiumWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlCode.Controls.Add(this.chromiumWebBrowser);
        }
        /// <summary>
        /// 初始化Web浏览器对象
        /// </summary>
        /// <param name="qRcode">二维码LoginAuthInfo</param>
        private void InitWebBrowser(object qRcode)
        {
            // The browser starts navigating to the QR login address as soon as it is created.
            this.chromiumWebBrowser = new CefSharp.WinForms.ChromiumWebBrowser(this.qrAddress);
            if (qRcode != null)
            {
                CefSharp.BindingOptions bindingOptions = new CefSharp.BindingOptions();
                // With camel-casing off, the page sees the bound object's members under their .NET
                // names instead of lower-cased first letters.
                bindingOptions.CamelCaseJavascriptNames = false;
                this.chromiumWebBrowser.RegisterJsObject("QRcode", qRcode, bindingOptions);
            }
            this.chromiumWebBrowser.BackColor = Color.White;
        }

        /// <summary>
        /// 初始化APP二维码控件
        /// </summary>
        private void InitAppQR() 
        {
            try
            {
                // The image loads in the background from appAddress; a failure here is logged and
                // the window opens without it.
                picAppQR.LoadAsync(appAddress);
            }
            catch (Exception)
            {
                Logger.Write("加载app二维码图片失败！");
            }
        }

        /// <summary>
        /// 改成指定样式
        /// </summary>
        private void ChangeSkins(int[,] rgb)
        {
            ChangeColor();
        }

        public void ChangeColor()
        {
        }

        #region 界面事件
        #region 按下事件

        /// <summary>
        /// 界面标题栏的按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the capture and then sending a non-client button-down with HTCAPTION makes
            // Windows treat the press as a drag on the title bar, which lets this borderless form
            // be moved.
            ReleaseCapture();
            SendMessage(base.Handle, VM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void pLogo_MouseDown(object sender, MouseEventArgs e)
        {
            // The logo sits on top of panelTop and would otherwise take the mouse-down, so it
            // starts the same window drag.
            ReleaseCapture();
            SendMessage(base.Handle, VM_NCLBUTTONDOWN, HTCAPTION, 0);
        }
        #endregion
        #region 点击切换
        /// <summary>
        /// Toggles between the password and QR tabs. On the app-download tab a click does nothing.
        /// The icons switch so picLogin always shows the other mode.
        /// </summary>
        private void picLogin_Click(object sender, EventArgs e)
        {
            if (this.xtraTabControlLogin.SelectedTabPage == this.xtrTabPassword)
            {
                this.xtraTabControlLogin.SelectedTabPage = this.xtraTabQR;
                this.picLogin.Image = Resources.login_pc;
                this.picLoginTip.Image = Resources.login_psw;
                this.lblNotify.Visible = false;
            }
            else if (this.xtraTabControlLogin.SelectedTabPage == this.xtraTabQR)
            {
                this.xtraTabControlLogin.SelectedTabPage = this.xtrTabPassword;
                this.picLogin.Image = Resources.login_qrcode;
                this.picLoginTip.Image = Resources.login_qr;
                if (!this.enbaleMsg)
                {
                    // On the password tab the notice is shown only when CheckParams reported that
                    // SMS login is not enabled.
                    this.lblNotify.Visible = true;
                }
            }
        }
        #endregion
        #region 鼠标移上/出的效果
        /// <summary>
        /// While the pointer is over picLogin, the tip image shows the mode a click would switch
        /// to.
        /// </summary>
        private void picLogin_MouseHover(object sender, EventArgs e)
        {
            if (this.xtraTabControlLogin.SelectedTabPage == this.xtrTabPassword)
            {
                this.picLoginTip.Image = Resources.login_qr;
            }
            else if (this.xtraTabControlLogin.SelectedTabPage == this.xtraTabQR)
            {
                this.picLoginTip.Image = Resources.login_psw;
            }
            this.picLoginTip.Visible = true;
        }
        private void picLogin_MouseLeave(object sender, EventArgs e)
        {
            this.picLoginTip.Visible = false;
        }
        #endregion
        #region 校验手机号
        /// <summary>
        /// 校验手机号码
        /// </summary>
        /// <param name="tel">电话号</param>
        /// <returns></returns>
        private bool MobilePhone(string tel)
        {
            //以1开头的11位号码，或以4至9开头的8位号码
            return (System.Text.RegularExpressions.Regex.IsMatch(tel, @"^1\d{10}$") || System.Text.RegularExpressions.Regex.IsMatch(tel, @"^(4|5|6|7|8|9)\d{7}$"));
        }
        #endregion
        #region 登录
        /// <summary>
        /// 登录事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            // Any rules registered with the validation provider are checked before the field
            // checks below.
            if (!this.dxValidationProvider1.Validate())
            {
                return;
            }

            //校验工号登录:工号长度八位

            if (this.txtUserName.Text.Trim().Length != 8)
            {
                // The employee code must be exactly 8 characters after trimming; for example,
                // "12345678" passes and "1234567" is rejected.
                CommonUI.ShowNoticeMessageBox("用户名格式不正确");
                return;
            }
            if (string.IsNullOrEmpty(this.txtPassword.Text))
            {
                CommonUI.ShowNoticeMessageBox("电话号码不能为空");
                return;
            }

            // Only when this configured value is "produce" are the phone format and the SMS code
            // required; any other value skips both checks.
            var isDebug = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;

            if (isDebug == "produce")
            {
                if (!MobilePhone(this.txtPassword.Text))
                {
                    CommonUI.ShowNoticeMessageBox("电话号码格式不正确");
                    return;
                }

                // A field still showing its placeholder text counts as empty, the same as a blank
                // entry.
                if (string.IsNullOrEmpty(this.txtVerificationCode.Text.Trim()) || this.txtVerificationCode.Text == this.txtVerificationCode.Properties.NullText)
                {
                    CommonUI.ShowNoticeMessageBox("请输入验证码");
                    return;
                }
            }

            // The credentials are stored in the shared AuthInfo, which is where the queued tasks
            // can read them.
            LoginAuthInfo.AuthInfo.userCode = this.txtUserName.Text.Trim();
            LoginAuthInfo.AuthInfo.mobilePhone = this.txtPassword.Text.Trim();
            LoginAuthInfo.AuthInfo.verificationCode = this.txtVerificationCode.Text.Trim();

            // Old jobs are cleared before the subclass rebuilds tasks, so pressing login again
            // does not queue the same tasks twice.
            taskManager.Tasks?.Clear();
            InitTask();

            if (tasks != null && tasks.Count > 0)
            {
                foreach (InitTaskBase item in tasks)
                {
                    // Null entries in tasks are skipped; each task gets the main form so it can
                    // prepare it.
                    if (item == null) continue;
                    item.FrmMainBase = frmMainBase;
                    taskManager.AddJob(item);
                }

                // Input is locked before the worker starts. It is unlocked in TaskManager_Message
                // when stop is true, or in TaskManager_Complete.
                EnableControls(false);

                _thread = new Thread(taskManager.Excute);
                _thread.Start();
            }
            else
            {
                // An empty or null task list starts no thread, and the controls stay enabled.
                CommonUI.ShowNoticeMessageBox("登录异常");
            }
        }
        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVerificationCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The same checks as at login, on the code and phone, run before any SMS request
                // is sent.
                if (this.txtUserName.Text.Trim().Length != 8)
                {
                    CommonUI.ShowNoticeMessageBox("请输入正确的工号");
                    this.txtUserName.Focus();
                    return;
                }
                if (!MobilePhone(this.txtPassword.Text))
                {
                    CommonUI.ShowNoticeMessageBox("请输入正确的手机号");
                    this.txtPassword.Focus();
                    return;
                }
                //判断手机是否是公司内员工
                if (!enbaleMsg)
                {
                    // When SMS login is not enabled, CheckStation decides whether this employee
                    // code may still receive a code.
                    if (!GetServerHelper.CheckStation(this.txtUserName.Text.Trim()))
                    {
                        CommonUI.ShowMessageBox("为了信息安全，您当前无法使用短信登录，请使用网点管家APP进行扫码登录", "友情提示");
                        return;
                    }
                }
                string userCode = this.txtUserName.Text.Trim();
                string mobilePhone = this.txtPassword.Text.Trim();
                //发送验证码
                try
                {
                    string baseAddress = SecurityCenter.Core.ServiceConfigs.GetServiceElement("C5OpenAddress").ServiceAddress;
                    // The endpoint is built from the configured base address plus a fixed path.
                    string authServiceAddress = baseAddress + "/v1/basic/smsMessageSend/torsadexLogin";
                    AuthMessageRequestInfo reqInfo = new AuthMessageRequestInfo()
                    {
                        Code = userCode,//工号
                        Mobile = mobilePhone
                    };
                    var portResult = EncryptHttpHelper.OpenHttpRequest<string, AuthMessageRequestInfo>(authServiceAddress, reqInfo, false);
                    // A result whose status is not OK shows the server's message and returns
                    // before the countdown starts.
                    if (portResult == null || portResult.status != BaseConstants.HTTP_STATUS_OK)
                    {
                        if (portResult != null)
                        {
                            CommonUI.ShowNoticeMessageBox(portResult.message);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed request is reported, and the send button stays enabled.
                    CommonUI.HandleUIException(ex);
                    return;
                }
                // Starts a cooldown: the button is disabled and, with time at 60, its caption
                // shows 60 before the first tick.
                this.txtVerificationCode.Properties.Buttons[0].Enabled = false;
                count = 0;
                this.txtVerificationCode.Properties.Buttons[0].Caption = "发送验证码(" + (time - count).ToString() + " )";
                this.sendCodeTimer.Start();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendCodeTimer_Tick(object sender, EventArgs e)
        {
            // Each tick (Interval 1000 ms) adds one to count. After the first tick the caption
            // shows 59, and on the 60th tick count equals time, so everything resets.
            count++;
            // The phone number stays read-only during the countdown, so it can't be changed after
            // a code was sent to it. It is released when the countdown ends.
            this.txtPassword.ReadOnly = true;
            this.txtVerificationCode.Properties.Buttons[0].Caption = "发送验证码(" + (time - count).ToString() + " )";
            if (count == time)
            {
                this.txtPassword.ReadOnly = false;
                this.sendCodeTimer.Stop();
                this.txtVerificationCode.Properties.Buttons[0].Enabled = true;
                this.txtVerificationCode.Properties.Buttons[0].Caption = "发送验证码";
            }
        }
        #endregion

        #region 键按下事件
        /// <summary>
        /// Enter键触发登录按钮事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void txtVerificationCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a login only when no worker thread is running, so a second task run
            // can't begin while one is in progress. The handler does not use its arguments, so
            // nulls are passed.
            if (e.KeyCode == Keys.Enter && (this._thread == null || !this._thread.IsAlive))
            {
                this.btnLogin_Click(null, null);
            }
        }

        #endregion
        #region 页签改变事件
        /// <summary>
        /// Keeps the icons and AuthInfo.msgOrQRcode in step with the visible tab. Switching to the
        /// app-download tab leaves msgOrQRcode unchanged.
        /// </summary>
        private void xtraTabControlLogin_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            XtraTabControl control = sender as XtraTabControl;
            if (control == null) return;
            if (control.SelectedTabPage == this.xtrTabPassword)
            {
                this.picLogin.Image = Resources.login_qrcode;
                this.picLoginTip.Image = Resources.login_qr;
                LoginAuthInfo.AuthInfo.msgOrQRcode = "1";
            }
            else if (control.SelectedTabPage == this.xtraTabQR)
            {
                this.picLogin.Image = Resources.login_pc;
                this.picLoginTip.Image = Resources.login_psw;
                LoginAuthInfo.AuthInfo.msgOrQRcode = "2";
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// 需要初始化的任务 子类重写
        /// </summary>
        protected virtual void InitTask()
        { }

        /// <summary>
        /// Overridable hook; the base does nothing.
        /// </summary>
        protected virtual void InitVersion()
        {

        }

        /// <summary>
        /// 是否需要下载基础数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkShip_CheckedChanged(object sender, EventArgs e)
        {
            //设置
            this.isDownLoad = this.chkShip.Checked;
            // isDownLoad is set first so that a subclass InitTask can build its task list from the
            // new checkbox state. The queue is then refilled from tasks.
            InitTask();
            if (taskManager == null) return;
            taskManager.Tasks?.Clear();
            foreach (InitTaskBase item in tasks)
            {
                item.FrmMainBase = frmMainBase;
                taskManager.AddJob(item);
            }
        }

        /// <summary>
        /// APP二维码页签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hpLinkDownLoad_Click(object sender, EventArgs e)
        {
            // The bottom link opens the tab that shows the app QR image loaded by InitAppQR.
            xtraTabControlLogin.SelectedTabPage = this.xtraTabApp;
        }

        private void hyLinkBack_Click(object sender, EventArgs e)
        {
            // Returning from the app tab always lands on the QR tab, whichever tab was open
            // before.
            xtraTabControlLogin.SelectedTabPage = this.xtraTabQR;
        }

        private void picBtnClose_Click(object sender, EventArgs e)
        {
            // Close goes through FrmLoginBase_Closing, which asks for confirmation unless
            // isMainClose is set.
            this.Close();
        }

        private void picBtnHidden_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void FrmLoginBase_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                // The logo is picked by system name; "C5System" also hides lblAppName further
                // down.
                this.pLogo.Image = ChooseSystem.SystemName == "C5System" ? Resources.login_logo_c5_new : Resources.login_logo_new;

                //获取是否启用短信或扫码登陆
                enbaleMsg = GetServerHelper.CheckParams();

                // MainColor is an HTML colour string read from configuration; for example,
                // "#336699" parses to RGB 51, 102, 153. It is applied to the title panel, link,
                // progress bars, login button and border.
                string mainColor = ServiceConfigs.GetServiceElement("MainColor").ServiceAddress;
                // Both gradient colours get the same value, so the title panel is drawn in one
                // solid colour.
                this.panelTop.Appearance.BackColor2 = this.panelTop.Appearance.BackColor = ColorTranslator.FromHtml(mainColor);
                if (ChooseSystem.SystemName == "C5System")
                {
                    this.lblAppName.Visible = false;
                }
                else
                {
                    this.lblAppName.Visible = true;
                }

                this.hpLinkDownLoad.ForeColor = ColorTranslator.FromHtml(mainColor);
                // The bottom bar uses a fixed colour, not the configured one.
                this.PButtom.BackColor = ColorTranslator.FromHtml("#F4EAF9");
                this.marqueeProgressBarControl1.BackColor = this.marqueeProgressBarControl2.BackColor = ColorTranslator.FromHtml(mainColor);


                this.btnLogin.Appearance.BackColor = ColorTranslator.FromHtml(mainColor);
                this.PRoot.Appearance.BorderColor = ColorTranslator.FromHtml(mainColor);

            }
        }
    }
}
