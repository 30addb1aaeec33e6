/*
 * Runs a caller-supplied delegate on a worker thread while a modal dialog shows a progress bar, an
 * optional cancel button and a collapsible detail text. The constructor stores the delegate and
 * its arguments. Load starts a new Thread on ThreadWork, which stores the delegate's return value,
 * or the exception it threw, in Result and then hands DialogResult.OK to
 * CrossThreadHelper.SetDialogResult. The outcome travels in btnCancel.Tag: Load sets OK, a cancel
 * request sets Cancel, a thrown exception sets Abort, and the hiding ShowDialog returns that
 * value. While it runs, the delegate can poll WasCancelled and report page progress through
 * RaiseUpdateUiProgress; a separate enum numbers hot keys in blocks.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;

namespace NORRAREL.Framework.Client.CoreManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    public class WaitingProgressForm : FrmBase
    {
        /// <summary>
        /// The work delegate, invoked once with _args on the worker thread started in Load.
        /// </summary>
        private readonly ProgressDialogStart _onStartMethod;

        /// <summary>
        /// 具体业务中调用的参数数组。
        /// </summary>
        private readonly object[] _args;

        /// <summary>
        /// 处理结果。
        /// </summary>
        private object _result;

        /// <summary>
        /// The meaning is inverted: true means the detail area is currently collapsed and the next
        /// ToggleViewDetail will expand it. The constructor's first toggle leaves it true.
        /// </summary>
        private bool _isViewDetail;

        #region 自定义事件区

        /// <summary>
        /// 更新UI事件。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="UpdateUiEventArgs"/> that contains the event data.</param>
        private delegate void UpdateUiProgress(object sender, UpdateUiEventArgs e);

        /// <summary>
        /// Only the full constructor subscribes UpdateUiProgressHandler; the parameterless
        /// constructor adds no handler.
        /// </summary>
        private event UpdateUiProgress OnUpdateUiProgress;

        /// <summary>
        /// 触发更新UI事件
        /// </summary>
        /// <param name="pageSize">每页数据量</param>
        /// <param name="haveNextPage">是否含有下一页数据</param>
        /// <param name="pageElapsed">每页耗时</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseUpdateUiProgress(int pageSize, bool haveNextPage, int pageElapsed)
        {
            // Raises the event synchronously on the caller's thread, normally the worker inside
            // the delegate, so the handler runs on that thread too.
            OnUpdateUiProgress(this, new UpdateUiEventArgs(pageSize, haveNextPage, pageElapsed));
        }

        /// <summary>
        /// 工作者线程类中要传递到UI界面线程的事件参数数据。
        /// </summary>
        private sealed class UpdateUiEventArgs : System.EventArgs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpdateUiEventArgs(int pageSize, bool haveNextPage, int pageElapsed)
            {
                this.PageSize = pageSize;

                this.HaveNextPage = haveNextPage;
                this.PageElapsed = pageElapsed;
            }

            public int PageSize { get; set; }

            public bool HaveNextPage { get; set; }

            public int PageElapsed { get; set; }
        }

        #endregion

        #region Declare

        /// <summary>
        /// Signature of GetCancelState, used so WasCancelled can marshal its read to the UI thread
        /// through Invoke.
        /// </summary>
        private delegate bool CancelGetDelegate();

        #endregion

        /// <summary>
        /// Receives the params arguments given to the constructor; its return value becomes Result.
        /// </summary>
        public delegate object ProgressDialogStart(params object[] args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains with no caption text or icon, and with both the detail button and the cancel
        /// button hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm(ProgressBarStyle style, ProgressDialogStart startMethod, params object[] args)
            : this(null, style, false, false, startMethod, args)
        {
        }
        /// <summary>
        /// Same as above, but the cancel button and the title-bar control box follow cancelable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm(ProgressBarStyle style, bool cancelable, ProgressDialogStart startMethod, params object[] args)
            : this(null, style, false, cancelable, startMethod, args)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm(ProgressBarStyle style, bool isShowDetail, bool cancelable, ProgressDialogStart startMethod, params object[] args)
            : this(null, style, isShowDetail, cancelable, startMethod, args)
        {
        }

        /// <summary>
        /// A null icon keeps the icon loaded by InitializeComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm(string text, ProgressBarStyle style, bool isShowDetail, bool cancelable, ProgressDialogStart startMethod, params object[] args)
            : this(text, null, style, isShowDetail, cancelable, startMethod, args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitingProgressForm(string text, Icon icon, ProgressBarStyle style, bool isShowDetail, bool cancelable, ProgressDialogStart startMethod, params object[] args)
        {
            // The null check comes before InitializeComponent, so a null delegate throws before
            // any control exists.
            if (startMethod != null)
            {
                this.InitializeComponent();

                // Null or empty text keeps the designer caption "处理中..".
                if (!string.IsNullOrEmpty(text))
                {
                    this.Text = text;
                }

                if (icon != null)
                {
                    base.Icon = icon;
                }

                this.progressBar.Style = style;
                this.btnDetail.Visible = isShowDetail;
                // One flag drives both the cancel button and the control box, so a non-cancelable
                // dialog also has no close box.
                this.btnCancel.Visible = base.ControlBox = cancelable;
                this.lblCaption.Text = "";
                _args = args;
                _onStartMethod = startMethod;

                this.OnUpdateUiProgress += new UpdateUiProgress(this.UpdateUiProgressHandler);

                // The designer layout has the detail area open; this first toggle collapses it to
                // 150 high and moves the bar and buttons up 50.
                ToggleViewDetail();
            }
            else
            {
                throw new NullReferenceException("异步处理函数不能为空!!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WaitingProgressForm_Load(object sender, EventArgs e)
        {
            // The Tag defaults to OK before the worker starts, so ShowDialog returns OK unless a
            // cancel request or an exception replaces it; WasCancelled reads this same value.
            this.btnCancel.Tag = DialogResult.OK;
            this.btnCancel.Enabled = true;

            progressBar.Value = progressBar.Minimum;
            // The thread keeps the default foreground mode, and because it starts from Load the
            // work begins only once the dialog is being shown.
            new Thread(this.ThreadWork).Start();
        }

        /// <summary>
        /// 关闭此窗口的相应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProgressBarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The result is read through CrossThreadHelper; None refuses the close, while OK,
            // Abort and other values fall through and let the form close.
            DialogResult result = CrossThreadHelper.GetDialogResult(this);

            switch (result)
            {
                case DialogResult.None:
                    e.Cancel = true;
                    break;

                // Cancel comes from btnCancel, whose designer DialogResult is Cancel, or from the
                // control box. The close is refused either way, so the dialog stays until the
                // worker finishes; marking Tag Cancel makes WasCancelled true and later makes
                // ShowDialog return Cancel.
                case DialogResult.Cancel:
                    if (btnCancel.Visible)
                    {
                        this.btnCancel.Enabled = false;
                        this.btnCancel.Text = "正在取消...";
                        this.btnCancel.Tag = result;
                    }
                    else
                    {
                        // With no cancel button shown, the user is only told that processing
                        // continues.
                        CommonUI.ShowMessageBox("正在处理中,请稍候...");
                    }
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// 显示此窗口
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new DialogResult ShowDialog()
        {
            // Blocks until ThreadWork's OK result reaches the closing handler and the close is
            // allowed.
            base.ShowDialog();
            // Yields OK after normal completion, Cancel if the user asked to cancel, and Abort if
            // the delegate threw, even after a cancel request, since the catch overwrites the Tag.
            return (DialogResult)this.btnCancel.Tag;
        }

        #region 属性

        /// <summary>
        /// 异步方法返回结果值。
        /// </summary>
        public object Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _result; }
        }

        /// <summary>
        /// 异步方法是否中止
        /// </summary>
        public bool WasCancelled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Off the UI thread, Invoke runs GetCancelState there, which re-enters this getter
                // with InvokeRequired false and reads the Tag on the UI thread.
                if (this.InvokeRequired)
                {
                    CancelGetDelegate d = GetCancelState;
                    return (bool)Invoke(d);
                }
                // The Tag is first set in Load, so this read belongs after the form has loaded.
                DialogResult dr = (DialogResult) btnCancel.Tag;
                return dr == DialogResult.Cancel;
            }
        }

        #endregion

        #region 少有的更改状态类的具体操作

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetCancelState()
        {
            return WasCancelled;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDetail_Click(object sender, EventArgs e)
        {
            ToggleViewDetail();
        }

        /// <summary>
        /// 是否查看具体数据，以达到让用户知道后台处理到了什么程度了
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleViewDetail()
        {
            // Expanding sets the height to 200, shows the label and moves the bar and both buttons
            // down 50; collapsing reverses this. The flag makes the two branches alternate, so the
            // paired shifts cancel out: the progress bar at designer Y 92 moves to 42 after the
            // constructor and back to 92 on expand.
            if (_isViewDetail)
            {
                _isViewDetail = false;
                Height = 200;
                Width = 530;
                MaximumSize = MinimumSize = new Size(530, 200);
                progressBar.Size = new Size(500, 22);
                lblDetailInfo.Visible = true;
                progressBar.Location = new Point(progressBar.Location.X, (progressBar.Location.Y + 50));
                btnDetail.Location = new Point(btnDetail.Location.X, (btnDetail.Location.Y + 50));
                btnCancel.Location = new Point(btnCancel.Location.X, (btnCancel.Location.Y + 50));
                btnDetail.Text = @"详细信息<<";
            }
            else
            {
                _isViewDetail = true;
                lblDetailInfo.Visible = false;
                Height = 150;
                Width = 530;
                MaximumSize = MinimumSize = new Size(530, 150);
                progressBar.Size = new Size(500, 22);
                progressBar.Location = new Point(progressBar.Location.X, (progressBar.Location.Y - 50));
                btnDetail.Location = new Point(btnDetail.Location.X, (btnDetail.Location.Y - 50));
                btnCancel.Location = new Point(btnCancel.Location.X, (btnCancel.Location.Y - 50));
                btnDetail.Text = @"详细信息>>";
            }
        }

        /// <summary>
        /// 更新UI事件处理方法
        /// </summary>
        /// <param name="sender">事件通知对象</param>
        /// <param name="e">更新UI事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateUiProgressHandler(object sender, UpdateUiEventArgs e)
        {
            // The caption shows this call's PageSize. For PageSize 500, HaveNextPage true and
            // PageElapsed 1200, the caption reads "已处理：500条" and the detail shows
            // "当前页共500条数据,已执行1200毫秒" plus the next-page line.
            this.lblCaption.SetText<Label>(string.Format("已处理：{0}条",e.PageSize), this);

            string pageProgress = string.Format("当前页共{0}条数据,已执行{1}毫秒", e.PageSize, e.PageElapsed);
            string hasNextPage = string.Empty;

            StringBuilder sbProgress = new StringBuilder();

            // The second detail line is added only when another page follows; otherwise the detail
            // holds just the page line.
            if (e.HaveNextPage)
            {
                hasNextPage = string.Format("正在执行下一页数据的查询与处理..");
            }

            sbProgress.AppendLine(pageProgress);

            if (!string.IsNullOrEmpty(hasNextPage))
            {
                sbProgress.AppendLine(hasNextPage);
            }

            this.lblDetailInfo.SetText<Label>(sbProgress.ToString(), this);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        internal System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblDetailInfo;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Besides its button role, its Tag holds the dialog outcome that ShowDialog returns.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDetail;

        /// <summary>
        /// Designer layout; giving btnCancel DialogResult.Cancel here is what routes a click into
        /// the Cancel case of the closing handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitingProgressForm));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDetail = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblDetailInfo = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnDetail);
            this.pnlMain.Controls.Add(this.progressBar);
            this.pnlMain.Controls.Add(this.lblDetailInfo);
            this.pnlMain.Controls.Add(this.lblCaption);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(514, 162);
            this.pnlMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(380, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 25);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(24, 125);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(110, 25);
            this.btnDetail.TabIndex = 12;
            this.btnDetail.Text = "详细信息>>";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 92);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(500, 25);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 9;
            // 
            // lblDetailInfo
            // 
            this.lblDetailInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDetailInfo.Location = new System.Drawing.Point(0, 27);
            this.lblDetailInfo.Name = "lblDetailInfo";
            this.lblDetailInfo.Size = new System.Drawing.Size(514, 62);
            this.lblDetailInfo.TabIndex = 5;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(514, 27);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "处理数据中，请耐心等待...";
            // 
            // WaitingProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 162);
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitingProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "处理中..";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressBarForm_FormClosing);
            this.Load += new System.EventHandler(this.WaitingProgressForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ThreadWork()
        {
            try
            {
                // Runs on the worker thread; _result is meant to be read through Result after
                // ShowDialog returns.
                _result = _onStartMethod(_args);
            }
            catch (Exception ex)
            {
                // A failed work method still closes the dialog: Result holds the exception and
                // ShowDialog returns Abort.
                _result = ex;
                this.btnCancel.Tag = DialogResult.Abort;
            }
            // Reached after success and failure alike, so the dialog receives its OK close request
            // whether the delegate returned or threw.
            CrossThreadHelper.SetDialogResult(DialogResult.OK, this);
        }
    }

    /// <summary>
    /// Hot-key identifiers in numeric blocks: Ctrl+A to Ctrl+Z are 1010 to 1035, Ctrl+1 to Ctrl+5
    /// are 1041 to 1045, F1 to F8 are 2010 to 2017, and Ctrl+F1 to Ctrl+F6 are 3010 to 3015. The
    /// values between the blocks are unassigned.
    /// </summary>
    public enum HotKeyValueMenu : int
    {
        /// <summary>常规快捷键Ctrl+A </summary>
        HotKeyCtrlA = 1010,
        /// <summary>常规快捷键Ctrl+B </summary>
        HotKeyCtrlB,
        /// <summary>常规快捷键Ctrl+C </summary>
        HotKeyCtrlC,
        /// <summary>常规快捷键Ctrl+D </summary>
        HotKeyCtrlD,
        /// <summary>常规快捷键Ctrl+E </summary>
        HotKeyCtrlE,
        /// <summary>常规快捷键Ctrl+F </summary>
        HotKeyCtrlF,
        /// <summary>常规快捷键Ctrl+G </summary>
        HotKeyCtrlG,
        /// <summary>常规快捷键Ctrl+H </summary>
        HotKeyCtrlH,
        /// <summary>常规快捷键Ctrl+I </summary>
        HotKeyCtrlI,
        /// <summary>常规快捷键Ctrl+J </summary>
        HotKeyCtrlJ,
        /// <summary>常规快捷键Ctrl+K </summary>
        HotKeyCtrlK,
        /// <summary>常规快捷键Ctrl+L </summary>
        HotKeyCtrlL,
        /// <summary>常规快捷键Ctrl+M </summary>
        HotKeyCtrlM,
        /// <summary>常规快捷键Ctrl+N </summary>
        HotKeyCtrlN,
        /// <summary>常规快捷键Ctrl+O </summary>
        HotKeyCtrlO,
        /// <summary>常规快捷键Ctrl+P </summary>
        HotKeyCtrlP,
        /// <summary>常规快捷键Ctrl+Q </summary>
        HotKeyCtrlQ,
        /// <summary>常规快捷键Ctrl+R </summary>
        HotKeyCtrlR,
        /// <summary>常规快捷键Ctrl+S </summary>
        HotKeyCtrlS,
        /// <summary>常规快捷键Ctrl+T </summary>
        HotKeyCtrlT,
        /// <summary>常规快捷键Ctrl+U </summary>
        HotKeyCtrlU,
        /// <summary>常规快捷键Ctrl+V </summary>
        HotKeyCtrlV,
        /// <summary>常规快捷键Ctrl+W </summary>
        HotKeyCtrlW,
        /// <summary>常规快捷键Ctrl+X </summary>
        HotKeyCtrlX,
        /// <summary>常规快捷键Ctrl+Y </summary>
        HotKeyCtrlY,
        /// <summary>常规快捷键Ctrl+Z </summary>
        HotKeyCtrlZ,

        /// <summary>常规快捷键Ctrl+1 </summary>
        HotKeyCtrl1 = 1041,
        /// <summary>常规快捷键Ctrl+2 </summary>
        HotKeyCtrl2,
        /// <summary>常规快捷键Ctrl+3 </summary>
        HotKeyCtrl3,
        /// <summary>常规快捷键Ctrl+4 </summary>
        HotKeyCtrl4,
        /// <summary>常规快捷键Ctrl+5 </summary>
        HotKeyCtrl5,

        /// <summary>常规快捷键F1 </summary>
        HotKeyF1 = 2010,
        /// <summary>常规快捷键F2 </summary>
        HotKeyF2,
        /// <summary>常规快捷键F3 </summary>
        HotKeyF3,
        /// <summary>常规快捷键F4 </summary>
        HotKeyF4,
        /// <summary>常规快捷键F5 </summary>
        HotKeyF5,
        /// <summary>常规快捷键F6 </summary>
        HotKeyF6,
        /// <summary>常规快捷键F7 </summary>
        HotKeyF7,
        /// <summary>常规快捷键F8 </summary>
        HotKeyF8,

        /// <summary>常规快捷键Ctrl+F1 </summary>
        HotKeyCtrlF1 = 3010,
        /// <summary>常规快捷键Ctrl+F2 </summary>
        HotKeyCtrlF2,
        /// <summary>常规快捷键Ctrl+F3 </summary>
        HotKeyCtrlF3,
        /// <summary>常规快捷键Ctrl+F4 </summary>
        HotKeyCtrlF4,
        /// <summary>常规快捷键Ctrl+F5 </summary>
        HotKeyCtrlF5,
        /// <summary>常规快捷键Ctrl+F6 </summary>
        HotKeyCtrlF6,
    }
}
