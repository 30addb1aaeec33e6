/*
 * Runs a borderless login window with three tab pages: SMS-code login, scan-code login hosted in
 * an embedded web control, and an app-download page. The constructor reads the Skins and
 * NetOperationType settings and applies a palette through ChangeSkins and SetColor. On load it
 * reads version.xml, resolves service addresses, builds the web control and docks it into the QR
 * panel. A successful virtual Login, reached from btnLogin_Click or QRLogin, builds a
 * FrmNewMainBase and queues the non-null entries of tasks into an InitTaskManager, whose Excute
 * runs on a worker thread. That manager's Message and Complete events are marshalled back with
 * Invoke, either to show progress and errors or to hide this form and show the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager.Properties;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class FrmStationLoginBase : XtraForm
    {
        /// <summary>
        /// Rebuilt on every login that passes Login(), handed to each queued task, and shown once
        /// the task manager completes; a tab change clears it through FrmMainParent.GetFormLogin.
        /// </summary>
        public FrmMainBase frmMainBase;
        /// <summary>
        /// Task list filled by derived code, typically in an InitTask override; null entries are
        /// skipped when a login queues them.
        /// </summary>
        public List<InitTaskBase> tasks;
        /// <summary>
        /// Null until a login first reaches task queueing, then replaced on every later login;
        /// chkShip_CheckedChanged re-queues into it only when it exists.
        /// </summary>
        private InitTaskManager taskManager = null;
        /// <summary>
        /// Seconds elapsed in the resend countdown, reset to 0 each time a code is sent.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Countdown length in seconds; the resend button stays disabled until count reaches this
        /// value.
        /// </summary>
        private int time = 60;

        private System.Threading.Thread _thread;
        /// <summary>
        /// Mirrors chkShip and is updated before InitTask runs, so an override can read it to
        /// decide which tasks to build.
        /// </summary>
        protected bool IsDownLoad = true;
        public static Color StyleBackColor = Color.FromArgb(24, 146, 237);
        public static Color StyleCheckColor = Color.FromArgb(22, 129, 210);

        /// <summary>
        /// Created once in LoginForm_Load, reparented into panelControlCode by LoadQr, and disposed
        /// when login completes or the window is closed.
        /// </summary>
        private UcWebMenuControl Webrowser;

        /// <summary>
        /// True while the QR tab is in use and false on the SMS-code tab; set by the tab-change
        /// handler and by lblAppName_Click.
        /// </summary>
        public bool isNotPsw = true;

        public string Token;

        public string State;

        /// <summary>
        /// Filled by InitCef from the RedirectListService entry and used as the web control's start
        /// and reload address; stays null if InitCef fails.
        /// </summary>
        private string qrAddress;

        /// <summary>
        /// The three static palette fields are read by SetColor and overwritten by ChangeSkins;
        /// being static, they are shared by every instance of this form.
        /// </summary>
        private static Color StyleBackColor1 = System.Drawing.Color.FromArgb(137, 167, 255);

        private static Color StyleBackColor2 = System.Drawing.Color.FromArgb(121, 114, 254);

        private static Color StyleBackColorButtom = System.Drawing.Color.FromArgb(195, 203, 255);

        /// <summary>
        /// Pushes the current palette onto panels, progress bars, labels and links; it touches
        /// designer controls, so it must run after InitializeComponent.
        /// </summary>
        private void SetColor()
        {
            
            PTop.Appearance.BackColor = StyleBackColor1;
            PTop.Appearance.BackColor2 =StyleBackColor2;
            marqueeProgressBarControl1.BackColor = StyleBackColor2;
            marqueeProgressBarControl2.BackColor = StyleBackColor2;
            btnLogin.Appearance.BackColor = StyleBackColor2;
            hpLinkDownLoad1.ForeColor = StyleBackColor2;
            PButtom.Appearance.BackColor = StyleBackColorButtom;
            PBody.Appearance.BorderColor = StyleBackColor1;
            lblAppName.ForeColor = StyleBackColor2;
            panelControlCode.Appearance.BorderColor = StyleBackColor1;
            lblUserUnderLine.ForeColor = StyleBackColor2;
            lblPswUnderLine.ForeColor = StyleBackColor2;
            label1.ForeColor = StyleBackColor2;
            panelControlQrB.Appearance.BorderColor = StyleBackColorButtom;
            panelControlQrB.Appearance.BackColor = StyleBackColorButtom;
            lblApp.ForeColor = StyleBackColor2;
        }

        /// <summary>
        /// Worker thread running taskManager.Excute; both exit handlers abort it when it exists.
        /// </summary>
        private Thread thread;

        private FrmBase frm;

        /// <summary>
        /// Cursor offset inside PTop captured on mouse down and used to drag the borderless window.
        /// </summary>
        private Point mPoint;

        /// <summary>
        /// Only row 0 of rgb is compared; row 1 is ignored. For example, the constructor's Red case
        /// passes row 0 as {217,53,53}, which matches the red branch, and any unmatched row falls
        /// to steel blue. When the system name equals C5System, the logo is also swapped for the
        /// Logo1 resource.
        /// </summary>
        private void ChangeSkins(int[,] rgb)
        {
            if (ChooseSystem.SystemName == ChooseSystem.C5System)
            {
                // Looks the resource up by base name in the assembly that holds the Resources
                // class.
                ResourceManager resources = new ResourceManager("NORRAREL.Framework.Client.CoreManager.Properties.Resources", typeof(NORRAREL.Framework.Client.CoreManager.Properties.Resources).Assembly);

                pLogo.Image = (System.Drawing.Bitmap)resources.GetObject("Logo1");
            }
            // Both sides are built with FromArgb, so == compares the ARGB values of the chosen
            // skin's primary color.
            if (System.Drawing.Color.FromArgb(24, 146, 237) == System.Drawing.Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]))
            {
                //蓝色皮肤

                StyleBackColor1 = System.Drawing.Color.FromArgb(0x6a, 0xbd, 0xfb);
                StyleBackColor2 = System.Drawing.Color.FromArgb(0x18, 0x92, 0xed);
                StyleBackColorButtom = System.Drawing.Color.FromArgb(0x9d, 0xd5, 0xff);
            }
            else if (System.Drawing.Color.FromArgb(217, 53, 53) == System.Drawing.Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]))
            {
                //红色皮肤

                StyleBackColor1 = System.Drawing.Color.FromArgb(0xfa, 0xc2, 0xc1);
                StyleBackColor2 = System.Drawing.Color.FromArgb(0xd9, 0x35, 0x35);
                StyleBackColorButtom = System.Drawing.Color.FromArgb(0xff, 0xea, 0xea);
            }
            else if (System.Drawing.Color.FromArgb(79, 121, 168) == System.Drawing.Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]))
            {
                //钢蓝

                StyleBackColor1 = System.Drawing.Color.FromArgb(0xa5, 0xc4, 0xe5);
                StyleBackColor2 = System.Drawing.Color.FromArgb(0x4f, 0x79, 0xa8);
                StyleBackColorButtom = System.Drawing.Color.FromArgb(0xc2, 0xd3, 0xe6);
            }
            else if (System.Drawing.Color.FromArgb(55, 206, 137) == System.Drawing.Color.FromArgb(rgb[0, 0], rgb[0, 1], rgb[0, 2]))
            {
                //绿色

                StyleBackColor1 = System.Drawing.Color.FromArgb(0xb7, 0xf6, 0xd3);
                StyleBackColor2 = System.Drawing.Color.FromArgb(0x37, 0xce, 0x89);
                StyleBackColorButtom = System.Drawing.Color.FromArgb(0xdf, 0xef, 0xe6);
            }
            else
            {
                //其他都设置为钢蓝
                StyleBackColor1 = System.Drawing.Color.FromArgb(0xa5, 0xc4, 0xe5);
                StyleBackColor2 = System.Drawing.Color.FromArgb(0x4f, 0x79, 0xa8);
                StyleBackColorButtom = System.Drawing.Color.FromArgb(0xc2, 0xd3, 0xe6);
            }

            // SetColor runs in every branch, so the controls always pick up the palette just
            // chosen.
            SetColor();
        }

        /// <summary>
        /// This constructor skips skin and network-mode setup, so the controls keep their designer
        /// colors. Setting chkShip.Checked after InitializeComponent raises CheckedChanged, which
        /// calls the virtual InitTask before any derived constructor body has run.
        /// </summary>
        public FrmStationLoginBase()
        {
            
            time = 60;
            IsDownLoad = true;
            isNotPsw = true;
            InitializeComponent();
            this.dxValidationProvider1.SetIconAlignment(this.txtUserName, ErrorIconAlignment.MiddleRight);  //设置界面显示错误的提示样式
            this.dxValidationProvider1.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleRight);  //设置界面显示错误的提示样式
            chkShip.Checked = IsDownLoad;
        }

        /// <summary>
        /// Same startup as the default constructor, plus the skin palette and the network operation
        /// mode taken from settings.
        /// </summary>
        public FrmStationLoginBase(FrmMainBase frmMainBase)
        {
            time = 60;
            IsDownLoad = true;
            isNotPsw = true;
            InitializeComponent();
            Type type = typeof(NORRAREL.Framework.Client.CoreManager.Properties.Settings);
            Assembly assembly = type.Assembly;
            // Creates a settings instance by reflection from the type's full name; the reads below
            // assume this yields a non-null Settings.
            NORRAREL.Framework.Client.CoreManager.Properties.Settings settings = assembly.CreateInstance(type.FullName) as NORRAREL.Framework.Client.CoreManager.Properties.Settings;
            string skin = settings.GetString("Skins");
            // RoyalGirth shares the default label, so any unknown or missing skin name gets the
            // steel-blue palette.
            switch (skin)
            {
                case "RoyalGirth":
                default:
                    ChangeSkins(new int[,] { { 79, 121, 168 }, { 70, 107, 149 } });
                    break;
                case "Blue":
                    ChangeSkins(new int[,] { { 24, 146, 237 }, { 22, 129, 210 } });
                    break;
                case "Red":
                    ChangeSkins(new int[,] { { 217, 53, 53 }, { 193, 47, 47 } });
                    break;
                case "LightGreen":
                    ChangeSkins(new int[,] { { 55, 206, 137 }, { 28, 182, 112 } });
                    break;
            }
            this.dxValidationProvider1.SetIconAlignment(this.txtUserName, ErrorIconAlignment.MiddleRight);  //设置界面显示错误的提示样式
            this.dxValidationProvider1.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleRight);  //设置界面显示错误的提示样式
            chkShip.Checked = IsDownLoad;
            // The setting holds the enum's numeric value as text; any other value, including an
            // empty one, selects A.
            if (settings.GetString("NetOperationType") == ((int)NetOperationType.B).ToString())
            {
                CheckNetOperatorHelper._NetOperationType = NetOperationType.B;
            }
            else if (settings.GetString("NetOperationType") == ((int)NetOperationType.C).ToString())
            {
                CheckNetOperatorHelper._NetOperationType = NetOperationType.C;
            }
            else
            {
                CheckNetOperatorHelper._NetOperationType = NetOperationType.A;
            }
        }

        /// <summary>
        /// Checks run in order: the validation provider, a job number of exactly 8 characters after
        /// trimming, then an SMS code that is neither blank nor the editor's NullText. Only after
        /// the virtual Login() succeeds does it build the main form and start the task worker.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            //登录
            if (!this.dxValidationProvider1.Validate())   //验证单个控件，有验证提示
            {
                return;
            }
            if (txtUserName.Text.Trim().Length != 8)
            {
                CommonUI.ShowNoticeMessageBox("你输入的用户工号长度不是8位,请重新输入！");
                return;
            }
            if (string.IsNullOrEmpty(txtVerificationCode.Text.Trim()) || txtVerificationCode.Text == txtVerificationCode.Properties.NullText)
            {
                CommonUI.ShowNoticeMessageBox("你输入的短信验证码为空,请重新输入！");
                return;
            }
            if (!Login())
            {
                return;
            }
            // A new main form is made per attempt and given this form as its login form.
            frmMainBase = new FrmNewMainBase();
            ((FrmNewMainBase)frmMainBase).FrmStationLogin = this;
            taskManager = new InitTaskManager();
            taskManager.Complete += new Action(taskManager_Complete);
            taskManager.Message += new Action<string, bool>(taskManager_Message);
            foreach (InitTaskBase task in tasks)
            {
                if (task != null)
                {
                    task.FrmMainBase = frmMainBase;
                    taskManager.AddJob(task);
                }
            }
            // Controls are disabled before the worker starts, so the user cannot submit twice
            // while tasks run.
            EnableControls(false);
            // Excute runs off the UI thread, which is why the Complete and Message handlers wrap
            // their work in Invoke.
            thread = new System.Threading.Thread(new System.Threading.ThreadStart(taskManager.Excute));
            thread.Start();
        }

        /// <summary>
        /// Login() runs on the calling thread; only building the main form, queueing the tasks and
        /// starting the worker are marshalled onto the UI thread, synchronously through Invoke.
        /// </summary>
        public void QRLogin()
        {
            if (!Login())
            {
                return;
            }
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                frmMainBase = new FrmNewMainBase();
                ((FrmNewMainBase)frmMainBase).FrmStationLogin = this;
                taskManager = new InitTaskManager();
                taskManager.Complete += new Action(taskManager_Complete);
                taskManager.Message += new Action<string, bool>(taskManager_Message);
                foreach (InitTaskBase task in tasks)
                {
                    if (task != null)
                    {
                        task.FrmMainBase = frmMainBase;
                        taskManager.AddJob(task);
                    }
                }
                EnableControls(false);
                thread = new System.Threading.Thread(new System.Threading.ThreadStart(taskManager.Excute));
                thread.Start();
            }));
        }

        /// <summary>
        /// Public entry for showing a message on the QR-tab bar from any thread. Pausing the
        /// animation and setting its width to 0 turns the bar into a plain text line.
        /// </summary>
        public void SetMarQueeText(string text)
        {
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                this.marqueeProgressBarControl2.Properties.Paused = true;
                this.marqueeProgressBarControl2.Properties.MarqueeWidth = 0;
                if (!this.marqueeProgressBarControl2.Visible)
                {
                    this.marqueeProgressBarControl2.Visible = true;
                }
                this.marqueeProgressBarControl2.Text = text;
            }));
        }

        /// <summary>
        /// The base version always succeeds. An override authenticates and returns false to stop
        /// the login, in which case the controls stay enabled.
        /// </summary>
        protected virtual bool Login()
        {
            //登录系统
            return true;
        }

        /// <summary>
        /// 禁用控件
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableControls(bool enabled)
        {
            // The chained assignment gives all listed controls the same enabled state.
            btnLogin.Enabled = picBtnSetting.Enabled = txtUserName.Enabled = txtPassword.Enabled = chkShip.Enabled = lblAppName.Enabled = picLogin.Enabled = enabled;
            // Enabling hides the bar of the active tab and disabling shows it animated. On the
            // app-download tab neither bar changes.
            if (enabled)
            {
                if (xtraTabControlLogin.SelectedTabPage == xtrTabPassword)
                {
                    marqueeProgressBarControl1.Visible = false;
                }
                else if (xtraTabControlLogin.SelectedTabPage == xtraTabQR)
                {
                    marqueeProgressBarControl2.Visible = false;
                }
            }
            else
            {
                if (xtraTabControlLogin.SelectedTabPage == xtrTabPassword)
                {
                    marqueeProgressBarControl1.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
                    marqueeProgressBarControl1.Visible = true;
                }
                else if (xtraTabControlLogin.SelectedTabPage == xtraTabQR)
                {
                    marqueeProgressBarControl2.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
                    marqueeProgressBarControl2.Visible = true;
                    marqueeProgressBarControl2.Properties.Paused = false;
                    marqueeProgressBarControl2.Properties.MarqueeWidth = 100;
                }
            }
            // Pumps messages so the new state is painted before the caller continues.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Raised on the worker thread. Invoke blocks until the window swap is done on the UI
        /// thread: hide this form, remove and dispose the web control, show the main form, load its
        /// view, then hook the main form's timer. DoOther then runs back on the worker thread.
        /// </summary>
        private void taskManager_Complete()
        {
            Invoke(new System.Threading.ThreadStart(() =>
            {
                EnableControls(true);
                this.Hide();
                panelControlCode.Controls.Remove(Webrowser);
                Webrowser.Dispose();
                frmMainBase.Show();
                frmMainBase.LoadView("标题", "MainFormCenterPanel", "MainFormCenterHorizontalBrower");
                NotifyForm();
                // Subscribes on each completed login; CoreTime.SystemTimer drives the main form's
                // DoTimer.
                NORRAREL.Framework.Client.CoreManager.CoreTime.SystemTimer += new Action(frmMainBase.DoTimer);//启动时间事件
            }));

            DoOther();
        }

        /// <summary>
        /// The params are ignored; it only asks GetServerHelper to show the framework version.
        /// </summary>
        private void NotifyForm(params object[] @params)
        {
            GetServerHelper.ShowFrameWorkVersion();
        }

        /// <summary>
        /// Hook run on the worker thread after the main form appears, so an override that touches
        /// controls must marshal itself.
        /// </summary>
        public virtual void DoOther()
        {
        }

        /// <summary>
        /// Writes to the bar of the active tab; on the app-download tab the message is dropped.
        /// Callers must be on the UI thread.
        /// </summary>
        private void SetMarqueeText(string message)
        {
            if (xtraTabControlLogin.SelectedTabPage == xtrTabPassword)
            {
                marqueeProgressBarControl1.Text = message;
            }
            else if (xtraTabControlLogin.SelectedTabPage == xtraTabQR)
            {
                marqueeProgressBarControl2.Text = message;
            }
        }

        /// <summary>
        /// With stop false, the message is progress text. With stop true, the run has ended: a
        /// message containing HAVEBIND opens the FrmMacaddress dialog with the full text, another
        /// non-empty message is shown in a box, and an empty one just re-enables the controls.
        /// </summary>
        private void taskManager_Message(string message, bool stop)
        {
            Invoke(new System.Threading.ThreadStart(() =>
            {
                if (!stop)
                {
                    SetMarqueeText(message);
                    Application.DoEvents();
                }
                else
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        if (message.Contains("HAVEBIND"))
                        {
                            var formmacaddress = new FrmMacaddress();
                            formmacaddress.memoEdit1.Text = message;
                            formmacaddress.ShowDialog();
                        }
                        else
                        {
                            CommonUI.ShowMessageBox(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    EnableControls(true);
                    // Unsubscribing makes later messages from this manager ignored. Complete stays
                    // subscribed.
                    taskManager.Message -= taskManager_Message;
                }
            }));
        }

        /// <summary>
        /// Focuses whichever field needs input, then shows the minver attribute of the /RootVersion
        /// element in version.xml. A missing file, node or attribute, or malformed XML, leaves the
        /// label empty because the exceptions are swallowed.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            //设置焦点
            if (string.IsNullOrEmpty(this.txtUserName.Text))
            {
                this.txtUserName.Focus();
            }
            else
            {
                this.txtPassword.Focus();
            }

            string version = "";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version.xml");
            if (File.Exists(file))
            {
                try
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(file);
                    System.Xml.XmlNode node = doc.SelectSingleNode("/RootVersion");
                    if (node != null)
                    {
                        version = node.Attributes["minver"].Value;
                    }
                }
                catch
                {
                }
            }
            labVersion.Text = version;
            // Order matters here: ShowQRcode sets qrAddress, InitWebBrowser needs it, and LoadQr
            // needs the control InitWebBrowser creates.
            ShowQRcode();
            InitWebBrowser();
            LoadQr();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            Config();
        }

        /// <summary>
        /// Hook called each time the download checkbox changes; an override rebuilds tasks.
        /// </summary>
        public virtual void InitTask()
        {
        }

        /// <summary>
        /// Hook behind the settings picture button.
        /// </summary>
        public virtual void Config()
        {
            //配置信息
        }

        /// <summary>
        /// Public progress handler that can be called from any thread; it marshals the text to the
        /// active tab's bar.
        /// </summary>
        public virtual void basicDataManage_DownloadChanged(string message)
        {
            Invoke(new System.Threading.ThreadStart(() =>
            {
                SetMarqueeText(message);
                Application.DoEvents();
            }));
        }

        /// <summary>
        /// On success it only updates the bar text. On failure it shows ex.Message, which assumes
        /// ex is set, and re-enables the controls.
        /// </summary>
        public virtual void basicDataManage_DownloadCompleted(bool success, Exception ex)
        {
            Invoke(new System.Threading.ThreadStart(() =>
            {
                if (success)
                {
                    SetMarqueeText("行包路由下载完成...");
                    Application.DoEvents();
                }
                else
                {
                    CommonUI.ShowNoticeMessageBox(ex.Message);
                    EnableControls(true);
                }
            }));
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the mobile-number box runs the full login validation.
            if (e.KeyCode == Keys.Return)
            {
                btnLogin_Click(null, new EventArgs());
            }
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus on only when the job number has at least 8 characters; the
            // exact-length check happens at login.
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(txtUserName.Text) && txtUserName.Text.Length > 7)
            {
                txtPassword.Focus();
                txtPassword.SelectAll();
            }
        }

        private void FrmLoginBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the whole process with the current exit code on any close of this form. Login
            // completion hides this form rather than closing it, so the process survives.
            Environment.Exit(Environment.ExitCode);
        }

        private void txtUserName_Click(object sender, EventArgs e)
        {
        }

        private void txtPassword_Click(object sender, EventArgs e)
        {
        }

        private void picBtnHidden_EditValueChanged(object sender, EventArgs e)
        {
            // Changing the picture value also minimizes the window.
            this.WindowState = FormWindowState.Minimized;
        }

        protected virtual void Reset()
        {
        }

        private void picBtnHidden_Click(object sender, EventArgs e)
        {
            // Focus goes to the login button before the window is minimized.
            btnLogin.Focus();
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// After confirmation it aborts the worker, exits the message loop, clears
        /// FrmMainParent.GetFormLogin, and disposes the web control. It shuts down the browser
        /// runtime only when that runtime is initialized and a shutdown callback is set, then
        /// closes, which triggers Environment.Exit in FormClosing. Any exception is logged, not
        /// rethrown.
        /// </summary>
        private void picBtnClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnLogin.Focus();
                if (CommonUI.ShowQuestionMessageBox("确定要退出系统吗？") == System.Windows.Forms.DialogResult.Yes)
                {
                    Logger.Write("退出主程序释放端口占用：" + CoreTime.SystemTime);
                    if (thread != null)
                    {
                        thread.Abort();
                    }

                    Application.DoEvents();
                    Application.ExitThread();
                    FrmMainParent.GetFormLogin = null;
                    panelControlCode.Controls.Remove(Webrowser);
                    Webrowser.Dispose();
                    if (FrmBase.IsCefInitialized)
                    {
                        if (FrmBase.CefShutDown != null)
                        {
                            FrmBase.CefShutDown();
                        }
                    }
                    this.Close();
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("关闭对话框引起异常：" + ex);
            }
        }

        private void chkShip_CheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckEdit; anything else is ignored.
            var checkeditor = sender as CheckEdit;
            if (checkeditor == null)
            {
                return;
            }
            IsDownLoad = checkeditor.Checked;
            // IsDownLoad is set first so the InitTask override sees the new value.
            InitTask();
            if (taskManager != null)
            {
                // An existing manager's queue is replaced with the rebuilt task list; entries are
                // added without a null check here.
                taskManager.Tasks.Clear();
                foreach (InitTaskBase task in tasks)
                {
                    task.FrmMainBase = frmMainBase;
                    taskManager.AddJob(task);
                }
            }
        }

        private void picBtnQues_Click(object sender, EventArgs e)
        {
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates the control at qrAddress and exposes a new QRcode object to page script under
        /// the name Handler.
        /// </summary>
        private void InitWebBrowser()
        {
            Webrowser = new UcWebMenuControl(qrAddress);
            Webrowser.RegisterJsObject("Handler", new QRcode(), false);
            Webrowser.BackColor = Color.White;
        }

        /// <summary>
        /// Startup setup needed before the QR web control can be built.
        /// </summary>
        private void ShowQRcode()
        {
            InitCef();
        }

        /// <summary>
        /// Loads an assembly by file name from the base directory and creates a named type with the
        /// system name as its constructor argument. It then reads two service entries:
        /// RedirectListService gives qrAddress and AppLogin gives the image for picAppQR, which
        /// WaitOnLoad makes load synchronously. Any failure shows a message box and can leave
        /// qrAddress null.
        /// </summary>
        private void InitCef()
        {
            try
            {
                object[] parameters = { ChooseSystem.SystemName };
                Assembly assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "Zalribex.LoadCef.dll");
                object instance = assembly.CreateInstance("Zalribex.LoadCef.Initialization.LoadCefOnceClass", true, BindingFlags.Default, null, parameters, null, null);

                ServiceElement serviceElement = ServiceConfigs.GetServiceElement("RedirectListService");
                qrAddress = serviceElement.ServiceAddress;
                ServiceElement AppserviceElement = ServiceConfigs.GetServiceElement("AppLogin");
                picAppQR.Load(AppserviceElement.ServiceAddress);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void hpLinkDownLoad_Click(object sender, EventArgs e)
        {
            // Tab headers are hidden, so pages change only through handlers like this one.
            xtraTabControlLogin.SelectedTabPage = xtraTabApp;
        }

        private void hyLinkBack_Click(object sender, EventArgs e)
        {
            xtraTabControlLogin.SelectedTabPage = xtraTabQR;
        }

        /// <summary>
        /// Swaps between the SMS-code and QR tabs; on the app-download tab a click does nothing.
        /// Setting SelectedTabPage raises SelectedPageChanged, which swaps the icon.
        /// </summary>
        private void picLogin_Click(object sender, EventArgs e)
        {
            if (xtraTabControlLogin.SelectedTabPage == xtrTabPassword)
            {
                xtraTabControlLogin.SelectedTabPage = xtraTabQR;
                picLoginScan.Visible = false;
                picLoginPsw.Visible = true;
            }
            else if (xtraTabControlLogin.SelectedTabPage == xtraTabQR)
            {
                xtraTabControlLogin.SelectedTabPage = xtrTabPassword;
                picLoginScan.Visible = true;
                picLoginPsw.Visible = false;
            }
        }

        /// <summary>
        /// While hovering, it shows the hint image for the other login mode; MouseLeave hides both
        /// hints.
        /// </summary>
        private void picLogin_MouseMove(object sender, MouseEventArgs e)
        {
            if (xtraTabControlLogin.SelectedTabPage == xtrTabPassword)
            {
                picLoginScan.Visible = true;
            }
            else if (xtraTabControlLogin.SelectedTabPage == xtraTabQR)
            {
                picLoginPsw.Visible = true;
            }
        }

        private void picLogin_MouseLeave(object sender, EventArgs e)
        {
            picLoginScan.Visible = false;
            picLoginPsw.Visible = false;
        }

        /// <summary>
        /// Every page change clears the login form's main-form reference, which assumes
        /// FrmMainParent.GetFormLogin is set. The SMS tab gets the login_qr icon and isNotPsw
        /// false; the QR tab gets login_pc, isNotPsw true and the web control re-docked.
        /// </summary>
        private void xtraTabControlLogin_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            var tabControl = sender as DevExpress.XtraTab.XtraTabControl;
            if (tabControl == null)
            {
                return;
            }
            FrmMainParent.GetFormLogin.frmMainBase = null;
            System.Resources.ResourceManager resources = new ResourceManager("NORRAREL.Framework.Client.CoreManager.Properties.Resources", typeof(NORRAREL.Framework.Client.CoreManager.Properties.Resources).Assembly);

            if (tabControl.SelectedTabPage == xtrTabPassword)
            {
                picLogin.Image = (System.Drawing.Bitmap)resources.GetObject("login_qr");
                isNotPsw = false;
            }
            else if (tabControl.SelectedTabPage == xtraTabQR)
            {
                picLogin.Image = (System.Drawing.Bitmap)resources.GetObject("login_pc");
                isNotPsw = true;
                LoadQr();
            }
        }

        /// <summary>
        /// Clear detaches the panel's children without disposing them, then the same web control is
        /// docked to fill the panel again.
        /// </summary>
        private void LoadQr()
        {
            panelControlCode.Controls.Clear();
            Webrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControlCode.Controls.Add(Webrowser);
        }

        /// <summary>
        /// Re-docks the web control and reloads the QR page from qrAddress.
        /// </summary>
        private void lblAppName_Click(object sender, EventArgs e)
        {
            isNotPsw = true;
            LoadQr();
            Webrowser.ReLoad(qrAddress);
        }

        private void PTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the grab point in PTop coordinates for PTop_MouseMove.
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        /// <summary>
        /// Subtracting the grab point keeps the cursor on the same spot of the window. For example,
        /// a grab at (50,20) with the cursor at screen (600,300) moves the form to (550,280).
        /// </summary>
        private void PTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = Control.MousePosition;
                p.Offset(-mPoint.X, -mPoint.Y);
                this.Location = p;
            }
        }

        private void picBtnSetting_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picBtnSetting_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picbtnSignal_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picbtnSignal_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picBtnQues_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picBtnQues_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picBtnHidden_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picBtnHidden_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picBtnClose_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picBtnClose_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Like picBtnClose_Click, but it also stops the task manager and leaves the web control in
        /// place.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommonUI.ShowQuestionMessageBox("确定要退出系统吗？") == System.Windows.Forms.DialogResult.Yes)
                {
                    Logger.Write("退出主程序释放端口占用：" + CoreTime.SystemTime);
                    taskManager.Stop();
                    if (thread != null)
                    {
                        thread.Abort();
                    }

                    Application.DoEvents();
                    Application.ExitThread();
                    this.Close();
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("关闭对话框引起异常：" + ex);
            }
        }

        /// <summary>
        /// Checks for an 8-character job number, then for a mobile number matching the pattern: an
        /// optional +86, 0086 or literal [86] prefix, then 1, a digit from 3 to 9 and nine more
        /// digits. For example, 13900000000 passes. It then requests an SMS code for that pair and
        /// starts the resend countdown only if the request succeeds.
        /// </summary>
        private void txtVerificationCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            //获取短信验证码
            try
            {
                if (txtUserName.Text.Trim().Length != 8)
                {
                    CommonUI.ShowNoticeMessageBox("你输入的用户工号长度不是8位,请重新输入！");
                    txtUserName.Focus();
                    return;
                }
                if (!Regex.IsMatch(txtPassword.Text.Trim().ToString(), "^((\\+86|0086)?1[3-9][0-9]\\d{8})$") && !Regex.IsMatch(txtPassword.Text.Trim().ToString(), "^((\\[86]|\\[86])?1[3-9][0-9]\\d{8})$"))
                {
                    CommonUI.ShowNoticeMessageBox("你输入的手机号码不合法,请重新输入手机号码！");
                    txtPassword.Focus();
                    return;
                }
                string userName = txtUserName.Text.Trim();
                string mobile = txtPassword.Text.Trim();
                //根据用户名和手机号码发送短信验证码
                try
                {
                    var url = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("WykhElectronWaybillService").ServiceAddress + WebSiteUrl.AuthMessageUrl;
                    var requestInfo = new AuthMessageRequestInfo();
                    requestInfo.Code = userName;
                    requestInfo.Mobile = mobile;
                    var result = EncryptHttpHelper.OpenHttpRequest<string, AuthMessageRequestInfo>(url, requestInfo, false);
                    // A null result gets a generic message and a non-OK status shows the server's
                    // message; either way the button stays enabled for another try.
                    if (result == null || (result != null && result.status != BaseConstants.HTTP_STATUS_OK))
                    {
                        if (result != null)
                        {
                            CommonUI.ShowNoticeMessageBox(result.message);
                        }
                        else
                        {
                            CommonUI.ShowNoticeMessageBox("获取短信验证码失败,请重新获取！");
                        }
                        return;
                    }
                }
                catch (Exception regexp)
                {
                    CommonUI.HandleUIException(regexp); return;
                }
                // Disables the send button and resets the counter, so the caption starts at 60.
                txtVerificationCode.Properties.Buttons[0].Enabled = false; count = 0;
                txtVerificationCode.Properties.Buttons[0].Caption = "验证码(" + (time - count).ToString() + ")";
                sendCodeTimer.Start();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// With the timer's 1000 ms interval, the caption counts 59 down to 0 over about a minute.
        /// When count equals time, the button is re-enabled with the resend caption.
        /// </summary>
        private void sendCodeTimer_Tick(object sender, EventArgs e)
        {
            count++;
            txtVerificationCode.Properties.Buttons[0].Caption = "验证码(" + (time - count).ToString() + ")";
            if (count == time)
            {
                sendCodeTimer.Stop();
                txtVerificationCode.Properties.Buttons[0].Enabled = true;
                txtVerificationCode.Properties.Buttons[0].Caption = "重获验证码";
            }
        }

        private void txtVerificationCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the code box runs the same validation and login as the button.
                btnLogin_Click(null, null);
            }
        }

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a top bar for dragging and window buttons, a body holding
        /// the hidden-header tab control (SMS-code, QR and app pages, with the QR page selected
        /// first), and a bottom bar with the download checkbox and the app link; it also sets the
        /// one-second countdown timer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStationLoginBase));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labVersion = new System.Windows.Forms.Label();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.chkShip = new DevExpress.XtraEditors.CheckEdit();
            this.picbtnSignal = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnQues = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnSetting = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnHidden = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.PRoot = new DevExpress.XtraEditors.PanelControl();
            this.PBody = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControlLogin = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabQR = new DevExpress.XtraTab.XtraTabPage();
            this.lblAppName = new System.Windows.Forms.Label();
            this.marqueeProgressBarControl2 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.panelControlCode = new DevExpress.XtraEditors.PanelControl();
            this.xtrTabPassword = new DevExpress.XtraTab.XtraTabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPswUnderLine = new System.Windows.Forms.Label();
            this.lblUserUnderLine = new System.Windows.Forms.Label();
            this.txtVerificationCode = new DevExpress.XtraEditors.ButtonEdit();
            this.xtraTabApp = new DevExpress.XtraTab.XtraTabPage();
            this.lblApp = new System.Windows.Forms.Label();
            this.panelControlQrB = new DevExpress.XtraEditors.PanelControl();
            this.picAppQR = new System.Windows.Forms.PictureBox();
            this.hyLinkBack = new DevExpress.XtraEditors.HyperLinkEdit();
            this.panelQR = new DevExpress.XtraEditors.PanelControl();
            this.picLoginPsw = new DevExpress.XtraEditors.PictureEdit();
            this.picLoginScan = new DevExpress.XtraEditors.PictureEdit();
            this.picLogin = new DevExpress.XtraEditors.PictureEdit();
            this.PButtom = new DevExpress.XtraEditors.PanelControl();
            this.hpLinkDownLoad1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.PTop = new DevExpress.XtraEditors.PanelControl();
            this.pLogo = new System.Windows.Forms.PictureBox();
            this.picCircle = new DevExpress.XtraEditors.PictureEdit();
            this.picMeteor = new DevExpress.XtraEditors.PictureEdit();
            this.sendCodeTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtnSignal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnQues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRoot)).BeginInit();
            this.PRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBody)).BeginInit();
            this.PBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLogin)).BeginInit();
            this.xtraTabControlLogin.SuspendLayout();
            this.xtraTabQR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCode)).BeginInit();
            this.xtrTabPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).BeginInit();
            this.xtraTabApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlQrB)).BeginInit();
            this.panelControlQrB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppQR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyLinkBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelQR)).BeginInit();
            this.panelQR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginPsw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtom)).BeginInit();
            this.PButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hpLinkDownLoad1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PTop)).BeginInit();
            this.PTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeteor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labVersion
            // 
            this.labVersion.BackColor = System.Drawing.Color.Transparent;
            this.labVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVersion.ForeColor = System.Drawing.Color.White;
            this.labVersion.Location = new System.Drawing.Point(38, 7);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(99, 19);
            this.labVersion.TabIndex = 7;
            this.labVersion.Text = "";
            // 
            // txtUserName
            // 
            this.dxValidationProvider1.SetIconAlignment(this.txtUserName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtUserName.Location = new System.Drawing.Point(31, 10);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Properties.Appearance.Options.UseForeColor = true;
            this.txtUserName.Properties.AutoHeight = false;
            this.txtUserName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtUserName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtUserName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtUserName.Properties.NullText = "请输入工号";
            this.txtUserName.Size = new System.Drawing.Size(281, 32);
            this.txtUserName.TabIndex = 15;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(32, 59);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword.Properties.AutoHeight = false;
            this.txtPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPassword.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtPassword.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPassword.Properties.NullText = "请输入手机号码";
            this.txtPassword.Size = new System.Drawing.Size(281, 30);
            this.txtPassword.TabIndex = 16;
            // 
            // btnLogin
            // 
            this.btnLogin.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.btnLogin.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Appearance.Options.UseBackColor = true;
            this.btnLogin.Appearance.Options.UseForeColor = true;
            this.btnLogin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLogin.ImageIndex = 47;
            this.btnLogin.Location = new System.Drawing.Point(30, 202);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(283, 36);
            this.btnLogin.TabIndex = 18;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = "";
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(30, 153);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.marqueeProgressBarControl1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marqueeProgressBarControl1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl1.Properties.ShowTitle = true;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(283, 36);
            this.marqueeProgressBarControl1.TabIndex = 26;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // chkShip
            // 
            this.chkShip.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkShip.Location = new System.Drawing.Point(287, 2);
            this.chkShip.Name = "chkShip";
            this.chkShip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkShip.Properties.Appearance.Options.UseBackColor = true;
            this.chkShip.Properties.AutoHeight = false;
            this.chkShip.Properties.Caption = "下载基础数据";
            this.chkShip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.chkShip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShip.Size = new System.Drawing.Size(101, 22);
            this.chkShip.TabIndex = 32;
            this.chkShip.ToolTip = "登录时下载基础数据";
            this.chkShip.CheckedChanged += new System.EventHandler(this.chkShip_CheckedChanged);
            // 
            // picbtnSignal
            // 
            this.picbtnSignal.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_first;
            this.picbtnSignal.Location = new System.Drawing.Point(4, 2);
            this.picbtnSignal.Name = "picbtnSignal";
            this.picbtnSignal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picbtnSignal.Properties.Appearance.Options.UseBackColor = true;
            this.picbtnSignal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picbtnSignal.Properties.ReadOnly = true;
            this.picbtnSignal.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picbtnSignal.Properties.ShowMenu = false;
            this.picbtnSignal.Size = new System.Drawing.Size(34, 31);
            this.picbtnSignal.TabIndex = 31;
            // 
            // picBtnQues
            // 
            this.picBtnQues.EditValue = resources.GetObject("picBtnQues.EditValue");
            this.picBtnQues.Location = new System.Drawing.Point(246, 2);
            this.picBtnQues.Name = "picBtnQues";
            this.picBtnQues.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnQues.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnQues.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnQues.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnQues.Properties.ShowMenu = false;
            this.picBtnQues.Properties.ZoomPercent = 80D;
            this.picBtnQues.Size = new System.Drawing.Size(30, 31);
            this.picBtnQues.TabIndex = 30;
            this.picBtnQues.ToolTip = "帮助";
            this.picBtnQues.Visible = false;
            this.picBtnQues.Click += new System.EventHandler(this.picBtnQues_Click);
            // 
            // picBtnSetting
            // 
            this.picBtnSetting.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_setting;
            this.picBtnSetting.Location = new System.Drawing.Point(281, 2);
            this.picBtnSetting.Name = "picBtnSetting";
            this.picBtnSetting.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnSetting.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnSetting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnSetting.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnSetting.Properties.ShowMenu = false;
            this.picBtnSetting.Size = new System.Drawing.Size(30, 31);
            this.picBtnSetting.TabIndex = 29;
            this.picBtnSetting.ToolTip = "设置";
            this.picBtnSetting.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // picBtnHidden
            // 
            this.picBtnHidden.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_min;
            this.picBtnHidden.Location = new System.Drawing.Point(316, 2);
            this.picBtnHidden.Name = "picBtnHidden";
            this.picBtnHidden.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnHidden.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnHidden.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnHidden.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnHidden.Properties.ShowMenu = false;
            this.picBtnHidden.Size = new System.Drawing.Size(30, 31);
            this.picBtnHidden.TabIndex = 28;
            this.picBtnHidden.ToolTip = "最小化";
            this.picBtnHidden.EditValueChanged += new System.EventHandler(this.picBtnHidden_EditValueChanged);
            this.picBtnHidden.Click += new System.EventHandler(this.picBtnHidden_Click);
            // 
            // picBtnClose
            // 
            this.picBtnClose.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_close;
            this.picBtnClose.Location = new System.Drawing.Point(354, 2);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(30, 31);
            this.picBtnClose.TabIndex = 27;
            this.picBtnClose.ToolTip = "关闭";
            this.picBtnClose.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.picBtnClose.Click += new System.EventHandler(this.picBtnClose_Click);
            // 
            // PRoot
            // 
            this.PRoot.Appearance.BackColor = System.Drawing.Color.White;
            this.PRoot.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.PRoot.Appearance.Options.UseBackColor = true;
            this.PRoot.Appearance.Options.UseBorderColor = true;
            this.PRoot.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PRoot.Controls.Add(this.PBody);
            this.PRoot.Controls.Add(this.PButtom);
            this.PRoot.Controls.Add(this.PTop);
            this.PRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRoot.Location = new System.Drawing.Point(0, 0);
            this.PRoot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PRoot.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PRoot.Margin = new System.Windows.Forms.Padding(0);
            this.PRoot.Name = "PRoot";
            this.PRoot.Size = new System.Drawing.Size(394, 470);
            this.PRoot.TabIndex = 41;
            // 
            // PBody
            // 
            this.PBody.Appearance.BackColor = System.Drawing.Color.White;
            this.PBody.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(203)))), ((int)(((byte)(255)))));
            this.PBody.Appearance.Options.UseBackColor = true;
            this.PBody.Appearance.Options.UseBorderColor = true;
            this.PBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PBody.Controls.Add(this.xtraTabControlLogin);
            this.PBody.Controls.Add(this.panelQR);
            this.PBody.Location = new System.Drawing.Point(18, 113);
            this.PBody.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PBody.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PBody.Margin = new System.Windows.Forms.Padding(0);
            this.PBody.Name = "PBody";
            this.PBody.Size = new System.Drawing.Size(357, 315);
            this.PBody.TabIndex = 2;
            // 
            // xtraTabControlLogin
            // 
            this.xtraTabControlLogin.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(239)))));
            this.xtraTabControlLogin.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.xtraTabControlLogin.Appearance.Options.UseBackColor = true;
            this.xtraTabControlLogin.Appearance.Options.UseBorderColor = true;
            this.xtraTabControlLogin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.xtraTabControlLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlLogin.Location = new System.Drawing.Point(2, 52);
            this.xtraTabControlLogin.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControlLogin.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlLogin.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControlLogin.Name = "xtraTabControlLogin";
            this.xtraTabControlLogin.SelectedTabPage = this.xtraTabQR;
            this.xtraTabControlLogin.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlLogin.Size = new System.Drawing.Size(353, 261);
            this.xtraTabControlLogin.TabIndex = 1;
            this.xtraTabControlLogin.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtrTabPassword,
            this.xtraTabQR,
            this.xtraTabApp});
            this.xtraTabControlLogin.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlLogin_SelectedPageChanged);
            // 
            // xtraTabQR
            // 
            this.xtraTabQR.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabQR.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabQR.Controls.Add(this.lblAppName);
            this.xtraTabQR.Controls.Add(this.marqueeProgressBarControl2);
            this.xtraTabQR.Controls.Add(this.panelControlCode);
            this.xtraTabQR.Name = "xtraTabQR";
            this.xtraTabQR.Size = new System.Drawing.Size(351, 259);
            this.xtraTabQR.Text = "扫码登录";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblAppName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblAppName.Location = new System.Drawing.Point(107, -2);
            this.lblAppName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(128, 18);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.Text = "请使用手机扫码登录";
            this.lblAppName.Click += new System.EventHandler(this.lblAppName_Click);
            // 
            // marqueeProgressBarControl2
            // 
            this.marqueeProgressBarControl2.EditValue = "";
            this.marqueeProgressBarControl2.Location = new System.Drawing.Point(30, 227);
            this.marqueeProgressBarControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marqueeProgressBarControl2.Name = "marqueeProgressBarControl2";
            this.marqueeProgressBarControl2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.marqueeProgressBarControl2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marqueeProgressBarControl2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.marqueeProgressBarControl2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl2.Properties.EndColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl2.Properties.ShowTitle = true;
            this.marqueeProgressBarControl2.Properties.StartColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl2.Size = new System.Drawing.Size(289, 32);
            this.marqueeProgressBarControl2.TabIndex = 27;
            this.marqueeProgressBarControl2.Visible = false;
            // 
            // panelControlCode
            // 
            this.panelControlCode.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlCode.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.panelControlCode.Appearance.Options.UseBackColor = true;
            this.panelControlCode.Appearance.Options.UseBorderColor = true;
            this.panelControlCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlCode.Location = new System.Drawing.Point(89, 21);
            this.panelControlCode.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlCode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlCode.Name = "panelControlCode";
            this.panelControlCode.Size = new System.Drawing.Size(179, 205);
            this.panelControlCode.TabIndex = 0;
            // 
            // xtrTabPassword
            // 
            this.xtrTabPassword.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtrTabPassword.Appearance.PageClient.Options.UseBackColor = true;
            this.xtrTabPassword.Controls.Add(this.label1);
            this.xtrTabPassword.Controls.Add(this.txtPassword);
            this.xtrTabPassword.Controls.Add(this.lblPswUnderLine);
            this.xtrTabPassword.Controls.Add(this.txtUserName);
            this.xtrTabPassword.Controls.Add(this.lblUserUnderLine);
            this.xtrTabPassword.Controls.Add(this.marqueeProgressBarControl1);
            this.xtrTabPassword.Controls.Add(this.btnLogin);
            this.xtrTabPassword.Controls.Add(this.txtVerificationCode);
            this.xtrTabPassword.Name = "xtrTabPassword";
            this.xtrTabPassword.Size = new System.Drawing.Size(351, 259);
            this.xtrTabPassword.Text = "验证码登录";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.label1.Location = new System.Drawing.Point(31, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 14);
            this.label1.TabIndex = 45;
            this.label1.Text = "请输入短信验证码后点击登录";
            // 
            // lblPswUnderLine
            // 
            this.lblPswUnderLine.AutoEllipsis = true;
            this.lblPswUnderLine.AutoSize = true;
            this.lblPswUnderLine.BackColor = System.Drawing.Color.Transparent;
            this.lblPswUnderLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblPswUnderLine.Location = new System.Drawing.Point(31, 78);
            this.lblPswUnderLine.Name = "lblPswUnderLine";
            this.lblPswUnderLine.Size = new System.Drawing.Size(287, 14);
            this.lblPswUnderLine.TabIndex = 43;
            this.lblPswUnderLine.Text = "_________________________________________";
            // 
            // lblUserUnderLine
            // 
            this.lblUserUnderLine.AutoEllipsis = true;
            this.lblUserUnderLine.AutoSize = true;
            this.lblUserUnderLine.BackColor = System.Drawing.Color.Transparent;
            this.lblUserUnderLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblUserUnderLine.Location = new System.Drawing.Point(30, 29);
            this.lblUserUnderLine.Name = "lblUserUnderLine";
            this.lblUserUnderLine.Size = new System.Drawing.Size(287, 14);
            this.lblUserUnderLine.TabIndex = 42;
            this.lblUserUnderLine.Text = "_________________________________________";
            // 
            // txtVerificationCode
            // 
            this.txtVerificationCode.Location = new System.Drawing.Point(34, 96);
            this.txtVerificationCode.Name = "txtVerificationCode";
            this.txtVerificationCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerificationCode.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            this.txtVerificationCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtVerificationCode.Properties.AutoHeight = false;
            this.txtVerificationCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtVerificationCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "重获验证码", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtVerificationCode.Properties.NullText = "你输入的短信验证码为空,请重新输入！";
            this.txtVerificationCode.Size = new System.Drawing.Size(277, 50);
            this.txtVerificationCode.TabIndex = 17;
            this.txtVerificationCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtVerificationCode_ButtonClick);
            this.txtVerificationCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVerificationCode_KeyDown);
            // 
            // xtraTabApp
            // 
            this.xtraTabApp.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.xtraTabApp.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabApp.Controls.Add(this.lblApp);
            this.xtraTabApp.Controls.Add(this.panelControlQrB);
            this.xtraTabApp.Controls.Add(this.hyLinkBack);
            this.xtraTabApp.Name = "xtraTabApp";
            this.xtraTabApp.Size = new System.Drawing.Size(351, 259);
            this.xtraTabApp.Text = "下载APP";
            // 
            // lblApp
            // 
            this.lblApp.AutoSize = true;
            this.lblApp.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblApp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblApp.Location = new System.Drawing.Point(104, 13);
            this.lblApp.Margin = new System.Windows.Forms.Padding(0);
            this.lblApp.Name = "lblApp";
            this.lblApp.Size = new System.Drawing.Size(138, 18);
            this.lblApp.TabIndex = 44;
            this.lblApp.Text = "扫描二维码下载APP";
            // 
            // panelControlQrB
            // 
            this.panelControlQrB.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(202)))), ((int)(((byte)(247)))));
            this.panelControlQrB.Appearance.Options.UseBackColor = true;
            this.panelControlQrB.Controls.Add(this.picAppQR);
            this.panelControlQrB.Location = new System.Drawing.Point(74, 37);
            this.panelControlQrB.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlQrB.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlQrB.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlQrB.Name = "panelControlQrB";
            this.panelControlQrB.Size = new System.Drawing.Size(202, 202);
            this.panelControlQrB.TabIndex = 43;
            // 
            // picAppQR
            // 
            this.picAppQR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picAppQR.Location = new System.Drawing.Point(17, 16);
            this.picAppQR.Margin = new System.Windows.Forms.Padding(0);
            this.picAppQR.Name = "picAppQR";
            this.picAppQR.Size = new System.Drawing.Size(167, 167);
            this.picAppQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAppQR.TabIndex = 42;
            this.picAppQR.TabStop = false;
            this.picAppQR.WaitOnLoad = true;
            // 
            // hyLinkBack
            // 
            this.hyLinkBack.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.hyLinkBack.EditValue = "返回";
            this.hyLinkBack.Location = new System.Drawing.Point(279, 237);
            this.hyLinkBack.Name = "hyLinkBack";
            this.hyLinkBack.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyLinkBack.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.hyLinkBack.Properties.Appearance.Options.UseFont = true;
            this.hyLinkBack.Properties.Appearance.Options.UseForeColor = true;
            this.hyLinkBack.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyLinkBack.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.hyLinkBack.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.hyLinkBack.Size = new System.Drawing.Size(73, 22);
            this.hyLinkBack.TabIndex = 41;
            this.hyLinkBack.ToolTip = "返回";
            this.hyLinkBack.Click += new System.EventHandler(this.hyLinkBack_Click);
            // 
            // panelQR
            // 
            this.panelQR.Appearance.BorderColor = System.Drawing.Color.White;
            this.panelQR.Appearance.Options.UseBorderColor = true;
            this.panelQR.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelQR.Controls.Add(this.picLoginPsw);
            this.panelQR.Controls.Add(this.picLoginScan);
            this.panelQR.Controls.Add(this.picLogin);
            this.panelQR.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQR.Location = new System.Drawing.Point(2, 2);
            this.panelQR.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelQR.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelQR.Margin = new System.Windows.Forms.Padding(1);
            this.panelQR.Name = "panelQR";
            this.panelQR.Size = new System.Drawing.Size(353, 50);
            this.panelQR.TabIndex = 0;
            // 
            // picLoginPsw
            // 
            this.picLoginPsw.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_qr;
            this.picLoginPsw.Location = new System.Drawing.Point(234, -1);
            this.picLoginPsw.Name = "picLoginPsw";
            this.picLoginPsw.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLoginPsw.Properties.Appearance.Options.UseBackColor = true;
            this.picLoginPsw.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLoginPsw.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLoginPsw.Properties.ShowMenu = false;
            this.picLoginPsw.Size = new System.Drawing.Size(78, 28);
            this.picLoginPsw.TabIndex = 33;
            this.picLoginPsw.ToolTip = "验证码登录";
            this.picLoginPsw.Visible = false;
            // 
            // picLoginScan
            // 
            this.picLoginScan.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_qr;
            this.picLoginScan.Location = new System.Drawing.Point(235, 0);
            this.picLoginScan.Name = "picLoginScan";
            this.picLoginScan.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLoginScan.Properties.Appearance.Options.UseBackColor = true;
            this.picLoginScan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLoginScan.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLoginScan.Properties.ShowMenu = false;
            this.picLoginScan.Size = new System.Drawing.Size(78, 28);
            this.picLoginScan.TabIndex = 32;
            this.picLoginScan.ToolTip = "扫码登录";
            this.picLoginScan.Visible = false;
            // 
            // picLogin
            // 
            this.picLogin.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_pc;
            this.picLogin.Location = new System.Drawing.Point(299, 0);
            this.picLogin.Margin = new System.Windows.Forms.Padding(0);
            this.picLogin.Name = "picLogin";
            this.picLogin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLogin.Properties.Appearance.Options.UseBackColor = true;
            this.picLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLogin.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLogin.Properties.ShowMenu = false;
            this.picLogin.Size = new System.Drawing.Size(53, 50);
            this.picLogin.TabIndex = 30;
            this.picLogin.Click += new System.EventHandler(this.picLogin_Click);
            this.picLogin.MouseLeave += new System.EventHandler(this.picLogin_MouseLeave);
            this.picLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picLogin_MouseMove);
            // 
            // PButtom
            // 
            this.PButtom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(203)))), ((int)(((byte)(255)))));
            this.PButtom.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(239)))), ((int)(((byte)(230)))));
            this.PButtom.Appearance.Options.UseBackColor = true;
            this.PButtom.Appearance.Options.UseBorderColor = true;
            this.PButtom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PButtom.Controls.Add(this.hpLinkDownLoad1);
            this.PButtom.Controls.Add(this.chkShip);
            this.PButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PButtom.Location = new System.Drawing.Point(2, 442);
            this.PButtom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PButtom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PButtom.Margin = new System.Windows.Forms.Padding(0);
            this.PButtom.Name = "PButtom";
            this.PButtom.Size = new System.Drawing.Size(390, 26);
            this.PButtom.TabIndex = 1;
            // 
            // hpLinkDownLoad1
            // 
            this.hpLinkDownLoad1.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.hpLinkDownLoad1.EditValue = "下载APP";
            this.hpLinkDownLoad1.Location = new System.Drawing.Point(3, 3);
            this.hpLinkDownLoad1.Name = "hpLinkDownLoad1";
            this.hpLinkDownLoad1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hpLinkDownLoad1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hpLinkDownLoad1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.hpLinkDownLoad1.Properties.Appearance.Options.UseBackColor = true;
            this.hpLinkDownLoad1.Properties.Appearance.Options.UseFont = true;
            this.hpLinkDownLoad1.Properties.Appearance.Options.UseForeColor = true;
            this.hpLinkDownLoad1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hpLinkDownLoad1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.hpLinkDownLoad1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.hpLinkDownLoad1.Size = new System.Drawing.Size(73, 22);
            this.hpLinkDownLoad1.TabIndex = 41;
            this.hpLinkDownLoad1.ToolTip = "扫描二维码下载APP";
            this.hpLinkDownLoad1.Click += new System.EventHandler(this.hpLinkDownLoad_Click);
            // 
            // PTop
            // 
            this.PTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.PTop.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.PTop.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(203)))), ((int)(((byte)(255)))));
            this.PTop.Appearance.Options.UseBackColor = true;
            this.PTop.Appearance.Options.UseBorderColor = true;
            this.PTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PTop.Controls.Add(this.pLogo);
            this.PTop.Controls.Add(this.picCircle);
            this.PTop.Controls.Add(this.picMeteor);
            this.PTop.Controls.Add(this.picbtnSignal);
            this.PTop.Controls.Add(this.labVersion);
            this.PTop.Controls.Add(this.picBtnQues);
            this.PTop.Controls.Add(this.picBtnClose);
            this.PTop.Controls.Add(this.picBtnHidden);
            this.PTop.Controls.Add(this.picBtnSetting);
            this.PTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PTop.Location = new System.Drawing.Point(2, 2);
            this.PTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PTop.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PTop.Margin = new System.Windows.Forms.Padding(0);
            this.PTop.Name = "PTop";
            this.PTop.Size = new System.Drawing.Size(390, 177);
            this.PTop.TabIndex = 0;
            this.PTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PTop_MouseDown);
            this.PTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PTop_MouseMove);
            // 
            // pLogo
            // 
            this.pLogo.BackColor = System.Drawing.Color.Transparent;
            this.pLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pLogo.Image = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.logo;
            this.pLogo.Location = new System.Drawing.Point(84, 63);
            this.pLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pLogo.Name = "pLogo";
            this.pLogo.Padding = new System.Windows.Forms.Padding(5);
            this.pLogo.Size = new System.Drawing.Size(202, 46);
            this.pLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pLogo.TabIndex = 37;
            this.pLogo.TabStop = false;
            // 
            // picCircle
            // 
            this.picCircle.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_circle;
            this.picCircle.Enabled = false;
            this.picCircle.Location = new System.Drawing.Point(247, 29);
            this.picCircle.Name = "picCircle";
            this.picCircle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCircle.Properties.Appearance.Options.UseBackColor = true;
            this.picCircle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCircle.Properties.ReadOnly = true;
            this.picCircle.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picCircle.Properties.ShowMenu = false;
            this.picCircle.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picCircle.Properties.ZoomPercent = 80D;
            this.picCircle.Size = new System.Drawing.Size(53, 33);
            this.picCircle.TabIndex = 36;
            this.picCircle.ToolTip = "";
            // 
            // picMeteor
            // 
            this.picMeteor.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_meteor;
            this.picMeteor.Enabled = false;
            this.picMeteor.Location = new System.Drawing.Point(135, 29);
            this.picMeteor.Name = "picMeteor";
            this.picMeteor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picMeteor.Properties.Appearance.Options.UseBackColor = true;
            this.picMeteor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picMeteor.Properties.ReadOnly = true;
            this.picMeteor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picMeteor.Properties.ShowMenu = false;
            this.picMeteor.Size = new System.Drawing.Size(69, 33);
            this.picMeteor.TabIndex = 32;
            this.picMeteor.ToolTip = "";
            // 
            // sendCodeTimer
            // 
            this.sendCodeTimer.Interval = 1000;
            this.sendCodeTimer.Tick += new System.EventHandler(this.sendCodeTimer_Tick);
            // 
            // FrmStationLoginBase
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 470);
            this.Controls.Add(this.PRoot);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStationLoginBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoginBase_FormClosing);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtnSignal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnQues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRoot)).EndInit();
            this.PRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBody)).EndInit();
            this.PBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLogin)).EndInit();
            this.xtraTabControlLogin.ResumeLayout(false);
            this.xtraTabQR.ResumeLayout(false);
            this.xtraTabQR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCode)).EndInit();
            this.xtrTabPassword.ResumeLayout(false);
            this.xtrTabPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).EndInit();
            this.xtraTabApp.ResumeLayout(false);
            this.xtraTabApp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlQrB)).EndInit();
            this.panelControlQrB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAppQR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyLinkBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelQR)).EndInit();
            this.panelQR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoginPsw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtom)).EndInit();
            this.PButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hpLinkDownLoad1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PTop)).EndInit();
            this.PTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeteor.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks the editors when btnLogin_Click calls Validate; its error icons sit to the right
        /// of the fields.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        protected internal DevExpress.Utils.ImageCollection smallImageCollection;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        protected DevExpress.XtraEditors.TextEdit txtUserName;
        /// <summary>
        /// Holds the mobile number, not a password; the code button's handler validates it as a
        /// phone number.
        /// </summary>
        protected DevExpress.XtraEditors.TextEdit txtPassword;
        protected System.Windows.Forms.Label labVersion;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.PictureEdit picBtnClose;
        private DevExpress.XtraEditors.PictureEdit picBtnHidden;
        private DevExpress.XtraEditors.PictureEdit picBtnSetting;
        private DevExpress.XtraEditors.PictureEdit picBtnQues;
        private DevExpress.XtraEditors.PictureEdit picbtnSignal;
        protected DevExpress.XtraEditors.CheckEdit chkShip;
        private DevExpress.XtraEditors.PanelControl PRoot;
        private DevExpress.XtraEditors.PanelControl PTop;
        private DevExpress.XtraEditors.PanelControl PBody;
        private DevExpress.XtraEditors.PanelControl PButtom;
        private DevExpress.XtraEditors.PictureEdit picMeteor;
        private DevExpress.XtraEditors.PictureEdit picLoginScan;
        /// <summary>
        /// Page order is SMS-code, QR, then app download; headers are hidden, so pages change only
        /// from code.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlLogin;
        private DevExpress.XtraTab.XtraTabPage xtrTabPassword;
        private DevExpress.XtraTab.XtraTabPage xtraTabQR;
        private DevExpress.XtraEditors.PanelControl panelQR;
        private DevExpress.XtraEditors.PictureEdit picLogin;
        private DevExpress.XtraTab.XtraTabPage xtraTabApp;
        private DevExpress.XtraEditors.PictureEdit picLoginPsw;
        private DevExpress.XtraEditors.PanelControl panelControlCode;
        private System.Windows.Forms.PictureBox picAppQR;
        private DevExpress.XtraEditors.PictureEdit picCircle;
        private DevExpress.XtraEditors.HyperLinkEdit hyLinkBack;
        private System.Windows.Forms.Label lblUserUnderLine;
        private System.Windows.Forms.Label lblPswUnderLine;
        /// <summary>
        /// Progress bar on the QR tab; marqueeProgressBarControl1 is its twin on the SMS-code tab.
        /// </summary>
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl2;
        private DevExpress.XtraEditors.PanelControl panelControlQrB;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblApp;
        private System.Windows.Forms.PictureBox pLogo;
        private DevExpress.XtraEditors.HyperLinkEdit hpLinkDownLoad1;
        private System.Windows.Forms.Timer sendCodeTimer;
        /// <summary>
        /// Button 0 sends or resends the SMS code and shows the countdown caption.
        /// </summary>
        protected DevExpress.XtraEditors.ButtonEdit txtVerificationCode;
        private System.Windows.Forms.Label label1;
    }
}
