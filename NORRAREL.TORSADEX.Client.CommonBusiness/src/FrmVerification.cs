/*
 * Takes an SMS code and sends it, inside IssueExpressInfo, to
 * IssueExepressClientHelper.CheckSmsCode. On success it keeps the returned full mobile numbers in
 * MobileList and closes with DialogResult.OK. Callers must set IssueExpressInfo before the button
 * is pressed. They should set IssueMobileInfo before the form loads so the label can show the
 * number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 获取完整手机号的短信验证：录入发到登录人手机的验证码，验证通过后 MobileList 为完整号码
    /// </summary>
    public class FrmVerification : FrmBase
    {
        internal readonly Label lblMobile = new Label();
        internal readonly TextBox txtCode = new TextBox();
        internal readonly Button btnOK = new Button();

        public IssueMobileInfo IssueMobileInfo { get; set; }

        public List<string> MobileList { get; set; }

        public IssueExpressInfo IssueExpressInfo { get; set; }

        public FrmVerification()
        {
            this.Text = "短信验证";
            this.ClientSize = new Size(300, 100);
            this.StartPosition = FormStartPosition.CenterScreen;
            lblMobile.SetBounds(10, 10, 280, 20);
            txtCode.SetBounds(10, 35, 180, 22);
            btnOK.SetBounds(200, 34, 90, 24);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            this.Controls.AddRange(new Control[] { lblMobile, txtCode, btnOK });
            // The label is filled in on Load, not in the constructor, because IssueMobileInfo is
            // assigned after construction. When it is null, the label shows no number.
            this.Load += (s, e) => lblMobile.Text = "验证码已发送至：" + (IssueMobileInfo != null ? IssueMobileInfo.UserMobile : "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                CommonUI.ShowMessageBox("请录入验证码！");
                return;
            }
            // The code is written into the caller's own IssueExpressInfo object, so the caller
            // sees the last code entered.
            IssueExpressInfo.SmsCode = txtCode.Text.Trim();
            IssueMobileInfo result = IssueExepressClientHelper.CheckSmsCode(IssueExpressInfo);
            // Success means a non-null MobileList. Failing that, the service message is shown if
            // there is one. If the result is null, or has neither, nothing is shown and the form
            // stays open.
            if (result != null && result.MobileList != null)
            {
                MobileList = result.MobileList;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (result != null && !string.IsNullOrEmpty(result.Message))
            {
                CommonUI.ShowMessageBox(result.Message);
            }
        }
    }
}
