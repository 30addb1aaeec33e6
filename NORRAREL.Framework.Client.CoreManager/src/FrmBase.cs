/*
 * Base window for the client's forms: it wires close handling, a wait-form overlay, keyboard
 * shortcut dispatch and UI-thread marshalling, and offers empty virtual hooks that subclasses
 * override for embedded-page redirects, script calls, notifications and load/unload. Keystrokes
 * enter through ProcessCmdKey and are routed to one HotKey method per combination. The
 * ShowProgress and HideProgress methods share a per-thread flag, so one thread can show only one
 * wait form at a time. CEF state lives in static members shared by every form in the process. A
 * caller that uses ShowProgressForm must close with HideProgressForm, because only that method
 * re-enables the parent form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Every concrete window derives from this XtraForm subclass and overrides only the hooks it
    /// needs; the attributes expose the type to COM and attach a FullTrust security demand to it.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class FrmBase : XtraForm
    {
        #region SetProcessWorkingSetSize
        /// <summary>
        /// Win32 import kept public and static so any caller can pass a process handle with minimum
        /// and maximum working-set sizes; the int return is the raw Win32 result.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        #endregion

        #region 窗体地址

        /// <summary>
        /// Plain address string that other code can set and read; nothing in this class uses it.
        /// </summary>
        public string Url { get; set; }
        #endregion

        #region 写一个属性，当此窗体关闭时，缓存该窗体的最后位图图像
        /// <summary>
        /// 当此窗体关闭时，缓存该窗体的最后位图图像
        /// </summary>
        protected internal Image PreviewImage { get; set; }
        #endregion

        #region 写一个属性，当窗体加载完以后就为true
        /// <summary>
        /// 当窗体加载完以后就为true
        /// </summary>
        public bool Opened { get; set; }
        #endregion

        #region 在插入页签的时候，是否需要插入页签在选中页签的下一页
        /// <summary>
        /// 在插入页签的时候，是否需要插入页签在选中页签的下一页 
        /// </summary>
        protected internal bool InsertAfterSelectedPage { get; set; }
        #endregion

        #region 写一个属性，表示当前CEF是否初始化完毕
        /// <summary>
        /// ThreadStatic gives each thread its own copy, so the guard below only blocks a second
        /// wait form on the same thread; the flag stays false on any other thread until that thread
        /// shows one.
        /// </summary>
        [ThreadStatic]
        private static bool isSplashFormVisible;
        /// <summary>
        /// 是否cef因为CEF的初始化完全是一个异步，又不能多次初始化，特标注
        /// </summary>
        public static bool IsCefInitialized { get; set; }
        #endregion

        #region CEF的关闭
        /// <summary>
        /// Backing field for CefShutDown; null until a caller assigns an action.
        /// </summary>
        private static Action cefShutDown;

        /// <summary>
        /// Static, so a single shutdown action serves every form in the process.
        /// </summary>
        public static Action CefShutDown
        {
            get
            {
                // When nothing is assigned, the getter returns a new do-nothing action, so callers
                // can invoke CefShutDown() without a null check.
                return cefShutDown ?? new Action(() => { });
            }
            set
            {
                // Assigning null makes the getter fall back to the do-nothing action again.
                cefShutDown = value;
            }
        }
        #endregion

        /// <summary>
        /// Holds designer-created components; Dispose releases them.
        /// </summary>
        private IContainer components = null;

        public FrmBase()
        {
            // Runs before the handlers are attached, so the icon and size are already set when any
            // subclass constructor continues.
            InitializeComponent();
            // Uses the DesignMode property below, which also catches the designer host process;
            // the handlers are attached only at run time.
            if ((!DesignMode))
            {
                // Closing is raised before the window closes, so an override of BeforeClose can
                // set e.Cancel to keep it open.
                Closing += BeforeClose;
                // Closed is raised after the window has closed, which is when AfterClose drops the
                // cached image.
                Closed += AfterClose;
            }
        }

        #region 皮肤方式

        /// <summary>
        /// [操作说明]此方法实现了动态设置窗体皮肤样式
        /// </summary>
        /// <param name="skinStyle">[皮肤样式][X?][所属模块:(框架-以下涉及到双引号的必须带上)AccessProcessUtils.ModuleName,对应数据项:(皮肤风格)AccessProcessUtils.SkinStyle]</param>
        public virtual void SetSkinStyle(string skinStyle)
        {
            // Changes the default look-and-feel, so every skinned DevExpress control in the
            // application switches style, not just this form.
            UserLookAndFeel.Default.SetSkinStyle(skinStyle);
        }
        #endregion
        #region 重写CefSharp框架中的Redirect方法

        /// <summary>
        /// [操作说明]此方法重新了CefSharp框架中接口IRenderProcessHandler的OnRedirect方法，url为被重定向的URl地址，params为参数
        /// </summary>
        /// <param name="url">[地址][X]</param>
        /// <param name="params">[参数][X][]</param>
        public virtual void OnRedirect(String url, String @params)
        {
        }

        /// <summary>
        /// [操作说明]此方法重新了CefSharp框架中接口IRenderProcessHandler的OnRedirect方法，此方法是结合内嵌网页各种调用JS中wcfscript对象的方法之间进行重定向的
        /// </summary>
        /// <param name="url">[地址][X]</param>
        public virtual void OnRedirect(String url)
        {
        }
        #endregion
        #region 内嵌网页内执行JS中相应的方法
        /// <summary>
        /// [操作说明]此方法调用内嵌网页各种调用JS中的方法
        /// </summary>
        /// <param name="ScriptName">[方法名]需要执行的网页内的JS方法名</param>
        /// <param name="params">[参数]需要执行的网页内的JS方法中的参数[]['所属模块','对应数据项','是否可空','可否做查询条件']</param>
        public virtual void OnExecuteScript(String ScriptName, String @params)
        {
        }
        #endregion

        #region 父窗体重写关闭按钮
        /// <summary>
        /// Each time the window handle is created, WinForms reads these parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so that every style bit set by XtraForm is kept.
                CreateParams baseParams = base.CreateParams;
                // Bitwise OR only adds the fixed style bit and clears nothing, so applying it to a
                // style that already has the bit changes nothing.
                baseParams.Style = baseParams.Style | 131072;
                return baseParams;
            }
        }

        /// <summary>
        /// Empty hook attached to Closing in the constructor; subclasses override it to validate or
        /// cancel a close.
        /// </summary>
        protected virtual void BeforeClose(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 窗体关闭的时候对相应数据的释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AfterClose(object sender, EventArgs e)
        {
            // Dropping the reference lets the cached bitmap be collected by the forced collection
            // that follows.
            PreviewImage = null;
            // Forces a full collection right after close; it runs on the thread that raised
            // Closed, so large heaps make closing visibly slower.
            GC.Collect();
            // Waits for finalizers queued by that collection, so objects released in AfterClose
            // are finalized before it returns.
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region 显示进度条
        /// <summary>
        /// 开始进度
        /// </summary>
        public virtual void ShowProgress()
        {
            // Uses a default prompt and routes through the virtual overload, so an override of
            // ShowProgress(string) also applies here.
            ShowProgress("加载中...");
        }
        /// <summary>
        /// 开始进度
        /// </summary>
        /// <param name="msg">提示信息</param>
        public virtual void ShowProgress(string msg)
        {
            // Guard against stacking: if this thread already shows a wait form, the call returns
            // and the new message is ignored rather than replacing the old one.
            if (isSplashFormVisible) return;
            // Anchors the WaitingForm to this window; the two false arguments turn off the fade-in
            // and fade-out animations.
            SplashScreenManager.ShowForm(this, typeof(WaitingForm), false, false);
            // Must follow ShowForm, because SplashScreenManager.Default refers to the manager that
            // call just created.
            SplashScreenManager.Default.SetWaitFormDescription(msg);
            // Set only after a successful show, so an exception in ShowForm leaves the flag false
            // and a later call can try again.
            isSplashFormVisible = true;
        }
        /// <summary>
        /// 为当前模态窗口显示进度条
        /// </summary>
        /// <param name="form">模态窗口</param>
        /// <param name="msg">提示信息</param>
        public void ShowProgress(Form form, string msg)
        {
            // A null form returns quietly without showing anything, and the shared flag still
            // blocks a second wait form on this thread.
            if (isSplashFormVisible || form == null) return;
            // Anchors the wait form to the given modal window instead of this one, so it appears
            // above that dialog.
            SplashScreenManager.ShowForm(form, typeof(WaitingForm), false, false);
            SplashScreenManager.Default.SetWaitFormDescription(msg);
            isSplashFormVisible = true;
        }
        /// <summary>
        /// 在当前窗口显示进度条并灰掉窗口焦点
        /// </summary>
        /// <param name="msg">提示信息</param>
        public void ShowProgressForm(string msg)
        {
            // Checked before the parent is touched, so a rejected call neither disables ParentForm
            // nor shows a wait form.
            if (isSplashFormVisible) return;
            // ParentForm is set only when this form is hosted inside another container; for a
            // top-level window it is null and only the wait form appears.
            if (ParentForm != null)
            {
                if (ParentForm.Enabled)
                {
                    // Disabling the host blocks input to it; HideProgressForm turns it back on,
                    // while HideProgress does not.
                    ParentForm.Enabled = false;
                }
            }
            SplashScreenManager.ShowForm(this, typeof(WaitingForm), false, false);
            SplashScreenManager.Default.SetWaitFormDescription(msg);
            isSplashFormVisible = true;
        }
        /// <summary>
        /// 结束进度
        /// </summary>
        public void HideProgress()
        {
            // Closes whichever wait form is open, whichever Show overload opened it; the false
            // argument is the same choice as in the Show calls.
            SplashScreenManager.CloseForm(false);
            // Cleared without checking, so calling HideProgress when nothing is shown only resets
            // the flag.
            isSplashFormVisible = false;
        }
        /// <summary>
        /// 为当前模态窗口关闭进度条
        /// </summary>
        /// <param name="form">模态窗口</param>
        public void HideProgress(Form form)
        {
            // Same behaviour as HideProgress(): the form argument takes no part in closing.
            HideProgress();
        }
        /// <summary>
        /// 关闭进度条并取消当前窗口的灰效果
        /// </summary>
        public void HideProgressForm()
        {
            // Returns early when no wait form is showing, so a stray call does not re-enable a
            // parent that other code disabled.
            if (!isSplashFormVisible) return;
            if (ParentForm != null)
            {
                // Sets Enabled to true even if the parent was already disabled before
                // ShowProgressForm ran.
                ParentForm.Enabled = true;
            }
            SplashScreenManager.CloseForm(false);
            isSplashFormVisible = false;
        }
        #endregion

        /// <summary>
        /// 重写LoadView
        /// </summary>
        /// <param name="url"></param>
        public virtual void LoadView(string url)
        {
           // Passes the url to the object returned by FrmMainParent.GetFrmMain; subclasses
           // override LoadView to handle the url themselves.
           FrmMainParent.GetFrmMain.LoadView(url);
        }

        #region 操作权限转化
        /// <summary>
        /// 按钮操作权限转化
        /// </summary>
        /// <param name="control"></param>
        /// <param name="actionKey"></param>
        protected void SetRight(System.Windows.Forms.Control control, string actionKey)
        {
        }

        protected void SetRight(BarItem barItem, String actionKey)
        {
        }
        #endregion

        #region 卸载加载
        /// <summary>
        /// 卸载时候方法
        /// </summary>
        public virtual void OnUnLoad()
        {
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        public virtual void OnLoad()
        {
        }
        #endregion

        #region 消息通知接口在窗体中的实现

        /// <summary>
        /// 收到一条提醒信息
        /// <para>jobNo:条码</para> 
        /// </summary>
        [Obsolete("该方法废弃,请使用OnNotify(object[] append, string msgtype)")]
        public virtual void OnNotify(String jobNo)
        {
        }

        /// <summary>
        /// 收到一条提示信息
        /// <para>append:附加数据</para>
        /// <para>msgtype:消息类型</para>  
        /// </summary>
        public virtual void OnNotify(object[] append, string msgtype)
        {
        }
        #endregion

        /// <summary>
        /// 检测是否在设计模式
        /// </summary>
        protected bool DesignMode
        {
            // Hides the inherited DesignMode because the base value is false inside constructors,
            // where this class needs the check.
            get
            {
                bool result = false;

                // LicenseManager reports Designtime while the designer builds the form, including
                // during the constructor.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    result = true;
                }
                else if (Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV"))
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Runs the action synchronously on the UI thread and returns after it finishes; on the UI
        /// thread itself it runs the action directly.
        /// </summary>
        public void UIInvoke(Action action)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke blocks the calling thread until the UI thread has run the action, and an
                // exception thrown by the action reaches this caller.
                this.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Asynchronous only when called from another thread; on the UI thread the action runs at
        /// once, before this method returns.
        /// </summary>
        public void UIBeginInvoke(Action action)
        {
            if (this.InvokeRequired == true)
            {
                // BeginInvoke queues the action on the UI thread's message loop and returns
                // without waiting for it.
                this.BeginInvoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Runs for keys pressed while this window or any of its child controls has focus, before
        /// that control handles the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keyData)
        {
            // keyData combines modifier flags with the key code, so Ctrl+Shift+A matches no case
            // and reaches only the base call.
            switch (keyData)
            {
                case Keys.Control | Keys.A:
                    HotKeyCtrlA();
                    break;
                case Keys.Control | Keys.B:
                    HotKeyCtrlB();
                    break;
                case Keys.Control | Keys.C:
                    HotKeyCtrlC();
                    break;
                case Keys.Control | Keys.D:
                    HotKeyCtrlD();
                    break;
                case Keys.Control | Keys.E:
                    HotKeyCtrlE();
                    break;
                case Keys.Control | Keys.F:
                    HotKeyCtrlF();
                    break;
                case Keys.Control | Keys.G:
                    HotKeyCtrlG();
                    break;
                case Keys.Control | Keys.H:
                    HotKeyCtrlH();
                    break;
                case Keys.Control | Keys.I:
                    HotKeyCtrlI();
                    break;
                case Keys.Control | Keys.J:
                    HotKeyCtrlJ();
                    break;
                case Keys.Control | Keys.K:
                    HotKeyCtrlK();
                    break;
                case Keys.Control | Keys.L:
                    HotKeyCtrlL();
                    break;
                case Keys.Control | Keys.M:
                    HotKeyCtrlM();
                    break;
                case Keys.Control | Keys.N:
                    HotKeyCtrlN();
                    break;
                case Keys.Control | Keys.O:
                    HotKeyCtrlO();
                    break;
                case Keys.Control | Keys.P:
                    HotKeyCtrlP();
                    break;
                case Keys.Control | Keys.Q:
                    HotKeyCtrlQ();
                    break;
                case Keys.Control | Keys.R:
                    HotKeyCtrlR();
                    break;
                case Keys.Control | Keys.S:
                    HotKeyCtrlS();
                    break;
                case Keys.Control | Keys.T:
                    HotKeyCtrlT();
                    break;
                case Keys.Control | Keys.U:
                    HotKeyCtrlU();
                    break;
                case Keys.Control | Keys.V:
                    HotKeyCtrlV();
                    break;
                case Keys.Control | Keys.W:
                    HotKeyCtrlW();
                    break;
                case Keys.Control | Keys.X:
                    HotKeyCtrlX();
                    break;
                case Keys.Control | Keys.Y:
                    HotKeyCtrlY();
                    break;
                case Keys.Control | Keys.Z:
                    HotKeyCtrlZ();
                    break;
                // Keys.Tab already includes the LButton bit, so this value equals Control | Tab
                // and the case fires on Ctrl+Tab.
                case Keys.Control | Keys.Tab | Keys.LButton:
                    HotKeyCtrlTab();
                    break;

                case Keys.F1:
                    HotKeyF1();
                    break;
                case Keys.F2:
                    HotKeyF2();
                    break;
                case Keys.F3:
                    HotKeyF3();
                    break;
                case Keys.F4:
                    HotKeyF4();
                    break;
                case Keys.F5:
                    HotKeyF5();
                    break;
                case Keys.F6:
                    HotKeyF6();
                    break;
                case Keys.F7:
                    HotKeyF7();
                    break;
                case Keys.F8:
                    HotKeyF8();
                    break;
                case Keys.F9:
                    HotKeyF9();
                    break;
                case Keys.F10:
                    HotKeyF10();
                    break;
                case Keys.F11:
                    HotKeyF11();
                    break;
                case Keys.F12:
                    HotKeyF12();
                    break;
            }
            // The key is never consumed here: after a hook runs, base processing still sees it, so
            // Ctrl+C still reaches the focused editor after HotKeyCtrlC.
            return base.ProcessCmdKey(ref message, keyData);
        }

        /// <summary>
        /// The Ctrl+letter hooks are empty virtual methods called from ProcessCmdKey, and a
        /// subclass overrides only the keys it needs.
        /// </summary>
        protected virtual void HotKeyCtrlA()
        {
        }
        protected virtual void HotKeyCtrlB()
        {

        }
        protected virtual void HotKeyCtrlC()
        {

        }
        protected virtual void HotKeyCtrlD()
        {

        }
        protected virtual void HotKeyCtrlE()
        {

        }
        protected virtual void HotKeyCtrlF()
        {

        }
        protected virtual void HotKeyCtrlG()
        {

        }
        protected virtual void HotKeyCtrlH()
        {

        }
        protected virtual void HotKeyCtrlI()
        {

        }
        protected virtual void HotKeyCtrlJ()
        {

        }
        protected virtual void HotKeyCtrlK()
        {

        }
        protected virtual void HotKeyCtrlL()
        {

        }
        protected virtual void HotKeyCtrlM()
        {

        }
        protected virtual void HotKeyCtrlN()
        {

        }
        protected virtual void HotKeyCtrlO()
        {

        }
        protected virtual void HotKeyCtrlP()
        {

        }
        protected virtual void HotKeyCtrlQ()
        {

        }
        protected virtual void HotKeyCtrlR()
        {

        }
        protected virtual void HotKeyCtrlS()
        {

        }
        protected virtual void HotKeyCtrlT()
        {

        }
        protected virtual void HotKeyCtrlU()
        {

        }
        protected virtual void HotKeyCtrlV()
        {

        }
        protected virtual void HotKeyCtrlW()
        {

        }
        protected virtual void HotKeyCtrlX()
        {

        }
        protected virtual void HotKeyCtrlY()
        {

        }
        protected virtual void HotKeyCtrlZ()
        {

        }
        /// <summary>
        /// Raised for the Ctrl+Tab combination matched above.
        /// </summary>
        protected virtual void HotKeyCtrlTab()
        {

        }

        /// <summary>
        /// The F1 to F12 hooks work like the Ctrl hooks, and only plain function keys without
        /// modifiers reach them.
        /// </summary>
        protected virtual void HotKeyF1()
        {

        }
        protected virtual void HotKeyF2()
        {

        }
        protected virtual void HotKeyF3()
        {

        }
        protected virtual void HotKeyF4()
        {

        }
        protected virtual void HotKeyF5()
        {

        }
        protected virtual void HotKeyF6()
        {

        }
        protected virtual void HotKeyF7()
        {

        }
        protected virtual void HotKeyF8()
        {

        }
        protected virtual void HotKeyF9()
        {

        }
        protected virtual void HotKeyF10()
        {

        }
        protected virtual void HotKeyF11()
        {

        }
        protected virtual void HotKeyF12()
        {

        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when called with
        /// disposing true, and the base form is always released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup called first in the constructor; it loads the window icon from this
        /// type's resources and fixes the default client size and font scaling.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.ResumeLayout(false);
        }
    }
}
