/*
 * Moves data between this partial order-entry form's editors and a waybill record. Selection
 * handlers take a chosen DataRowView from the sender, receiver, courier or address lookups and
 * copy its columns into the editors. They resolve city and county rows through DistrictService and
 * keep each chosen code in the editor's Tag; the province code is kept in SendProvinceCode or
 * ReceiveProvinceCode. GetText later reads those Tags, codes and texts back into a
 * WaybillInputInfo, reusing UpdateWaybillNoInfo when the typed number matches the record being
 * edited. Goods travel as a four-slot "content/count" string that GetContentAndCount builds and
 * SetGoodsContent splits.
 */
using DevExpress.XtraLayout;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;
using C5.Common;
using C5.Common.Client;
using C5.CRM.Client.Service;
using C5.Exp.Service.Contract;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.FileHelper;
using C5.Mdm.Client.Service;
using C5.Mdm.Client.Service.Controls;
using C5.Mdm.Service.Contract;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 功能：订单录入
    /// </summary>
    public partial class FrmInputBill : NORRAREL.Framework.Client.CoreManager.FrmBase
    {
        /// <summary>
        /// 将货物名称按, / 号 分解赋值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetGoodsContent(string goods)
        {
            // A null or empty string leaves the editors unchanged. Otherwise the string has the
            // "content/count" parts that GetContentAndCount writes. For example, "Pens/2,Books/1,/,/"
            // gives "Pens" and "2", then "Books" and "1", then two empty pairs; with fewer than four
            // comma parts the later pairs are not set. A part without a slash makes the
            // indexing below throw.
            if (!string.IsNullOrEmpty(goods))
            {
                string[] goodsArr = goods.Split(new char[] { ',' });
                txtContentOne.Text = goodsArr[0].Split(new char[] { '/' })[0];
                txtCountOne.Text = goodsArr[0].Split(new char[] { '/' })[1];

                if (goodsArr.Length >= 2)
                {
                    txtContentTwo.Text = goodsArr[1].Split(new char[] { '/' })[0];
                    txtCountTwo.Text = goodsArr[1].Split(new char[] { '/' })[1];
                }

                if (goodsArr.Length >= 3)
                {
                    txtContentThree.Text = goodsArr[2].Split(new char[] { '/' })[0];
                    txtCountThree.Text = goodsArr[2].Split(new char[] { '/' })[1];
                }
                if (goodsArr.Length >= 4)
                {
                    txtContentFour.Text = goodsArr[3].Split(new char[] { '/' })[0];
                    txtCountFour.Text = goodsArr[3].Split(new char[] { '/' })[1];
                }
            }
        }

        /// <summary>
        /// 根据当前登录部门 寄件网点 转换省市区
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSendDistrict()
        {
            // Looks up the logged-in station's organisation row and resolves its DISTRICT_ID_PATH
            // to one district row. When either lookup returns null, the sender region stays as it
            // was.
            var orgInfo = OrgDataService.FindOrgByCode(AuthManager.AuthUserInfo.StationId);
            if (orgInfo != null)
            {
                var distinctInfo = DistrictService.FindDistrict(orgInfo["DISTRICT_ID_PATH"] as string);
                if (distinctInfo != null)
                {
                    // DISTRICT_LEVEL decides what gets filled: 2 fills the province, 3 a city, and
                    // 4 a county plus its parent city. Any other level changes nothing. parentCode
                    // holds the matched row's own DISTRICT_CODE.
                    var disLeval = Convert.ToInt32(distinctInfo["DISTRICT_LEVEL"]);
                    var parentCode = distinctInfo["DISTRICT_CODE"] as string;
                    var districtName = distinctInfo["DISTRICT_NAME"] as string;
                    switch (disLeval)
                    {
                        case 2:
                            atxtSendProv.Text = districtName;
                            SendProvinceCode = parentCode;
                            break;
                        case 3:
                            {
                                var districtRow = DistrictService.FindCityName(parentCode);
                                SetSendCity(districtRow);
                            }
                            break;
                        case 4:
                            {
                                // For a county, the county row's PARENT_CODE leads to its city
                                // row. The county text and Tag are set from the values already
                                // read, even when this county lookup returns null.
                                var districtRow = DistrictService.FindDistrictName(parentCode);
                                if (districtRow != null)
                                {
                                    var cityRow = DistrictService.FindCityName(districtRow["PARENT_CODE"] as string);
                                    SetSendCity(cityRow);
                                }
                                atxtSendCounty.Text = districtName;
                                atxtSendCounty.Tag = parentCode;
                            }
                            break;
                    }

                }

            }
        }

        /// <summary>
        /// 根据网点终到网点 转换省市区
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDesDistrict(String stationCode)
        {
            // Walks the same levels as SetSendDistrict, but for the receiver side and driven by
            // the given station code. Level 2 only stores ReceiveProvinceCode and writes no editor
            // text.
            var orgInfo = OrgDataService.FindOrgByCode(stationCode);
            if (orgInfo != null)
            {
                var distinctInfo = DistrictService.FindDistrict(orgInfo["DISTRICT_ID_PATH"] as string);
                if (distinctInfo != null)
                {
                    var disLeval = Convert.ToInt32(distinctInfo["DISTRICT_LEVEL"]);
                    var parentCode = distinctInfo["DISTRICT_CODE"] as string;
                    var districtName = distinctInfo["DISTRICT_NAME"] as string;
                    switch (disLeval)
                    {
                        case 2:
                            ReceiveProvinceCode = parentCode;
                            break;
                        case 3:
                            {
                                var districtRow = DistrictService.FindCityName(parentCode);
                                SetReceiveCity(districtRow);
                            }
                            break;
                        case 4:
                            {
                                var districtRow = DistrictService.FindDistrictName(parentCode);
                                if (districtRow != null)
                                {
                                    var cityRow = DistrictService.FindCityName(districtRow["PARENT_CODE"] as string);
                                    SetReceiveCity(cityRow);
                                }
                                atxtReceiveCounty.Text = districtName;
                                atxtReceiveCounty.Tag = parentCode;
                            }
                            break;
                    }

                }

            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDoubleValue(DevExpress.XtraEditors.TextEdit textEdit, double value)
        {
            // Zero shows as an empty editor rather than "0". Any other value uses current-culture
            // formatting, so 2.5 shows as "2.5".
            textEdit.Text = value == 0 ? "" : value.ToString();
        }


        /// <summary>
        /// 获得页面的值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WaybillInputInfo GetText()
        {
            WaybillInputInfo waybillInputInfo = new WaybillInputInfo();
            // txtTotalAmt is blanked on every call, before any field is read.
            txtTotalAmt.Text = "";
            // The edit path is taken only when an update record with an Id is loaded and the
            // trimmed, upper-cased number matches its WaybillNo; for example, typing " wb123 "
            // matches "WB123". The loaded object itself is reused, so every assignment below
            // writes into UpdateWaybillNoInfo. Fields whose editors are blank keep their loaded
            // values.
            if (!string.IsNullOrEmpty(UpdateWaybillNoInfo?.Id) && this.txtWaybillNo.Text.Trim().ToUpper() == UpdateWaybillNoInfo.WaybillNo)
            {
                List<ExpIncrementServiceInfo> expIncrementServiceInfo = new List<ExpIncrementServiceInfo>();
                waybillInputInfo = UpdateWaybillNoInfo;
                // Only the first existing account-period entry and the first existing keep-price
                // entry are carried into the new list. Any other increment services on the loaded
                // record are dropped when the list is replaced.
                var accountPeriod = UpdateWaybillNoInfo.ExpIncrementServices?.Where(x => x.IncrementCode.Equals(IncrementConst.ACCOUNT_PERIOD))?.ToList();
                var keepPrice = UpdateWaybillNoInfo.ExpIncrementServices?.Where(x => x.IncrementCode.Equals(IncrementConst.KEEP_PRICE))?.ToList();
                if (accountPeriod?.Count > 0)
                {
                    expIncrementServiceInfo.Add(accountPeriod[0]);
                }
                if (keepPrice?.Count > 0)
                {
                    expIncrementServiceInfo.Add(keepPrice[0]);
                }
                // A typed support amount adds a fresh keep-price entry stamped with the current
                // user, station and system time. Attribute1 is parsed with the current culture and
                // written with the invariant culture, so a value of 12.5 is always stored as
                // "12.5".
                if (!string.IsNullOrEmpty(txtSupportAmt.Text.Trim()))
                {
                    ExpIncrementServiceInfo expIncrementService = new ExpIncrementServiceInfo()
                    {
                        Id = Guid.NewGuid().ToString(),
                        CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                        CreateUserName = AuthManager.AuthUserInfo.UserName,
                        CreateTime = CoreTime.GetSystemTime,
                        CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                        IncrementCode = IncrementConst.KEEP_PRICE,
                        Attribute1 = Convert.ToDouble(this.txtSupportAmt.Text.Trim()).ToString(CultureInfo.InvariantCulture),
                        Status = "1"
                    };
                    expIncrementServiceInfo.Add(expIncrementService);
                }
                waybillInputInfo.ExpIncrementServices = expIncrementServiceInfo;
            }
            else
            {
                // A new Guid id, the machine's MAC as create terminal and the not-uploaded status
                // are set only on this path, so an edited record keeps its original values.
                waybillInputInfo.Id = "" + Guid.NewGuid();
                waybillInputInfo.CreateTerminal = ComputerHelper.GetNetCardMac();
                waybillInputInfo.UploadStatus = ((int)UploadStatus.NotUploaded).ToString();
            }
            // IsPostGisSuccess is set true by the receiver address selection, which turns this
            // flag to Y.
            waybillInputInfo.IsGisSuccess = IsPostGisSuccess ? ((int)YN.Y).ToString() : ((int)YN.N).ToString();
            waybillInputInfo.WaybillNo = this.txtWaybillNo.Text.Trim().ToUpper();
            waybillInputInfo.OpCode = (int)OrderStatus.订单录入;
            waybillInputInfo.TakingEmpCode = this.atxtTakeUserCode.Text;
            waybillInputInfo.TakingEmpName = this.atxtTakeUserName.Text.Trim();
            // The date editor's text is joined to the current clock time, " HH:mm:ss" with its
            // separating space, so that the send time parses as one date and time.
            waybillInputInfo.SendTime = this.detTakeDate.Text + CoreTime.SystemTime.ToString(" HH:mm:ss");
            waybillInputInfo.SourceOrgCode = AuthManager.AuthUserInfo.StationId; //录入网点就是当前机构
            waybillInputInfo.ModifyTerminal = ComputerHelper.GetNetCardMac();
            waybillInputInfo.CpuId = ComputerHelper.GetOnlyCpuID();
            waybillInputInfo.VersionNo = Application.ProductVersion;
            waybillInputInfo.SenderMobilePhone = this.atxtSendPhone.Text.Trim();
            waybillInputInfo.SenderTel = this.atxtSendTel.Text.Trim();
            waybillInputInfo.SenderName = this.atxtSendName.Text.Trim();
            waybillInputInfo.SenderProv = SendProvinceCode;
            waybillInputInfo.SenderCustomerCode = this.atxtSendCustomerCode.Text; //发件客户编码
            waybillInputInfo.SenderCustomerName = this.atxtSendCustomerName.Text.Trim();
            // City, county and destination codes come from the editors' Tags, not their text. A
            // null Tag leaves the record's existing value in place.
            if (atxtSendCity.Tag != null)
            {
                waybillInputInfo.SenderCity = atxtSendCity.Tag as string;
            }
            if (atxtSendCounty.Tag != null)
            {
                waybillInputInfo.SenderTown = atxtSendCounty.Tag as string;
            }
            waybillInputInfo.SenderApp = atxtSendAddress.Text.Trim();
            waybillInputInfo.ReceiverMobilePhone = this.atxtReceivePhone.Text.Trim();
            waybillInputInfo.ReceiverTel = this.atxtReceiveTel.Text.Trim();
            waybillInputInfo.ReceiverName = this.atxtReceiveName.Text.Trim();
            waybillInputInfo.ReceiverCorp = this.atxtReceiveCustomerName.Text.Trim();
            if (!string.IsNullOrEmpty(txtTransportAmt.Text))
            {
                waybillInputInfo.TransAmt = Convert.ToDouble(txtTransportAmt.Text.Trim());
            }
            waybillInputInfo.ReceiverProv = ReceiveProvinceCode;
            if (atxtReceiveCity.Tag != null)
            {
                waybillInputInfo.ReceiverCity = atxtReceiveCity.Tag as string;
            }
            if (atxtReceiveCounty.Tag != null)
            {
                waybillInputInfo.ReceiverTown = atxtReceiveCounty.Tag as string;
            }
            waybillInputInfo.ReceiverApp = this.atxtReceiveAddress.Text.Trim();
            if (atxtDesOrg.Tag != null)
            {
                waybillInputInfo.DesOrgCode = this.atxtDesOrg.Tag as string;
            }
            if (!string.IsNullOrEmpty(txtToPaymentAmt.Text))
            {
                waybillInputInfo.ToTransAmt = Convert.ToDouble(this.txtToPaymentAmt.Text.Trim());
            }
            if (!string.IsNullOrEmpty(txtCollectionAmt.Text))
            {
                waybillInputInfo.CollectionAmt = Convert.ToDouble(txtCollectionAmt.Text.Trim());
            }
            if (!string.IsNullOrEmpty(txtServiceAmt.Text))
            {
                waybillInputInfo.ServiceAmt = Convert.ToDouble(txtServiceAmt.Text.Trim());
            }
            if (!string.IsNullOrEmpty(txtSupportAmt.Text))
            {
                waybillInputInfo.GoodsValue = Convert.ToDouble(txtSupportAmt.Text.Trim());
            }
            waybillInputInfo.GoodsNumber = GetGoodsNumber();
            if (!string.IsNullOrEmpty(txtHeight.Text))
            {
                waybillInputInfo.PkgHeight = Convert.ToDouble(txtHeight.Text);
            }
            if (!string.IsNullOrEmpty(this.txtLong.Text))
            {
                waybillInputInfo.PkgLength = Convert.ToDouble(txtLong.Text);
            }
            if (!string.IsNullOrEmpty(this.txtWidth.Text))
            {
                waybillInputInfo.PkgWidth = Convert.ToDouble(txtWidth.Text);
            }
            if (!string.IsNullOrEmpty(this.txtWeight.Text))
            {
                waybillInputInfo.InputWeight = Convert.ToDouble(txtWeight.Text.Trim());
            }
            waybillInputInfo.DataSources = ((int)YN.Y).ToString();
            waybillInputInfo.DeviceType = CommonConfig.DEVICE_TYPE_PC;
            waybillInputInfo.Goods = GetContentAndCount();
            waybillInputInfo.Remark = this.txtRemark.Text.Trim();
            // The radio groups' EditValue is cast straight to string. cbbExpressType must hold a
            // value, because its EditValue is dereferenced.
            waybillInputInfo.ExpressContentCode = (string)this.rgExpressType.EditValue;
            waybillInputInfo.PayType = (string)this.rgPayType.EditValue;
            waybillInputInfo.EffectiveTypeCode = this.cbbExpressType.EditValue.ToString();
            waybillInputInfo.BillType = CommonConfig.BillType_FT;
            waybillInputInfo.IpAddress = ComputerHelper.GetNetCardIP();
            waybillInputInfo.Status = ((int)StatusEnum.正常).ToString();
            waybillInputInfo.SmsFlag = GetSendMsgFlag();
            // The total is freight plus to-pay freight plus service fee, e.g. 12 + 3 + 1.5 = 16.5.
            // The collection amount and the declared goods value are not included.
            waybillInputInfo.ToatalAmt = waybillInputInfo.TransAmt + waybillInputInfo.ToTransAmt + waybillInputInfo.ServiceAmt;
            waybillInputInfo.ReceiverSignoff = ((int)YN.Y).ToString();
            return waybillInputInfo;
        }

        /// <summary>
        /// 获得货物数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetGoodsNumber()
        {
            // Sums the four count editors and skips blank ones, so counts "2", "1", "" and "" give
            // 3. Each non-blank count must be a whole number, because Convert.ToInt32 throws on
            // text like "1.5".
            int goodsNumber = 0;
            if (!string.IsNullOrEmpty(this.txtCountOne.Text))
            {
                goodsNumber += Convert.ToInt32(txtCountOne.Text);
            }
            if (!string.IsNullOrEmpty(this.txtCountTwo.Text))
            {
                goodsNumber += Convert.ToInt32(this.txtCountTwo.Text);
            }
            if (!string.IsNullOrEmpty(this.txtCountThree.Text))
            {
                goodsNumber += Convert.ToInt32(this.txtCountThree.Text);
            }
            if (!string.IsNullOrEmpty(this.txtCountFour.Text))
            {
                goodsNumber += Convert.ToInt32(this.txtCountFour.Text);
            }
            return goodsNumber;
        }

        /// <summary>
        /// 得到物品及数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetContentAndCount()
        {
            // Always writes four "content/count" slots joined by commas, blank ones included.
            // Pens/2 and Books/1 with two empty rows give "Pens/2,Books/1,/,/". SetGoodsContent
            // splits the string back.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(this.txtContentOne.Text.Trim() + "/" + this.txtCountOne.Text.Trim() + ",");
            stringBuilder.Append(this.txtContentTwo.Text.Trim() + "/" + this.txtCountTwo.Text.Trim() + ",");
            stringBuilder.Append(this.txtContentThree.Text.Trim() + "/" + this.txtCountThree.Text.Trim() + ",");
            stringBuilder.Append(this.txtContentFour.Text.Trim() + "/" + this.txtCountFour.Text.Trim());
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBNet(string billNo)
        {
            // A null or empty number returns false. Otherwise only a case-sensitive "WB" or "BO"
            // prefix returns true, so "wb123" gives false while "WB123" gives true.
            if (!string.IsNullOrEmpty(billNo))
            {
                if (billNo.StartsWith("WB") || billNo.StartsWith("BO"))
                {
                    return true;
                }
            }
            return false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectSendCustomer_Click(object sender, EventArgs e)
        {

            // The dialog is modal and is disposed by the using block. Only an OK result passes its
            // CustomerRow on, and it goes through the sender phone handler to fill the sender
            // fields.
            using (UcCustomerBigList ucCustomerList = new UcCustomerBigList())
            {
                ucCustomerList.ShowDialog();
                if (ucCustomerList.DialogResult == DialogResult.OK)
                {
                    atxtSendPhone_ItemSelected(ucCustomerList.CustomerRow);
                }
            }

        }

        /// <summary>
        /// 发件人联动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendPhone_ItemSelected(object obj)
        {

            // Anything that is not a DataRowView, including null, is ignored.
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {
                SetTriggersState(false);
                atxtSendPhone.Text = drv["PHONE"] as string;

                atxtSendTel.Text = drv["TEL"] as string;
                // A DBNull or empty AMOUNT_LIMIT concatenates to "" and becomes 0, while a value
                // such as 500 becomes 500.0.
                GetAmountLimit = Convert.ToDouble(drv["AMOUNT_LIMIT"] + "" == "" ? 0 : drv["AMOUNT_LIMIT"]);

                // City, county and province are each looked up on their own. A code that finds no
                // row leaves that editor's earlier text and Tag in place.
                DataRow City = DistrictService.FindCityName(drv["CITY"] as string);
                if (City != null)
                {
                    this.atxtSendCity.Text = City["DISTRICT_NAME"] as string;
                    this.atxtSendCity.Tag = City["DISTRICT_CODE"] as string;
                }
                DataRow County = DistrictService.FindDistrictName(drv["COUNTY"] as string);
                if (County != null)
                {
                    this.atxtSendCounty.Text = County["DISTRICT_NAME"] as string;
                    this.atxtSendCounty.Tag = County["DISTRICT_CODE"] as string;
                }
                DataRow Province = DistrictService.FindProvinceName(drv["PROVINCE"] as string);
                if (Province != null)
                {
                    this.atxtSendProv.Text = Province["DISTRICT_NAME"] as string;
                    SendProvinceCode = Province["DISTRICT_CODE"] as string;
                }

                this.atxtSendAddress.Text = drv["ADDRESS"] as string;
                // Customer code, customer name and sender name are overwritten only while
                // IsNotDBillUpdateWaybillNo is true. Phone, region, address and station code are
                // always refilled.
                if (IsNotDBillUpdateWaybillNo)
                {
                    this.atxtSendCustomerCode.Text = drv["CUST_CODE"] as string;
                    this.atxtSendCustomerName.Text = drv["CUST_NAME"] as string;
                    this.atxtSendName.Text = drv["NAME"] as string;
                }
                this.atxtSendStationCode.Text = drv["STATION_CODE"] as string;
                SetTriggersState(true);
            }

        }

        /// <summary>
        /// 寄件人地址联动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtSendAddress_ItemSelected(object obj)
        {
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {
                // The address text is set between SetTriggersState(false) and
                // SetTriggersState(true), as in the other selection handlers. SendInfoFocus then
                // moves the caret, and its result is not used here.
                SetTriggersState(false);
                this.atxtSendAddress.Text = drv["ADDRESS"] as string;
                SendInfoFocus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        ///设置寄件信息获得物品的焦点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendInfoFocus()
        {
            // Checks in a fixed order: city code, then phone or landline (either one is enough),
            // then sender name, then address. The first missing one gets focus and false is
            // returned, and an empty-string Tag counts as missing. Province and county are not
            // checked. When all checks pass, focus moves to the receiver phone and true is
            // returned.
            if (atxtSendCity.Tag == null || atxtSendCity.Tag as string == "")
            {
                this.atxtSendCity.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(atxtSendPhone.Text) && string.IsNullOrEmpty(atxtSendTel.Text))
            {
                this.atxtSendPhone.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(atxtSendName.Text))
            {
                this.atxtSendName.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(atxtSendAddress.Text))
            {
                this.atxtSendAddress.Focus();
                return false;
            }

            this.atxtReceivePhone.Focus();
            return true;
        }

        /// <summary>
        /// 揽件员联动
        /// </summary>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtTakeUserCode_ItemSelected(object obj)
        {
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {
                SetTriggersState(false);
                // The chosen row's DISTRICT_CODE and DISTRICT_NAME columns supply the courier code
                // and name. Focus then moves to the express-type combo.
                atxtTakeUserCode.Text = drv["DISTRICT_CODE"] as string;
                atxtTakeUserName.Text = drv["DISTRICT_NAME"] as string;
                this.cbbExpressType.Focus();
                SetTriggersState(true);
            }
        }

        /// <summary>
        /// 收件人信息联动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtReceivePhone_ItemSelected(object obj)
        {
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {
                SetTriggersState(false);
                atxtReceivePhone.Text = drv["MOBILEPHONE"] as string;
                atxtReceiveTel.Text = drv["TEL"] as string;
                atxtReceiveName.Text = drv["DELIVER_NAME"] as string;
                // SetReceiveCity is called even when this city lookup returns null.
                DataRow City = DistrictService.FindCityName(drv["CITY"] as string);
                SetReceiveCity(City);

                DataRow County = DistrictService.FindDistrictName(drv["COUNTY"] as string);
                if (County != null)
                {
                    // When the CITY column finds no city row, the county row's PARENT_CODE is used
                    // to find it, so a county alone is enough to fill both editors.
                    if (City == null)
                    {
                        City = DistrictService.FindCityName(County["PARENT_CODE"] as string);
                        SetReceiveCity(City);
                    }
                    atxtReceiveCounty.Text = County["DISTRICT_NAME"] as string;
                    atxtReceiveCounty.Tag = County["DISTRICT_CODE"] as string;
                }
                atxtReceiveAddress.Text = drv["ADDRESS"] as string;
                // The destination outlet is filled only when DEPART_CODE is non-empty and names a
                // known organisation. The organisation's DISTRICT_NAME column becomes the text and
                // SetDesOrgPower receives the row. The Tag is set last to the department code,
                // which GetText later copies into DesOrgCode.
                if (!string.IsNullOrEmpty(drv["DEPART_CODE"] as string))
                {
                    var orgInfo = OrgDataService.FindOrgByCode(drv["DEPART_CODE"] as string);
                    if (orgInfo != null)
                    {
                        atxtDesOrg.Text = orgInfo["DISTRICT_NAME"] as string;
                        SetDesOrgPower(orgInfo);
                        this.atxtDesOrg.Tag = drv["DEPART_CODE"] as string;
                    }
                }
                ReceiveInfoFocus();
                SetTriggersState(true);
            }
        }


        /// <summary>
        /// 收件人信息地址联动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void atxtReceiveAddress_ItemSelected(object obj)
        {
            DataRowView drv = obj as DataRowView;
            if (drv != null)
            {
                SetTriggersState(false);
                // The Tag carries the outlet code that GetText copies into DesOrgCode; the text is
                // only for display.
                atxtDesOrg.Tag = drv["DISTRICT_CODE"] as string;
                atxtDesOrg.Text = drv["DISTRICT_NAME"] as string;
                SetTriggersState(true);
                // Marks the address as resolved, which GetText writes as IsGisSuccess Y.
                IsPostGisSuccess = true;
                // Focus jumps to the freight editor with its text selected, so the next keystrokes
                // replace the old amount.
                this.txtTransportAmt.Focus();
                txtTransportAmt.SelectAll();
            }
        }
    }
}
