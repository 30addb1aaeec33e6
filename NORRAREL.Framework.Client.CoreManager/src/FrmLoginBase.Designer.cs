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
    partial class FrmLoginBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Window message sent by the title-bar drag handlers; with HTCAPTION as wParam, Windows
        /// treats the press as a click on a caption, so the borderless form can be dragged.
        /// </summary>
        private const int VM_NCLBUTTONDOWN = 161;
        private const int HTCAPTION = 2;

        /// <summary>
        /// ReleaseCapture must run before SendMessage, or the control under the mouse keeps the
        /// capture and the drag never starts.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// The parameterless constructor chains to the main-window overload with null, so a fresh
        /// FrmMain is created there, and the task manager is set up there as well.
        /// </summary>
        public FrmLoginBase() : this(null)
        {
        }

        /// <summary>
        /// 设置进度条的文本
        /// </summary>
        /// <param name="text"></param>
        private void SetMarQueeText(string text)
        {
            // Used only on the QR path: it pauses the marquee and sets its width to zero, so the
            // bar shows the text without the moving block.
            Action action = () =>
               {
                   this.marqueeProgressBarControl2.Properties.Paused = true;
                   this.marqueeProgressBarControl2.Properties.MarqueeWidth = 0;
                   if (!this.marqueeProgressBarControl2.Visible)
                   {
                       this.marqueeProgressBarControl2.Visible = true;
                   }
                   this.marqueeProgressBarControl2.Text = text;
               };
            // QRLogin is raised from the browser's JavaScript binding, not the UI thread, so the
            // update is marshalled.
            this.UIInvoke(action);
        }

        /// <summary>
        /// 判断.NET Framework版本是否满足要求
        /// </summary>
        public bool IsLogin()
        {
            try
            {
                // Only the three exact strings below are rejected; any other value, including an
                // unknown one, passes as supported.
                string strFramewordVer = ComputerHelper.GetFrameworkVer();
                if (strFramewordVer == ".NET Framework 4.0" || strFramewordVer == ".NET Framework 4.5" || strFramewordVer == ".NET Framework 4.5.1")
                {
                    CommonUI.ShowMessageBox("您的网点管家插件Framework低于4.5.2版本，请立即下载升级", "系统提示");
                    // Opens the installer in the default browser and returns false without
                    // waiting, so the caller has to stop the login itself.
                    System.Diagnostics.Process.Start("https://download.microsoft.com/download/E/2/1/E21644B5-2DF2-47C2-91BD-63C560427900/NDP452-KB2901907-x86-x64-AllOS-ENU.exe");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonUI.ShowMessageBox("获取NET Framework版本异常：" + ex);
                return false;
            }
        }

        /// <summary>
        /// Runs when the page in the embedded browser reports a scan through the bound object; the
        /// same task pipeline is then run as for SMS login.
        /// </summary>
        private void QRLogin(string message)
        {
            Action action = () =>
            {
                SetMarQueeText(message);
                // Tasks left from a login that failed or was changed are cleared first, so a job
                // never runs twice.
                taskManager.Tasks.Clear();
                InitTask();
                foreach (InitTaskBase item in tasks)
                {
                    // Null entries from an overriding InitTask are skipped, not passed to the
                    // manager.
                    if (item == null) continue;
                    item.FrmMainBase = frmMainBase;
                    taskManager.AddJob(item);
                }
                // Controls are disabled before the thread starts, so a second click or scan cannot
                // start a parallel run against the same manager.
                EnableControls(false);
                _thread = new Thread(taskManager.Excute);
                _thread.Start();
            };
            this.UIInvoke(action);
        }

        /// <summary>
        /// 处理初始化任务消息提醒
        /// </summary>
        /// <param name="message"></param>
        /// <param name="stop"></param>
        private void TaskManager_Message(string message, bool stop)
        {
            Action action = () =>
            {
                // stop = false is progress text; stop = true ends the run, shows the message if
                // there is one and unlocks the form for another attempt.
                if (!stop)
                {
                    SetMarqueeText(message);
                }
                else
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        CommonUI.ShowMessageBox(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    EnableControls(true);
                }
            };
            this.UIInvoke(action);
        }

        /// <summary>
        /// 设置进度条显示的文本
        /// </summary>
        /// <param name="message"></param>
        private void SetMarqueeText(string message)
        {
            // Only the bar on the visible page is written; on the APP download page the message is
            // dropped.
            if (this.xtraTabControlLogin.SelectedTabPage == this.xtrTabPassword)
            {
                this.marqueeProgressBarControl1.Text = message;
            }
            else if (this.xtraTabControlLogin.SelectedTabPage == this.xtraTabQR)
            {
                this.marqueeProgressBarControl2.Text = message;
            }
        }
        /// <summary>
        /// Hook for subclasses, called after the main-window switch is queued; it is not
        /// marshalled, so it may run before that switch completes.
        /// </summary>
        public virtual void DoOther()
        {
        }

        /// <summary>
        /// 处理初始化任务登录完成
        /// </summary>
        private void TaskManager_Complete()
        {
            Action action = () =>
                {
            // The form is re-enabled before hiding so it is usable if the main window later shows
            // it again.
            EnableControls(true);
            this.Hide();
            this.frmMainBase.Show();
            // InitMainForm runs after Show, so the main window already has a handle when the tabs
            // below are added.
            this.frmMainBase.InitMainForm();
                    #region 打开客服工作台页签
                    // Station-manager builds add the customer workbench (new role rule, else a
                    // legacy post of 客服) and may add the finance tab as well; other builds add the
                    // workbench only for getRoleAll users, with isAdmin=1 appended.
                    if (ChooseSystem.SystemName == ChooseSystem.StationManager)
                    {
                        //增加客服权限新工作台和财务背景
                        if (LHLoginTool.getRoleAll())
                        {
                            // With ?. a missing config entry gives a null URL instead of an
                            // exception here; the browser form is still created with it.
                            string url = ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                            object[] paras = { url };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            // The browser form comes from a DLL in the application folder loaded
                            // by reflection, so this assembly needs no compile-time reference to
                            // it; a missing file throws here, on the UI thread.
                            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            // Type name is matched case-insensitively and paras goes to a
                            // constructor taking the URL; a null result from the as cast fails on
                            // the next line.
                            FrmBase frmB = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, System.Reflection.BindingFlags.Default, null, paras, null, null) as FrmBase;
                            frmB.Url = url;
                            frmMainBase.LoadView(frmB, "客服工作台", frmB.Url);
                        }
                        else
                        {
                            //旧客服角色增加新工作台
                            List<RoleInfo> roleList = LHLoginTool.getRoleAllOld();
                            if (roleList != null && roleList.Count > 0)
                            {
                                // Only an exact match on the post string counts.
                                if (roleList.Find(r => r.post == "客服") != null)
                                {
                                    string url = ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                                    object[] paras = { url };
                                    string path = AppDomain.CurrentDomain.BaseDirectory;
                                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                                    FrmBase frmB = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, System.Reflection.BindingFlags.Default, null, paras, null, null) as FrmBase;
                                    frmB.Url = url;
                                    frmMainBase.LoadView(frmB, "客服工作台", frmB.Url);
                                }
                            }
                        }

                        if (LHLoginTool.getRole())
                        {
                            string url = ServiceConfigs.GetServiceElement("FinanceTerraceAddress")?.ServiceAddress;
                            object[] paras = { url };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frmB = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, System.Reflection.BindingFlags.Default, null, paras, null, null) as FrmBase;
                            frmB.Url = url;
                            frmMainBase.LoadView(frmB, "财务平台", frmB.Url);
                        }
                    }
                    else
                    {
                        //admin看工作台
                        if (LHLoginTool.getRoleAll())
                        {
                            string url = ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                            // The flag is added both to the constructor argument and to Url, so
                            // both hold the same value.
                            object[] paras = { url + "?isAdmin=1" };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frmB = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, System.Reflection.BindingFlags.Default, null, paras, null, null) as FrmBase;
                            frmB.Url = url + "?isAdmin=1";
                            frmMainBase.LoadView(frmB, "客服工作台", frmB.Url);
                        }

                    }
                    #endregion
            GetServerHelper.ShowFrameWorkVersion();
            // Unsubscribed after success so a later scan event cannot start the tasks again once
            // the main window is open.
            LoginAuthInfo.AuthInfo.QRLogin -= QRLogin;
                };
            this.UIInvoke(action);
            //处理其他事项
            DoOther();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components owned by the container are released here; the browser and the task
            // thread are dealt with in the Closing handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labVersion = new System.Windows.Forms.Label();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.picbtnSignal = new DevExpress.XtraEditors.PictureEdit();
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
            this.lblNotify = new System.Windows.Forms.Label();
            this.picLoginTip = new DevExpress.XtraEditors.PictureEdit();
            this.picLogin = new DevExpress.XtraEditors.PictureEdit();
            this.PButtom = new DevExpress.XtraEditors.PanelControl();
            this.hpLinkDownLoad = new DevExpress.XtraEditors.HyperLinkEdit();
            this.chkShip = new DevExpress.XtraEditors.CheckEdit();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.pLogo = new System.Windows.Forms.PictureBox();
            this.picCircle = new DevExpress.XtraEditors.PictureEdit();
            this.picMeteor = new DevExpress.XtraEditors.PictureEdit();
            this.sendCodeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtnSignal.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.picLoginTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtom)).BeginInit();
            this.PButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hpLinkDownLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeteor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labVersion
            // 
            this.labVersion.BackColor = System.Drawing.Color.Transparent;
            this.labVersion.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVersion.ForeColor = System.Drawing.Color.White;
            this.labVersion.Location = new System.Drawing.Point(54, 11);
            this.labVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(141, 30);
            this.labVersion.TabIndex = 7;
            this.labVersion.Text = "V 1.0.0.0";
            // 
            // txtUserName
            // 
            this.dxValidationProvider1.SetIconAlignment(this.txtUserName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtUserName.Location = new System.Drawing.Point(44, 16);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Properties.Appearance.Options.UseForeColor = true;
            this.txtUserName.Properties.AutoHeight = false;
            this.txtUserName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtUserName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtUserName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtUserName.Properties.NullText = "请输入工号";
            this.txtUserName.Size = new System.Drawing.Size(401, 32);
            this.txtUserName.TabIndex = 15;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(46, 93);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword.Properties.AutoHeight = false;
            this.txtPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPassword.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtPassword.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPassword.Properties.NullText = "请输入手机号";
            this.txtPassword.Size = new System.Drawing.Size(401, 30);
            this.txtPassword.TabIndex = 16;
            // 
            // btnLogin
            // 
            this.btnLogin.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.btnLogin.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Appearance.Options.UseBackColor = true;
            this.btnLogin.Appearance.Options.UseForeColor = true;
            this.btnLogin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLogin.ImageIndex = 47;
            this.btnLogin.Location = new System.Drawing.Point(43, 317);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(404, 57);
            this.btnLogin.TabIndex = 18;
            this.btnLogin.Text = "登 录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = "登录中";
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(43, 240);
            this.marqueeProgressBarControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.marqueeProgressBarControl1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marqueeProgressBarControl1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.marqueeProgressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl1.Properties.ShowTitle = true;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(404, 57);
            this.marqueeProgressBarControl1.TabIndex = 26;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // picbtnSignal
            // 
            this.picbtnSignal.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_signal;
            this.picbtnSignal.Location = new System.Drawing.Point(6, 3);
            this.picbtnSignal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picbtnSignal.Name = "picbtnSignal";
            this.picbtnSignal.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picbtnSignal.Properties.Appearance.Options.UseBackColor = true;
            this.picbtnSignal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picbtnSignal.Properties.ReadOnly = true;
            this.picbtnSignal.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picbtnSignal.Properties.ShowMenu = false;
            this.picbtnSignal.Size = new System.Drawing.Size(49, 49);
            this.picbtnSignal.TabIndex = 31;
            // 
            // picBtnSetting
            // 
            this.picBtnSetting.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_setting;
            this.picBtnSetting.Location = new System.Drawing.Point(401, 3);
            this.picBtnSetting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnSetting.Name = "picBtnSetting";
            this.picBtnSetting.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnSetting.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnSetting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnSetting.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnSetting.Properties.ShowMenu = false;
            this.picBtnSetting.Size = new System.Drawing.Size(43, 49);
            this.picBtnSetting.TabIndex = 29;
            this.picBtnSetting.ToolTip = "设置数据库等信息";
            // 
            // picBtnHidden
            // 
            this.picBtnHidden.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_min;
            this.picBtnHidden.Location = new System.Drawing.Point(451, 3);
            this.picBtnHidden.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnHidden.Name = "picBtnHidden";
            this.picBtnHidden.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnHidden.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnHidden.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnHidden.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnHidden.Properties.ShowMenu = false;
            this.picBtnHidden.Size = new System.Drawing.Size(43, 49);
            this.picBtnHidden.TabIndex = 28;
            this.picBtnHidden.ToolTip = "最小化窗口";
            this.picBtnHidden.Click += new System.EventHandler(this.picBtnHidden_Click);
            // 
            // picBtnClose
            // 
            this.picBtnClose.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_close;
            this.picBtnClose.Location = new System.Drawing.Point(506, 3);
            this.picBtnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(43, 49);
            this.picBtnClose.TabIndex = 27;
            this.picBtnClose.ToolTip = "关闭窗口";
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
            this.PRoot.Controls.Add(this.panelTop);
            this.PRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRoot.Location = new System.Drawing.Point(0, 0);
            this.PRoot.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PRoot.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PRoot.Margin = new System.Windows.Forms.Padding(0);
            this.PRoot.Name = "PRoot";
            this.PRoot.Size = new System.Drawing.Size(563, 739);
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
            this.PBody.Location = new System.Drawing.Point(26, 178);
            this.PBody.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PBody.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PBody.Margin = new System.Windows.Forms.Padding(0);
            this.PBody.Name = "PBody";
            this.PBody.Size = new System.Drawing.Size(510, 495);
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
            this.xtraTabControlLogin.Location = new System.Drawing.Point(2, 81);
            this.xtraTabControlLogin.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControlLogin.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlLogin.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControlLogin.Name = "xtraTabControlLogin";
            this.xtraTabControlLogin.SelectedTabPage = this.xtraTabQR;
            this.xtraTabControlLogin.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlLogin.Size = new System.Drawing.Size(506, 412);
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
            this.xtraTabQR.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xtraTabQR.Name = "xtraTabQR";
            this.xtraTabQR.Size = new System.Drawing.Size(504, 410);
            this.xtraTabQR.Text = "扫码登录";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblAppName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblAppName.Location = new System.Drawing.Point(153, -3);
            this.lblAppName.Margin = new System.Windows.Forms.Padding(0);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(188, 27);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.Text = "网点管家扫码登录";
            // 
            // marqueeProgressBarControl2
            // 
            this.marqueeProgressBarControl2.EditValue = "登录中";
            this.marqueeProgressBarControl2.Location = new System.Drawing.Point(43, 357);
            this.marqueeProgressBarControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marqueeProgressBarControl2.Name = "marqueeProgressBarControl2";
            this.marqueeProgressBarControl2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.marqueeProgressBarControl2.Properties.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.marqueeProgressBarControl2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marqueeProgressBarControl2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.marqueeProgressBarControl2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl2.Properties.EndColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl2.Properties.ShowTitle = true;
            this.marqueeProgressBarControl2.Properties.StartColor = System.Drawing.Color.LightCoral;
            this.marqueeProgressBarControl2.Size = new System.Drawing.Size(413, 50);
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
            this.panelControlCode.Location = new System.Drawing.Point(127, 33);
            this.panelControlCode.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlCode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlCode.Name = "panelControlCode";
            this.panelControlCode.Size = new System.Drawing.Size(256, 322);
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
            this.xtrTabPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xtrTabPassword.Name = "xtrTabPassword";
            this.xtrTabPassword.Size = new System.Drawing.Size(504, 410);
            this.xtrTabPassword.Text = "密码登录";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.label1.Location = new System.Drawing.Point(44, 206);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 22);
            this.label1.TabIndex = 45;
            this.label1.Text = "______________________________";
            // 
            // lblPswUnderLine
            // 
            this.lblPswUnderLine.AutoEllipsis = true;
            this.lblPswUnderLine.AutoSize = true;
            this.lblPswUnderLine.BackColor = System.Drawing.Color.Transparent;
            this.lblPswUnderLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblPswUnderLine.Location = new System.Drawing.Point(44, 123);
            this.lblPswUnderLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPswUnderLine.Name = "lblPswUnderLine";
            this.lblPswUnderLine.Size = new System.Drawing.Size(410, 22);
            this.lblPswUnderLine.TabIndex = 43;
            this.lblPswUnderLine.Text = "________________________________________";
            // 
            // lblUserUnderLine
            // 
            this.lblUserUnderLine.AutoEllipsis = true;
            this.lblUserUnderLine.AutoSize = true;
            this.lblUserUnderLine.BackColor = System.Drawing.Color.Transparent;
            this.lblUserUnderLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblUserUnderLine.Location = new System.Drawing.Point(43, 46);
            this.lblUserUnderLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserUnderLine.Name = "lblUserUnderLine";
            this.lblUserUnderLine.Size = new System.Drawing.Size(410, 22);
            this.lblUserUnderLine.TabIndex = 42;
            this.lblUserUnderLine.Text = "________________________________________";
            // 
            // txtVerificationCode
            // 
            this.txtVerificationCode.Location = new System.Drawing.Point(49, 151);
            this.txtVerificationCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVerificationCode.Name = "txtVerificationCode";
            this.txtVerificationCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerificationCode.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            this.txtVerificationCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtVerificationCode.Properties.AutoHeight = false;
            this.txtVerificationCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtVerificationCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "发送验证码", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleRight, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtVerificationCode.Properties.NullText = "请输入验证码";
            this.txtVerificationCode.Size = new System.Drawing.Size(396, 50);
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
            this.xtraTabApp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xtraTabApp.Name = "xtraTabApp";
            this.xtraTabApp.Size = new System.Drawing.Size(504, 410);
            this.xtraTabApp.Text = "网点管家APP下载";
            // 
            // lblApp
            // 
            this.lblApp.AutoSize = true;
            this.lblApp.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblApp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.lblApp.Location = new System.Drawing.Point(149, 20);
            this.lblApp.Margin = new System.Windows.Forms.Padding(0);
            this.lblApp.Name = "lblApp";
            this.lblApp.Size = new System.Drawing.Size(203, 27);
            this.lblApp.TabIndex = 44;
            this.lblApp.Text = "网点管家APP二维码";
            // 
            // panelControlQrB
            // 
            this.panelControlQrB.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControlQrB.Appearance.Options.UseBackColor = true;
            this.panelControlQrB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlQrB.Controls.Add(this.picAppQR);
            this.panelControlQrB.Location = new System.Drawing.Point(106, 58);
            this.panelControlQrB.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlQrB.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlQrB.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlQrB.Name = "panelControlQrB";
            this.panelControlQrB.Size = new System.Drawing.Size(289, 317);
            this.panelControlQrB.TabIndex = 43;
            // 
            // picAppQR
            // 
            this.picAppQR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picAppQR.Location = new System.Drawing.Point(24, 25);
            this.picAppQR.Margin = new System.Windows.Forms.Padding(0);
            this.picAppQR.Name = "picAppQR";
            this.picAppQR.Size = new System.Drawing.Size(239, 262);
            this.picAppQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAppQR.TabIndex = 42;
            this.picAppQR.TabStop = false;
            this.picAppQR.WaitOnLoad = true;
            // 
            // hyLinkBack
            // 
            this.hyLinkBack.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.hyLinkBack.EditValue = "返回登录";
            this.hyLinkBack.Location = new System.Drawing.Point(399, 372);
            this.hyLinkBack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hyLinkBack.Name = "hyLinkBack";
            this.hyLinkBack.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyLinkBack.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.hyLinkBack.Properties.Appearance.Options.UseFont = true;
            this.hyLinkBack.Properties.Appearance.Options.UseForeColor = true;
            this.hyLinkBack.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyLinkBack.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.hyLinkBack.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.hyLinkBack.Size = new System.Drawing.Size(104, 30);
            this.hyLinkBack.TabIndex = 41;
            this.hyLinkBack.ToolTip = "返回登录";
            this.hyLinkBack.Click += new System.EventHandler(this.hyLinkBack_Click);
            // 
            // panelQR
            // 
            this.panelQR.Appearance.BorderColor = System.Drawing.Color.White;
            this.panelQR.Appearance.Options.UseBorderColor = true;
            this.panelQR.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelQR.Controls.Add(this.lblNotify);
            this.panelQR.Controls.Add(this.picLoginTip);
            this.panelQR.Controls.Add(this.picLogin);
            this.panelQR.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQR.Location = new System.Drawing.Point(2, 2);
            this.panelQR.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelQR.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelQR.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.panelQR.Name = "panelQR";
            this.panelQR.Size = new System.Drawing.Size(506, 79);
            this.panelQR.TabIndex = 0;
            // 
            // lblNotify
            // 
            this.lblNotify.AutoSize = true;
            this.lblNotify.ForeColor = System.Drawing.Color.Red;
            this.lblNotify.Location = new System.Drawing.Point(130, 47);
            this.lblNotify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNotify.Name = "lblNotify";
            this.lblNotify.Size = new System.Drawing.Size(262, 22);
            this.lblNotify.TabIndex = 33;
            this.lblNotify.Text = "仅限香港地区网点使用短信登录";
            this.lblNotify.Visible = false;
            // 
            // picLoginTip
            // 
            this.picLoginTip.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_qr;
            this.picLoginTip.Location = new System.Drawing.Point(336, 0);
            this.picLoginTip.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picLoginTip.Name = "picLoginTip";
            this.picLoginTip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLoginTip.Properties.Appearance.Options.UseBackColor = true;
            this.picLoginTip.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLoginTip.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLoginTip.Properties.ShowMenu = false;
            this.picLoginTip.Size = new System.Drawing.Size(111, 44);
            this.picLoginTip.TabIndex = 32;
            this.picLoginTip.ToolTip = "扫码登录";
            this.picLoginTip.Visible = false;
            // 
            // picLogin
            // 
            this.picLogin.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_pc;
            this.picLogin.Location = new System.Drawing.Point(427, 0);
            this.picLogin.Margin = new System.Windows.Forms.Padding(0);
            this.picLogin.Name = "picLogin";
            this.picLogin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLogin.Properties.Appearance.Options.UseBackColor = true;
            this.picLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLogin.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLogin.Properties.ShowMenu = false;
            this.picLogin.Size = new System.Drawing.Size(76, 79);
            this.picLogin.TabIndex = 30;
            this.picLogin.Click += new System.EventHandler(this.picLogin_Click);
            this.picLogin.MouseLeave += new System.EventHandler(this.picLogin_MouseLeave);
            this.picLogin.MouseHover += new System.EventHandler(this.picLogin_MouseHover);
            // 
            // PButtom
            // 
            this.PButtom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(211)))), ((int)(((byte)(230)))));
            this.PButtom.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(239)))), ((int)(((byte)(230)))));
            this.PButtom.Appearance.Options.UseBackColor = true;
            this.PButtom.Appearance.Options.UseBorderColor = true;
            this.PButtom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PButtom.Controls.Add(this.hpLinkDownLoad);
            this.PButtom.Controls.Add(this.chkShip);
            this.PButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PButtom.Location = new System.Drawing.Point(2, 696);
            this.PButtom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PButtom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PButtom.Margin = new System.Windows.Forms.Padding(0);
            this.PButtom.Name = "PButtom";
            this.PButtom.Size = new System.Drawing.Size(559, 41);
            this.PButtom.TabIndex = 1;
            // 
            // hpLinkDownLoad
            // 
            this.hpLinkDownLoad.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.hpLinkDownLoad.EditValue = "APP下载";
            this.hpLinkDownLoad.Location = new System.Drawing.Point(4, 5);
            this.hpLinkDownLoad.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hpLinkDownLoad.Name = "hpLinkDownLoad";
            this.hpLinkDownLoad.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hpLinkDownLoad.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hpLinkDownLoad.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(114)))), ((int)(((byte)(254)))));
            this.hpLinkDownLoad.Properties.Appearance.Options.UseBackColor = true;
            this.hpLinkDownLoad.Properties.Appearance.Options.UseFont = true;
            this.hpLinkDownLoad.Properties.Appearance.Options.UseForeColor = true;
            this.hpLinkDownLoad.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hpLinkDownLoad.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.hpLinkDownLoad.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.hpLinkDownLoad.Size = new System.Drawing.Size(104, 30);
            this.hpLinkDownLoad.TabIndex = 41;
            this.hpLinkDownLoad.ToolTip = "网点管家APP二维码";
            this.hpLinkDownLoad.Click += new System.EventHandler(this.hpLinkDownLoad_Click);
            // 
            // chkShip
            // 
            this.chkShip.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkShip.EditValue = true;
            this.chkShip.Location = new System.Drawing.Point(413, 2);
            this.chkShip.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkShip.Name = "chkShip";
            this.chkShip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkShip.Properties.Appearance.Options.UseBackColor = true;
            this.chkShip.Properties.AutoHeight = false;
            this.chkShip.Properties.Caption = "下载基础数据";
            this.chkShip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.chkShip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShip.Size = new System.Drawing.Size(144, 37);
            this.chkShip.TabIndex = 32;
            this.chkShip.ToolTip = "是否需要下载基础数据,不下载会提高登录速度,但是可能会造成某些基础数据下载不完整";
            this.chkShip.CheckedChanged += new System.EventHandler(this.chkShip_CheckedChanged);
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.panelTop.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(121)))), ((int)(((byte)(168)))));
            this.panelTop.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(203)))), ((int)(((byte)(255)))));
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.Appearance.Options.UseBorderColor = true;
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelTop.Controls.Add(this.pLogo);
            this.panelTop.Controls.Add(this.picCircle);
            this.panelTop.Controls.Add(this.picMeteor);
            this.panelTop.Controls.Add(this.picbtnSignal);
            this.panelTop.Controls.Add(this.labVersion);
            this.panelTop.Controls.Add(this.picBtnClose);
            this.panelTop.Controls.Add(this.picBtnHidden);
            this.panelTop.Controls.Add(this.picBtnSetting);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(2, 2);
            this.panelTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelTop.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(559, 278);
            this.panelTop.TabIndex = 0;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // pLogo
            // 
            this.pLogo.BackColor = System.Drawing.Color.Transparent;
            this.pLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pLogo.Image = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_logo_c5_new;
            this.pLogo.Location = new System.Drawing.Point(120, 99);
            this.pLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pLogo.Name = "pLogo";
            this.pLogo.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.pLogo.Size = new System.Drawing.Size(289, 72);
            this.pLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pLogo.TabIndex = 37;
            this.pLogo.TabStop = false;
            this.pLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pLogo_MouseDown);
            // 
            // picCircle
            // 
            this.picCircle.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_circle;
            this.picCircle.Enabled = false;
            this.picCircle.Location = new System.Drawing.Point(353, 46);
            this.picCircle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picCircle.Name = "picCircle";
            this.picCircle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCircle.Properties.Appearance.Options.UseBackColor = true;
            this.picCircle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCircle.Properties.ReadOnly = true;
            this.picCircle.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picCircle.Properties.ShowMenu = false;
            this.picCircle.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picCircle.Properties.ZoomPercent = 80D;
            this.picCircle.Size = new System.Drawing.Size(76, 52);
            this.picCircle.TabIndex = 36;
            this.picCircle.ToolTip = "系统帮助";
            // 
            // picMeteor
            // 
            this.picMeteor.EditValue = global::NORRAREL.Framework.Client.CoreManager.Properties.Resources.login_meteor;
            this.picMeteor.Enabled = false;
            this.picMeteor.Location = new System.Drawing.Point(193, 46);
            this.picMeteor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picMeteor.Name = "picMeteor";
            this.picMeteor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picMeteor.Properties.Appearance.Options.UseBackColor = true;
            this.picMeteor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picMeteor.Properties.ReadOnly = true;
            this.picMeteor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picMeteor.Properties.ShowMenu = false;
            this.picMeteor.Size = new System.Drawing.Size(99, 52);
            this.picMeteor.TabIndex = 32;
            this.picMeteor.ToolTip = "系统帮助";
            // 
            // sendCodeTimer
            // 
            this.sendCodeTimer.Interval = 1000;
            this.sendCodeTimer.Tick += new System.EventHandler(this.sendCodeTimer_Tick);
            // 
            // FrmLoginBase
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 739);
            this.Controls.Add(this.PRoot);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "FrmLoginBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.Load += new System.EventHandler(this.FrmLoginBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbtnSignal.Properties)).EndInit();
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
            this.panelQR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtom)).EndInit();
            this.PButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hpLinkDownLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCircle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMeteor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        protected internal DevExpress.Utils.ImageCollection smallImageCollection;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        protected DevExpress.XtraEditors.TextEdit txtUserName;
        protected DevExpress.XtraEditors.TextEdit txtPassword;
        protected System.Windows.Forms.Label labVersion;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.PictureEdit picBtnClose;
        private DevExpress.XtraEditors.PictureEdit picBtnHidden;
        private DevExpress.XtraEditors.PictureEdit picBtnSetting;
        private DevExpress.XtraEditors.PictureEdit picbtnSignal;
        private DevExpress.XtraEditors.PanelControl PRoot;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.PanelControl PBody;
        private DevExpress.XtraEditors.PanelControl PButtom;
        private DevExpress.XtraEditors.PictureEdit picMeteor;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlLogin;
        private DevExpress.XtraTab.XtraTabPage xtrTabPassword;
        private DevExpress.XtraTab.XtraTabPage xtraTabQR;
        private DevExpress.XtraEditors.PanelControl panelQR;
        private DevExpress.XtraTab.XtraTabPage xtraTabApp;
        private DevExpress.XtraEditors.PanelControl panelControlCode;
        private System.Windows.Forms.PictureBox picAppQR;
        private DevExpress.XtraEditors.PictureEdit picCircle;
        private DevExpress.XtraEditors.HyperLinkEdit hyLinkBack;
        private System.Windows.Forms.Label lblUserUnderLine;
        private System.Windows.Forms.Label lblPswUnderLine;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl2;
        private DevExpress.XtraEditors.PanelControl panelControlQrB;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblApp;
        private System.Windows.Forms.PictureBox pLogo;
        private DevExpress.XtraEditors.HyperLinkEdit hpLinkDownLoad;
        private System.Windows.Forms.Timer sendCodeTimer;
        protected DevExpress.XtraEditors.ButtonEdit txtVerificationCode;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PictureEdit picLoginTip;
        private DevExpress.XtraEditors.PictureEdit picLogin;
        protected DevExpress.XtraEditors.CheckEdit chkShip;
        private System.Windows.Forms.Label lblNotify;
    }
}
