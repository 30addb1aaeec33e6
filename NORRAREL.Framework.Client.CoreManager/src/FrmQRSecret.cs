/*
 * Shows the staff QR-code confirmation page in an embedded Chromium browser and collects the
 * tokens that the page hands back through the shared LoginAuthInfo.AuthInfo object. While the form
 * is open it is subscribed to that object's OnCheck and OnCallBack events. The page's callback
 * copies the tokens into the public fields and hides the form, so the caller can still read them.
 * Check posts the current jwtToken to the configured check service and returns its result, or an
 * empty string.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class FrmQRSecret : FrmBase
    {
        /// <summary>
        /// 传递的Token值
        /// </summary>
        public string JwtToken;
        /// <summary>
        /// 敏感信息校验的Token
        /// </summary>
        public string JwtCheckToken;
        public string State;
        private ChromiumWebBrowser webBrowser;
        private string qrAddress = null;
        /// <summary>
        /// The login name is appended straight after "username=", so the configured SQRcode address
        /// must already supply the '?' or '&amp;' that comes before it.
        /// </summary>
        public FrmQRSecret()
        {
            InitializeComponent();
            //初始化地址
            qrAddress = ServiceConfigs.GetServiceElement("SQRcode").ServiceAddress + "username=" + AuthManager.AuthUserInfo.LoginName;
        }
        private  void FrmQRSecret_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            InitWebBrowser();
            this.Closed += FrmQRSecret_Closed;
        }

        /// <summary>
        /// AuthInfo outlives this form, so both handlers are detached here; otherwise a closed form
        /// would still be called back. The main frame's reference to this form is cleared as well.
        /// </summary>
        void FrmQRSecret_Closed(object sender, EventArgs e)
        {
            LoginAuthInfo.AuthInfo.OnCheck -= Check;
            LoginAuthInfo.AuthInfo.OnCallBack -= OnCallBack;
            FrmMainParent.GetFormQRSecret = null;
        }

        private void InitWebBrowser()
        {
            LoginAuthInfo.AuthInfo.OnCheck += Check;
            LoginAuthInfo.AuthInfo.OnCallBack += OnCallBack;
            webBrowser = new ChromiumWebBrowser(qrAddress);
            BindingOptions bindingOptions = new BindingOptions();
            bindingOptions.CamelCaseJavascriptNames = false;
            // Exposes the shared AuthInfo to page script as "SQRcode". Turning off camel-casing
            // keeps the .NET member names unchanged on the JavaScript side.
            webBrowser.RegisterAsyncJsObject("SQRcode", LoginAuthInfo.AuthInfo, bindingOptions);
            webBrowser.BackColor = Color.White;
            panelControlCode.Controls.Add(webBrowser);
        }

        /// <summary>
        /// The callback can arrive off the UI thread, so the work is marshalled through UIInvoke.
        /// The form is hidden rather than closed, so the token fields stay readable by whoever
        /// showed it.
        /// </summary>
        public void OnCallBack()
        {
            UIInvoke(() =>
            {
                JwtToken = LoginAuthInfo.AuthInfo.jwtToken;
                JwtCheckToken = LoginAuthInfo.AuthInfo.jwtCheckToken;
                State = LoginAuthInfo.AuthInfo.state;
                this.Hide();
            });
        }
        /// <summary>
        /// 检验异常值
        /// </summary>
        /// <returns></returns>
        public string Check()
        {
            // Returns an empty string when the check address or token is missing, when the status
            // is anything but "0", when Data is null (which falls through to the final return), or
            // when the request throws.
            try
            {
                string url = ServiceConfigs.GetServiceElement("SQRCheck").ServiceAddress;
                if(!string.IsNullOrEmpty(url))
                {
                    SQRRequestInfo request = new SQRRequestInfo
                    {
                        jzToken = LoginAuthInfo.AuthInfo.jwtToken
                    };
                    if (!string.IsNullOrEmpty(request.jzToken)) {
                        BodyResponse<SQRResponseInfo> value = EncryptHttpHelper.OpenHttpRequest<SQRResponseInfo, SQRRequestInfo>(url, request);
                        if (value != null && value.status != null && value.status == BaseConstants.HTTP_STATUS_OK) {
                            if (value.Data != null) {
                                return value.Data.result;
                            }
                        } else return "";
                    }
                }  
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return "";
            }
            return "";
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
