/*
 * Adds ActionName, Url and IsAuthorize properties to WinForms controls in the designer, and hides
 * controls the current user may not use. The settings for each control are kept in an
 * AuthorizeControlItem, held in a Hashtable keyed by the control. EnsureAuthorizeControlItem
 * creates that item the first time the control's settings are read or written. Assigning
 * ParentForm hooks the form's Load event. On load, Authorize asks AuthManager.HasFunctionRight
 * about each item marked IsAuthorize and sets the control's Visible to the answer, so ParentForm
 * must be set before the form loads or Authorize has to be called by hand.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 控制控件权限实体类
    /// </summary>
    internal class AuthorizeControlItem
    {
        /// <summary>
        /// Keeps a reference back to the owning provider so Authorize can fall back to the
        /// provider's Url. IsAuthorize starts false and ActionName and Url start null, so Authorize
        /// skips a new item until IsAuthorize is set.
        /// </summary>
        public AuthorizeControlItem(AuthorizeProvider authorizeProvider, Control control)
        {
            Control = control;
            AuthorizeProvider = authorizeProvider;
        }

        /// <summary>
        /// 权限提供者
        /// </summary>
        public AuthorizeProvider AuthorizeProvider { get; set; }

        /// <summary>
        /// 控件名
        /// </summary>
        public Control Control { get; set; }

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
    /// The designer matches each ProvideProperty name to a Get/Set method pair on this class, for
    /// example "Url" to GetUrl and SetUrl, so the method names have to stay in step with these
    /// attributes.
    /// </summary>
    [ProvideProperty("ActionName", typeof(Control))]
    [ProvideProperty("Url", typeof(Control))]
    [ProvideProperty("IsAuthorize", typeof(Control))]
    public class AuthorizeProvider : Component, IExtenderProvider
    {

        #region 私有变量

        /// <summary>
        /// Maps each Control to its AuthorizeControlItem; entries are added only by
        /// EnsureAuthorizeControlItem, at most one per control.
        /// </summary>
        Hashtable items;

        private Form _parentForm;

        /// <summary>
        /// 框体
        /// </summary>
        [Description("DescriptionUrl"), Category("CategoryAuthorize")]
        public string Url { get; set; }

        /// <summary>
        /// 父窗体
        /// </summary>
        [Description("DescriptionUrl"), Category("CategoryAuthorize")]
        public Form ParentForm
        {
            get { return _parentForm; }
            // The Load handler is attached here, so the automatic check runs only for a form
            // assigned through this property.
            set
            {
                _parentForm = value;
                if (_parentForm != null)
                {
                    _parentForm.Load += new EventHandler(OnFormLoad);
                }
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Adds the provider to the designer's container; both constructors create the table before
        /// any Get or Set method can run.
        /// </summary>
        public AuthorizeProvider(IContainer container)
        {
            items = new Hashtable();
            container.Add(this);
        }
        public AuthorizeProvider()
        {
            items = new Hashtable();
        }
        #endregion

        #region 权限验证方法
        /// <summary>
        /// 加载控件权限
        /// </summary>
        public void Authorize()
        {
            foreach (object item in items.Values)
            {
                AuthorizeControlItem controlItem = (AuthorizeControlItem)item;
                if (controlItem.IsAuthorize)
                {
                    // An item's own Url wins when it is non-empty; otherwise the provider's Url is
                    // used. For example, item Url "" and provider Url "A" checks "A" with the
                    // item's ActionName.
                    string url = (!string.IsNullOrEmpty(controlItem.Url)) ? controlItem.Url : controlItem.AuthorizeProvider.Url;
                    bool rights = AuthManager.HasFunctionRight(url, controlItem.ActionName);
                    // Visible is set both ways: a denied control is hidden and an allowed one is
                    // shown, even if the designer had hidden it. Items with IsAuthorize false keep
                    // their Visible untouched.
                    controlItem.Control.Visible = rights;
                }
            }
        }
        #endregion

        private void OnFormLoad(object sender, EventArgs e)
        {
            Authorize();
        }

        #region 对UI控件拓展的属性方法
        /// <summary>
        /// 获取控件ActionName
        /// </summary>
        [Category("Authorize")]
        [Description("ActionName")]
        public string GetActionName(Control component)
        {
            return EnsureAuthorizeControlItem(component).ActionName;
        }
        /// <summary>
        /// 获取控件Url
        /// </summary>
        [Category("Authorize")]
        [Description("Url")]
        public string GetUrl(Control component)
        {
            return EnsureAuthorizeControlItem(component).Url;
        }
        /// <summary>
        /// 获取控件IsAuthorize
        /// </summary>
        [Category("Authorize")]
        [Description("IsAuthorize")]
        public bool GetIsAuthorize(Control component)
        {
            return EnsureAuthorizeControlItem(component).IsAuthorize;
        }

        /// <summary>
        /// 设置控件的ActionName属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="actionName"></param>
        public void SetActionName(Control component, string actionName)
        {
            AuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.ActionName = actionName;
        }

        /// <summary>
        /// 设置控件的Url属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="url"></param>
        public void SetUrl(Control component, string url)
        {
            AuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.Url = url;
        }
        /// <summary>
        /// 设置控件的IsAuthorize属性
        /// </summary>
        /// <param name="component"></param>
        /// <param name="isAuthorize"></param>
        public void SetIsAuthorize(Control component, bool isAuthorize)
        {
            AuthorizeControlItem controlItem = EnsureAuthorizeControlItem(component);
            controlItem.IsAuthorize = isAuthorize;
        }
        #endregion

        #region private methods
        /// <summary>
        /// The Hashtable indexer returns null for a missing key, which triggers creating and
        /// storing a new item, so every getter also registers the control. A null control throws
        /// ArgumentNullException.
        /// </summary>
        internal AuthorizeControlItem EnsureAuthorizeControlItem(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            AuthorizeControlItem controlItem = (AuthorizeControlItem)items[control];
            if (controlItem == null)
            {
                controlItem = new AuthorizeControlItem(this, control);
                items[control] = controlItem;
            }
            return controlItem;
        }

        #endregion
        #region IExtenderProvider 成员

        /// <summary>
        /// Any Control qualifies, so the three properties appear on every control of the form.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        #endregion
    }
}
