/*
 * Adds the main window's header behaviour. Hovering the avatar picture creates or reuses one
 * profile popup, places it near the picture and shows it; leaving the picture only sets a flag on
 * that popup. Clicking the mail icon joins a configured base address to a fetched token, builds a
 * browser form from a plugin assembly by reflection and loads it as a view. GetEmailUrl asks the
 * same plugin for a base identity and sends an encrypted request for the mail address. Resizing
 * repaints the web panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.ServiceModel.Description;
using ICSharpCode.SharpZipLib.Zip;
using System.ServiceModel;
using ICSharpCode.SharpZipLib.GZip;
using Spring.Context.Support;

using DevExpress.XtraEditors;

using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using Dapper;
using System.Data.SQLite;

namespace NORRAREL.Framework.Client.CoreManager
{
    /** 
      * @Description: 新主页面
      */
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FrmNewMainBase : FrmMainBase
    {
        #region 事件

        #region 获取卓联邮件登录Url

        /// <summary>
        /// 功能描述：获取邮件Url
        /// </summary>
        private string GetEmailUrl()
        {
            try
            {
                // The plugin is located in the application base directory, so a missing file throws here and
                // the catch below returns null.
                Assembly pluginAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "CoreFrameworkPlugin.dll");
                Type tokenType = pluginAssembly.GetType("CoreFrameworkPlugin.LoginSsoToken");
                // getInstance is invoked as a public static method with no target and no
                // arguments, and the returned object is then asked for the identity keyed by
                // email.
                object tokenInstance = tokenType.InvokeMember("getInstance", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, null);
                var identity = tokenInstance.GetType().GetMethod("GetIdentity").Invoke(tokenInstance, new object[] { "email" }).ToString();
                string strUrl = identity + "ssoToken/getUrl";
                var response = NORRAREL.Framework.Client.Net.EncryptHttpHelper.OpenHttpRequest<EmailUrlResponseInfo, string>(strUrl, "");
                // No response, or any status other than 20000, gives null; only status 20000 with
                // non-null Data returns mailUrl.
                if (response == null || (response != null && response.status != "20000"))
                {
                    return null;

                }
                if (response.status == "20000")
                {
                    if (response.Data != null)
                    {
                        return response.Data.mailUrl;
                    }
                    return null;

                }

                return null;

            }
            catch (Exception ex)
            {
                // Failures go through the shared UI handler and the caller still gets null, so
                // callers must handle null rather than an exception.
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        #endregion

        
        #region 菜单栏

        /// <summary>
        /// 功能描述:鼠标进入之后操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHead_MouseEnter(object sender, EventArgs e)
        {
            try
            {

                // One popup is reused across hovers and rebuilt only after disposal, so the
                // head-image event and the timer handler are attached once per instance.
                if (userInfoForm == null || userInfoForm.IsDisposed)
                {
                    userInfoForm = new FrmUserInfo();
                    userInfoForm.UpdateHeadImg += new Action<string, Image>(UpdateHeadImg);
                    CoreTime.SystemTimer += userInfoForm.DoTimer;
                }
                // The position is the picture's offset in the form plus the form's screen
                // position, plus fixed shifts; a form at (200,100) with the picture at (10,5)
                // gives (280,145).
                int posy = this.picHead.Top + this.Top + 40;
                int posx = this.picHead.Left + this.Left + 70;
                // Cleared on every enter and set back to true by MouseLeave.
                userInfoForm.IsFMove = false;
                userInfoForm.SetUserData(new Point(posx, posy));
                userInfoForm.SetUserImage(this.picHead.BackgroundImage);
                userInfoForm.Show();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("鼠标进入方法抛异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 功能描述:鼠标移开之后操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHead_MouseLeave(object sender, EventArgs e)
        {
            // Leaving never closes the popup; it only sets the flag, and does nothing if no live
            // popup exists.
            if (userInfoForm != null && !userInfoForm.IsDisposed)
            {
                userInfoForm.IsFMove = true;
            }
        }

        #region 邮件展示

        /// <summary>
        /// 功能描述：获取卓联邮件展示界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picYJ_Click(object sender, EventArgs e)
        {
            try
            {
                string urladdress = ServiceConfigs.GetServiceElement("YjAndCslSso").ServiceAddress;
                string ssourl = GetServerHelper.GetYJToken();
                // A null or empty token skips loading, and nothing is shown to the user.
                if (!string.IsNullOrEmpty(ssourl))
                {
                    object[] parameters = new object[1];
                    parameters[0] = urladdress + ssourl;
                    Assembly pluginAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "CoreFrameworkPlugin.dll");

                    try
                    {
                        // The true argument makes the type lookup ignore case, the full address is
                        // the only constructor argument, and the as cast gives null if the object
                        // is not a FrmBase.
                        FrmBase frmPlugin = pluginAssembly.CreateInstance("CoreFrameworkPlugin.CefSharpForm", true, BindingFlags.Default, null, parameters, null, null) as FrmBase;
                        // LoadView receives the base address, not the token address.
                        LoadView(frmPlugin, Common.OperateMode.Query, urladdress);
                    }
                    catch (Exception ex)
                    {
                        // Plugin creation errors go to the UI handler, while earlier errors such
                        // as config or token lookup are only logged by the outer catch.
                        CommonUI.HandleUIException(ex);
                    }

                }


            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("邮件框架加载抛异常：" + ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// 显示界面大小随之变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewMainBase_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                // This runs on the UI thread, so each resize that is not minimized waits 100 ms
                // before the panel repaints.
                Thread.Sleep(100);
                this.panelWebcontrol.Refresh();
            }
        }
        #endregion
        #endregion

        #region 私有方法

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
