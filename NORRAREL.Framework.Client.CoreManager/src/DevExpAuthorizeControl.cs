/*
 * Uses the same authorization scheme as the Control-based provider, but for DevExpress
 * BarButtonItem buttons, and a denied button is disabled rather than hidden. Per-button settings
 * are DevExpAuthorizeControlItem objects in a Hashtable keyed by the button, created lazily by
 * EnsureAuthorizeControlItem. ParentForm is an FrmBase, and setting it hooks the form's Load
 * event. On load the provider copies the form's Url into its own Url if that is empty, then runs
 * Authorize, which asks AuthManager.HasFunctionRight about each item marked IsAuthorize.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraBars;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Settings for one button: ActionName, an optional Url that overrides the provider's, and
    /// IsAuthorize. IsAuthorize starts false, so the button is left alone until it is set.
    /// </summary>
    public class DevExpAuthorizeControlItem
    {
        public DevExpAuthorizeControlItem(DevExpAuthorizeProvider authorizeProvider, BarButtonItem control)
        {
            Control = control;
            AuthorizeProvider = authorizeProvider;
        }
        /// <summary>
        /// 权限提供者
        /// </summary>
        public DevExpAuthorizeProvider AuthorizeProvider { get; set; }
        /// <summary>
        /// 控件名
        /// </summary>
        public BarButtonItem Control { get; set; }
        /// <summary>
        /// 是否权限控制
        /// </summary>
        public bool IsAuthorize { get; set; }
        /// <summary>
        ///ActionName
        /// </summary>
        public string ActionName { get; set; }
        /// <summary>
        /// Url
        /// </summary>
        public string Url { get; set; }
    }
    /// <summary>
    /// The designer matches each name to the Get/Set pair below, which are typed on BarButtonItem,
    /// so these properties show only on bar buttons.
    /// </summary>
    [ProvideProperty("ActionName", typeof(BarButtonItem))]
    [ProvideProperty("Url", typeof(BarButtonItem))]
    [ProvideProperty("IsAuthorize", typeof(BarButtonItem))]
    public class DevExpAuthorizeProvider : Component, IExtenderProvider
    {

        #region 私有变量

        /// <summary>
        /// Maps each button to its DevExpAuthorizeControlItem, one entry per button, added only
        /// through EnsureAuthorizeControlItem.
        /// </summary>
        Hashtable _items;

        /// <summary>
        /// Kept so OnFormLoad can read the form's Url as a fallback.
        /// </summary>
        private FrmBase _parentForm;

        /// <summary>
        /// 框体
        /// </summary>
        [Description("DescriptionUrl"), Category("CategoryAuthorize")]
        public string Url { get; set; }

        /// <summary>
        /// 父窗体
        /// </summary>
        [Description("DescriptionUrl"), Category("CategoryAuthorize")]
        public FrmBase ParentForm
        {
            get { return _parentForm; }
            set
            {
                // Must be set before the form's Load fires, since that event is the only place
                // Authorize is triggered automatically here.
                _parentForm = value;
                if (_parentForm != null)
                {
                    _parentForm.Load += new EventHandler(OnFormLoad);
                }
            }
        }
        #endregion

        #region constructor
        public DevExpAuthorizeProvider(IContainer container)
        {
            _items = new Hashtable();
            container.Add(this);
        }
        public DevExpAuthorizeProvider()
        {
            _items = new Hashtable();
        }
        #endregion

        #region 权限验证方法
        /// <summary>
        /// 加载控件权限
        /// </summary>
        public void Authorize()
        {
            foreach (object item in _items.Values)
            {
                DevExpAuthorizeControlItem controlItem = (DevExpAuthorizeControlItem)item;
                if (controlItem.IsAuthorize)
                {
                    // The Url is resolved in three steps: the item's Url if non-empty, else the
                    // provider's Url, which OnFormLoad has already filled from the form when it
                    // was empty. For example, item Url null, provider Url "" and form Url "B"
                    // gives "B".
                    string url = (!string.IsNullOrEmpty(controlItem.Url)) ? controlItem.Url : controlItem.AuthorizeProvider.Url;
                    bool rights = AuthManager.HasFunctionRight(url, controlItem.ActionName);
                    // Enabled is set both ways, so an allowed button is enabled even if the
                    // designer disabled it, and a denied button stays visible but greyed.
                    controlItem.Control.Enabled = rights;
                }
            }
        }
        #endregion

        private void OnFormLoad(object sender, EventArgs e)
        {
            // An explicitly set provider Url is kept, and the form's Url is copied only when none
            // was set. This has to run before Authorize, because Authorize reads the provider's
            // Url.
            if (string.IsNullOrEmpty(Url) && _parentForm != null)
                Url = _parentForm.Url;
            Authorize();
        }

        #region 对UI控件拓展的属性方法
        /// <summary>
        /// 获取控件ActionName
        /// </summary>
        [Category("Authorize")]
        [Description("ActionName")]
        public string GetActionName(BarButtonItem component)
        {
            return EnsureAuthorizeControlItem(component).ActionName;
        }
        /// <summary>
        /// 获取控件Url
        /// </summary>
        [Category("Authorize")]
        [Description("Url")]
        public string GetUrl(BarButtonItem component)
        {
            return EnsureAuthorizeControlItem(component).Url;
        }
        /// <summary>
        /// 获取控件IsAuthorize
        /// </summary>
        [Category("Authorize")]
        [Description("IsAuthorize")]
        public bool GetIsAuthorize(BarButtonItem component)
        {
            return EnsureAuthorizeControlItem(component).IsAuthorize;
        }
        /// <summary>
        /// 设置控件的ActionName属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="actionName"></param>
        public void SetActionName(BarButtonItem component, string actionName)
        {
            DevExpAuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.ActionName = actionName;
        }

        /// <summary>
        /// 设置控件的Url属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="url"></param>
        public void SetUrl(BarButtonItem component, string url)
        {
            DevExpAuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.Url = url;
        }

        /// <summary>
        /// 设置控件的IsAuthorize属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="isAuthorize"></param>
        public void SetIsAuthorize(BarButtonItem component, bool isAuthorize)
        {
            DevExpAuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.IsAuthorize = isAuthorize;
        }
        #endregion

        #region private methods
        /// <summary>
        /// A missing key in the Hashtable yields null, which causes a new item to be created and
        /// stored, so getters register buttons too. A null button throws ArgumentNullException.
        /// </summary>
        internal DevExpAuthorizeControlItem EnsureAuthorizeControlItem(BarButtonItem control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            DevExpAuthorizeControlItem controlItem = (DevExpAuthorizeControlItem)_items[control];
            if (controlItem == null)
            {
                controlItem = new DevExpAuthorizeControlItem(this, control);
                _items[control] = controlItem;
            }
            return controlItem;
        }

        #endregion

        #region IExtenderProvider 成员

        /// <summary>
        /// Only BarButtonItem instances receive the properties.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return extendee is BarButtonItem;
        }

        #endregion
    }
}
