/*
 * Gives one waybill text box and two buttons that subscribe to, or cancel, tracking for that
 * waybill through SubscribeHelper. Each outcome is shown in a success alert or an error box. The
 * one-argument constructor runs the layout constructor first and then fills in the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 运单订阅：订阅或取消订阅运单的轨迹
    /// </summary>
    public class FrmCommonWaybillNoSub : FrmBase
    {
        internal readonly TextBox txtWaybillNo = new TextBox();
        internal readonly Button btnSubscribe = new Button();
        internal readonly Button btnCancel = new Button();

        public FrmCommonWaybillNoSub()
        {
            this.Text = "运单订阅";
            this.ClientSize = new Size(330, 80);
            this.StartPosition = FormStartPosition.CenterScreen;
            txtWaybillNo.SetBounds(10, 12, 310, 22);
            btnSubscribe.SetBounds(150, 44, 80, 26);
            btnSubscribe.Text = "订阅";
            btnSubscribe.Click += btnSubscribe_Click;
            btnCancel.SetBounds(240, 44, 80, 26);
            btnCancel.Text = "取消订阅";
            btnCancel.Click += btnCancel_Click;
            this.Controls.AddRange(new Control[] { txtWaybillNo, btnSubscribe, btnCancel });
        }

        public FrmCommonWaybillNoSub(string billNo) : this()
        {
            txtWaybillNo.Text = billNo;
        }

        private void btnSubscribe_Click(object sender, EventArgs e)
        {
            // The untrimmed text is passed with an empty second argument. A null or empty return
            // means success, and any other string is the error text shown as it is. The success
            // alert shows the trimmed number.
            string error = SubscribeHelper.SubscribeWaybillNo(txtWaybillNo.Text, "");
            if (string.IsNullOrEmpty(error))
            {
                CommonUI.ShowAlertSurcess(this, "快件单:" + txtWaybillNo.Text.Trim() + ",订阅成功");
            }
            else
            {
                CommonUI.ShowErrorMessageBox(error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling sends the trimmed number and gets back only true or false. The failure
            // message is therefore built here rather than taken from the helper.
            if (SubscribeHelper.CancelSubscribe(txtWaybillNo.Text.Trim()))
            {
                CommonUI.ShowAlertSurcess(this, "快件单:" + txtWaybillNo.Text.Trim() + ",取消订阅成功");
            }
            else
            {
                CommonUI.ShowErrorMessageBox("快件单:" + txtWaybillNo.Text.Trim() + ",取消订阅失败!");
            }
        }
    }
}
