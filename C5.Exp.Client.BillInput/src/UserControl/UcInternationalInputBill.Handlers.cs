/*
 * Code-behind handlers for the international bill input control: they compute piece counts and
 * weight from the goods rows, build the goods-content string, move focus through the form, and
 * fill sender, receiver and destination-station fields from lookup lists and pick dialogs.
 * Selection handlers switch lookup triggers off with SetTriggersState(false), write Text and Tag,
 * move focus, then switch them back on. The receiver address is a cascade: country enables
 * province, province enables city, city enables county, county moves to zip code. The destination
 * search records the address it used in ProvReceiveAddress, which atxtDesOrg_Leave compares
 * against to avoid repeating a search for an unchanged address.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Data;    
using System.Text;     
using System.Windows.Forms;    
using C5.Common.Client;     
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.CoreManager;
using C5.Common;

using C5.Mdm.Service.Contract;
using C5.Mdm.Client.Service.Controls;
using C5.CRM.Service.Contract.Model;
using C5.CRM.Service.Contract.IService;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Core;
using System.Linq;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.Net;

namespace C5.Exp.Client.BillInput.UserControl
{
    public partial class UcInternationalInputBill
    {
        #region 计算价顺
        /// <summary>
        /// Returns the charge weight as a double: with a positive divisor, the larger of the
        /// dimensional figure and the entered weight, otherwise the entered weight alone.
        /// </summary>
        private double GetPaoZhong()
        {
            double length = Convert.ToDouble(!string.IsNullOrEmpty(txtLong.Text.Trim()) ? txtLong.Text.Trim() : "0");
            double height = Convert.ToDouble(!string.IsNullOrEmpty(txtHeight.Text.Trim()) ? txtHeight.Text.Trim() : "0");
            double width = Convert.ToDouble(!string.IsNullOrEmpty(txtLong.Text.Trim()) ? txtLong.Text.Trim() : "0");

            // The divisor is the literal "0", so the test below is false and the method returns
            // txtWeight parsed as a double.
            string volumeDivisor = "0";
            if (Convert.ToDouble(volumeDivisor) > 0)
            {
                // Example with divisor 5000 and dimensions multiplying to 60000: 60000 / 5000 =
                // 12, returned only if it exceeds the entered weight.
                double paoweight = length * height * width / Convert.ToDouble(volumeDivisor);
                // txtWeight is parsed without a blank check, so an empty weight throws here rather
                // than being read as 0.
                if (paoweight > Convert.ToDouble(txtWeight.Text))
                    return paoweight;
                else
                    return Convert.ToDouble(txtWeight.Text);
            }
            else
            {
                // Same path whenever the divisor is 0 or negative; an empty txtWeight throws a
                // FormatException.
                return Convert.ToDouble(txtWeight.Text);
            }
        }
        #endregion

        #region 计算总件数
        /// <summary>
        /// Sums the four goods-row counts; empty rows add nothing. Example: "2", "", "3", "" gives
        /// 5.
        /// </summary>
        private int GetGoodsNumber()
        {
            int goodNumber = 0;
            // Only null or empty is skipped; whitespace or non-numeric text reaches
            // Convert.ToInt32 and throws.
            if (!string.IsNullOrEmpty(txtCountOne.Text))
            {
                goodNumber += Convert.ToInt32(txtCountOne.Text);
            }
            if (!string.IsNullOrEmpty(txtCountTwo.Text))
            {
                goodNumber += Convert.ToInt32(txtCountTwo.Text);
            }
            if (!string.IsNullOrEmpty(txtCountThree.Text))
            {
                goodNumber += Convert.ToInt32(txtCountThree.Text);
            }
            if (!string.IsNullOrEmpty(txtCountFour.Text))
            {
                goodNumber += Convert.ToInt32(txtCountFour.Text);
            }
            return goodNumber;
        }
        #endregion

        #region 获取子单货物的内容和件数
        /// <summary>
        /// 获取子单货物的内容和件数
        /// </summary>
        /// <returns></returns>
        private string GetContentAndCount()
        {
            // Produces four bracketed groups, one per goods row, in row order, each as
            // content@price@count with trimmed text.
            StringBuilder str = new StringBuilder();
            // Example: content "Shoes", price "10", count "2" gives "[Shoes@10@2]"; an empty row
            // still emits "[@@]", so the output always has four groups.
            str.Append(string.Format("[{0}@{1}@{2}]", txtContentOne.Text.Trim(), txtPriceOne.Text.Trim(), txtCountOne.Text.Trim()));
            str.Append(string.Format("[{0}@{1}@{2}]", txtContentTwo.Text.Trim(), txtPriceTwo.Text.Trim(), txtCountTwo.Text.Trim()));
            str.Append(string.Format("[{0}@{1}@{2}]", txtContentThree.Text.Trim(), txtPriceThree.Text.Trim(), txtCountThree.Text.Trim()));
            str.Append(string.Format("[{0}@{1}@{2}]", txtContentFour.Text.Trim(), txtPriceFour.Text.Trim(), txtCountFour.Text.Trim()));
            return str.ToString();
        }
        #endregion

        #region 自动跳转
        /// <summary>
        /// 自动跳转
        /// </summary>
        private void JumpBill()
        {            
            // First step of a chain (JumpBill → JumpTakeUser → JumpGctlCollect → JumpSendUser)
            // that stops at the first empty required field and focuses it.
            if (string.IsNullOrEmpty(txtWaybillNo.Text))
            {
                this.txtWaybillNo.Focus();
                return;
            }
            JumpTakeUser();
        }

        private void JumpTakeUser()
        {
            if (string.IsNullOrEmpty(atxtTakeUserCode.Text))
            {
                this.atxtTakeUserCode.Focus();
                return;
            }
            // JumpGctlCollect does nothing but pass on to JumpSendUser.
            JumpGctlCollect();
        }

        private void JumpGctlCollect()
        {
            JumpSendUser();
        }

        private void JumpSendUser()
        {
            // With the sender locked, the sender block is skipped and input jumps to the receiver
            // phone; otherwise it starts at the sender county.
            if (chkLockSend.Checked)
            {
                this.atxtReceivePhone.Focus();
                atxtReceivePhone.SelectAll();
            }
            else
            {
                this.atxtSendCounty.Focus();
                atxtSendCounty.SelectAll();
            }

        }

        private void SetDoubleValue(TextEdit textEdit, double value)
        {
            // Zero is shown as an empty box, so a value of 0 and no value look the same to the
            // user.
            textEdit.Text = value != 0 ? value.ToString() : "";
        }

        private void atxtSendPhone_ItemSelected(object obj)
        {
        }

        #endregion

        private void btnSelectSendCustomer_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block after its result and CustomerRow have been
            // read.
            using (UcCustomerBigList frm = new UcCustomerBigList())
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    var customerRow = frm.CustomerRow;
                    if (customerRow != null)
                    {
                        // Triggers are off while the name and its code (stored in Tag) are
                        // written, and turned back on after focus moves to the address.
                        SetTriggersState(false);
                        this.atxtSendCustomerName.Text = customerRow["CustomerName"] as string;
                        this.atxtSendCustomerName.Tag = customerRow["CustomerCode"] as string;
                        this.atxtSendAddress.Focus();
                        SetTriggersState(true);
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the first missing sender item in this order: city (checked by its Tag, not its
        /// text), phone or tel, name, address. Returns true only when none is missing, after
        /// focusing the receiver phone.
        /// </summary>
        private bool SendInfoFocus()
        {
            if (atxtSendCity.Tag == null || atxtSendCity.Tag as string == string.Empty)
                this.atxtSendCity.Focus();
            else if (string.IsNullOrEmpty(atxtSendPhone.Text) && string.IsNullOrEmpty(atxtSendTel.Text))
                this.atxtSendPhone.Focus();
            else if (string.IsNullOrEmpty(atxtSendName.Text))
                this.atxtSendName.Focus();
            else if (string.IsNullOrEmpty(atxtSendAddress.Text))
                this.atxtSendAddress.Focus();
            else
            {
                this.atxtReceivePhone.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets TriggersEnabled on the take-user, sender and receiver lookup boxes. Callers bracket
        /// programmatic Text/Tag writes with false … true, so an early return between the two calls
        /// would leave them off.
        /// </summary>
        private void SetTriggersState(bool state)
        {
            atxtTakeUserCode.TriggersEnabled = state;
            atxtTakeUserName.TriggersEnabled = state;

            this.atxtSendCity.TriggersEnabled = state;
            this.atxtSendCounty.TriggersEnabled = state;
            this.atxtSendAddress.TriggersEnabled = state;
            this.atxtSendCustomerCode.TriggersEnabled = state;
            this.atxtSendName.TriggersEnabled = state;
            this.atxtSendPhone.TriggersEnabled = state;
            this.atxtSendTel.TriggersEnabled = state;
            this.atxtSendStationCode.TriggersEnabled = state;

            atxtReceiveCity.TriggersEnabled = state;
            atxtReceiveCounty.TriggersEnabled = state;
            atxtReceiveAddress.TriggersEnabled = state;
            this.atxtReceiveCustomerName.TriggersEnabled = state;
            this.atxtReceiveName.TriggersEnabled = state;
            this.atxtReceivePhone.TriggersEnabled = state;
            this.atxtReceiveTel.TriggersEnabled = state;
        }

        private void btnClearSendUserInfo_Click(object sender, EventArgs e)
        {
            // Only Text is cleared here; Tag values set by earlier selections are left as they
            // are.
            atxtSendProv.Text = atxtSendCity.Text = atxtSendTel.Text = atxtSendPhone.Text =
                atxtSendCounty.Text = atxtSendName.Text = atxtSendCustomerCode.Text =
                atxtSendCustomerName.Text = atxtSendAddress.Text = atxtSendStationCode.Text =
                string.Empty;

            atxtSendPhone.Focus();
        }

        private void btnClearReceiveUserInfo_Click(object sender, EventArgs e)
        {
            // Clears the receiver and destination-station text in one chained assignment; Tags are
            // not touched.
            atxtReceiveTel.Text = atxtReceivePhone.Text = atxtReceiveCusCode.Text =
                atxtReceiveProvice.Text = atxtReceiveZipCode.Text = atxtDesOrg.Text =
                atxtReceiveName.Text = atxtReceiveCustomerName.Text = atxtReceiveCity.Text =
                atxtReceiveCounty.Text = atxtReceiveCountry.Text =
                atxtReceiveAddress.Text = null;

            atxtReceivePhone.Focus();
        }

        private void btnSearchDesCode_Click(object sender, EventArgs e)
        {
            // The search runs only when gisPostGisService equals 1; for any other value the click
            // only records the address in ProvReceiveAddress.
            AcceptStationInfo acceptStationInfo = new AcceptStationInfo();
            // Recorded before any check so atxtDesOrg_Leave can skip a repeat search for the same
            // address.
            ProvReceiveAddress = atxtReceiveAddress.Text;
            if (gisPostGisService == 1)
            {
                if (!string.IsNullOrEmpty(atxtReceiveCity.Text))
                {
                    string provinceName = "";
                    // A non-empty message from IsUsableName means the city text is rejected; it is
                    // shown and the search stops.
                    string checkMessage = UtilityHelper.IsUsableName(atxtReceiveCity.Text);
                    if (!string.IsNullOrEmpty(checkMessage))
                    {
                        CommonUI.ShowMessageBox(checkMessage);
                        atxtReceiveCity.Focus();
                        return;
                    }
                    // The province name is looked up from the province Tag; if no row is found,
                    // the query starts with the city.
                    var provRow = DistrictService.FindProvinceName(atxtReceiveProvice.Tag as string);
                    if (provRow != null)
                    {
                        provinceName = provRow["Name"] as string;
                    }
                    // The geocoder query string concatenates province, city, county and address
                    // with no separators.
                    string baiduUrl = "http://api.map.baidu.com/geocoder?address=" + provinceName + atxtReceiveCity.Text.Trim() + atxtReceiveCounty.Text.Trim() + atxtReceiveAddress.Text.Trim() + "&output=json&key=";
                    try
                    {
                        // The CRM service receives the query and a key and returns station info
                        // whose Extend3 carries a station code.
                        acceptStationInfo = ServiceInvoker.Invoke<IJingangOrderService, AcceptStationInfo>(v => v.GetIsPostGis(baiduUrl, "YOUR_MAP_API_KEY"), ModuleName.CRM);
                    }
                    catch (Exception ex)
                    {
                        // On failure the error is only logged. acceptStationInfo keeps the
                        // instance created at the top, so the check below still runs on that
                        // instance.
                        ExceptionHelper.HandleException(ex, PolicyEmnu.LogOnly);
                        Logger.Write("匹配给点网点CODE ：" + acceptStationInfo.Extend3);
                    }

                    // A code that has no org record falls through to the end of the method with no
                    // message and no change to atxtDesOrg.
                    if (acceptStationInfo != null && !string.IsNullOrEmpty(acceptStationInfo.Extend3))
                    {
                        var orgInfo = OrgDataService.FindAllOrgByCode(acceptStationInfo.Extend3);
                        if (orgInfo != null)
                        {
                            this.atxtDesOrg.Text = orgInfo["Name"] as string;
                            this.atxtDesOrg.Tag = orgInfo["Code"] as string;
                            // IsPostGisSuccess is set only on this path, where a station was
                            // matched and written into atxtDesOrg.
                            IsPostGisSuccess = true;
                            SetTriggersState(true);
                            return;
                        }
                    }
                    else
                    {
                        CommonUI.ShowMessageBox("匹配给点网点失败");
                        return;
                    }

                }
                else
                {
                    SetMessage(MessageData.ReceiveCity_Null);
                    atxtReceiveCity.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Re-runs the destination search on leaving the station box, but only if the address
        /// changed since the last search and is longer than two characters (for example, "abc"
        /// triggers it and "ab" does not).
        /// </summary>
        private void atxtDesOrg_Leave(object sender, EventArgs e)
        {
            if (ProvReceiveAddress == atxtReceiveAddress.Text)
            {
                return;
            }
            if (!string.IsNullOrEmpty(atxtReceiveAddress.Text) && atxtReceiveAddress.Text.Length > 2)
            {
                btnSearchDesCode_Click(null, new EventArgs());
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ClearText();
            // Clearing UpdateWaybillNoInfo together with the fields puts the form back to a fresh
            // entry state.
            UpdateWaybillNoInfo = null;
            SetMessage(string.Empty);
        }

        /// <summary>
        /// Fills county, then its parent city, then that city's parent province by walking
        /// ParentCode upward; a missing parent row stops the walk and leaves the higher fields
        /// unchanged.
        /// </summary>
        private void atxtSendCounty_ItemSelected(object obj)
        {
            DataRowView countyRow = obj as DataRowView;
            if (countyRow != null)
            {
                SetTriggersState(false);
                this.atxtSendCounty.Text = countyRow["Name"] as string;
                this.atxtSendCounty.Tag = countyRow["Code"] as string;
                var cityRow = DistrictService.FindCityName(countyRow["ParentCode"] as string);
                if (cityRow != null)
                {
                    this.atxtSendCity.Text = cityRow["Name"] as string;
                    this.atxtSendCity.Tag = cityRow["Code"] as string;
                    var provRow = DistrictService.FindProvinceName(cityRow["ParentCode"] as string);
                    if (provRow != null)
                    {
                        this.atxtSendProv.Text = provRow["Name"] as string;
                        // The province code goes to SendProvinceCode, not to a Tag as the city and
                        // county codes do.
                        SendProvinceCode = provRow["Code"] as string;
                    }
                }
                // SendInfoFocus runs before triggers are switched back on, so moving focus does
                // not fire a lookup.
                SendInfoFocus();
                SetTriggersState(true);
            }
        }

        private void atxtSendCity_ItemSelected(object obj)
        {
            DataRowView rowView = obj as DataRowView;
            if (rowView != null)
            {
                SetTriggersState(false);
                SetSendCity(rowView.Row);
                SendInfoFocus();
                SetTriggersState(true);
            }
        }

        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            using (UcDownStationOneList frm = new UcDownStationOneList())
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.atxtDesOrg.Text = frm.StationName;
                    this.atxtDesOrg.Tag = frm.StationCode;
                    // The station row from the dialog is passed on so SetDesOrgPower can apply
                    // settings tied to that station.
                    SetDesOrgPower(frm.StationRow);
                    txtContentOne.Focus();
                    txtContentOne.SelectAll();
                }
            }

        }

        /// <summary>
        /// The county box is enabled only once a city with both text and Tag is set. The check runs
        /// even when obj is null, so a cleared city disables the county.
        /// </summary>
        private void atxtReceiveCity_ItemSelected(object obj)
        {
            if (obj != null)
            {
                SetTriggersState(false);
                SetReceiveCity(obj);
                SetTriggersState(true);
            }
            if (!string.IsNullOrEmpty(atxtReceiveCity.Text) && atxtReceiveCity.Tag != null)
            {
                atxtReceiveCounty.Enabled = true;
                atxtReceiveCounty.Focus();
            }
            else
            {
                atxtReceiveCounty.Enabled = false;
            }
        }

        /// <summary>
        /// Enter clears SetWayBillNo, then goes to the take-user code if the name is still empty,
        /// otherwise to the sender county.
        /// </summary>
        private void txtWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetWayBillNo = "";
                if (string.IsNullOrEmpty(atxtTakeUserName.Text))
                {
                    this.atxtTakeUserCode.Focus();
                    return;
                }
                this.atxtSendCounty.Focus();
                atxtSendCounty.SelectAll();
            }
        }

        /// <summary>
        /// First step of the receiver cascade: a valid country (text and Tag) enables and focuses
        /// the province box, otherwise the province box is disabled.
        /// </summary>
        private void atxtReceiveCountry_ItemSelected(object obj)
        {
            if (obj != null)
            {
                SetTriggersState(false);
                SetReceiveCountry(obj);
                SetTriggersState(true);
            }
            if (!string.IsNullOrEmpty(atxtReceiveCountry.Text) && atxtReceiveCountry.Tag != null)
            {
                atxtReceiveProvice.Enabled = true;
                atxtReceiveProvice.Focus();
            }
            else
            {
                atxtReceiveProvice.Enabled = false;
            }
        }

        /// <summary>
        /// A valid province enables and focuses the city box, otherwise the city box is disabled.
        /// </summary>
        private void atxtReceiveProvice_ItemSelected(object obj)
        {
            if (obj != null)
            {
                SetTriggersState(false);
                SetReceiveProvice(obj);
                SetTriggersState(true);
            }
            if (!string.IsNullOrEmpty(atxtReceiveProvice.Text) && atxtReceiveProvice.Tag != null)
            {
                atxtReceiveCity.Enabled = true;
                atxtReceiveCity.Focus();
            }
            else
            {
                atxtReceiveCity.Enabled = false;
            }
        }

        private void SetReceiveCounty(object obj)
        {
            // Lookup items here are ProvinceInfo objects, not DataRowView; any other type leaves
            // the county unchanged.
            var countyRow = obj as ProvinceInfo;
            if (countyRow != null)
            {
                // Shows the Chinese name when the country text contains "中国", otherwise the
                // English name (Ename); the Tag holds the Id either way.
                this.atxtReceiveCounty.Text = this.atxtReceiveCountry.Text.Contains("中国") ? countyRow.Name : countyRow.Ename;
                this.atxtReceiveCounty.Tag = countyRow.Id;
            }
        }

        private void atxtReceiveCounty_ItemSelected(object obj)
        {
            if (obj != null)
            {
                SetTriggersState(false);
                SetReceiveCounty(obj);
                // Focus moves to the zip code, the last step of the receiver cascade.
                atxtReceiveZipCode.Focus();
                SetTriggersState(true);
            }
        }

        private void atxtSendAddress_ItemSelected(object obj)
        {
            DataRowView rowView = obj as DataRowView;
            if (rowView != null)
            {
                SetTriggersState(false);
                SetSendAddress(rowView.Row);
                this.atxtReceivePhone.Focus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        /// A null row is ignored; only the Address column is copied.
        /// </summary>
        private void SetSendAddress(DataRow dataRow)
        {
            if (dataRow != null)
            {
                this.atxtSendAddress.Text = dataRow["Address"] as string;
            }
        }

        private void atxtDesOrg_ItemSelected(object obj)
        {
            // Same fill as btnSelectDesOrg_Click, but from the lookup's row view and with triggers
            // switched off around it.
            DataRowView view = obj as DataRowView;
            if (view != null)
            {
                SetTriggersState(false);
                this.atxtDesOrg.Text = view["Name"] as string;
                this.atxtDesOrg.Tag = view["Code"] as string;
                SetDesOrgPower(view);
                txtContentOne.Focus();
                txtContentOne.SelectAll();
                SetTriggersState(true);
            }
        }

        private void atxtTakeUserCode_ItemSelected(object obj)
        {
            // Picking a take-user fills code and name, then moves on to the foreign product
            // selector.
            DataRowView rowView = obj as DataRowView;
            if (rowView != null)
            {
                SetTriggersState(false);
                this.atxtTakeUserCode.Text = rowView["Code"] as string;
                this.atxtTakeUserName.Text = rowView["Name"] as string;
                this.cbbForeignProduct.Focus();
                SetTriggersState(true);
            }
        }

        private void atxtSendCustomerName_ItemSelected(object obj)
        {
            // Same fill as the customer dialog in btnSelectSendCustomer_Click: name in Text, code
            // in Tag, then focus to the address.
            DataRowView rowView = obj as DataRowView;
            if (rowView != null)
            {
                SetTriggersState(false);
                this.atxtSendCustomerName.Text = rowView["CustomerName"] as string;
                this.atxtSendCustomerName.Tag = rowView["CustomerCode"] as string;
                this.atxtSendAddress.Focus();
                SetTriggersState(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the components container is released only on an explicit
            // Dispose, then the base control is released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
