/*
 * Loads the station's two automatic stock-booking day counts from the parameter service into the
 * panel and saves edited values back. Loading looks the station up by the code in BaseSettings.
 * The check box decides whether the two day boxes can be edited. Saving validates both values,
 * then sends them with the station code, user code and network card MAC through the same client
 * service. Both load and save skip the service call when no station code is set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    public partial class UcSystemConfig : UserControl
    {
        public UcSystemConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the station code is empty this returns before any service call, so both boxes keep
        /// their design-time value of 90.
        /// </summary>
        private void UcSystemDbConfig_Load(object sender, EventArgs e)
        {
            Security.Model.ScParamDetail scParamDetail = new Security.Model.ScParamDetail();
            scParamDetail.Station_code = BaseSettings.Instance().GetString("Station_code");
            if (String.IsNullOrEmpty(BaseSettings.Instance().GetString("Station_code")))
            {
                return;
            }
            Security.Model.ScParamDetailReq req = new Security.Model.ScParamDetailReq() { ParamDetail = scParamDetail };
            Security.ClientService.ScParamDetailClientService client = new Security.ClientService.ScParamDetailClientService();
            Security.Model.ScParamDetailResp resp = client.GetParamDetail(req);
            // If the response holds no detail, the boxes keep whatever they already show.
            if (resp.ScParamDetails!=null)
            {
                txtBillingDays.Text=resp.ScParamDetails.Day_billing.ToString();
                txtDeliveryDays.Text=resp.ScParamDetails.Day_delivery.ToString();
            }
           
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string strBillingDays = txtBillingDays.Text.Trim();
                string strDeliveryDays = txtDeliveryDays.Text.Trim();
                // The fields are checked in order, billing then delivery. The first failure shows
                // a notice tied to that box and stops the save. Bounds are inclusive: 30 and 360
                // pass, 29 and 361 fail, and text such as "9a" fails parsing.
                int billingDays;
                
                //数据检查
                if (!int.TryParse(strBillingDays, out billingDays))
                {
                    CommonUI.ShowNoticeMessageBox("直接记账后（天）必须为数字格式！", txtBillingDays);
                    return;
                }
                if (billingDays>360||billingDays<30)
                {
                    CommonUI.ShowNoticeMessageBox("直接记账后（天）限制在30至360之间！", txtBillingDays);
                    return;
                }

                int deliveryDays;
                if (!int.TryParse(strDeliveryDays, out deliveryDays))
                {
                    CommonUI.ShowNoticeMessageBox("有POD签收后（天）必须为数字格式！", txtDeliveryDays);
                    return;
                }
                if (deliveryDays > 360 || deliveryDays < 30)
                {
                    CommonUI.ShowNoticeMessageBox("有POD签收后（天）限制在30至360之间！", txtDeliveryDays);
                    return;
                }

                Security.Model.ScParamDetail scParamDetail = new Security.Model.ScParamDetail()
                {
                    Station_code = BaseSettings.Instance().GetString("Station_code"),
                    Day_billing = billingDays,
                    Day_delivery= deliveryDays,
                    Modify_user_code = BaseSettings.Instance().GetString( "User_code"),
                    Mac_address = ComputerHelper.GetNetCardMac()
                };

                // This check runs after the model is built, yet an empty station code still stops
                // the save before the request is sent.
                if (String.IsNullOrEmpty(BaseSettings.Instance().GetString("Station_code")))
                {
                    CommonUI.ShowNoticeMessageBox("请求参数中无权限编码！");
                    return;
                }

                Security.Model.ScParamDetailReq req = new Security.Model.ScParamDetailReq() { ParamDetail = scParamDetail };
                Security.ClientService.ScParamDetailClientService client = new Security.ClientService.ScParamDetailClientService();
                Security.Model.ScParamDetailResp resp = client.SaveParamDetail(req);
                // Only a response code of "1" gives a confirmation; any other code ends without a
                // message.
                if ("1".Equals(resp.RespCode))
                {
                    CommonUI.ShowNoticeMessageBox("保存成功！");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the settings lookup, the MAC lookup or the service call go to
                // the shared UI handler instead of leaving the click event.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Checking the box disables both day boxes and clearing it enables them. The designer
        /// starts it checked, so the values stay read-only until it is cleared.
        /// </summary>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            txtBillingDays.Enabled = !chkLock.Checked;
            txtDeliveryDays.Enabled = !chkLock.Checked;
        }
    }
}
