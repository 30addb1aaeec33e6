/*
 * Validates and saves the waybill form: a chain of private checks reads the editor controls, and
 * the save handler then either inserts a new waybill or updates the one held in
 * UpdateWaybillNoInfo. Every check follows one pattern: on the first failed rule it calls
 * SetMessage, usually moves focus to the offending control, and returns false, so callers stop at
 * the first problem. The checks share form state: the text and Tag of the editors, the CanPostPay
 * and CanCollection flags, GetAmountLimit, and the fields isCanUpdateInsured and
 * UpdateWaybillNoInfo. btnSave_Click runs the validation before GetText builds the
 * WaybillInputInfo. After a successful insert or update, the form is cleared and the update state
 * is reset. Only an insert increments the on-screen count.
 */
#region


using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C5.Common.Client;
using C5.Exp.Client.BillInput;
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using NORRAREL.Framework.Client.CoreManager;
using CoreTime = NORRAREL.Framework.Client.CoreManager.CoreTime;

#endregion

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill : FrmBase
    {
        /// <summary>
        /// 判断最低取件费
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckLeastCollectionFee()
        {

            // Compares the to-pay amount against the integer setting
            // "ExpValuationSupportMinMoney". Empty text passes. Non-numeric text makes float.Parse
            // throw instead of returning false. For example, with the setting at 200, an amount of
            // 150 fails and 200 passes, because the test is strictly less-than.
            if ((!string.IsNullOrEmpty(txtToPaymentAmt.Text)) &&
                 (float.Parse(txtToPaymentAmt.Text) < SystemData.GetIntValue("ExpValuationSupportMinMoney", 0)))
            {
                // The setting is read a second time to build the message, so the message shows the
                // same threshold that was compared.
                SetMessage("预约取件的物品价值达到或者超过" + SystemData.GetIntValue("ExpValuationSupportMinMoney", 0) + "元时，才可以按客户需求免费提供绳网保险服务！");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 判断最低到付费
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckLeastCodFee()
        {

            // Same pattern as the check above, but it tests the collection amount against
            // "ExpValuationSupportMinMoney1", read with 3 as its second argument. For example,
            // with the setting at 3, an amount of 2.5 fails and 3 passes.
            if ((!string.IsNullOrEmpty(txtCollectionAmt.Text)) &&
                 (float.Parse(txtCollectionAmt.Text) < SystemData.GetIntValue("ExpValuationSupportMinMoney1", 3)))
            {
                SetMessage("该单不足" + SystemData.GetIntValue("ExpValuationSupportMinMoney1", 3) + "元,不能进行代收货款的业务操作!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查文本框输入是否为数字
        /// </summary>
        /// <param name="textEdit"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckIsFloat(TextEdit textEdit)
        {
            // Empty text counts as valid, so optional numeric fields pass this check. Non-empty
            // text is valid only if UtilityHelper.IsFloatAndNotZero accepts it. Callers that need
            // a value must test for emptiness themselves.
            if ((!string.IsNullOrEmpty(textEdit.Text)) && (!(UtilityHelper.IsFloatAndNotZero(textEdit.Text))))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查短信手机号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckMobilePhoneMsg()
        {
            // Each of the three SMS options needs the receiver phone to be filled. The options are
            // tested in order, so only the first option that fails reports a message.
            if (chkSendLanShouMsg.Checked && string.IsNullOrEmpty(atxtReceivePhone.Text))
            {
                SetMessage(MessageData.Msg_LanShou_MobiePhone_Null);
                atxtReceivePhone.Focus();
                return false;
            }

            if (chkSendPaiSongMsg.Checked && string.IsNullOrEmpty(atxtReceivePhone.Text))
            {
                SetMessage(MessageData.Msg_PaiSong_MobiePhone_Null);
                atxtSendPhone.Focus();
                return false;
            }
            if (chkSendQianShouMsg.Checked && string.IsNullOrEmpty(atxtReceivePhone.Text))
            {
                SetMessage(MessageData.Msg_Qianshou_MobiePhone_Null);
                atxtSendPhone.Focus();
                return false;
            }

            return true;

        }
        /// <summary>
        /// 检查费用信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckFee()
        {
            // Each fee must pass CheckIsFloat and be at most 8 characters long. For example,
            // "123456789" fails on length alone. Support, service and transport fees are checked
            // in that order.
            if ((!CheckIsFloat(txtSupportAmt)) || (txtSupportAmt.Text.Length > 8))
            {
                SetMessage(MessageData.txtSupportFee_Error);
                txtSupportAmt.Focus();
                return false;
            }

            if ((!CheckIsFloat(txtServiceAmt)) || (txtServiceAmt.Text.Length > 8))
            {
                SetMessage(MessageData.txtServiceFee_Error);
                txtServiceAmt.Focus();
                return false;
            }

            if ((!CheckIsFloat(txtTransportAmt)) || (txtTransportAmt.Text.Length > 8))
            {
                SetMessage(MessageData.txtTransFee_Error);
                txtTransportAmt.Focus();
                return false;
            }

            #region 检查保价费
            // The declared-value rules apply only when a support amount was entered. The numeric
            // conversion here relies on the CheckIsFloat test above having already rejected
            // non-numeric text.
            if (!string.IsNullOrEmpty(txtSupportAmt.Text.Trim()))
            {
                // The accepted range is 100 to 30000, both ends included. For example, 50 and
                // 30000.5 are rejected, while 100 and 30000 pass.
                if ((Convert.ToDouble(txtSupportAmt.Text) < 100) || (Convert.ToDouble(txtSupportAmt.Text) > 30000))
                {
                    SetMessage(MessageData.SupportAmt_Too_High);
                    txtSupportAmt.Focus();
                    return false;
                }

                // A declared value needs at least one of the four goods-content boxes to be
                // filled.
                if (string.IsNullOrEmpty(txtContentOne.Text) && string.IsNullOrEmpty(txtContentTwo.Text) &&
                    string.IsNullOrEmpty(txtContentThree.Text) && string.IsNullOrEmpty(txtContentFour.Text))
                {
                    SetMessage(MessageData.SupportAmt_MustInput_Goods);
                    txtContentOne.Focus();
                    return false;
                }

            }
            #endregion

            return true;
        }

        /// <summary>
        /// 检查快递类型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckBillType()
        {
            // A blank or whitespace-only waybill number stops the check before the barcode type is
            // read.
            if (string.IsNullOrEmpty(txtWaybillNo.Text.Trim()))
            {
                SetMessage(MessageData.NoInput_Bill);
                txtWaybillNo.Focus();
                return false;
            }
            // Writes the normalized number back into the box, so later checks and GetText see the
            // upper-cased, trimmed value.
            txtWaybillNo.Text = txtWaybillNo.Text.ToUpper().Trim();
            // The result depends on the barcode type. Numbers of type NoType pass with no further
            // checks, DBill and MHBill run their own checks, and every other type falls through to
            // Error_Bill below.
            switch (BarcodeHelper.GetBarCodeType(txtWaybillNo.Text))
            {
                case BarCodeType.NoType:
                    return true;
                case BarCodeType.DBill:
                    // Numbers starting with "90" must have collection ticked and neither to-pay
                    // box ticked; then CheckDBillCode and CheckDesOrgPower below decide.
                    if (txtWaybillNo.Text.StartsWith("90"))
                    {
                        if (!chkCollection.Checked)
                        {
                            SetMessage(MessageData.Electronic_Bill_Must);
                            return false;
                        }
                        if (chkToPay.Checked || chkCivilToPay.Checked)
                        {
                            SetMessage(MessageData.Electronic_Bill_Only);
                            return false;
                        }
                    }
                    if (!CheckDBillCode())
                    {
                        return false;
                    }
                    if (!CheckDesOrgPower())
                    {
                        return false;
                    }

                    return true;
                case BarCodeType.MHBill:
                    if (!CheckMHBillCode())
                    {
                        return false;
                    }
                    return true;
            }

            // Reached only for barcode types that have no case above.
            txtWaybillNo.Focus();
            SetMessage(MessageData.Error_Bill);
            return false;
        }

        /// <summary>
        /// 检查目的区域权限
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckDesOrgPower()
        {
            // The destination's org code is taken from the lookup Tag. When no destination has
            // been chosen, the Tag is null and all permission checks are skipped.
            string orgCode = atxtDesOrg.Tag as string;
            if (atxtDesOrg.Tag != null)
            {
                if (chkToPay.Checked)
                {
                    if (CanPostPay == IsCanPostPay.NoPostPay)
                    {
                        SetMessage(MessageData.DesOrg_NoToPayPower);
                        atxtDesOrg.Focus();
                        atxtDesOrg.SelectAll();
                        return false;
                    }
                    double toPayAmt = Convert.ToDouble(txtToPaymentAmt.Text);
                    double warnRate = 0;
                    // OrgDataService decides whether the amount fits the destination's to-pay
                    // limit. It reports a rate through warnRate, which is appended to the message.
                    if (!OrgDataService.CheckToPayAmt(orgCode, toPayAmt, out warnRate))
                    {
                        SetMessage(MessageData.DesOrg_ToPayUpper + warnRate);
                        txtToPaymentAmt.Focus();
                        txtToPaymentAmt.SelectAll();
                        return false;
                    }

                }
                if (chkCollection.Checked)
                {
                    if (CanCollection == IsCanCollection.NoCollection)
                    {
                        SetMessage(MessageData.DesOrg_NoCollectionPower);
                        atxtDesOrg.Focus();
                        atxtDesOrg.SelectAll();
                        return false;
                    }
                    // Same precondition as the to-pay amount: CheckDBillCode has already required
                    // a positive numeric collection amount.
                    double collectionAmt = Convert.ToDouble(txtCollectionAmt.Text);

                    //检查揽件人限制金额
                    if (!(CustomerService.CheckIsCollection(atxtSendCustomerCode.Text)))
                    {
                        SetMessage(MessageData.SendCustomer_NoCollectionPower);
                        atxtSendPhone.Focus();
                        atxtSendPhone.SelectAll();
                        return false;
                    }
                    // A positive GetAmountLimit acts as a per-user cap. For example, with a limit
                    // of 500, a collection of 800 fails and 500 passes. A limit of zero or less
                    // means no user cap, and the org-level check below applies instead.
                    if ((GetAmountLimit > 0) && (GetAmountLimit < collectionAmt))
                    {
                        SetMessage(MessageData.DesOrg_ToPayUserUpper + GetAmountLimit);
                        return false;
                    }

                    //检查营业部限制金额
                    double warnRate = 0;
                    // The org-level collection limit is consulted only when no positive user limit
                    // exists, so the two caps never both apply.
                    if ((GetAmountLimit <= 0) && (!OrgDataService.CheckCollectionAmt(orgCode, collectionAmt, out warnRate)))
                    {
                        SetMessage(MessageData.DesOrg_ColectionUpper + warnRate);
                        txtCollectionAmt.Focus();
                        txtCollectionAmt.SelectAll();
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// 检查民航快递和空陆快递
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckMHBillCode()
        {
            // A civil to-pay waybill needs a to-pay amount. Only emptiness is tested here, not the
            // number format.
            if (chkCivilToPay.Checked && string.IsNullOrEmpty(txtToPaymentAmt.Text))
            {
                SetMessage(MessageData.Input_ToPayAmt);
                txtToPaymentAmt.Focus();
                return false;
            }

            // The to-pay permission is checked only when a destination has been chosen and civil
            // to-pay is ticked.
            if ((atxtDesOrg.Tag != null) && ((chkCivilToPay.Checked)) && (CanPostPay == IsCanPostPay.NoPostPay))
            {
                SetMessage(MessageData.DesOrg_NoToPayPower);
                atxtDesOrg.Focus();
                atxtDesOrg.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查电子面单快递
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckDBillCode()
        {
            // This waybill type must use at least one of two services: to-pay or collection. Each
            // ticked service then needs a positive numeric amount.
            if ((!chkToPay.Checked) && (!chkCollection.Checked))
            {
                SetMessage(MessageData.DBill_NoSelect_Service);
                chkToPay.Focus();
                return false;
            }

            if (chkToPay.Checked)
            {
                if (string.IsNullOrEmpty(txtToPaymentAmt.Text))
                {
                    SetMessage(MessageData.Input_ToPayAmt);
                    txtToPaymentAmt.Focus();
                    return false;
                }
                // The trimmed text is written back so that CheckIsFloat and the later conversions
                // see the same value. For example, " 12 " becomes "12".
                txtToPaymentAmt.Text = txtToPaymentAmt.Text.Trim();
                if (!CheckIsFloat(txtToPaymentAmt))
                {
                    SetMessage(MessageData.txtToPayAmt_Error);
                    txtToPaymentAmt.Focus();
                    return false;
                }
                // CheckIsFloat accepts empty text, so this line is what guarantees a strictly
                // positive amount. For example, "-5" is stopped here.
                if (Convert.ToDouble(txtToPaymentAmt.Text) <= 0)
                {
                    SetMessage(MessageData.txtToPayAmt_Zero);
                    txtToPaymentAmt.Focus();
                    return false;
                }
            }

            if (chkCollection.Checked)
            {
                if (string.IsNullOrEmpty(txtCollectionAmt.Text))
                {
                    SetMessage(MessageData.Input_CollectionAmt);
                    txtCollectionAmt.Focus();
                    return false;
                }

                // Trimming and the same float and positive checks apply to the collection amount,
                // in the same order as for to-pay.
                txtCollectionAmt.Text = txtCollectionAmt.Text.Trim();

                if (!CheckIsFloat(txtCollectionAmt))
                {
                    SetMessage(MessageData.txtCollectionAmt_Error);
                    txtCollectionAmt.Focus();
                    return false;
                }

                if (Convert.ToDouble(txtCollectionAmt.Text) <= 0)
                {
                    SetMessage(MessageData.txtCollectionAmt_Zero);
                    txtCollectionAmt.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查业务员
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckTakeUser()
        {
            // A salesperson code must be entered, and the matching name box must also hold text.
            if (string.IsNullOrEmpty(atxtTakeUserCode.Text))
            {
                SetMessage(MessageData.TakeUser_Null);
                atxtTakeUserCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(atxtTakeUserName.Text))
            {
                SetMessage(MessageData.TakeUser_Error);
                atxtTakeUserName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查寄件人信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckSendUser()
        {
            // At least one of the mobile number and the landline must be filled. Each filled one
            // must then match its own format helper.
            if (string.IsNullOrEmpty(atxtSendPhone.Text) && (string.IsNullOrEmpty(atxtSendTel.Text)))
            {
                SetMessage(MessageData.SendPhoneAndTel_Null);
                atxtSendPhone.Focus();
                return false;
            }
            if (!(string.IsNullOrEmpty(atxtSendPhone.Text)) && (!(UtilityHelper.IsMobilePhone(atxtSendPhone.Text))))
            {
                SetMessage(MessageData.SendPhone_Error);
                atxtSendPhone.Focus();
                atxtSendPhone.SelectAll();
                return false;
            }

            if (!string.IsNullOrEmpty(atxtSendTel.Text) && (!(UtilityHelper.IsPhone(atxtSendTel.Text))))
            {
                SetMessage(MessageData.SendTel_Error);
                this.atxtSendTel.Focus();
                atxtSendTel.SelectAll();
                return false;
            }

            if (string.IsNullOrEmpty(atxtSendName.Text))
            {
                SetMessage(MessageData.SendName_Null);
                atxtSendName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(atxtSendCity.Text))
            {
                SetMessage(MessageData.SendCity_Null);
                atxtSendCity.Focus();
                return false;
            }

            // The city needs a non-null Tag and a non-null SendProvinceCode. Typed text alone does
            // not pass.
            if (atxtSendCity.Tag == null || SendProvinceCode == null)
            {
                SetMessage(MessageData.SendCity_Error);
                atxtSendCity.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(atxtSendAddress.Text))
            {
                SetMessage(MessageData.SendAddress_Null);
                atxtSendAddress.Focus();
                return false;
            }

            // IsUsableJson returns an error text, or empty when the address is usable. That text
            // is shown after the field label.
            string jsonError = UtilityHelper.IsUsableJson(atxtSendAddress.Text);
            if (!string.IsNullOrEmpty(jsonError))
            {
                SetMessage("发件人详址" + jsonError);
                atxtSendAddress.Focus();
                return false;
            }
            // The sign-for SMS option also requires the sender's mobile number, in addition to the
            // receiver check in CheckMobilePhoneMsg.
            if (chkSendQianShouMsg.Checked && (string.IsNullOrEmpty(atxtSendPhone.Text)))
            {
                SetMessage(MessageData.SendPhone_Message_Null);
                atxtSendPhone.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查收件人信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckReceiveUser()
        {
            // The receiver is checked the same way as the sender, except that no phone number is
            // required here.
            if (string.IsNullOrEmpty(atxtReceiveName.Text))
            {
                SetMessage(MessageData.ReceiveName_Null);
                atxtReceiveName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(atxtReceiveCity.Text))
            {
                SetMessage(MessageData.ReceiveCity_Null);
                atxtReceiveCity.Focus();
                return false;
            }

            // The receiver city counts as chosen only when both its Tag and ReceiveProvinceCode
            // are set.
            if (atxtReceiveCity.Tag == null || ReceiveProvinceCode == null)
            {
                SetMessage(MessageData.ReceiveCity_Error);
                atxtReceiveCity.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(atxtReceiveAddress.Text))
            {
                SetMessage(MessageData.ReceiveAddress_Null);
                atxtReceiveAddress.Focus();
                return false;
            }

            string jsonError = UtilityHelper.IsUsableJson(atxtReceiveAddress.Text);
            if (!string.IsNullOrEmpty(jsonError))
            {
                SetMessage("收件人详址" + jsonError);
                atxtReceiveAddress.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查物品信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckGoosInfo()
        {
            // Weight is required only when the express type editor holds the MessageData.Package
            // value. For every other type, an empty weight passes.
            if (((string)rgExpressType.EditValue == MessageData.Package) && (string.IsNullOrEmpty(txtWeight.Text)))
            {
                SetMessage(MessageData.Must_InputWeight);
                txtWeight.Focus();
                return false;
            }

            if (!CheckIsFloat(txtLong))
            {
                SetMessage(MessageData.txtLong_Error);
                txtLong.Focus();
                return false;
            }

            if (!CheckIsFloat(txtWidth))
            {
                SetMessage(MessageData.txtWidth_Error);
                txtWidth.Focus();
                return false;
            }

            if (!CheckIsFloat(txtHeight))
            {
                SetMessage(MessageData.txtHeight_Error);
                txtHeight.Focus();
                return false;
            }

            // Empty dimensions count as 0. That makes the product 0, and the size test passes.
            double heigth = 0, length = 0, width = 0;
            if (!string.IsNullOrEmpty(txtHeight.Text))
            {
                heigth = Convert.ToDouble(txtHeight.Text);
            }

            if (!string.IsNullOrEmpty(txtLong.Text))
            {
                length = Convert.ToDouble(txtLong.Text);
            }

            if (!string.IsNullOrEmpty(txtWidth.Text))
            {
                width = Convert.ToDouble(txtWidth.Text);
            }
            // Limits the volume by the length of its default string form, which must be at most 6
            // characters. For example, 100×50×30 gives "150000" and passes, while 100×100×100
            // gives "1000000" and fails. A decimal product such as 1.5 gives "1.5", so the decimal
            // point counts toward the limit.
            if (!((heigth * length * width).ToString().Length <= 6))
            {
                SetMessage(MessageData.txtHeight_Error);
                txtHeight.Focus();
                return false;
            }

            // Piece counts are optional. Each one that is filled must pass UtilityHelper.IsInt.
            if (!string.IsNullOrEmpty(txtCountOne.Text) && (!(UtilityHelper.IsInt(txtCountOne.Text))))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountOne.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(txtCountTwo.Text) && (!(UtilityHelper.IsInt(txtCountTwo.Text))))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountTwo.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(txtCountThree.Text) && (!(UtilityHelper.IsInt(txtCountThree.Text))))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountThree.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(txtCountFour.Text) && (!(UtilityHelper.IsInt(txtCountFour.Text))))
            {
                SetMessage(MessageData.txtCount_Error);
                txtCountFour.Focus();
                return false;
            }

            // The weight format is checked after the dimensions and counts, so an earlier failure
            // takes the focus first.
            if (!CheckIsFloat(txtWeight))
            {
                SetMessage(MessageData.txtWeight_Error);
                txtWeight.Focus();
                return false;
            }

            // The remark goes through the same usability test as the addresses.
            string jsonError = UtilityHelper.IsUsableJson(txtRemark.Text);
            if (!string.IsNullOrEmpty(jsonError))
            {
                SetMessage("备注" + jsonError);
                txtRemark.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查目的区域信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckDesOrg()
        {
            // A destination needs both text and a Tag. Typed text that was never resolved to a Tag
            // fails with DesOrg_Error.
            if (string.IsNullOrEmpty(atxtDesOrg.Text))
            {
                SetMessage(MessageData.DesOrg_Null);
                atxtDesOrg.Focus();
                return false;
            }

            // CheckDesOrgPower relies on this Tag as the org code.
            if (atxtDesOrg.Tag == null)
            {
                SetMessage(MessageData.DesOrg_Error);
                atxtDesOrg.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// 保存修改后的运单
        /// </summary>
        /// <param name="waybillInputInfo">运单信息</param>
        /// <param name="customerStaionCode">客户网点号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateWaybillNo(WaybillInputInfo waybillInputInfo, string customerStaionCode)
        {
            // Waybills that carry an order number and start with "311" are refused here. The same
            // test also runs in btnSave_Click before this method is called.
            if (!string.IsNullOrEmpty(UpdateWaybillNoInfo.OrderNo) && (UpdateWaybillNoInfo.WaybillNo.ToUpper().StartsWith("311")))
            {
                SetMessage(MessageData.CodNo_Change);
                return;
            }

            try
            {
                // The finally block below always hides the progress indicator, whichever path is
                // taken, including the early return after IsCanInputPayAndKeep.
                base.ShowProgress("正在修改...");

                // The creator fields are copied from the loaded record, so an update keeps the
                // original creator, creation time and creating org instead of taking them from the
                // form.
                waybillInputInfo.CreateUserName = UpdateWaybillNoInfo.CreateUserName;
                waybillInputInfo.CreateUserCode = UpdateWaybillNoInfo.CreateUserCode;
                waybillInputInfo.CreateTime = UpdateWaybillNoInfo.CreateTime;
                waybillInputInfo.CreateOrgCode = UpdateWaybillNoInfo.CreateOrgCode;
                waybillInputInfo.CreateTime = UpdateWaybillNoInfo.CreateTime;

                // If this check fails, the method returns without calling the service.
                if (!IsCanInputPayAndKeep(waybillInputInfo))
                {
                    return;
                }

                BillInputDao inputDao = new BillInputDao();

                string error;
                // When UpdateToService returns true the update succeeded: the form is cleared and
                // UpdateWaybillNoInfo is dropped, so the next save inserts.
                if (inputDao.UpdateToService(waybillInputInfo, out error))
                {
                    isCanUpdateInsured = true;
                    SetMessage(MessageData.Update_Success, true);
                    ClearText();
                    UpdateWaybillNoInfo = null;
                    txtWaybillNo.Focus();
                }
                else
                {
                    HideProgress();
                    SetMessage(error);
                }
            }
            catch (Exception exError)
            {
                HideProgress();
                SetMessage(exError.Message);
            }
            finally
            {
                // HideProgress may already have run in the else or catch branch. It runs again
                // here in every case.
                base.HideProgress();
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks any save whose support amount is above 0 while isCanUpdateInsured is
                // false. This test runs before any validation. A zero or empty support amount
                // skips the block.
                if (!(string.IsNullOrEmpty(txtSupportAmt.Text.Trim()))
                    && (!isCanUpdateInsured) && Convert.ToDouble(txtSupportAmt.Text.Trim()) > 0)
                {
                    CommonUI.ShowNoticeMessageBox("运单已保存不能修改运费或保价费!");
                    return;
                }

                // CheckBill gates everything below. A failed check has already shown its message,
                // so nothing more is done.
                if (CheckBill())
                {
                    // The receiver address must still equal ProvReceiveAddress exactly. Any edit,
                    // even of whitespace, blocks the save.
                    if (this.ProvReceiveAddress != atxtReceiveAddress.Text)
                    {
                        CommonUI.ShowNoticeMessageBox("收件人信息已发生变化，请从原始单据复制收件人地址信息");
                        return;
                    }
                    // The WaybillInputInfo is built only after validation, so GetText reads values
                    // that the checks have normalized, such as the upper-cased waybill number.
                    WaybillInputInfo waybillInputInfo = GetText();

                    BillInputDao billInputDao = new BillInputDao();
                    // The save is an update only when a record was loaded and the number in the
                    // box still matches it. Changing the number turns the save into an insert.
                    if ((UpdateWaybillNoInfo != null) && (txtWaybillNo.Text == UpdateWaybillNoInfo.WaybillNo))
                    {
                        if (!string.IsNullOrEmpty(UpdateWaybillNoInfo.OrderNo) && (UpdateWaybillNoInfo.WaybillNo.ToUpper().StartsWith("311")))
                        {
                            SetMessage(MessageData.CodNo_Change);
                            return;
                        }

                        // The same-day and IsBNet rules below apply only when isCanUpdateInsured
                        // is true and a support amount is ticked and filled. Every other update
                        // goes straight to UpdateWaybillNo.
                        if (isCanUpdateInsured)
                        {
                            if (chkSupportAmt.Checked && (!string.IsNullOrEmpty(txtSupportAmt.Text)))
                            {
                                if (IsBNet(txtWaybillNo.Text.Trim()))
                                {
                                    CommonUI.ShowMessageBox("运单保价后不能修改纳网纳费!\r\n如果确实需要更改请将其改为中心提驻等无法补录保价信息的快递");
                                    return;
                                }

                                // Compares calendar days as short-date strings of the stored send
                                // time and of CoreTime.SystemTime. For example, a send time on the
                                // previous evening fails, and one from earlier the same day
                                // passes. DateTime.Parse throws if SendTime cannot be parsed, and
                                // the outer catch handles that.
                                if (DateTime.Parse(UpdateWaybillNoInfo.SendTime).ToShortDateString().Equals(CoreTime.SystemTime.ToShortDateString()))
                                {
                                    UpdateWaybillNo(waybillInputInfo, atxtSendStationCode.Text);
                                }
                                else
                                {
                                    SetMessage("运单不是当天寄送的，当前无法改价!");
                                    return;
                                }
                            }
                            else
                            {
                                UpdateWaybillNo(waybillInputInfo, atxtSendStationCode.Text);
                            }
                        }
                        else
                        {
                            UpdateWaybillNo(waybillInputInfo, atxtSendStationCode.Text);
                        }
                    }
                    else
                    {
                        //检查保价的运单是否纳网，如果是纳网，就不允许保价
                        if (chkSupportAmt.Checked && (!string.IsNullOrEmpty(txtSupportAmt.Text)) && (IsBNet(txtWaybillNo.Text.Trim())))
                        {
                            CommonUI.ShowMessageBox("纳网运单不能保价!");
                            return;
                        }

                        // New waybills go through the same IsCanInputPayAndKeep check as updates
                        // before anything is written.
                        if (!IsCanInputPayAndKeep(waybillInputInfo))
                        {
                            return;
                        }
                        string error = null;
                        // A positive return from InsertBill means success. Otherwise, an error
                        // text is shown when there is one, and a generic retry message when there
                        // is not.
                        if (billInputDao.InsertBill(waybillInputInfo, ref error) > 0)
                        {
                            SetMessage(txtWaybillNo.Text + MessageData.Save_Bill_Success, true);
                            ClearText();
                            isCanUpdateInsured = true;
                            UpdateWaybillNoInfo = null;
                            AddTotalCount();
                        }
                        else if (!(string.IsNullOrEmpty(error))) //如果error为空，提示请稍后重新输入
                        {
                            // The insert failed with a reason. The form is kept, so the entry can
                            // be corrected and saved again.
                            SetMessage(error);
                        }
                        else
                        {
                            // No reason was reported. The early return also skips the focus move
                            // below.
                            SetMessage(MessageData.Again_Input);
                            return;
                        }
                    }
                    txtWaybillNo.Focus();
                }
            }
            catch (Exception exception)
            {
                CommonUI.HandleUIException(exception);
            }
        }

        /// <summary>
        /// 已录入运单数量加一
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTotalCount()
        {
            // The label must hold an integer string. For example, "12" becomes "13".
            lblTotalCount.Text = (Convert.ToInt32(lblTotalCount.Text) + 1).ToString();
        }
        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resetting clears the fields without touching the count label.
            ClearText();
            // Dropping the loaded record means the next save is treated as a new insert.
            UpdateWaybillNoInfo = null;
            SetMessage(string.Empty);

        }
    }
}
