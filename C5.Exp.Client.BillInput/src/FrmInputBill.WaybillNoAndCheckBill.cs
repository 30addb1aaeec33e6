/*
 * Drives the waybill entry form from the moment a number is keyed until it is checked for saving.
 * When the number field is left, the text is classified by barcode type and looked up first
 * directly, then at the parent station for department users, or at each down station for branch
 * users, and the form is either filled or cleared. District and station picks fill the related
 * fields and store codes in each editor's Tag, with editor triggers switched off while this
 * happens. Shared state such as SetWayBillNo, UpdateWaybillNoInfo, IsLanShow, CanPostPay and
 * CanCollection carries results from these handlers into CheckBill, which runs its checks in a
 * fixed order and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C5.Common;
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Client.Service.Controls;
using C5.Mdm.Service.Contract;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill : FrmBase
    {
        /// <summary>
        /// Moves focus to the first receiver field still missing, in the order city, phone, name,
        /// address, destination station, and to the transport amount once all are set. The city
        /// counts as missing when its Tag (the selected code) is empty, so typed text without a
        /// selection still sends focus there. Either a mobile or a landline number satisfies the
        /// phone step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiveInfoFocus()
        {
            if (atxtReceiveCity.Tag.ToString() == "")
            {
                atxtReceiveCity.Focus();
            }
            else if (string.IsNullOrEmpty(atxtReceivePhone.Text) && string.IsNullOrEmpty(atxtReceiveTel.Text))
            {
                atxtReceivePhone.Focus();
            }
            else if (string.IsNullOrEmpty(atxtReceiveName.Text))
            {
                atxtReceiveName.Focus();
            }
            else if (string.IsNullOrEmpty(atxtReceiveAddress.Text))
            {
                atxtReceiveAddress.Focus();
            }
            else if (atxtDesOrg.Tag == null || atxtDesOrg.Tag.ToString() == "")
            {
                atxtDesOrg.Focus();
            }
            else
            {
                txtTransportAmt.Focus();
            }
        }

        /// <summary>
        /// Opens the station picker and, only on OK, copies the chosen name to Text and code to
        /// Tag, applies that station's payment rights, then selects the transport amount so it can
        /// be typed over. The using block disposes the dialog after its values are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            using (UcDownStationOneList ucAllOrg = new UcDownStationOneList())
            {
                ucAllOrg.ShowDialog();
                if (ucAllOrg.DialogResult == DialogResult.OK)
                {
                    atxtDesOrg.Text = ucAllOrg.StationName;
                    atxtDesOrg.Tag = ucAllOrg.StationCode;
                    SetDesOrgPower(ucAllOrg.StationRow);
                    this.txtTransportAmt.Focus();
                    this.txtTransportAmt.SelectAll();
                }
            }
        }

        /// <summary>
        /// Same result as the picker button, but fed by a row chosen from the destination editor's
        /// list; editor triggers stay off while the fields are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtDesOrg_ItemSelected(object obj)
        {
            DataRowView dataRow = obj as DataRowView;
            if (dataRow != null)
            {
                SetTriggersState(false);
                atxtDesOrg.Text = dataRow[OrgInfo.OrgName] as string;
                atxtDesOrg.Tag = dataRow[OrgInfo.OrgCode] as string;
                SetDesOrgPower(dataRow);
                this.txtTransportAmt.Focus();
                this.txtTransportAmt.SelectAll();
                SetTriggersState(true);
            }
        }


        /// <summary>
        /// Loads the destination station's rights into CanPostPay and CanCollection, which later
        /// checks read; if the code is not found the previous values are kept. The warning label is
        /// only touched for a BarCode10 number, and the priority is both rights missing, then
        /// to-pay, then collection. With both rights present, the label is cleared only when it
        /// currently shows one of these three warnings, so any other message stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDesOrgPower(DataRowView dataRow)
        {
            var CurRow = OrgDataService.FindOrgByCode(dataRow[OrgInfo.OrgCode]?.ToString());
            if (CurRow != null)
            {
                CanPostPay = CurRow[FComo.FCanPostPay] as string;
                CanCollection = CurRow[FComo.FCanCollection] as string;
            }
            SetDesDistrict(dataRow[OrgInfo.OrgCode] as string);

            BarCodeType barcodeType = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);
            if (!string.IsNullOrEmpty(txtWaybillNo.Text) && barcodeType == BarCodeType.BarCode10)
            {
                if (CanPostPay == IsCanPostPay.NoPostPay && CanCollection == IsCanCollection.NoCollection)
                    lblSuccessMsg.Text = MessageData.DesOrg_NoPayAndCollectionPower;
                else if (CanPostPay == IsCanPostPay.NoPostPay)
                    lblSuccessMsg.Text = MessageData.DesOrg_NoToPayPower;
                else if (CanCollection == IsCanCollection.NoCollection)
                    lblSuccessMsg.Text = MessageData.DesOrg_NoCollectionPower;
                else if (lblSuccessMsg.Text == MessageData.DesOrg_NoPayAndCollectionPower || lblSuccessMsg.Text == MessageData.DesOrg_NoToPayPower || lblSuccessMsg.Text == MessageData.DesOrg_NoCollectionPower)
                    lblSuccessMsg.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies a sender city picked from the list, then moves focus on, with editor triggers
        /// off so the programmatic writes below are not handled as user input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendCity_ItemSelected(object obj)
        {
            DataRowView dataRow = obj as DataRowView;
            if (dataRow != null)
            {
                SetTriggersState(false);

                SetSendCity(dataRow.Row);

                SendInfoFocus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        /// Fills the sender city, looks up its province through ParentId and clears the county,
        /// since a county chosen earlier may belong to another city. If the province lookup returns
        /// null, the province text and SendProvinceCode keep their old values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSendCity(DataRow dataRow)
        {
            if (dataRow != null)
            {
                //寄件城市
                atxtSendCity.Text = dataRow[District.ChineseName] as string;
                // Text is written before Tag because a city edit runs
                // atxtSendCity_EditValueChanged, which clears the Tag, province text and province
                // code; with that handler firing on the Text write, the reverse order would leave
                // these empty.
                atxtSendCity.Tag = dataRow[District.SubId] as string;
                //寄件省份
                DataRow dataRowProv = DistrictService.FindProvinceName(dataRow[District.ParentId] as string);
                if (dataRowProv != null)
                {
                    atxtSendProv.Text = dataRowProv[District.ChineseName] as string;
                    SendProvinceCode = dataRowProv[District.SubId] as string;
                }
                //区县清空
                atxtSendCounty.Text = string.Empty;
                atxtSendCounty.Tag = null;
            }
        }


        /// <summary>
        /// Fills upward from a picked sender county: the county gives the city through ParentId,
        /// and the city gives the province through its own ParentId. Unlike a city pick, the county
        /// itself is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendCounty_ItemSelected(object obj)
        {
            DataRowView dataRow = obj as DataRowView;
            if (dataRow != null)
            {
                SetTriggersState(false);

                //寄件区县
                atxtSendCounty.Text = dataRow[District.ChineseName] as string;
                atxtSendCounty.Tag = dataRow[District.SubId] as string;
                //寄件城市
                DataRow dataRowCity = DistrictService.FindCityName(dataRow[District.ParentId] as string);
                if (dataRowCity != null)
                {
                    atxtSendCity.Text = dataRowCity[District.ChineseName] as string;
                    // As in SetSendCity, the city Tag and the province are set after the city Text
                    // so the edit handler's clearing does not undo them.
                    atxtSendCity.Tag = dataRowCity[District.SubId] as string;
                    //寄件省份
                    DataRow dataRowProv = DistrictService.FindProvinceName(dataRowCity[District.ParentId] as string);
                    if (dataRowProv != null)
                    {
                        atxtSendProv.Text = dataRowProv[District.ChineseName] as string;
                        SendProvinceCode = dataRowProv[District.SubId] as string;
                    }
                }

                SendInfoFocus();
                SetTriggersState(true);
            }
        }


        /// <summary>
        /// Applies a receiver city picked from the list and jumps straight to the receiver address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtReceiveCity_ItemSelected(object obj)
        {
            DataRowView dataRow = obj as DataRowView;
            if (dataRow != null)
            {
                SetTriggersState(false);
                SetReceiveCity(dataRow.Row);
                atxtReceiveAddress.Focus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        /// Unlike the sender side, the receiver province code is read directly from the city row's
        /// ParentProvCode column, with no province lookup and no province text to fill. The county
        /// is cleared because it may not belong to the new city.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetReceiveCity(DataRow dataRow)
        {
            if (dataRow != null)
            {
                //收件城市
                atxtReceiveCity.Text = dataRow[District.ChineseName] as string;
                atxtReceiveCity.Tag = dataRow[District.SubId] as string;
                //收件省份
                ReceiveProvinceCode = dataRow[District.ParentProvCode] as string;
                //区县清空
                atxtReceiveCounty.Tag = null;
                atxtReceiveCounty.Text = string.Empty;
            }
        }

        /// <summary>
        /// Fills the receiver county and then its city through ParentId; if the city lookup fails,
        /// the city and ReceiveProvinceCode keep their earlier values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtReceiveCounty_ItemSelected(object obj)
        {
            DataRowView dataRow = obj as DataRowView;
            if (dataRow != null)
            {
                SetTriggersState(false);
                //收件县
                atxtReceiveCounty.Text = dataRow[District.ChineseName] as string;
                atxtReceiveCounty.Tag = dataRow[District.SubId] as string;
                //收件城市
                DataRow dataRowCity = DistrictService.FindCityName(dataRow[District.ParentId] as string);
                if (dataRowCity != null)
                {
                    atxtReceiveCity.Text = dataRowCity[District.ChineseName] as string;
                    atxtReceiveCity.Tag = dataRowCity[District.SubId] as string;
                    //收件省份
                    ReceiveProvinceCode = dataRowCity[District.ParentProvCode] as string;
                }

                atxtReceiveAddress.Focus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        /// Any edit to the sender city drops its code, province text and province code, so the city
        /// counts as unselected until an item is picked again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendCity_EditValueChanged(object sender, EventArgs e)
        {
            atxtSendProv.Text = string.Empty;
            atxtSendCity.Tag = null;
            SendProvinceCode = null;
        }

        /// <summary>
        /// Switches the triggers of every pickup, sender and receiver editor together; the
        /// item-selected handlers turn them off before writing fields and back on afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTriggersState(bool state)
        {
            atxtTakeUserCode.TriggersEnabled = state;
            atxtTakeUserName.TriggersEnabled = state;
            atxtSendCity.TriggersEnabled = state;
            atxtSendCounty.TriggersEnabled = state;
            atxtSendAddress.TriggersEnabled = state;
            atxtSendCustomerCode.TriggersEnabled = state;
            atxtSendName.TriggersEnabled = state;
            atxtSendPhone.TriggersEnabled = state;
            atxtSendTel.TriggersEnabled = state;
            atxtSendStationCode.TriggersEnabled = state;
            atxtReceiveCity.TriggersEnabled = state;
            atxtReceiveCounty.TriggersEnabled = state;
            atxtReceiveAddress.TriggersEnabled = state;
            atxtReceiveCustomerName.TriggersEnabled = state;
            atxtReceiveName.TriggersEnabled = state;
            atxtReceivePhone.TriggersEnabled = state;
            atxtReceiveTel.TriggersEnabled = state;
        }

        /// <summary>
        /// Clears the customer name whenever the code changes, so a name never stays paired with a
        /// different code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendCustomerCode_TextChanged(object sender, EventArgs e)
        {
            this.atxtSendCustomerName.Text = string.Empty;
        }

        /// <summary>
        /// Colours the number field while typing: Bisque for empty text or any type other than
        /// BarCode7, BarCode10 or ICProductCode, White otherwise. Errors from type detection go to
        /// the common UI handler and do not reach the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtWaybillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                BarCodeType barcodeType = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);
                if (string.IsNullOrEmpty(this.txtWaybillNo.Text) ||
                    (barcodeType != BarCodeType.BarCode7 && barcodeType != BarCodeType.BarCode10 && barcodeType != BarCodeType.ICProductCode))
                    this.txtWaybillNo.BackColor = Color.Bisque;
                else
                    this.txtWaybillNo.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs the waybill lookup when focus leaves the number field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtWaybillNo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtWaybillNo.Text))
            {
                return;
            }
            // SetWayBillNo holds the last number processed, so leaving the field again without
            // changing it makes no new lookup. The failure paths set it too, so a number that just
            // failed is not queried again.
            if (SetWayBillNo == txtWaybillNo.Text)
            {
                return;
            }

            BarCodeType barcodeType;
            try
            {
                barcodeType = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);
                layoutControlGroup3.Enabled = false;
                SetMessage(string.Empty);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return;
            }

            try
            {
                if (barcodeType == BarCodeType.BarCode10 || barcodeType == BarCodeType.BarCode7 || barcodeType == BarCodeType.ICProductCode)
                {
                    BillInputDao dao = new BillInputDao();
                    // The number is upper-cased and trimmed for the first lookup and for writing
                    // back, while the station-specific lookups below use the trimmed text only.
                    string barCode = this.txtWaybillNo.Text.ToUpper().Trim();
                    txtWaybillNo.BackColor = Color.White;

                    string errorMsg = "";
                    WaybillInputInfo nowWaybilInfo;
                    bool isCanUpdateInfo = false;// 是否可更新
                    // Reset for every new number; it becomes false when the record's AuxOpCode is
                    // "I", whether the record is cached or fetched.
                    isCanUpdateInsured = true;
                    // The cached record is reused without a service call when its number equals
                    // the raw field text, and only this path marks the form data as updatable.
                    if (UpdateWaybillNoInfo != null && UpdateWaybillNoInfo.WaybillNo == txtWaybillNo.Text)
                    {
                        nowWaybilInfo = UpdateWaybillNoInfo;

                        if (nowWaybilInfo.AuxOpCode == "I")
                        {
                            isCanUpdateInsured = false;
                        }

                        isCanUpdateInfo = true;
                    }
                    else
                    {
                        // The out parameter replaces UpdateWaybillNoInfo on every fetch, so the
                        // cache always belongs to the last number queried.
                        nowWaybilInfo = dao.GetServiceBillInfo(barCode, out UpdateWaybillNoInfo, out errorMsg, false);

                        if (nowWaybilInfo != null && nowWaybilInfo.AuxOpCode == "I")
                        {
                            isCanUpdateInsured = false;
                        }
                    }

                    // A service error message wins over any result: the form is cleared, the
                    // number is put back and remembered, and the cache is dropped.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        CommonUI.ShowNoticeMessageBox(errorMsg);
                        ClearText(false);
                        this.txtWaybillNo.Text = SetWayBillNo = barCode;
                        UpdateWaybillNoInfo = null;
                        return;
                    }

                    #region 获取上级站点与下级站点

                    // A record with an empty WaybillNo means no match; department and
                    // sub-department users then retry at their parent station.
                    if (nowWaybilInfo != null && string.IsNullOrEmpty(nowWaybilInfo.WaybillNo))
                    {
                        var dataRow = FindParentOrgInfo();
                        if (dataRow != null)
                        {
                            nowWaybilInfo = UpdateWaybillNoInfo = BillInputDao.GetServiceBillInfo(this.txtWaybillNo.Text.Trim(), dataRow[OrgInfo.OrgCode].ToString());
                        }
                    }

                    // Branch users try each down station in turn and stop at the first record that
                    // has a number. UpdateWaybillNoInfo is overwritten on every try, so after a
                    // full miss it holds the last station's result.
                    if (nowWaybilInfo != null && string.IsNullOrEmpty(nowWaybilInfo.WaybillNo))
                    {
                        DataTable dataTable = FindDataTable();
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                nowWaybilInfo = UpdateWaybillNoInfo = BillInputDao.GetServiceBillInfo(this.txtWaybillNo.Text.Trim(), dataRow[OrgInfo.OrgCode].ToString());
                                if (!string.IsNullOrEmpty(nowWaybilInfo?.WaybillNo))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // With no record at all, the same down-station search runs, but only
                    // nowWaybilInfo is assigned here and UpdateWaybillNoInfo is left as it is.
                    if (nowWaybilInfo == null)
                    {
                        DataTable dataTable = FindDataTable();
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                nowWaybilInfo = BillInputDao.GetServiceBillInfo(this.txtWaybillNo.Text.Trim(), dataRow[OrgInfo.OrgCode].ToString());
                                if (!string.IsNullOrEmpty(nowWaybilInfo?.WaybillNo))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    #endregion

                    // Example: a number with no match anywhere clears the form, keeps the number
                    // in the field, shows BILL_NOT_EXIST and sets IsLanShow to false; a match
                    // fills the form through SetText and then calls JumpBill.
                    if (string.IsNullOrEmpty(nowWaybilInfo?.WaybillNo))
                    {
                        ClearText(false);
                        this.txtWaybillNo.Text = SetWayBillNo = barCode;
                        UpdateWaybillNoInfo = null;
                        SetMessage(UIText.BILL_NOT_EXIST);
                        IsLanShow = false;
                    }
                    else
                    {
                        SetText(nowWaybilInfo, isCanUpdateInfo);
                        JumpBill();
                    }
                }
                else
                {
                    //非运单处理逻辑
                    txtWaybillNo.Focus();
                    SetMessage(MessageData.Error_Bill);
                }
            }
            catch (Exception ex)
            {
                // Any exception during the lookup is shown as a notice box and nothing further is
                // done.
                CommonUI.ShowNoticeMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Returns the parent station row only for department and sub-department users: it finds
        /// the user's own station in the full list, then the parent by ParentId. Every other
        /// station type gets null, which makes the lookup and the pickup check fall back to the
        /// down-station path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRowView FindParentOrgInfo()
        {
            if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
            {
                var dataRow = OrgDataService.FindAllOrgByCode(AuthManager.AuthUserInfo.StationId);
                if (dataRow != null)
                {
                    return OrgDataService.FindOrgById(dataRow[OrgAllInfo.ParentId].ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the user's down stations only for a BRANCH user with at least one of them; every
        /// other case returns null, and callers also test the row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindDataTable()
        {
            //分站向下查询
            if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
            {
                var dataRow = OrgDataService.FindDownStation(AuthManager.AuthUserInfo.StationId);
                if (dataRow != null && dataRow.Rows.Count > 0)
                {
                    return dataRow;
                }

            }

            return null;
        }

        /// <summary>
        /// Collects the OrgCode of each row in row order; null or empty input gives an empty list
        /// rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> DataRowToList(DataRowCollection dataRows)
        {
            List<string> list = new List<string>();
            if (dataRows != null && dataRows.Count > 0)
            {
                foreach (DataRow dataRow in dataRows)
                {
                    list.Add(dataRow[OrgInfo.OrgCode].ToString());
                }
            }

            return list;
        }

        /// <summary>
        /// Gate run before saving: each step sets a message or asks the user, and the first failure
        /// returns false so later checks are skipped. Example: an empty product type stops here
        /// before the pickup user is ever checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckBill()
        {
            // 新展业单号绑定提示
            if (!string.IsNullOrEmpty(DataCache.GetData<string>(this.txtWaybillNo.Text?.Trim() + "_waybillBind")))
            {
                // A cached value under the number plus "_waybillBind" means the waybill is bound
                // to a new business order; answering No stops the save, and Yes lets manual entry
                // go on, which the message says will unbind it.
                if (!(CommonUI.ShowMessageBox("此运单绑定了新展业单，如果手动输入运单，将解绑新展业单，是否确认继续？", "标题", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                {
                    return false;
                }
            }
            // 检查是否有运单类型
            if (!CheckBillType())
                return false;

            // A support amount or a number starting with "5" takes the pickup-right path;
            // everything else takes the material-activation path. For example, "5123…" with an
            // empty support amount still goes the first way.
            if (!string.IsNullOrEmpty(this.txtSupportAmt.Text) || this.txtWaybillNo.Text.ToUpper().StartsWith("5"))
            {
                //大物流运单检查是否有落地配、落地派件的产品权限
                if (!IsLanShow)
                {
                    BillInputDao dao = new BillInputDao();
                    var dataRow = FindParentOrgInfo();
                    DataTable dataTable = FindDataTable();
                    // isTaking is the result of the query without a station. With a parent
                    // station, the check fails when isTaking is true or the parent-station query
                    // returns false. Branch users get the same test against the list of
                    // down-station codes. With neither, it fails only when isTaking is false.
                    bool isTaking = dao.IsExpWaybillTaking(this.txtWaybillNo.Text?.ToUpper().Trim());
                    if (dataRow != null)
                    {
                        if (isTaking || !dao.IsExpWaybillTaking(this.txtWaybillNo.Text?.ToUpper().Trim(), dataRow[OrgInfo.OrgCode].ToString()))
                        {
                            SetMessage(MessageData.No_LanShou);
                            this.txtWaybillNo.Focus();
                            return false;
                        }
                    }
                    else if (dataTable != null)
                    {
                        List<string> orgCodes = DataRowToList(dataTable.Rows);
                        if (orgCodes != null && orgCodes.Count > 0)
                        {
                            if (isTaking || !dao.IsExpWaybillTaking(this.txtWaybillNo.Text?.ToUpper().Trim(), orgCodes))
                            {
                                SetMessage(MessageData.No_LanShou);
                                this.txtWaybillNo.Focus();
                                return false;
                            }
                        }
                    }
                    else if (!isTaking)
                    {
                        SetMessage(MessageData.No_LanShou);
                        this.txtWaybillNo.Focus();
                        return false;
                    }
                }
            }
            else
            {
                //物料校验
                if (!IsLanShow)
                {
                    //查询物料是否已激活
                    String jsonStr = ServiceInvoker.Invoke<C5.Exp.Service.Contract.IBillInputService, string>(v => v.GetActiveMaterialJsonStr(this.txtWaybillNo.Text?.Trim()), ModuleName.CRM);
                    // The service returns the activated material as JSON; an empty reply is
                    // treated as not activated. Otherwise the check passes only when the login
                    // station is the material's allot or subscribe organisation.
                    if (!string.IsNullOrEmpty(jsonStr))
                    {
                        MaterialInfo materialInfo = JsonConvert.DeserializeObject<MaterialInfo>(jsonStr);
                        if (materialInfo.AllotOrgCode != AuthManager.AuthUserInfo.StationId && materialInfo.SubscribeOrgCode != AuthManager.AuthUserInfo.StationId)
                        {
                            SetMessage(MessageData.No_Active_Materia);
                            this.txtWaybillNo.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        SetMessage(MessageData.No_Active_Materia);
                        this.txtWaybillNo.Focus();
                        return false;
                    }
                }
            }

            // The product type must be chosen before any party or fee checks run.
            if (string.IsNullOrEmpty(this.cbbExpressType.Text))
            {
                SetMessage("产品类型不能为空");
                return false;
            }

            // The remaining checks run in this order and each can stop the save: pickup user,
            // sender, receiver, goods, destination station, fees, SMS input, the COD and to-pay
            // minimum fees, login station rights and item contents.
            if (!CheckTakeUser())
                return false;

            if (!CheckSendUser())
                return false;

            if (!CheckReceiveUser())
                return false;

            if (!CheckGoosInfo())
                return false;

            if (!CheckDesOrg())
                return false;

            if (!CheckFee())
                return false;

            // 检查手机短信提示
            // 手机短信提示输入不正确弹窗提示
            if (!CheckMobilePhoneMsg())
                return false;

            // 检查代收货款最低费
            if (!CheckLeastCodFee())
                return false;

            // 检查到付最低费
            if (!CheckLeastCollectionFee())
                return false;

            // 检查登陆站点支付权限
            if (!CheckLoginStaionCanPay())
                return false;

            // 内件信息检查
            if (!CheckContentInfo())
                return false;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckContentInfo()
        {
            // 内件长度检查
            if (!string.IsNullOrEmpty(this.txtContentOne.Text.Trim()) && this.txtContentOne.Text.Trim().Length > 20)
            {
                SetMessage(MessageData.Goods_Content_TooLong);
                this.txtContentOne.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(this.txtContentTwo.Text.Trim()) && this.txtContentTwo.Text.Trim().Length > 20)
            {
                SetMessage(MessageData.Goods_Content_TooLong);
                this.txtContentTwo.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(this.txtContentThree.Text.Trim()) && this.txtContentThree.Text.Trim().Length > 20)
            {
                SetMessage(MessageData.Goods_Content_TooLong);
                this.txtContentThree.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(this.txtContentFour.Text.Trim()) && this.txtContentFour.Text.Trim().Length > 20)
            {
                SetMessage(MessageData.Goods_Content_TooLong);
                this.txtContentFour.Focus();
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckLoginStaionCanPay()
        {
            if (this.txtWaybillNo.Text.ToUpper().Trim().StartsWith("5"))
            {
                var dataRow = OrgDataService.FindOrgByCode(AuthManager.AuthUserInfo.StationId);
                if (dataRow != null)
                {
                    string canPostPay = dataRow[FComo.FCanPostPay] as string;
                    string canCollection = dataRow[FComo.FCanCollection] as string;

                    if (canPostPay == IsCanPostPay.NoPostPay && canCollection == IsCanCollection.NoCollection)
                    {
                        SetMessage(MessageData.InputOrg_NoPayAndCollectionPower);
                        return false;
                    }

                    if (canPostPay == IsCanPostPay.NoPostPay)
                    {
                        SetMessage(MessageData.Input_NoToPayPower);
                        return false;
                    }

                    if (canCollection == IsCanCollection.NoCollection)
                    {
                        SetMessage(MessageData.InputOrg_NoCollectionPower);
                        return false;
                    }

                    return true;
                }
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckIsInternationalRecive()
        {
            return true;
        }
    }
}
