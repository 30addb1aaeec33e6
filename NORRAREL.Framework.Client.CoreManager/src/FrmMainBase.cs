/*
 * Base of the main windows (FrmMain, FrmNewMainBase). It holds the page that is in front and the
 * login form it belongs to, and declares what the login forms, the start-up tasks and the screens
 * of the other parts call on the main window: opening screens by route or as forms, the IM calls
 * and the tab helpers. Each main window overrides the ones it serves; the rest do nothing here.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTabbedMdi;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 主窗口基类
    /// </summary>
    public class FrmMainBase : FrmBase
    {
        /// <summary>
        /// 当前显示的页面
        /// </summary>
        public FrmBase CurrentView { get; set; }

        /// <summary>
        /// 当前操作的页面
        /// </summary>
        protected FrmBase _frmBase;

        /// <summary>
        /// 当前操作的页面
        /// </summary>
        public FrmBase FrmBase
        {
            get { return _frmBase; }
            set { _frmBase = value; }
        }

        /// <summary>
        /// 强制弹窗页面
        /// </summary>
        public FrmBase FrmForce { get; set; }

        /// <summary>
        /// 所属登录窗体
        /// </summary>
        public FrmLoginBase FrmLoginBase { get; set; }

        #region 视图
        public virtual void InitViewInfo(string assemblyName) { }

        public virtual void InitViews() { }

        public virtual void InitMenus() { }

        public virtual void InitIM() { }

        public virtual void InitMainForm() { }

        public virtual void ShrinkMenu() { }

        public virtual void JsOpenMenu(string menuId) { }

        public virtual int getMenuWidth() { return 0; }

        public virtual void LoadViewForce(string url, string ForceId) { }

        public virtual void closeViewForce() { }

        public override void LoadView(string url) { }

        public virtual void LoadView(string url, string menuName) { }

        public virtual void LoadView(string url, string assemblyName, string menuName) { }

        public virtual void LoadView(object[] append, string msgtype, string url, string assemblyName, string menuName) { }

        public virtual void LoadView(object[] append, string msgtype, string url, string assemblyName, string menuName, bool reOpen, int number) { }

        public virtual void LoadViewNoIoc(string url) { }

        public virtual void LoadOpOrder(string waybillno) { }

        public virtual void LoadView(FrmBase frmBase) { }

        public virtual void LoadView(FrmBase frmBase, string code, int number) { }

        public virtual void LoadView(FrmBase frmBase, object menuName, object address) { }

        public virtual void LoadView(FrmBase frmBase, object menuName, object address, bool reload) { }

        public virtual void LoadView(FrmBase frmBase, string menuName, string addr, string baseAddr) { }

        public virtual void LoadView(FrmBase frmBase, object menuName, object address, string ScriptName, object param) { }

        public virtual XtraMdiTabPage FindView(string url) { return null; }

        public virtual void ChangeView(string name, int type) { }

        public virtual void SetMainPageUc(UserControl userControl) { }
        #endregion

        #region 页签
        public virtual void SetTabPageName(string name) { }

        public virtual void SetTabPageName(FrmBase frmBase, string title) { }

        public virtual void SetIMTabPageName(string title) { }

        public virtual void SetIMTabPageColor(Color color) { }

        public virtual void SetIMNewMsgToMenu(string scene, string id) { }

        public virtual void CloseTabPage() { }

        public virtual void InitMdiFormPreview(XtraMdiTabPage page, Image previewImage) { }

        public virtual void InitMdiFormPreview(FrmBase frmBase, string code, Image previewImage) { }
        #endregion

        #region IM
        public virtual void NIM_LoginComplete() { }

        public virtual void CreateChatForm(string friendId) { }

        public virtual void CreateGptForm(string userCode, string waybillNo) { }

        public virtual void CreateNewTeam(string groupName, string groupMemo, List<string> groupUser) { }

        public virtual void CreateNewTeam(object[] groupUser) { }

        public virtual void CreateNewTeamChatForm(string groupID) { }

        public virtual void CreateAutoSearch(string searchInfo) { }
        #endregion

        /// <summary>
        /// 系统时钟每次走动时执行
        /// </summary>
        public virtual void DoTimer() { }
    }
}
