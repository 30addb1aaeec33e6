/*
 * Runs the waybill entry form. The checkbox handlers open or lock the to-pay, transport,
 * collection and insured-value amount boxes, and the key handlers move focus on Enter or Ctrl+Up.
 * ClearText resets the form between entries. SetText fills it from a WaybillInputInfo after
 * calling ClearText(false), and it sets checkboxes before writing amounts so that the handlers
 * fired by those Checked changes empty the boxes first. Sender and receiver fields survive a reset
 * while their lock boxes are checked, and the take time kept in lanShouTime decides whether
 * layoutControlGroup8 stays editable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using C5.Common.Client;
using Microsoft.VisualBasic;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill : FrmBase
    {
        /// <summary>
        /// 到付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkToPay_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The to-pay amount and the transport amount exclude each other. Checking opens
                // the to-pay box and empties and locks the transport box, and unchecking does the
                // reverse, emptying the to-pay box.
                if (chkToPay.Checked)
                {
                    txtToPaymentAmt.Enabled = true;
                    txtTransportAmt.Enabled = false;
                    txtTransportAmt.Text = string.Empty;
                }
                else
                {
                    txtToPaymentAmt.Enabled = false;
                    txtToPaymentAmt.Text = string.Empty;
                    txtTransportAmt.Enabled = true;
                }
                // Runs after either branch, so focus moves on after every toggle, including the
                // toggles SetText fires by assigning Checked in code.
                JumptxtToPay();
            }
            catch (Exception ex)
            {
                // Any error goes to the shared UI handler, so it does not escape the event.
                CommonUI.HandleUIException(ex);
            }

        }

        /// <summary>
        /// 代收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCollection_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The amount is emptied on every toggle, whether the box is opened or locked. A
                // value must therefore be written after Checked is set, which is the order SetText
                // follows.
                if (chkCollection.Checked)
                {
                    txtCollectionAmt.Enabled = true;
                    txtCollectionAmt.Text = string.Empty;
                }
                else
                {
                    txtCollectionAmt.Enabled = false;
                    txtCollectionAmt.Text = string.Empty;
                }
                JumptxtToPay();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

        }


        /// <summary>
        /// 签收到付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCivilToPay_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Has the same effect on the two amount boxes as chkToPay. The two checkboxes are
                // not kept in step, so whichever changed last decides which box is open.
                if (chkCivilToPay.Checked)
                {
                    txtToPaymentAmt.Enabled = true;
                    txtTransportAmt.Enabled = false;
                    txtTransportAmt.Text = string.Empty;
                }
                else
                {
                    txtToPaymentAmt.Enabled = false;
                    txtToPaymentAmt.Text = string.Empty;
                    txtTransportAmt.Enabled = true;
                }
                JumptxtToPay();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

        }


        /// <summary>
        /// Opens or locks the insured-value box and empties it on every toggle.
        /// </summary>
        private void chkSupportAmt_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSupportAmt.Checked)
                {
                    txtSupportAmt.Enabled = true;
                    txtSupportAmt.Text = string.Empty;
                }
                else
                {
                    txtSupportAmt.Enabled = false;
                    txtSupportAmt.Text = string.Empty;
                }
                // Both branches leave the text empty, so this test is always true and focus is
                // always requested. When the box has just been disabled, WinForms Focus does
                // nothing.
                if (string.IsNullOrEmpty(txtSupportAmt.Text))
                {
                    txtSupportAmt.Focus();
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// 输入到付余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtToPaymentAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves forward through the entry chain, from the to-pay amount to the
            // collection step.
            if (e.KeyCode == Keys.Enter)
            {
                JumpTxtCollection();
            }
        }

        /// <summary>
        /// 输入代收余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCollectionAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves forward from the collection amount to the sender fields.
                JumpSendUser();
            }
            // ModifierKeys reads the live modifier state, so Ctrl must be held when Up is pressed.
            // This moves focus back to the previous input.
            if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Up)
            {
                // Goes back to the to-pay amount only when it is open, and otherwise to its
                // checkbox, because a disabled box cannot take focus.
                if (txtToPaymentAmt.Enabled)
                {
                    txtToPaymentAmt.Focus();
                }
                else
                    chkToPay.Focus();
            }
        }

        private void chkToPay_KeyDown(object sender, KeyEventArgs e)
        {
            // With Ctrl held, KeyCode is still Enter, so both blocks run. IsChecked is called and
            // then focus moves to chkCollection.
            if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Enter)
            {
                IsChecked(chkToPay);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // A plain Enter moves through the checkboxes in the order chkToPay, chkCollection,
                // chkCivilToPay, then JumptxtToPay.
                chkCollection.Focus();
            }
        }

        private void chkCollection_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Enter)
            {
                // Ctrl+Enter runs IsChecked, and the Enter block below then still moves focus to
                // chkCivilToPay.
                IsChecked(chkCollection);
            }
            if (e.KeyCode == Keys.Enter)
            {
                chkCivilToPay.Focus();
            }
        }

        private void chkCivilToPay_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Enter)
            {
                // As with the other checkboxes, Ctrl+Enter runs IsChecked and the Enter block then
                // also runs JumptxtToPay.
                IsChecked(chkCivilToPay);
            }
            if (e.KeyCode == Keys.Enter)
            {
                JumptxtToPay();
            }
        }

        private void ClearText()
        {
            // By default the waybill number is cleared as well.
            ClearText(true);
        }

        #region 设置单据

        /// <summary>
        /// 清空历史数据
        /// </summary>
        /// <param name="clearWaybillNo">是否对单号进行设置</param>
        private void ClearText(bool clearWaybillNo)
        {
            // Drops the loaded bill's number and its shown state, so the next entry starts as a
            // new bill.
            SetWayBillNo = string.Empty;
            IsLanShow = false;
            // Sets the flag back to true, because SetText may have set it to false for an express
            // bill.
            SetIsDBillUpdate(true);
            if (clearWaybillNo)
            {
                // SetText passes false so that the number just typed or scanned stays in the box.
                txtWaybillNo.Text = string.Empty;
            }

            // Opens again the groups that SetText can lock when a bill is expired, fixed or being
            // modified.
            layoutControlGroup3.Enabled = layoutControlGroup8.Enabled = true;

            atxtTakeUserName.Text = atxtTakeUserCode.Text = string.Empty;
            InitTextBox();

            rgExpressType.SelectedIndex = 0;
            rgPayType.SelectedIndex = 0;
            cbbExpressType.ItemIndex = 0;
            // Setting Checked to false fires the CheckStateChanged handlers whenever a box was
            // checked, and those handlers empty and lock their amount boxes.
            chkToPay.Checked = chkCollection.Checked = chkCivilToPay.Checked = chkSupportAmt.Checked = false;
            txtSupportAmt.Text = txtServiceAmt.Text = txtTransportAmt.Text = txtTotalAmt.Text = string.Empty;
            // While the sender lock is checked, the sender block is kept, so repeated entries for
            // one sender need no retyping.
            if (!chkLockSend.Checked)
            {
                atxtSendTel.Text = atxtSendPhone.Text = atxtSendCounty.Text = atxtSendName.Text
                    = atxtSendCustomerCode.Text = atxtSendCustomerName.Text = atxtSendCounty.Text
                    = atxtSendAddress.Text = atxtSendStationCode.Text = atxtSendCity.Text
                    = atxtSendProv.Text = string.Empty;

                // The Tags and SendProvinceCode hold district codes behind the shown names. They
                // are cleared here so that codes from the previous bill do not stay behind empty
                // names.
                atxtSendCity.Tag = atxtSendCounty.Tag = SendProvinceCode = null;
                chkSendQianShouMsg.Checked = chkSendPaiSongMsg.Checked = chkSendLanShouMsg.Checked = false;
            }

            // Follows the same rule as the sender block, for the receiver lock.
            if (!chkLockReceive.Checked)
            {
                atxtReceiveTel.Text = atxtReceivePhone.Text
                   = atxtReceiveCity.Text = atxtReceiveCounty.Text = atxtReceiveName.Text = atxtReceiveCustomerName.Text = atxtReceiveCounty.Text = atxtReceiveAddress.Text
               = atxtDesOrg.Text = string.Empty;

                atxtDesOrg.Tag = atxtReceiveCity.Tag = atxtReceiveCounty.Tag = ReceiveProvinceCode = null;
            }
            // Size, weight, remark and goods lines are always cleared, whatever the lock boxes
            // show.
            txtHeight.Text = txtWidth.Text = txtLong.Text = txtVolume.Text = txtWeight.Text
                = txtRemark.Text = txtContentOne.Text = txtCountOne.Text = txtCountTwo.Text = txtCountThree.Text = txtCountFour.Text
                    = txtContentOne.Text = txtContentTwo.Text = txtContentThree.Text = txtContentFour.Text = string.Empty;
        }
        /// <summary>
        /// 设置页面录入信息
        /// </summary>
        /// <param name="billInfo">运单实体</param>
        /// <param name="isUpDate">是否修改</param>
        private void SetText(WaybillInputInfo billInfo, bool isUpDate)
        {
            // With no bill, only the take time is set to the current system time. The form is not
            // cleared and the fields are not locked.
            if (billInfo == null)
            {
                lanShouTime = CoreTime.SystemTime;
                return;
            }

            try
            {
                // Passes false so that the waybill number in txtWaybillNo is kept. The type test
                // further down reads that box.
                ClearText(false);
                if (isUpDate)
                {
                    // When modifying, an express barcode turns the update flag off that ClearText
                    // had just turned on.
                    if (C5.Mdm.Client.Service.BarcodeHelper.GetBarCodeType(billInfo.WaybillNo) == BarCodeType.Express) //如果快递单
                    {                        
                        SetIsDBillUpdate(false);
                    }
                    ProvReceiveAddress = billInfo.ReceiverApp;
                }
                IsLanShow = true;
                SetMessage(string.Empty);
                // Keeps the loaded bill's number, which ClearText had set to an empty string.
                SetWayBillNo = billInfo.WaybillNo;
                //快递类型 大包小包此4个直接取服务器传值，不需要回调 
                cbbExpressType.EditValue = billInfo.EffectiveTypeCode;
                // An empty code falls back to the first option rather than leaving the radio group
                // unset.
                if (string.IsNullOrEmpty(billInfo.ExpressContentCode))
                {
                    rgExpressType.SelectedIndex = 0;
                }
                else
                {
                    rgExpressType.EditValue = billInfo.ExpressContentCode;
                }
                if (string.IsNullOrEmpty(billInfo.PayType))
                {
                    rgPayType.SelectedIndex = 0;
                }
                else
                {
                    rgPayType.EditValue = billInfo.PayType;
                }

                // ClearText has normally left these unchecked already, so this fires handlers only
                // if a box is still checked.
                chkCollection.Checked = chkToPay.Checked = chkCivilToPay.Checked = false;

                // The type is taken from the number in the text box, which ClearText(false) left
                // in place, and not from billInfo.WaybillNo.
                BarCodeType type = C5.Mdm.Client.Service.BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);
                chkToPay.Enabled = chkCollection.Enabled = chkCivilToPay.Enabled = false;
                // When the bill loaded is the one held in UpdateWaybillNoInfo, the charge group
                // and the service amount are locked, and none of the three checkboxes is
                // re-enabled.
                if (UpdateWaybillNoInfo != null && billInfo.WaybillNo == UpdateWaybillNoInfo.WaybillNo)
                {
                    layoutControlGroup3.Enabled = false;
                    txtServiceAmt.Enabled = false;
                }
                else
                {
                    switch (type)
                    {
                        case BarCodeType.Express:
                            // Express bills may toggle to-pay and collection. A number starting
                            // with BigSmallCls.DB locks to-pay and checks collection, and that
                            // check fires its handler, which opens and empties the collection box.
                            chkToPay.Enabled = chkCollection.Enabled = true;
                            //如果是代收，不允许修改到付
                            if (txtWaybillNo.Text.StartsWith(BigSmallCls.DB))
                            {
                                chkToPay.Enabled = false;
                                txtToPaymentAmt.Enabled = false;
                                chkCivilToPay.Enabled = false;
                                chkCollection.Checked = true;
                            }
                            break;
                        case BarCodeType.AbroadlInternational:
                            chkCivilToPay.Enabled = true;
                            break;
                        default:
                            // Any other barcode type locks the whole layoutControlGroup3.
                            layoutControlGroup3.Enabled = false;
                            break;
                    }
                }

                // Each increment service sets a checkbox first and then its amount, because the
                // Checked change fires a handler that would empty a value written earlier.
                if (billInfo.ExpIncrementServices != null && billInfo.ExpIncrementServices.Count > 0)
                {
                    foreach (ExpIncrementServiceInfo model in billInfo.ExpIncrementServices)
                    {
                        if (model.IncrementCode == IncrementConst.PAY_ON_ARRIVE)
                        {
                            if (type == BarCodeType.AbroadlInternational)
                            {
                                chkCivilToPay.Enabled = true;
                            }
                            // Checking to-pay fires chkToPay_CheckStateChanged, which empties the
                            // transport box. The transport amount is therefore filled only after
                            // this loop.
                            this.chkToPay.Checked = true;
                            this.txtToPaymentAmt.Text = model.IncrementAmt.ToString();
                            billInfo.ToTransAmt = model.IncrementAmt;
                            // A positive to-pay amount locks the box and zero or less leaves it
                            // open. For example, 15 is read-only while 0 can still be typed over.
                            txtToPaymentAmt.Enabled = Convert.ToDouble(model.IncrementAmt) <= 0;
                        }
                        else if (model.IncrementCode == IncrementConst.COLLECT_MONEY)
                        {
                            this.chkCollection.Checked = true;
                            txtCollectionAmt.Text = model.Attribute1;
                            txtCollectionAmt.Enabled = Convert.ToDouble(model.Attribute1) <= 0;
                            billInfo.CollectionAmt = Convert.ToDouble(model.Attribute1);
                        }
                        else if (model.IncrementCode == IncrementConst.KEEP_PRICE)
                        {
                            this.chkSupportAmt.Checked = true;
                            this.txtSupportAmt.Text = model.Attribute1;
                            billInfo.GoodsValue = Convert.ToDouble(model.Attribute1);
                            // The insured value is written twice, first as raw text and then
                            // through SetDoubleValue, so the later call decides what the box
                            // finally shows.
                            SetDoubleValue(txtSupportAmt, billInfo.GoodsValue);
                        }
                    }
                }
                // Placed after the loop because a to-pay entry empties this box when its checkbox
                // is set.
                SetDoubleValue(this.txtTransportAmt, billInfo.TransAmt);

                // A locked sender is still overwritten when modifying, so a modified bill always
                // shows its own sender.
                if (!chkLockSend.Checked || isUpDate)
                {
                    atxtSendCustomerCode.Text = billInfo.SenderCustomerCode;
                    atxtSendCustomerName.Text = billInfo.SenderCustomerName;
                    
                    // When only the customer code arrives, the name is looked up. If no row is
                    // found, the name is left empty.
                    if (!string.IsNullOrEmpty(billInfo.SenderCustomerCode) && 
                        string.IsNullOrEmpty(billInfo.SenderCustomerName))
                    {
                        DataRow drSender = CustomerService.FindSendCustomerInfoByCode(billInfo.SenderCustomerCode);
                        if (drSender != null)
                        {
                            atxtSendCustomerName.Text = drSender["CustomerName"] as string;
                        }
                    }
                    
                    atxtSendName.Text = billInfo.SenderName;
                    atxtSendPhone.Text = billInfo.SenderMobilePhone;
                    atxtSendTel.Text = billInfo.SenderTel;

                    // The province is looked up only together with a city. With no city,
                    // SetSendDistrict fills the district in some other way.
                    if (!string.IsNullOrEmpty(billInfo.SenderCity))
                    {
                        DataRow drCity = DistrictService.FindCityName(billInfo.SenderCity);
                        if (drCity != null)
                        {
                            atxtSendCity.Text = drCity["Name"] as string;
                            atxtSendCity.Tag = drCity["Code1"] as string;
                        }
                        DataRow drProv = DistrictService.FindProvinceName(billInfo.SenderProv);
                        if (drProv != null)
                        {
                            atxtSendProv.Text = drProv["Name"] as string;
                            SendProvinceCode = drProv["Code1"] as string;
                        }
                    }
                    else
                    {
                        SetSendDistrict();
                    }
                    if (!string.IsNullOrEmpty(billInfo.SenderTown))
                    {
                        DataRow drDistrict = DistrictService.FindDistrictName(billInfo.SenderTown);
                        if (drDistrict != null)
                        {
                            atxtSendCounty.Text = drDistrict["Name"] as string;
                            atxtSendCounty.Tag = drDistrict["Code1"] as string;
                        }
                    }
                    atxtSendAddress.Text = billInfo.SenderApp;
                }

                if (!chkLockReceive.Checked || isUpDate)
                {
                    atxtReceiveAddress.Text = billInfo.ReceiverApp;
                    atxtReceiveName.Text = billInfo.ReceiverName;
                    atxtReceivePhone.Text = billInfo.ReceiverMobilePhone;
                    atxtReceiveTel.Text = billInfo.ReceiverTel;

                    atxtReceiveCustomerName.Text = billInfo.ReceiverCorp;
                    // A destination org adds the org name and its permissions through
                    // SetDesOrgPower. The city and town handling that follows is the same in both
                    // branches.
                    if (!string.IsNullOrEmpty(billInfo.DesOrgCode))
                    {
                        DataRowView drwOrg = OrgDataService.FindOrgByCode(billInfo.DesOrgCode);
                        if (drwOrg != null)
                        {
                            atxtDesOrg.Text = drwOrg["Name"] as string;
                            atxtDesOrg.Tag = billInfo.DesOrgCode;
                            //设置是否能改目的地和签到
                            SetDesOrgPower(drwOrg);
                        }
                        if (!string.IsNullOrEmpty(billInfo.ReceiverCity))
                        {
                            DataRow drCity = DistrictService.FindCityName(billInfo.ReceiverCity);
                            if (drCity != null)
                            {
                                atxtReceiveCity.Text = drCity["Name"] as string;
                                atxtReceiveCity.Tag = drCity["Code1"] as string;
                                // The receiver province code comes from the city row itself, with
                                // no separate province lookup as on the sender side.
                                ReceiveProvinceCode = drCity["ProvinceCode"] as string;
                            }
                        }

                        if (!string.IsNullOrEmpty(billInfo.ReceiverTown))
                        {
                            DataRow drDistrict = DistrictService.FindDistrictName(billInfo.ReceiverTown);
                            if (drDistrict != null)
                            {
                                atxtReceiveCounty.Text = drDistrict["Name"] as string;
                                atxtReceiveCounty.Tag = drDistrict["Code1"] as string;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(billInfo.ReceiverCity))
                        {
                            DataRow drCity = DistrictService.FindCityName(billInfo.ReceiverCity);
                            if (drCity != null)
                            {
                                atxtReceiveCity.Text = drCity["Name"] as string;
                                atxtReceiveCity.Tag = drCity["Code1"] as string;
                                ReceiveProvinceCode = drCity["ProvinceCode"] as string;
                            }
                        }

                        if (!string.IsNullOrEmpty(billInfo.ReceiverTown))
                        {
                            DataRow drDistrict = DistrictService.FindDistrictName(billInfo.ReceiverTown);
                            if (drDistrict != null)
                            {
                                atxtReceiveCounty.Text = drDistrict["Name"] as string;
                                atxtReceiveCounty.Tag = drDistrict["Code1"] as string;
                            }
                        }
                    }

                }

                // Writes the dimensions, volume, weight, goods, service amount and remark, which
                // are not affected by the lock boxes.
                SetDoubleValue(txtLong, billInfo.PkgLength);
                SetDoubleValue(txtWidth, billInfo.PkgWidth);
                SetDoubleValue(txtHeight, billInfo.PkgHeight);

                SetDoubleValue(txtVolume, billInfo.Volume);
                SetDoubleValue(txtWeight, billInfo.InputWeight);
                SetGoodsContent(billInfo.Goods);
                SetDoubleValue(txtServiceAmt, billInfo.ServiceAmt);
                txtRemark.Text = billInfo.Remark;
                // The take time is chosen in this order: creation time, then send time, then the
                // time stored on the server, then the local system time. Whichever is picked also
                // sets lanShouTime, which the time-limit check uses.
                if (!string.IsNullOrEmpty(billInfo.CreateTime))
                {
                    detTakeDate.Text = UtilityHelper.FormatDate(Convert.ToDateTime(billInfo.CreateTime));
                    lanShouTime = Convert.ToDateTime(billInfo.CreateTime);
                }
                else if (!string.IsNullOrEmpty(billInfo.SendTime))
                {
                    detTakeDate.Text = UtilityHelper.FormatDate(Convert.ToDateTime(billInfo.SendTime));
                    lanShouTime = Convert.ToDateTime(billInfo.SendTime);
                }
                else
                {
                    BillInputDao lBus = new BillInputDao();
                    string returnTime = lBus.GetServerLanShouTime(billInfo.WaybillNo);
                    if (!string.IsNullOrEmpty(returnTime))
                    {
                        detTakeDate.Text = UtilityHelper.FormatDate(Convert.ToDateTime(returnTime));
                        lanShouTime = Convert.ToDateTime(returnTime);
                    }
                    else
                    {
                        // Falls back to the current system time only when the server returns no
                        // take time.
                        detTakeDate.Text = UtilityHelper.FormatDate(Convert.ToDateTime(CoreTime.SystemTime));
                        lanShouTime = Convert.ToDateTime(CoreTime.SystemTime);
                    }
                }

                //检测是否超出支持修改时效
                IList<TimeOutInfo> outList = TimeOutInputDao.CheckSupportFeeTimeOutTable(AuthManager.AuthUserInfo.StationId, 2.ToString());
                // Each returned row can lock layoutControlGroup8, and any one row that locks it is
                // enough. With no rows, the day-boundary rule below applies instead.
                if (outList != null && outList.Count > 0)
                {
                    foreach (TimeOutInfo outModel in outList)
                    {
                        // A limit above 7 locks the group straight away, without comparing times.
                        if (Convert.ToInt32(outModel.TimeOutDays) > 7)
                        {
                            layoutControlGroup8.Enabled = false;
                            continue;
                        }
                        // Counts elapsed time in whole hours, with minutes left out. With a limit
                        // of 3, a bill taken 3 days and 5 hours ago gives 77 hours, which is at
                        // least 72, so the group locks. A bill taken 71 hours 59 minutes ago gives
                        // 71 hours and stays open.
                        TimeSpan elapsed = CoreTime.SystemTime - lanShouTime;
                        if (elapsed.Days * 24 + elapsed.Hours >= Convert.ToInt32(outModel.TimeOutDays) * 24)
                        {
                            layoutControlGroup8.Enabled = false;
                            continue;
                        }
                    }
                }
                else
                {
                    // Without rows, any bill taken before today's date locks. A bill taken at
                    // 23:59 is locked at 00:01.
                    if (Convert.ToDateTime(lanShouTime).Date < Convert.ToDateTime(CoreTime.SystemTime).Date)
                    {
                        layoutControlGroup8.Enabled = false;
                    }
                }

                // The taking employee is filled last and is not affected by the lock boxes.
                atxtTakeUserCode.Text = billInfo.TakingEmpCode;
                atxtTakeUserName.Text = billInfo.TakingEmpName;
                //分区运单只能改下面以字段
                if (!isCanUpdateInsured)
                {
                    // When isCanUpdateInsured is false, the group is locked whatever the time
                    // check gave.
                    layoutControlGroup8.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The form may already be partly filled from this bill. The error is reported and
                // the progress display is hidden.
                ExceptionHelper.HandleException(ex);
                HideProgress();
            }
        }

        #endregion
    }
}
