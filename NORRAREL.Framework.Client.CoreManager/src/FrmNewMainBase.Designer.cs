/*
 * The designer part of the station main window (FrmNewMainBase, whose other parts are
 * FrmNewMainBase.cs and .2 to .5): its controls and fields, InitializeComponent wiring the
 * handlers of the other parts, and the few members those parts call that none of them holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraTabbedMdi;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    partial class FrmNewMainBase
    {
        public FrmNewMainBase()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                FrmMainParent.GetFrmMain = this;
                ChangeSkins(new int[,] { { 79, 121, 168 }, { 70, 107, 149 } });
                ChangeSize();
            }
        }

        #region 字段
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 站点登录窗体
        /// </summary>
        public FrmStationLoginBase FrmStationLogin { get; set; }

        /// <summary>
        /// 关闭前提示：取消一次、是否提示
        /// </summary>
        private static bool _cancelCloseNotify = false;
        private static bool _needCloseNotify = true;

        /// <summary>
        /// 出现异常后不再提示的URL（小写）
        /// </summary>
        private static readonly Dictionary<string, string> DicSpecialNotice = new Dictionary<string, string>();

        /// <summary>
        /// 菜单中的程序集
        /// </summary>
        private readonly Dictionary<string, string> _assemblyNames = new Dictionary<string, string>();

        /// <summary>
        /// 内部通讯窗体
        /// </summary>
        private Form _imform;

        private FrmUserInfo userInfoForm;

        /// <summary>
        /// 标题栏拖动时按下的位置
        /// </summary>
        private Point mPoint;

        /// <summary>
        /// 最大化时的大小
        /// </summary>
        private int height;
        private int width;

        /// <summary>
        /// 标题栏颜色、按钮选中颜色
        /// </summary>
        private Color StyleBackColor;
        private Color StyleCheckColor;

        private XtraTabbedMdiManager mdiManager;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.BarStaticItem barSystemTime;
        private Panel panelTitle;
        private PictureBox picLogo;
        private Label lblVersion;
        private UcSearchTextbox txtSearch;
        private Label lblEmp;
        private Label lblStation;
        internal PictureBox picHead;
        private DevExpress.XtraEditors.PictureEdit picEmail;
        private DevExpress.XtraEditors.PictureEdit picYJ;
        private Panel picBtn;
        private DevExpress.XtraEditors.PictureEdit picBtnHidden;
        private DevExpress.XtraEditors.PictureEdit picShrink;
        private DevExpress.XtraEditors.PictureEdit picBtnClose;
        private Panel panelWebcontrol;
        private UcWebMenuControl Webrowser;
        private Panel panelImform;
        #endregion

        /// <summary>
        /// 选中页签的序号，没有时为-1
        /// </summary>
        protected internal int CurrentIndex
        {
            get
            {
                if (mdiManager == null || mdiManager.SelectedPage == null)
                {
                    return -1;
                }
                return mdiManager.Pages.IndexOf(mdiManager.SelectedPage);
            }
        }

        /// <summary>
        /// 打开菜单前记录菜单使用
        /// </summary>
        private void BeforeLoadView(string menuinfo, string levelinfo, string menuName)
        {
            string[] listinfo = { menuinfo, levelinfo, menuName };
            Task.Factory.StartNew(() => GetServerHelper.WriteMenucount(listinfo));
        }

        /// <summary>
        /// 内部通讯登录后显示其窗体
        /// </summary>
        private void UpdateNIMtoServer()
        {
            ShowImForm();
        }

        /// <summary>
        /// 主题改变后，欢迎页跟随主题
        /// </summary>
        private void ChangeHomePageTitleImage()
        {
            string skin = defaultLookAndFeel1.LookAndFeel.SkinName;
            foreach (XtraMdiTabPage page in mdiManager.Pages)
            {
                FrmBase frm = page.MdiChild as FrmBase;
                if (frm != null && frm.Text == "系统欢迎页")
                {
                    frm.SetSkinStyle(skin);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mdiManager = new XtraTabbedMdiManager(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.barSystemTime = new DevExpress.XtraBars.BarStaticItem();
            this.panelTitle = new Panel();
            this.picLogo = new PictureBox();
            this.lblVersion = new Label();
            this.txtSearch = new UcSearchTextbox();
            this.lblEmp = new Label();
            this.lblStation = new Label();
            this.picHead = new PictureBox();
            this.picEmail = new DevExpress.XtraEditors.PictureEdit();
            this.picYJ = new DevExpress.XtraEditors.PictureEdit();
            this.picBtn = new Panel();
            this.picBtnHidden = new DevExpress.XtraEditors.PictureEdit();
            this.picShrink = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.panelWebcontrol = new Panel();
            this.Webrowser = new UcWebMenuControl(ServiceConfigs.GetServiceElement("HomeNavigat")?.ServiceAddress);
            this.panelImform = new Panel();
            this.SuspendLayout();
            // 
            // mdiManager
            // 
            this.mdiManager.MdiParent = this;
            this.mdiManager.SelectedPageChanged += new EventHandler(this.mdiManager_SelectedPageChanged);
            this.mdiManager.PageAdded += new MdiTabPageEventHandler(this.mdiManager_PageAdded);
            this.mdiManager.PageRemoved += new MdiTabPageEventHandler(this.mdiManager_PageRemoved);
            // 
            // panelTitle
            // 
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Height = 73;
            this.panelTitle.Controls.Add(this.picBtn);
            this.panelTitle.Controls.Add(this.picYJ);
            this.panelTitle.Controls.Add(this.picEmail);
            this.panelTitle.Controls.Add(this.picHead);
            this.panelTitle.Controls.Add(this.lblStation);
            this.panelTitle.Controls.Add(this.lblEmp);
            this.panelTitle.Controls.Add(this.txtSearch);
            this.panelTitle.Controls.Add(this.lblVersion);
            this.panelTitle.Controls.Add(this.picLogo);
            this.panelTitle.MouseDown += new MouseEventHandler(this.panelTitle_MouseDown);
            this.panelTitle.MouseMove += new MouseEventHandler(this.panelTitle_MouseMove);
            // 
            // picLogo
            // 
            this.picLogo.Dock = DockStyle.Left;
            this.picLogo.Size = new Size(190, 73);
            this.picLogo.BackgroundImageLayout = ImageLayout.Center;
            this.picLogo.MouseDown += new MouseEventHandler(this.picLogo_MouseDown);
            this.picLogo.MouseMove += new MouseEventHandler(this.picLogo_MouseMove);
            // 
            // lblVersion, lblEmp, lblStation
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Text = "版本号：" + GetVersionHelper.GetVersionNo();
            this.lblEmp.AutoSize = true;
            this.lblEmp.ForeColor = Color.White;
            this.lblStation.AutoSize = true;
            this.lblStation.ForeColor = Color.White;
            // 
            // txtSearch
            // 
            this.txtSearch.Size = new Size(300, 44);
            // 
            // picHead
            // 
            this.picHead.Size = new Size(32, 32);
            this.picHead.BackgroundImageLayout = ImageLayout.Stretch;
            this.picHead.MouseEnter += new EventHandler(this.picHead_MouseEnter);
            this.picHead.MouseLeave += new EventHandler(this.picHead_MouseLeave);
            // 
            // picEmail, picYJ
            // 
            this.picEmail.Size = new Size(32, 32);
            this.picEmail.Click += new EventHandler(this.picEmail_Click);
            this.picEmail.MouseMove += new MouseEventHandler(this.picEmail_MouseMove);
            this.picEmail.MouseLeave += new EventHandler(this.picEmail_MouseLeave);
            this.picYJ.Size = new Size(32, 32);
            this.picYJ.Click += new EventHandler(this.picYJ_Click);
            this.picYJ.MouseMove += new MouseEventHandler(this.picYJ_MouseMove);
            this.picYJ.MouseLeave += new EventHandler(this.picYJ_MouseLeave);
            // 
            // picBtn: 最小化、还原、关闭
            // 
            this.picBtn.Dock = DockStyle.Right;
            this.picBtn.Size = new Size(150, 73);
            this.picBtn.Controls.Add(this.picBtnHidden);
            this.picBtn.Controls.Add(this.picShrink);
            this.picBtn.Controls.Add(this.picBtnClose);
            this.picBtn.MouseDown += new MouseEventHandler(this.picBtn_MouseDown);
            this.picBtn.MouseMove += new MouseEventHandler(this.picBtn_MouseMove);
            this.picBtnHidden.Location = new Point(5, 12);
            this.picBtnHidden.Size = new Size(45, 45);
            this.picBtnHidden.EditValue = Properties.Resources.login_min;
            this.picBtnHidden.Click += new EventHandler(this.picBtnHidden_Click);
            this.picBtnHidden.MouseMove += new MouseEventHandler(this.picBtnHidden_MouseMove);
            this.picBtnHidden.MouseLeave += new EventHandler(this.picBtnHidden_MouseLeave);
            this.picShrink.Location = new Point(52, 12);
            this.picShrink.Size = new Size(45, 45);
            this.picShrink.EditValue = Properties.Resources.icon_big;
            this.picShrink.Click += new EventHandler(this.picShrink_Click);
            this.picShrink.MouseMove += new MouseEventHandler(this.picShrink_MouseMove);
            this.picShrink.MouseLeave += new EventHandler(this.picShrink_MouseLeave);
            this.picBtnClose.Location = new Point(99, 12);
            this.picBtnClose.Size = new Size(45, 45);
            this.picBtnClose.EditValue = Properties.Resources.login_close;
            this.picBtnClose.Click += new EventHandler(this.picBtnClose_Click);
            this.picBtnClose.MouseMove += new MouseEventHandler(this.picBtnClose_MouseMove);
            this.picBtnClose.MouseLeave += new EventHandler(this.picBtnClose_MouseLeave);
            // 
            // panelWebcontrol: 菜单网页
            // 
            this.panelWebcontrol.Dock = DockStyle.Left;
            this.panelWebcontrol.Width = 190;
            this.Webrowser.Dock = DockStyle.Fill;
            this.panelWebcontrol.Controls.Add(this.Webrowser);
            // 
            // panelImform: 内部通讯
            // 
            this.panelImform.Dock = DockStyle.Right;
            this.panelImform.Width = 0;
            // 
            // FrmNewMainBase
            // 
            this.ClientSize = new Size(1366, 768);
            this.Controls.Add(this.panelImform);
            this.Controls.Add(this.panelWebcontrol);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Name = "FrmNewMainBase";
            this.Text = "网点管家";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new EventHandler(this.FrmMainBase_Activated);
            this.Deactivate += new EventHandler(this.FrmMainBase_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.FrmMainBase_FormClosing);
            this.Resize += new EventHandler(this.FrmNewMainBase_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
