/*
 * Shows the number the code was sent to. On OK it checks the entered code with
 * WaybillNoBiz.CheckVerifyMsg and closes with DialogResult.OK only when the check returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 电子免验收订单确认：录入发到 tel 的验证码并提交
    /// </summary>
    public class FrmVerificationNew : FrmBase
    {
        internal readonly Label lblTel = new Label();
        internal readonly TextBox txtCode = new TextBox();
        internal readonly Button btnOK = new Button();

        public FrmVerificationNew(string tel)
        {
            this.Text = "短信验证";
            this.ClientSize = new Size(300, 100);
            this.StartPosition = FormStartPosition.CenterScreen;
            lblTel.SetBounds(10, 10, 280, 20);
            lblTel.Text = "验证码已发送至：" + tel;
            txtCode.SetBounds(10, 35, 180, 22);
            btnOK.SetBounds(200, 34, 90, 24);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            this.Controls.AddRange(new Control[] { lblTel, txtCode, btnOK });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new WaybillNoBiz is made on each click. When the check fails, this form shows no
            // message and stays open for another try.
            if (new WaybillNoBiz().CheckVerifyMsg(txtCode.Text.Trim()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
