/*
 * Validates the goods and destination entries, works out the declared total from four count and
 * price pairs, and looks up a foreign waybill when the number box loses focus. The lookup either
 * fills the form through SetText or clears it and marks the bill as having no pickup record.
 * SetWayBillNo remembers the last number handled so that a repeated Leave does not query again,
 * and UpdateWaybillNoInfo holds the last bill returned so an unchanged number can reuse it.
 * ClearText resets all of this and keeps the sender or receiver boxes when their lock boxes are
 * checked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C5.CRM.Client.Service;
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.BaseConfig;
using C5.Common.Client;
using C5.Common;

namespace C5.Exp.Client.BillInput.UserControl
{
    public partial class UcInternationalInputBill : UcBaseControl
    {
        #region  验证


        /// <summary>
        /// 验证物品信息
        /// </summary>
        /// <returns></returns>
        private bool CheckGoosInfo()
        {
            //快速运送        
            if ((string)rgExpressType.EditValue == MessageData.Package && string.IsNullOrEmpty(txtWeight.Text))
            {
                // Weight is required only when the express type equals the Package value; other
                // types may leave it empty. The checks run in order and stop at the first failure,
                // with focus on the box that failed.
                SetMessage(MessageData.Must_InputWeight);
                txtWeight.Focus();
                return false;
            }

            // Count boxes are optional, but a filled count must be an integer; all four boxes
            // share one message.
            if (!string.IsNullOrEmpty(txtCountOne.Text) && !UtilityHelper.IsInt(txtCountOne.Text))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountOne.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(txtCountTwo.Text) && !UtilityHelper.IsInt(txtCountTwo.Text))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountTwo.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(txtCountThree.Text) && !UtilityHelper.IsInt(txtCountThree.Text))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountThree.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(txtCountFour.Text) && !UtilityHelper.IsInt(txtCountFour.Text))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountFour.Focus();
                return false;
            }
            // A weight, when given, must also be a non-zero number; this runs after the count
            // checks, so count errors show first.
            if (!CheckIsFloat(txtWeight))
            {
                SetMessage(MessageData.txtWeight_Error);
                this.txtWeight.Focus();
                return false;
            }
            // IsUsableJson returns error text, and a null or empty result means the remark passes.
            string errorMessage = UtilityHelper.IsUsableJson(txtRemark.Text);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                SetMessage("物品备注合法性校验失败，原因：" + errorMessage);
                this.txtRemark.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 验证目的机构
        /// </summary>
        /// <returns></returns>
        private bool CheckDesOrg()
        {
            if (string.IsNullOrEmpty(atxtDesOrg.Text))
            {
                SetMessage(MessageData.DesOrg_Null);
                atxtDesOrg.Focus();
                return false;
            }

            // Text alone is not enough: a typed name with a null Tag is rejected. ClearText nulls
            // the Tag, so a value has to be set in Tag again after each clear.
            if (atxtDesOrg.Tag == null)
            {
                SetMessage(MessageData.DesOrg_Error);
                atxtDesOrg.Focus();
                return false;
            }
            return true;
        }

         //检查一条字符串中是否含有中文字符
        private bool InputContainsChinese(string words)
        {
            string szWord;
            for (int i = 0; i < words.Length; i++)
            {
                szWord = words.Substring(i, 1);
                // Each character is encoded on its own in GB2312, and a two-byte result counts as
                // Chinese. For example, "A" gives 1 byte and "中" gives 2, so "A中" returns true. An
                // empty string returns false.
                if (Encoding.GetEncoding("gb2312").GetBytes(szWord).Length == 2)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 控件事件

        /// <summary>
        /// 总金额计算事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTotalAmt_Leave(object sender, EventArgs e)
        {
            // Empty boxes keep these zero defaults, so a missing count or price adds nothing to
            // the total.
            int goodOneCount = 0;
            int goodTwoCount = 0;
            int goodThreeCount = 0;
            int goodFourCount = 0;

            double goodOnePrice = 0.0;
            double goodTwoPrice = 0.0;
            double goodThreePrice = 0.0;
            double goodFourPrice = 0.0;
            try
            {
                // Convert throws on text that is not a number; the catch below reports it and
                // leaves txtTotalAmt unchanged.
                if (!string.IsNullOrEmpty(txtCountOne.Text))
                {
                    goodOneCount = Convert.ToInt32(txtCountOne.Text);
                }
                if (!string.IsNullOrEmpty(txtCountTwo.Text))
                {
                    goodTwoCount = Convert.ToInt32(txtCountTwo.Text);
                }
                if (!string.IsNullOrEmpty(txtCountThree.Text))
                {
                    goodThreeCount = Convert.ToInt32(txtCountThree.Text);
                }
                if (!string.IsNullOrEmpty(txtCountFour.Text))
                {
                    goodFourCount = Convert.ToInt32(txtCountFour.Text);
                }
                if (!string.IsNullOrEmpty(txtPriceOne.Text))
                {
                    goodOnePrice = Convert.ToDouble(txtPriceOne.Text);
                }
                if (!string.IsNullOrEmpty(txtPriceTwo.Text))
                {
                    goodTwoPrice = Convert.ToDouble(txtPriceTwo.Text);
                }
                if (!string.IsNullOrEmpty(txtPriceThree.Text))
                {
                    goodThreePrice = Convert.ToDouble(txtPriceThree.Text);
                }
                if (!string.IsNullOrEmpty(txtPriceFour.Text))
                {
                    goodFourPrice = Convert.ToDouble(txtPriceFour.Text);
                }
                // The format "0" rounds to a whole number. For example, a count of 2 at 10.4 plus
                // a count of 1 at 5 gives 20.8 + 5 = 25.8, shown as "26".
                txtTotalAmt.Text = ((goodOneCount * goodOnePrice) + (goodTwoCount * goodTwoPrice) + (goodThreeCount * goodThreePrice) + (goodFourCount * goodFourPrice)).ToString("0");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }


       

        /// <summary>
        /// 运单号Leave事件：自动带出相关运单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWaybillNo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtWaybillNo.Text))
            {
                return;
            }
            // Upper-casing makes the test case-insensitive, and "CN" may appear anywhere in the
            // text. On rejection the box is emptied, so the next Leave returns at the empty check
            // above.
            if (!txtWaybillNo.Text.ToUpper().Contains("CN"))
            {
                SetMessage("请填写开头的CN运单号！");
                txtWaybillNo.Text = null;
                txtWaybillNo.Focus();
                return;
            }
            // The raw text is compared with the stored value. In the no-pickup branch that value
            // is the trimmed upper-case form, so typing "cn..." again differs from the stored
            // "CN..." and runs the lookup a second time.
            if (SetWayBillNo == txtWaybillNo.Text)
            {
                return;
            }
            BarCodeType type;
            try
            {
                type = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);
                SetMessage(string.Empty);
            }
            catch (Exception ex)
            {
                // If the type cannot be read, the error is reported and no lookup runs.
                CommonUI.HandleUIException(ex);
                return;
            }

            try
            {
                // Only main, sub and backup numbers are looked up; any other type selects the text
                // again and shows an error.
                if (type == BarCodeType.单号 || type == BarCodeType.子单号 || type == BarCodeType.备用单号)
                {
                    BillInputDao dao = new BillInputDao();
                    string waybillno = txtWaybillNo.Text.ToUpper().Trim();
                    txtWaybillNo.BackColor = System.Drawing.Color.White;
                    string errorMsg = "";
                    WaybillInputInfo waybillInfo;
                    bool useCacheInfo = false;
                    bool bllInfoFromYDT = false;
                    // When the cached bill has the same number as the box, the service is not
                    // called. useCacheInfo tells SetText that the data came from the cache.
                    if (UpdateWaybillNoInfo != null && (UpdateWaybillNoInfo.WaybillNo == txtWaybillNo.Text))
                    {
                        waybillInfo = UpdateWaybillNoInfo;
                        useCacheInfo = true;
                    }
                    else
                    {
                        // The out argument replaces UpdateWaybillNoInfo on every service call, so
                        // the cache always holds the last lookup.
                        waybillInfo = dao.GetForeignServiceBillInfo(waybillno, out UpdateWaybillNoInfo, out errorMsg,segMentFlag,out bllInfoFromYDT);
                    }
                    // A bill that is returned with an empty number means there is no pickup
                    // record. A null result does not match here and goes to SetText instead.
                    if (waybillInfo != null && string.IsNullOrEmpty(waybillInfo.WaybillNo))
                    {
                        // ClearText sets SetWayBillNo to empty, so the number has to be stored
                        // again after it. Stored here, it stops the next Leave from querying
                        // again.
                        ClearText(false);
                        SetWayBillNo = txtWaybillNo.Text = waybillno;
                        UpdateWaybillNoInfo = null;
                        SetMessage(MessageData.No_LanShou);
                        IsLanShow = false;
                    }
                    else
                    {
                        SetText(waybillInfo, useCacheInfo,bllInfoFromYDT);
                        JumpBill();

                    }
                }
                else
                {
                    txtWaybillNo.Focus();
                    this.txtWaybillNo.SelectAll();
                    SetMessage(MessageData.Error_Bill);
                }
            }
            catch (Exception ex)
            {
                // Lookup and fill errors are shown as a notice box with only the exception
                // message, rather than going to the common UI handler.
                CommonUI.ShowNoticeMessageBox(ex.Message);
            }
        }


        #endregion
        #region 公共方法


        /// <summary>
        /// 设置界面提示信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetMessage(string msg)
        {
            SetMessage(msg, false);
        }
        /// <summary>
        /// A null or empty message does nothing, and the label is not cleared either. When isSound
        /// is false the message goes to a notice box and the label is emptied; when it is true only
        /// the label shows it.
        /// </summary>
        private void SetMessage(string msg, bool isSound)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                if (!isSound)
                {
                    CommonUI.ShowNoticeMessageBox(msg);
                    lblSuccessMsg.Text = "";
                    return;
                }
                lblSuccessMsg.Text = msg;
            }
        }


        private void ClearText()
        {
            ClearText(true);
        }

        private void ClearText(bool clearWaybillNo)
        {
            SetWayBillNo = string.Empty;
            IsLanShow = false;
            // Passing true enables the sender customer button and the sender name again, undoing
            // any lock set while a bill was being edited.
            SetIsDBillUpdate(true);
            if (clearWaybillNo)
            {
                txtWaybillNo.Text = string.Empty;
            }
            layoutControlGroup3.Enabled = true;
            atxtTakeUserName.Text = atxtTakeUserCode.Text = string.Empty;
            // The allowed date range is worked out again from the current system time on each
            // clear.
            InitTextBox();
            rgExpressType.SelectedIndex = 0;
            cbbForeignProduct.ItemIndex = 0;
            txtTotalAmt.Text = string.Empty;
            // A checked sender lock keeps every sender box for the next bill. The province code
            // and the city and county Tags are cleared only together with the sender text.
            if (!chkLockSend.Checked)
            {
                atxtSendPhone.Text = atxtSendTel.Text = atxtSendCounty.Text = atxtSendName.Text = atxtSendCustomerCode.Text = atxtSendCustomerName.Text = atxtSendCounty.Text = atxtSendAddress.Text = atxtSendStationCode.Text = atxtSendCity.Text = atxtSendProv.Text = string.Empty;
                atxtSendCounty.Tag = atxtSendCity.Tag = SendProvinceCode = null;
                btnSelectSendCustomer.Enabled = true;
            }
            if (!chkLockReceive.Checked)
            {
                // The destination org is cleared here together with its Tag, so CheckDesOrg fails
                // until a new destination is chosen.
                atxtReceivePhone.Text = atxtReceiveTel.Text = atxtReceiveCity.Text = atxtReceiveCusCode.Text = atxtReceiveCounty.Text = atxtReceiveName.Text = atxtReceiveCustomerName.Text = atxtReceiveZipCode.Text = atxtReceiveCountry.Text = atxtReceiveCounty.Text = atxtReceiveAddress.Text = atxtReceiveProvice.Text = atxtDesOrg.Text = null;

                atxtDesOrg.Tag = atxtReceiveCity.Tag = atxtReceiveCounty.Tag = atxtReceiveProvice.Tag = atxtReceiveCountry.Tag = null;
            }
            // Goods lines, weight, remark and dimensions are cleared whatever the lock boxes say.
            txtWeight.Text = txtRemark.Text = txtContentOne.Text = txtCountOne.Text = txtPriceOne.Text = txtContentTwo.Text = txtCountTwo.Text = txtPriceTwo.Text = txtContentThree.Text = txtPriceThree.Text = txtCountThree.Text = txtContentFour.Text = txtPriceFour.Text = txtCountFour.Text = txtLong.Text = txtWidth.Text = txtHeight.Text = null;
        }


        /// <summary>
        /// 设置是否实单更新
        /// </summary>
        /// <param name="isDBillUpdate"></param>
        private void SetIsDBillUpdate(bool isDBillUpdate)
        {
            // One flag drives both controls; false stops the sender customer from being changed.
            btnSelectSendCustomer.Enabled = isDBillUpdate;
            atxtSendName.Enabled = isDBillUpdate;
        }
        #endregion


    }
}
