/*
 * Validation for the waybill import grid: each Check method reads the cells of grid row i and
 * returns false at the first rule the row breaks, after adding one message to the list box. That
 * message is prefixed by GetRowString, which also adds the row index to errorList, so any
 * rejection that uses it marks the row as failed. CheckDBill picks the branch by barcode type:
 * non-waybill numbers go to CheckNoDBillCode, and waybill numbers go to CheckDesOrgPower and then
 * CheckDBillCode. The methods share member state: ImportList is filled by CheckMaterial,
 * GetAmountLimit is overwritten by CheckDesOrgPower on every row it checks for collection, and
 * errorList and successCount are used for row numbering.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using System.Data;
using NORRAREL.Framework.Client.CoreManager;
using C5.Mdm.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Client.Service.AutoCompleteData;
using C5.Common.Client;
using NORRAREL.Framework.Client.FileHelper;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using C5.Exp.Service.Contract;
using System.Linq;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : UcBaseControl
    {
        /// <summary>
        /// 检查国际件收件人手机号
        /// </summary>
        private bool CheckIsInternationalRecive(int i)
        {
            // Checks the receiver's phones: at least one is required, and the format rule depends
            // on the country found for the receiver city.
            string phone = GetGridViewString(i, "ReceiveMobilePhone");
            string tel = GetGridViewString(i, "ReceiveTel");
            string address = GetGridViewString(i, "ReceiveCity");

            if (string.IsNullOrEmpty(phone) && string.IsNullOrEmpty(tel))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceivePhoneAndTel_Null);
                return false;
            }

            // A semicolon-separated area list is read from system settings under this key, with
            // the literal passed as the second argument; the match below is a substring test
            // against the whole string.
            string areastr = SystemData.GetStringValue("SimulationOfInternationalWarehouseArea", "马来西亚;沙巴;吉隆坡;槟城;新山;巴生;老挝;泰国;柬埔寨;新加坡;菲律宾;文莱");

            // With no city value, or when the lookup below finds no row, no format check runs and
            // the row passes once a phone or tel is present.
            if (address != null)
            {
                var srvarea = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Country);
                // GetDataSource gives no view for a name in Chinese (it searches codes and spellings): no row found
                var dv = (DataView)srvarea.GetDataSource(address);
                DataTable countries = dv?.ToTable();
                if (countries?.Rows.Count > 0)
                {
                    // Column 6 of the first matched row is tested against the area list. A country
                    // not in the list must give a mobile number that passes IsMobilePhone. A
                    // listed country has both fields checked with IsPhone instead.
                    if (!areastr.Contains(countries.Rows[0][6] as string))
                    {
                        if (!string.IsNullOrEmpty(phone) && !UtilityHelper.IsMobilePhone(phone))//有输入电话时检查
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.ReceivePhone_Error);
                            return false;
                        }
                        if (!string.IsNullOrEmpty(tel) && !UtilityHelper.IsPhone(tel))//有输入固话时检查
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.ReceiveTel_Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(phone) && !UtilityHelper.IsPhone(phone))//有输入电话时检查
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.ReceivePhone_Error);
                            return false;
                        }
                        if (!string.IsNullOrEmpty(tel) && !UtilityHelper.IsPhone(tel))//有输入固话时检查
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.ReceiveTel_Error);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查耗材
        /// </summary>
        private bool CheckMaterial(int i, out bool isBillInput)
        {
            // isBillInput is set to true only when the service reports an error message. An
            // exception leaves it false, so the caller can tell the two failures apart.
            isBillInput = false;
            string billno = GetGridViewString(i, "WaybillNo").ToUpper().Trim();
            double weight = GetGridViewDouble(i, "Weight");
            var currentToDoInfo = new WaybillInputInfo();

            try
            {
                // Looks up the pickup record for the trimmed, upper-cased number; a returned
                // errorMessage rejects the row before the record is used.
                currentToDoInfo = billInputDao.GetServiceBillInfo(billno, out WaybillInputInfo serviceBillInfo, out var errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    AddListBoxItem(GetRowString(i) + errorMessage);
                    isBillInput = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                AddListBoxItem(GetRowString(i) + ex.Message);
                return false;
            }

            // A record with a WaybillNo is added to ImportList before the station check, so it
            // stays in the list even when the row is then rejected as picked up by another
            // station.
            if (currentToDoInfo?.WaybillNo != null)
            {
                ImportList.Add(currentToDoInfo);
                if (!string.IsNullOrEmpty(currentToDoInfo.SourceOrgCode) &&
                    currentToDoInfo.SourceOrgCode != AuthManager.AuthUserInfo.StationId)
                {
                    AddListBoxItem(GetRowString(i) + "此单号[" + currentToDoInfo.WaybillNo + "]揽入站点非本部门，不能录入信息！");
                    return false;
                }
            }
            else //没有揽件信息的情况下
            {
                // Without a pickup record, a number starting with "Y", or any weight above zero,
                // is rejected because it requires pickup data.
                if (billno.StartsWith("Y") || weight > 0)//非协议客户直接录单或者重量大于0时，收件信息必填
                {
                    AddListBoxItem(GetRowString(i) + MessageData.No_LanShou);
                    return false;
                }

                // The service returns the material record as JSON; an empty reply means no
                // material was issued for this number.
                var message = ServiceInvoker.Invoke<IBillInputService, string>(f => f.GetMaterialByWaybillNo(billno), C5.Common.ModuleName.CRM);
                if (!string.IsNullOrEmpty(message))
                {
                    var materialModel = JsonConvert.DeserializeObject<MaterialInfo>(message);
                    // The current station must be either the allot or the subscribe organisation
                    // of the material.
                    if (materialModel.AllotOrgCode != AuthManager.AuthUserInfo.StationId && materialModel.SubscribeOrgCode != AuthManager.AuthUserInfo.StationId)
                    {
                        //没有领用耗材信息
                        AddListBoxItem(GetRowString(i) + MessageData.No_Active_Materia);
                        return false;
                    }
                }
                else
                {
                    //没有领用耗材信息
                    AddListBoxItem(GetRowString(i) + MessageData.No_Active_Materia);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查单号
        /// </summary>
        private bool CheckBillType(int i)
        {
            string billno = GetGridViewString(i, "WaybillNo");
            // An empty or whitespace-only number is rejected before barcode classification.
            if (string.IsNullOrEmpty(billno.Trim()))
            {
                AddListBoxItem(GetRowString(i) + MessageData.NoInput_Bill);
                return false;
            }
            billno = billno.ToUpper().Trim();
            // Only the NoWayBill and WayBill barcode types are accepted; every other type gives
            // Error_Bill.
            switch (BarcodeHelper.GetBarCodeType(billno))
            {
                case BarCodeType.NoWayBill:
                case BarCodeType.WayBill:
                    return true;
                default:
                    AddListBoxItem(GetRowString(i) + MessageData.Error_Bill);
                    return false;
            }
        }

        /// <summary>
        /// 检查到付信息（EBC）
        /// </summary>
        private bool CheckDBill(int i)
        {
            string billno = GetGridViewString(i, "WaybillNo");
            billno = billno.ToUpper().Trim();

            switch (BarcodeHelper.GetBarCodeType(billno))
            {
                case BarCodeType.NoWayBill:
                    return CheckNoDBillCode(i);
                case BarCodeType.WayBill:
                    // Numbers starting with "YT" must be marked paid and must not be pre-sale or
                    // arrival-pay. Traced through CheckDBillCode, such a row also needs a
                    // collection amount above zero and no payment amount.
                    if (billno.ToUpper().StartsWith("YT"))//EBC需要验证网单
                    {
                        string ebc_ispay = GetGridViewString(i, "IsPayed"); //是否已经支付
                        if (string.IsNullOrEmpty(ebc_ispay) || !IsYes(ebc_ispay))
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.Electronic_Bill_Must);
                            return false;
                        }
                        string ebc_ispre = GetGridViewString(i, "IsPreSale"); //是否电子预售

                        if (!string.IsNullOrEmpty(ebc_ispre) && IsYes(ebc_ispre))
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.Electronic_Bill_Only);
                            return false;
                        }
                        string ebc_isarrivalpay = GetGridViewString(i, "IsArrivalPay"); //是否支持货到付款
                        if (!string.IsNullOrEmpty(ebc_isarrivalpay) && IsYes(ebc_isarrivalpay))
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.Electronic_Bill_Only);
                            return false;
                        }
                    }
                    // The && short-circuit runs CheckDBillCode only if the station checks pass, so
                    // a row gets at most one message from this branch.
                    return CheckDesOrgPower(i) && CheckDBillCode(i);
                default:
                    AddListBoxItem(GetRowString(i) + MessageData.Error_Bill);
                    return false;
            }
        }

        /// <summary>
        /// 检查目的站点权限
        /// </summary>
        private bool CheckDesOrgPower(int i)
        {
            string desOrg = GetGridViewString(i, "DesOrgCode");
            string wayBillNo = GetGridViewString(i, "WaybillNo").ToUpper().Trim();
            // The record for the number must exist; CheckDesOrgPower reads its DesOrgCode,
            // DesCountryCode, SenderCustomerCode, CollectionAmount and PosCode.
            WaybillInputInfo waybillEntity = GetBillInfoByWaybillNo(wayBillNo);
            if (waybillEntity == null)
            {
                AddListBoxItem(GetRowString(i) + MessageData.No_LanShou);
                return false;
            }

            // A station code in the grid takes precedence, and the record's code is only a
            // fallback.
            if (string.IsNullOrEmpty(desOrg))
            {
                desOrg = waybillEntity.DesOrgCode;
            }
            if (string.IsNullOrEmpty(desOrg))
            {
                AddListBoxItem(GetRowString(i) + "不存在目的站点！");
                return false;
            }
            DataRowView orgInfo = OrgDataService.FindOrgByCode(desOrg);
            if (orgInfo == null)
            {
                AddListBoxItem(GetRowString(i) + "目的站点不存在[" + desOrg + "]！");
                return false;
            }

            double paymentAmount, toPayUpper;
            string postPaySpecialRemark = string.Empty;
            //判断寄付权限
            string ispostpay = GetGridViewString(i, "IsPostPay"); //是否可以使用目的站点寄付功能
            // Any non-empty IsPostPay text triggers the post-pay checks, not only values IsYes
            // accepts; for example, "0" still triggers them.
            if (!string.IsNullOrEmpty(ispostpay))
            {
                if (Convert.ToString(orgInfo["CanPostPay"]) == IsCanPostPay.NoPostPay)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.DesOrg_NoToPayPower);
                    return false;
                }
                paymentAmount = GetGridViewDouble(i, "PaymentAmount");
                // The station must accept the payment amount; on failure the returned upper limit
                // and remark are formatted into the message.
                if (!OrgDataService.CheckToPayAmt(desOrg, paymentAmount, out toPayUpper))
                {
                    AddListBoxItem(GetRowString(i) + string.Format(MessageData.MsgFormat, MessageData.DesOrg_ToPayUpper, toPayUpper, postPaySpecialRemark));
                    return false;
                }
            }
            var waybill2000No= GetGridViewString(i, "Waybill2000");
            // A filled Waybill2000 number needs post-pay permission on the station, and
            // GetPostPayTypeByWaybillNo for that number must not return 0.
            if (!string.IsNullOrEmpty(waybill2000No)) //大包裹允许目的站点寄付
            {
                if (Convert.ToString(orgInfo["CanPostPay"]) == IsCanPostPay.NoPostPay)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.DesOrg_NoToPayPower);
                    return false;
                }
                if (WaybillInputDictionary.GetPostPayTypeByWaybillNo(waybill2000No) == 0)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.BigPackage_NoToPayPower);
                    return false;
                }
            }

            // This call fills UtilityHelper.WaybillCustomsDta, which the next line reads, so the
            // two must stay in this order. A non-empty India_PostCode rejects the row.
            UtilityHelper.GetCustomsDetaByWaybillNo(wayBillNo, waybillEntity.DesCountryCode);
            if (UtilityHelper.WaybillCustomsDta != null && !string.IsNullOrEmpty(UtilityHelper.WaybillCustomsDta.India_PostCode))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Indian_NoToPayPower);
                return false;
            }

            //判断代收权限
            string iscollection = GetGridViewString(i, "IsCollection"); //是否可以使用目的站点代收功能
            // As with post-pay, any non-empty IsCollection text starts the collection checks.
            if (!string.IsNullOrEmpty(iscollection))
            {
                if (Convert.ToString(orgInfo["CanCollection"]) == IsCanCollection.NoCollection)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.DesOrg_NoCollectionPower);
                    return false;
                }
                double collectionAmount, collectionAmountUpper;
                collectionAmount = GetGridViewDouble(i, "CollectionAmount");
                //协议客户代收单号前缀YQ和面单条码状态为0时不限制代收贷款金额
                string waybillNo = GetGridViewString(i, "WaybillNo");
                string sendStatus = WaybillInputDictionary.GetSendStatusByWaybillNo(waybillNo);

                // GetAmountLimit is chosen in three ways. Rows that match the prefix test, or
                // whose send status is "0", get 0. Rows without a sender code get the station
                // limit. Rows with a sender code get the sender limit if the number starts with
                // "Y", and the station limit otherwise.
                if (IsNonAgreementCustomerWaybillNoPrefix(waybillNo) || sendStatus == "0")
                {
                    GetAmountLimit = 0f;
                }
                else
                {
                    string customerCode = GetGridViewString(i, "SenderCustomerCode"); //发件人代码
                    if (string.IsNullOrEmpty(customerCode))
                    {
                        GetOrgCollectionAmountLimit(desOrg, out double amount, out postPaySpecialRemark);
                        GetAmountLimit = amount;
                    }
                    else
                    {
                        double amount;
                        if (waybillNo.StartsWith("Y"))
                            GetSenderCollectionAmountLimit(customerCode, out amount, out postPaySpecialRemark);
                        else
                            GetOrgCollectionAmountLimit(desOrg, out amount, out postPaySpecialRemark);
                        GetAmountLimit = amount;
                    }
                }

                // A positive limit is a hard cap: with a limit of 5000, an amount of 6000 is
                // rejected and 5000 passes.
                if (GetAmountLimit > 0 && GetAmountLimit < collectionAmount)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.DesOrg_ToPayUserUpper + GetAmountLimit);
                    return false;
                }

                // A limit of 0 or less passes the amount to the station's own collection check
                // instead.
                if (GetAmountLimit <= 0 && !OrgDataService.CheckCollectionAmt(desOrg, collectionAmount, out collectionAmountUpper))
                {
                    AddListBoxItem(GetRowString(i) + string.Format(MessageData.DesOrg_ToPayUserUpper, collectionAmount, collectionAmountUpper));
                    return false;
                }

                //协议客户代收单号前缀YQ和面单条码状态为0时不限制代收贷款金额
                if (IsNonAgreementCustomerWaybillNoPrefix(waybillNo) || sendStatus == "0")
                {
                    return true;
                }

                string sendCustomerCode = GetGridViewString(i, "SenderCustomerCode"); //发件人代码
                // With no sender code in the grid, the record's sender code is trimmed and
                // upper-cased and used instead.
                if (string.IsNullOrEmpty(sendCustomerCode))
                {
                    sendCustomerCode = waybillEntity.SenderCustomerCode.Trim().ToUpper();
                }
                if (!CustomerService.CheckIsCollection(sendCustomerCode))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendCustomer_NoCollectionPower);
                    return false;
                }
            }

            //判断大包裹代收权限
            var isdbagcollection = GetGridViewString(i, "IsDBagCollection");
            if (!string.IsNullOrEmpty(isdbagcollection) && IsYes(isdbagcollection))
            {
                //获取测拆费比例
                var collectionFeerate = AppConfigList.Instance.CollectionFeeRate;
                // The expected PosCode is the record's collection amount less the fee share,
                // divided by 100 and rounded up. For example, with amount 12345 and a rate of
                // 0.01, the result is 12345 × 0.99 / 100 = 122.2155, which ceils to 123; that
                // value, passed through FormatDouble, must equal PosCode as a string.
                var poscode=(waybillEntity.CollectionAmt*(1-collectionFeerate))/100;
                if (!string.Equals(Math.Ceiling(poscode).ToString().FormatDouble().ToString(),waybillEntity.PosCode))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Waybill2000_PosCode);
                    return false;
                }
            }
            var isbagcollection = GetGridViewString(i, "IsBagCollection");
            // A marked bag-collection row must carry an OriginalPosCode.
            if (!string.IsNullOrEmpty(isbagcollection) && IsYes(isbagcollection))
            {
                if (string.IsNullOrEmpty(GetGridViewString(i, "OriginalPosCode")))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Waybill2000_Empty);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 返回第几行记录
        /// </summary>
        private string GetRowString(int i)
        {
            // Every call adds i to errorList, so a failing row gets the call exactly once, as the
            // message prefix. The number shown is shifted by successCount: i = 4 with successCount
            // = 2 gives "第【3】条记录", the form that lbl_ErrorList_DoubleClick reads back.
            errorList.Add(i);
            return "第【" + (i + 1 - successCount) + "】条记录";
        }

        private bool IsYes(string value)
        {
            // Only the exact strings "1", "10", "true" and "True" count as yes; "TRUE", " 1" and
            // whitespace-only values are no.
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value.Trim()))
            {
                return false;
            }
            if (value == "1" || value == "10" || value == "true" || value == "True")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查面单单号类
        /// </summary>
        private bool CheckNoDBillCode(int i)
        {
            // A non-waybill number may not use the pre-sale, paid or arrival-pay service. Its
            // payment and collection amounts must both be zero or less.
            string ebc_ispre = GetGridViewString(i, "IsPreSale"); //是否电子预售
            string ebc_ispay = GetGridViewString(i, "IsPayed"); //是否已经支付
            string ebc_isarrivalpay = GetGridViewString(i, "IsArrivalPay"); //是否支持货到付款

            if (IsYes(ebc_ispre))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Electronic_P_Information);
                return false;
            }
            if (IsYes(ebc_ispay))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Electronic_Pay_Information);
                return false;
            }
            if (IsYes(ebc_isarrivalpay))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Electronic_Pay_Information);
                return false;
            }

            var toPayAmt = GetGridViewDouble(i, "PaymentAmount");
            if (toPayAmt > 0)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Input_ToPayAmt);
                return false;
            }
            else if (toPayAmt.ToString().Length > 7)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Length_Seven);
                return false;
            }

            double collectionAmt = GetGridViewDouble(i, "CollectionAmount");
            if (collectionAmt > 0)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Input_CollectionAmt);
                return false;
            }
            else if (collectionAmt.ToString().Length > 7)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Length_Seven);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查到付单号类
        /// </summary>
        private bool CheckDBillCode(int i)
        {
            string ebc_ispre = GetGridViewString(i, "IsPreSale"); //是否电子预售
            string ebc_ispay = GetGridViewString(i, "IsPayed"); //是否已经支付
            string ebc_isarrivalpay = GetGridViewString(i, "IsArrivalPay"); //是否支持货到付款

            // At least one of the three services must be selected.
            if (!IsYes(ebc_ispre) && !IsYes(ebc_ispay) && !IsYes(ebc_isarrivalpay))
            {
                AddListBoxItem(GetRowString(i) + MessageData.DBill_NoSelect_Service);
                return false;
            }

            double toPayAmt = GetGridViewDouble(i, "PaymentAmount");
            // Pre-sale or arrival-pay needs a positive payment amount whose printed form is at
            // most 7 characters. The decimal point counts: 99999.5 passes, while 123456.7 has 8
            // characters and fails.
            if (IsYes(ebc_ispre) || IsYes(ebc_isarrivalpay))
            {
                if (toPayAmt <= 0)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Input_ToPayAmt);
                    return false;
                }
                if (toPayAmt.ToString().Length > 7)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Length_Seven);
                    return false;
                }
            }
            // A positive payment amount is allowed only together with pre-sale or arrival-pay.
            if (!IsYes(ebc_ispre) && !IsYes(ebc_isarrivalpay) && toPayAmt > 0)
            {
                AddListBoxItem(GetRowString(i) + MessageData.MustByOrg);
                return false;
            }

            double collectionAmt = GetGridViewDouble(i, "CollectionAmount");
            // Paid rows need a positive collection amount under the same 7-character rule; unpaid
            // rows must not carry any collection amount.
            if (IsYes(ebc_ispay))
            {
                if (collectionAmt <= 0)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Input_CollectionAmt);
                    return false;
                }
                if (collectionAmt.ToString().Length > 7)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Length_Seven);
                    return false;
                }
            }
            else if (collectionAmt > 0)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Unselected_ElectronicPay);
                return false;
            }

            // A row must end with a positive payment amount, a positive collection amount, or
            // both.
            if (toPayAmt <= 0 && collectionAmt <= 0)
            {
                AddListBoxItem(GetRowString(i) + MessageData.PaymentAmount_And_CollectionAmount_All_Zero);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查揽件员
        /// </summary>
        private bool CheckTakeUser(int i)
        {
            var time = GetGridViewDate(i, "TakeTime");
            // The take time must read as a date; a missing or unreadable value gives null here.
            if (time == null)
            {
                AddListBoxItem(GetRowString(i) + MessageData.TakeTime_Error);
                return false;
            }
            string takeuser = GetGridViewString(i, "TakeUser");
            // The take user is optional, but a given code must resolve to a non-empty user.
            if (!string.IsNullOrEmpty(takeuser))
            {
                if (string.IsNullOrEmpty(UserDataService.FindUserByCode(takeuser)))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.TakeUser_Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查寄方信息
        /// </summary>
        /// <param name="i">行</param>
        /// <param name="billInfo">单号信息</param>
        private bool CheckSendUser(int i, WaybillInputInfo billInfo)
        {
            string mobileNo = GetGridViewString(i, "SendMobilePhone");
            string telNo = GetGridViewString(i, "SendTel");
            // At least one of mobile or tel is required; each one that is filled must then pass
            // its own format check.
            if (string.IsNullOrEmpty(mobileNo) && string.IsNullOrEmpty(telNo))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendPhoneAndTel_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(mobileNo) && !UtilityHelper.IsMobilePhone(mobileNo)) //有输入电话时检查
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendPhone_Error);
                return false;
            }
            if (!string.IsNullOrEmpty(telNo) && !UtilityHelper.IsPhone(telNo)) //有输入固话时检查
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendTel_Error);
                return false;
            }

            string name = GetGridViewString(i, "SendName");
            if (string.IsNullOrEmpty(name))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendName_Null);
                return false;
            }
            // The name limit of 100 is measured with StringGetLength.GetLength rather than
            // string.Length, and the same applies to company (50) and address (255).
            if (StringGetLength.GetLength(name) > 100)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendName_Max);
                return false;
            }
            string company = GetGridViewString(i, "SendCompany");
            if (!string.IsNullOrEmpty(company) && StringGetLength.GetLength(company) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendCompany_Max);
                return false;
            }
            // City and county are judged by the resolved fields of billInfo, not the grid text. An
            // empty grid city gives the "missing" message, while a typed city that did not resolve
            // gives the "error" message.
            if (string.IsNullOrEmpty(billInfo.SenderCity))
            {
                if (string.IsNullOrEmpty(GetGridViewString(i, "SendCity")))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendCity_Null);
                    return false;
                }
                AddListBoxItem(GetRowString(i) + MessageData.SendCity_Error);
                return false;
            }
            // A county typed in the grid that did not resolve into SenderTown is rejected.
            if (!string.IsNullOrEmpty(GetGridViewString(i, "SendCounty")) && string.IsNullOrEmpty(billInfo.SenderTown))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendCountry_Error);
                return false;
            }
            string address = GetGridViewString(i, "SendCustomerAddress");
            if (!string.IsNullOrEmpty(address))
            {
                // IsUsableJson returns a non-empty text when the address is not usable, and that
                // text is appended to the message.
                string strResult = UtilityHelper.IsUsableJson(address);
                if (!string.IsNullOrEmpty(strResult))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendAddress_Error + strResult);
                    return false;
                }
                if (StringGetLength.GetLength(address) > 255)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendAddress_Max);
                    return false;
                }
            }
            else
            {
                // The sender address is required.
                AddListBoxItem(GetRowString(i) + MessageData.SendAddress_Null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查收方信息
        /// </summary>
        private bool CheckReceiveUser(int i, WaybillInputInfo billInfo)
        {
            #region 检查收方姓名
            // Receiver phone numbers are not checked here; CheckIsInternationalRecive checks them.
            string name = GetGridViewString(i, "ReceiveName");
            if (string.IsNullOrEmpty(name))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveName_Null);
                return false;
            }
            if (StringGetLength.GetLength(name) > 100)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveName_Max);
                return false;
            }
            #endregion

            #region 检查收方名称
            string company = GetGridViewString(i, "ReceiveCompany");
            if (!string.IsNullOrEmpty(company) && StringGetLength.GetLength(company) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCompany_Max);
                return false;
            }
            #endregion

            #region 检查收方省市区
            // As for the sender, an empty resolved city gives the "missing" message if the grid
            // cell is also empty, and the "error" message if text was typed but not resolved.
            if (string.IsNullOrEmpty(billInfo.ReceiverCity))
            {
                if (string.IsNullOrEmpty(GetGridViewString(i, "ReceiveCity")))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveCity_Null);
                    return false;
                }
                //用户输入省市区热敏收货客户编码在收件人没有被关联到的情况
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCity_Error);
                return false;
            }
            // A county typed in the grid that did not resolve into ReceiverTown is rejected.
            if (!string.IsNullOrEmpty(GetGridViewString(i, "ReceiveCounty")) && string.IsNullOrEmpty(billInfo.ReceiverTown))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCounty_Error);
                return false;
            }
            #endregion

            #region 检查收方地址
            string address = GetGridViewString(i, "ReceiveCustomerAddress");
            if (!string.IsNullOrEmpty(address))
            {
                // Any non-empty result from IsUsableJson is a problem description and is appended
                // to the message.
                string strResult = UtilityHelper.IsUsableJson(address);
                if (!string.IsNullOrEmpty(strResult))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveAddress_Error + strResult);
                    return false;
                }
                if (StringGetLength.GetLength(address) > 255)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveAddress_Max);
                    return false;
                }
            }
            else
            {
                // The receiver address is required.
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveAddress_Null);
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 检查货物信息
        /// </summary>
        private bool CheckGoosInfo(int i)
        {
            // When Packages equals MessageData.Package, weight text is required. Its limit is on
            // the raw cell text, so "1234.567" (8 characters) fails.
            if (GetGridViewString(i, "Packages") == MessageData.Package) //有物无件
            {
                string weight = GetGridViewString(i, "Weight");
                if (string.IsNullOrEmpty(weight))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Must_InputWeight);
                    return false;
                }
                if (weight.Length > 7)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Length_Seven);
                    return false;
                }
            }
            string goodsdesc = GetGridViewString(i, "GoodsDescription");
            if (!string.IsNullOrEmpty(goodsdesc))
            {
                // Goods description is optional, but when given it must pass IsUsableJson and stay
                // within 255 by StringGetLength.GetLength.
                string strResult = UtilityHelper.IsUsableJson(goodsdesc);
                if (!string.IsNullOrEmpty(strResult))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.GoodsDescription_Error + strResult);
                    return false;
                }
                if (StringGetLength.GetLength(goodsdesc) > 255)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.GoodsDescription_Max);
                    return false;
                }
            }
            var declareValue= GetGridViewDouble(i, "DeclareValue");
            // Declared values up to 1,000,000 are accepted; 1,000,000.01 is rejected.
            if (declareValue > 1000000)//申请价值大于一百万不予受理
            {
                AddListBoxItem(GetRowString(i) + MessageData.DeclareValue);
                return false;
            }
            var collectionAmt = GetGridViewDouble(i, "CollectionAmount");
            // A positive collection amount must lie from 100 to 30000 inclusive: 50 and 30000.01
            // fail, while 100 and 30000 pass. Zero or negative amounts skip this check.
            if (collectionAmt > 0)
            {
                if (collectionAmt < 100 || collectionAmt > 30000)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.CollectionAmt_Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查目的站点信息是否存在
        /// </summary>
        private bool CheckDesOrg(int i)
        {
            string desOrgCode = GetGridViewString(i, "DesOrgCode");
            // The station code is optional; when given, it must resolve to a non-empty station
            // name.
            if (!string.IsNullOrEmpty(desOrgCode))
            {
                if (string.IsNullOrEmpty(OrgDataService.FindOrgName(desOrgCode)))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.DesOrg_Error);
                    return false;
                }
            }
            return true;
        }
    }
}
