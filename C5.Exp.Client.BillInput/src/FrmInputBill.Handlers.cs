/*
 * The waybill entry form's handlers and helpers that its designer wires or its code calls and that
 * no other piece holds: clearing the sender or receiver block, matching the destination station
 * from the receiver address, the Enter-key focus chain, the message line, the SMS flag, the
 * time-limit check of a bill before it is saved, and loading a bill chosen on the query tab into
 * the entry tab. They follow their twins in UcInternationalInputBill and UcBillImport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C5.CRM.Service.Contract.IService;
using C5.CRM.Service.Contract.Model;
using C5.Common;
using C5.Common.Client;
using C5.Mdm.Client.Service;
using C5.Exp.Service.Contract;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill
    {
        /// <summary>
        /// 清除寄件人信息
        /// </summary>
        private void btnClearSendUserInfo_Click(object sender, EventArgs e)
        {
            // Empties every sender text box in one chained assignment, including the sender
            // customer code and name, so no field keeps the previous sender's value.
            atxtSendProv.Text = atxtSendCity.Text = atxtSendTel.Text = atxtSendPhone.Text =
                atxtSendCounty.Text = atxtSendName.Text = atxtSendCustomerCode.Text =
                atxtSendCustomerName.Text = atxtSendAddress.Text = atxtSendStationCode.Text = string.Empty;
            // The city and county boxes keep their selected codes in Tag, and SendProvinceCode
            // keeps the province code, so these are reset with the text to keep codes and text in
            // step.
            atxtSendCity.Tag = atxtSendCounty.Tag = SendProvinceCode = null;
            // Focus returns to the sender phone, the same field JumpSendUser lands on when the
            // sender is not locked.
            atxtSendPhone.Focus();
        }

        /// <summary>
        /// 清除收件人信息
        /// </summary>
        private void btnClearReceiveUserInfo_Click(object sender, EventArgs e)
        {
            // The receiver block also clears the destination station text, because
            // btnSearchDesCode_Click fills that station from the receiver address.
            atxtReceiveTel.Text = atxtReceivePhone.Text = atxtReceiveCity.Text = atxtReceiveCounty.Text =
                atxtReceiveName.Text = atxtReceiveCustomerName.Text = atxtReceiveAddress.Text = atxtDesOrg.Text = string.Empty;
            // atxtDesOrg.Tag holds the chosen station code, so no destination counts as chosen
            // until a new match or pick sets it again.
            atxtDesOrg.Tag = atxtReceiveCity.Tag = atxtReceiveCounty.Tag = ReceiveProvinceCode = null;
            atxtReceivePhone.Focus();
        }

        /// <summary>
        /// 网点及OD规则查询：按收件地址匹配目的网点
        /// </summary>
        private void btnSearchDesCode_Click(object sender, EventArgs e)
        {
            AcceptStationInfo acceptStationInfo = null;
            // The address is recorded as last searched before any early return, so
            // atxtReceiveAddress_Leave skips a new search while the text is unchanged, even if
            // this lookup was skipped or failed.
            ProvReceiveAddress = atxtReceiveAddress.Text;
            // Matching runs only when gisPostGisService equals 1; any other value leaves the
            // destination untouched and shows no message.
            if (gisPostGisService != 1)
            {
                return;
            }
            if (string.IsNullOrEmpty(atxtReceiveCity.Text))
            {
                SetMessage(MessageData.ReceiveCity_Null);
                atxtReceiveCity.Focus();
                return;
            }
            // IsUsableName returns an error text or an empty string; a non-empty result is shown
            // and stops the lookup.
            string checkMessage = UtilityHelper.IsUsableName(atxtReceiveCity.Text);
            if (!string.IsNullOrEmpty(checkMessage))
            {
                SetMessage(checkMessage);
                atxtReceiveCity.Focus();
                return;
            }
            string provinceName = "";
            // If no province row is found for ReceiveProvinceCode, the name stays empty and the
            // query uses only city, county and address.
            DataRow provRow = DistrictService.FindProvinceName(ReceiveProvinceCode);
            if (provRow != null)
            {
                provinceName = provRow["Name"] as string;
            }
            // The query joins province name and the trimmed city, county and address with no
            // separators; e.g. province "A", city "B ", county "C", address " D1" gives
            // address=ABCD1.
            string baiduUrl = "http://api.map.baidu.com/geocoder?address=" + provinceName + atxtReceiveCity.Text.Trim() + atxtReceiveCounty.Text.Trim() + atxtReceiveAddress.Text.Trim() + "&output=json&key=";
            try
            {
                // The CRM service is given the query string and a key and returns station info
                // whose Extend3 is used below as the station code.
                acceptStationInfo = ServiceInvoker.Invoke<IJingangOrderService, AcceptStationInfo>(v => v.GetIsPostGis(baiduUrl, "YOUR_MAP_API_KEY"), ModuleName.CRM);
            }
            catch (Exception ex)
            {
                // A failed call is only logged; acceptStationInfo stays null, so the flow falls
                // through to the failure message.
                ExceptionHelper.HandleException(ex, PolicyEmnu.LogOnly);
            }
            if (acceptStationInfo != null && !string.IsNullOrEmpty(acceptStationInfo.Extend3))
            {
                // The code from Extend3 must also exist in the org data; a code with no org row is
                // treated the same as no match.
                DataRowView orgInfo = OrgDataService.FindOrgByCode(acceptStationInfo.Extend3);
                if (orgInfo != null)
                {
                    SetTriggersState(false);
                    // Text is written before Tag because atxtDesOrg_TextChanged clears the Tag on
                    // each text change; writing the Tag first could lose it.
                    atxtDesOrg.Text = orgInfo[OrgInfo.OrgName] as string;
                    atxtDesOrg.Tag = acceptStationInfo.Extend3;
                    SetDesOrgPower(orgInfo);
                    // Set only on this success path; this method does not reset it when matching
                    // fails.
                    IsPostGisSuccess = true;
                    SetTriggersState(true);
                    return;
                }
            }
            // No result, an empty Extend3 or an unknown org code all end here, and the
            // one-argument SetMessage shows it as a dialog.
            SetMessage("匹配给点网点失败");
        }

        private void btnSearchDesCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtTransportAmt.Focus();
            }
        }

        /// <summary>
        /// 目的网点改动后，须重新选取
        /// </summary>
        private void atxtDesOrg_TextChanged(object sender, EventArgs e)
        {
            // Any change to the station text, typed or set by code, drops the stored code, so
            // edited text never keeps an old station code.
            atxtDesOrg.Tag = null;
        }

        /// <summary>
        /// 收件地址改动后离开时，按新地址匹配目的网点
        /// </summary>
        private void atxtReceiveAddress_Leave(object sender, EventArgs e)
        {
            // Compares with the address recorded by the last lookup, so leaving the box without
            // changing the address triggers no new request.
            if (ProvReceiveAddress == atxtReceiveAddress.Text)
            {
                return;
            }
            // Only addresses longer than two characters start a lookup; "AB" does not, "ABC" does.
            if (!string.IsNullOrEmpty(atxtReceiveAddress.Text) && atxtReceiveAddress.Text.Length > 2)
            {
                btnSearchDesCode_Click(null, new EventArgs());
            }
        }

        /// <summary>
        /// 揽件员编码改动后，姓名须重新带出
        /// </summary>
        private void atxtTakeUserCode_TextChanged(object sender, EventArgs e)
        {
            // The name is emptied so it never shows the name of a previous code;
            // txtWaybillNo_KeyDown uses an empty name to send focus back to the code.
            atxtTakeUserName.Text = string.Empty;
        }

        private void rgExpressType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                JumptxtToPay();
            }
        }

        private void txtServiceAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                JumpSendUser();
            }
        }

        /// <summary>
        /// 运单号回车：重新查询并跳到下一栏
        /// </summary>
        private void txtWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SetWayBillNo is reset before focus moves on.
                SetWayBillNo = "";
                // Without a collector name, focus goes to the collector code instead of the sender
                // block.
                if (string.IsNullOrEmpty(atxtTakeUserName.Text))
                {
                    atxtTakeUserCode.Focus();
                    return;
                }
                JumpSendUser();
            }
        }

        private void txtCountOne_Leave(object sender, EventArgs e)
        {
            CheckCount(txtCountOne);
        }

        private void txtCountTwo_Leave(object sender, EventArgs e)
        {
            CheckCount(txtCountTwo);
        }

        private void txtCountThree_Leave(object sender, EventArgs e)
        {
            CheckCount(txtCountThree);
        }

        private void txtCountFour_Leave(object sender, EventArgs e)
        {
            CheckCount(txtCountFour);
        }

        /// <summary>
        /// 件数须为整数
        /// </summary>
        private void CheckCount(DevExpress.XtraEditors.TextEdit textEdit)
        {
            // An empty count is allowed; only non-empty text that is not an integer is reported,
            // and focus is put back on that box.
            if (!string.IsNullOrEmpty(textEdit.Text) && !UtilityHelper.IsInt(textEdit.Text))
            {
                SetMessage(MessageData.txtCount_Error);
                textEdit.Focus();
            }
        }

        /// <summary>
        /// 设置界面提示信息：成功信息显示在提示栏，其他弹窗提示
        /// </summary>
        private void SetMessage(string msg)
        {
            // The one-argument form always passes false, so every message through it is shown as a
            // dialog.
            SetMessage(msg, false);
        }

        private void SetMessage(string msg, bool isSound)
        {
            // An empty message just clears the status line.
            if (string.IsNullOrEmpty(msg))
            {
                lblSuccessMsg.Text = string.Empty;
                return;
            }
            // With isSound false the message is a modal notice and the status line is cleared so
            // an older success text does not stay beside it; with true it is written to the status
            // line only.
            if (!isSound)
            {
                CommonUI.ShowNoticeMessageBox(msg);
                lblSuccessMsg.Text = string.Empty;
                return;
            }
            lblSuccessMsg.Text = msg;
        }

        /// <summary>
        /// 揽件后跳转
        /// </summary>
        private void JumpBill()
        {
            // Focus goes to the first empty of waybill number and collector code; when both are
            // filled it enters the payment chain.
            if (string.IsNullOrEmpty(txtWaybillNo.Text))
            {
                txtWaybillNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(atxtTakeUserCode.Text))
            {
                atxtTakeUserCode.Focus();
                return;
            }
            JumptxtToPay();
        }

        /// <summary>
        /// 跳到到付款，不可录时跳到代收
        /// </summary>
        private void JumptxtToPay()
        {
            // The chain runs to-pay amount, then collection amount, then sender or receiver phone,
            // skipping each disabled box; SelectAll lets typing replace the shown amount.
            if (txtToPaymentAmt.Enabled)
            {
                txtToPaymentAmt.Focus();
                txtToPaymentAmt.SelectAll();
                return;
            }
            JumpTxtCollection();
        }

        /// <summary>
        /// 跳到代收金额，不可录时跳到寄件人
        /// </summary>
        private void JumpTxtCollection()
        {
            if (txtCollectionAmt.Enabled)
            {
                txtCollectionAmt.Focus();
                txtCollectionAmt.SelectAll();
                return;
            }
            JumpSendUser();
        }

        /// <summary>
        /// 跳到寄件人，寄件人锁定时跳到收件人
        /// </summary>
        private void JumpSendUser()
        {
            // When the sender is locked its fields are kept, so focus skips straight to the
            // receiver phone.
            if (chkLockSend.Checked)
            {
                atxtReceivePhone.Focus();
                return;
            }
            atxtSendPhone.Focus();
        }

        /// <summary>
        /// 设置是否实单更新：实单更新时不能改寄件客户
        /// </summary>
        private void SetIsDBillUpdate(bool isDBillUpdate)
        {
            // The same flag is stored and used to enable the controls, so passing false locks both
            // the sender customer button and the sender name.
            IsNotDBillUpdateWaybillNo = isDBillUpdate;
            btnSelectSendCustomer.Enabled = isDBillUpdate;
            atxtSendName.Enabled = isDBillUpdate;
        }

        /// <summary>
        /// 短信标识：揽收、派送、签收三项按位组合（IsSendMsg）
        /// </summary>
        private string GetSendMsgFlag()
        {
            // Starts from DotSendMsg and ORs in one bit for each checked box; the combined number
            // is returned as a decimal string.
            int flag = (int)IsSendMsg.DotSendMsg;
            if (chkSendQianShouMsg.Checked)
            {
                flag |= (int)IsSendMsg.SendQianShouMsg;
            }
            if (chkSendPaiSongMsg.Checked)
            {
                flag |= (int)IsSendMsg.SendPaiSongMsg;
            }
            if (chkSendLanShouMsg.Checked)
            {
                flag |= (int)IsSendMsg.SendLanShouMsg;
            }
            return flag.ToString();
        }

        /// <summary>
        /// 判断是否可以录入至付和保价：R 开头的单号须在录入时效内
        /// </summary>
        private bool IsCanInputPayAndKeep(WaybillInputInfo billInfo)
        {
            // Only numbers starting with "R" are checked; all others pass at once.
            if (!billInfo.WaybillNo.StartsWith("R"))
            {
                return true;
            }
            // Uses the time-out rows for the user's station and the bill barcode type; with none,
            // the Exp_UnPaymentTimeout setting, default 1 day, is the limit.
            IList<TimeOutInfo> timeOutInfos = TimeOutInputDao.CheckIsTimeOutTable(AuthManager.AuthUserInfo.StationId, ((int)C5.Mdm.Service.Contract.BarCodeType.CodeBill).ToString());
            if (timeOutInfos != null && timeOutInfos.Count > 0)
            {
                foreach (TimeOutInfo info in timeOutInfos)
                {
                    // Elapsed hours are days times 24 plus hours, minutes dropped: 1 day 23 h 59
                    // min gives 47, under a 2-day limit of 48 but over a 1-day limit of 24.
                    TimeSpan ts = CoreTime.SystemTime - DateTime.Parse(billInfo.SendTime);
                    // A row with more than 7 days blocks regardless of elapsed time, and the first
                    // blocking row ends the check with a message.
                    if (Convert.ToInt32(info.TimeOutDays) > 7 || ts.Days * 24 + ts.Hours >= Convert.ToInt32(info.TimeOutDays) * 24)
                    {
                        SetMessage(MessageData.TimeOut_Input + billInfo.WaybillNo);
                        return false;
                    }
                }
            }
            else
            {
                TimeSpan ts = CoreTime.SystemTime - DateTime.Parse(billInfo.SendTime);
                if (ts.Days * 24 + ts.Hours >= SystemData.GetIntValue("Exp_UnPaymentTimeout", 1) * 24)
                {
                    SetMessage(MessageData.TimeOut_Input + billInfo.WaybillNo);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 选取运单页选中运单后，载入录入页修改
        /// </summary>
        private void ucSelectServiceBill1_DoUpdateLoadBill(WaybillInputInfo inputInfo)
        {
            if (inputInfo == null)
            {
                return;
            }
            // Switches to the entry tab, keeps the bill as UpdateWaybillNoInfo, fills the form
            // through SetText, then JumpBill puts focus on the first empty key field.
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            UpdateWaybillNoInfo = inputInfo;
            txtWaybillNo.Text = inputInfo.WaybillNo;
            SetText(inputInfo, true);
            JumpBill();
        }
    }
}
