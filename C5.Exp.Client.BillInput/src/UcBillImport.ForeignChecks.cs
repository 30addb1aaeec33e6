/*
 * Validates spreadsheet rows of international waybills loaded into gridView1 before they are
 * imported. CheckForeignIsMatch runs first on the grid's columns and stops at the first missing
 * required column with a message box. CheckForeignData then validates one row index i at a time by
 * calling the other checks in a fixed order. Row problems are not shown as dialogs: each is
 * appended through AddListBoxItem with a GetRowString(i) prefix, so one pass can list problems
 * from many rows. Waybills found by the lookup are added to the shared ImportList, and the caller
 * gets a WaybillInputInfo built by GetForeignWaybillInputInfo for the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using System.Data.OleDb;
using C5.Common.Client;
using C5.Exp.Service.Contract;
using DevExpress.XtraLayout;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.SecurityCenter.Core;
using C5.CRM.Client.Service;
using NORRAREL.Framework.Client.Net;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : UcBaseControl
    {
        #region 检查Excel数据
        /// <summary>
        /// 检查国际件列表是否匹配
        /// </summary>
        private bool CheckForeignIsMatch()
        {
            List<string> needNames = GridViewHelper.GetColums(this.gridView1);
            // With no bound data there is nothing to match, so the method stops before any column
            // lookup.
            if (this.gridControl1.DataSource == null)
            {
                CommonUI.ShowNoticeMessageBox(MessageData.ImportDataEmpty);
                return false;
            }
            // Each required column is tested in turn, and the first missing one ends the method
            // with a single notice, so a sheet lacking several columns reports them one per
            // attempt. The names mix English field names with Chinese header text, and both are
            // passed to IsColumn as written.
            if(!CompanyColumnName.IsColumn(needNames,"WaybillNo"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputWaybill);  //请输入运单号列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "代收货款"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputCodAmount);  //请输入代收金额列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "AdditionalServiceCategory"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputQuantity);  //请输入包裹个数列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "SenderDetial"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputGoodsValue);  //请输入物品价值列。",
                return false;
            }

            if (!CompanyColumnName.IsColumn(needNames, "SenderPhone"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputWeight);  //请输入物品重量列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceeveUser"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.InputFinanceAccount);// "请输入财务帐号列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceiverNation"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputSenderSinoName);  //请输入寄件人列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceiveCity"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputSenderSinoPhone);// "请输入寄件人电话列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceiverZip"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputRecver);  //请输入收件人列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceiverAddress"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputRecverPhone);  //请输入收件人电话列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "ReceiverPhone"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputReceiverAddress);  //请输入寄件人地址列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "收件客户邮政编码"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputEcEmail);  //请输入寄件人邮箱列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "收件区域名称"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputCity);  //请输入寄件客户城市列。",
                return false;
            }
            if (!CompanyColumnName.IsColumn(needNames, "费用合计"))
            {
                CommonUI.ShowNoticeMessageBox(MessageData.MustInputCity);  //请输入寄件客户城市列。",
                return false;
            }
            // True only when the grid has data and every column named above is present.
            return true;
        }

        /// <summary>
        /// 检查国际件数据正确性
        /// </summary>
        private bool CheckForeignData(int i,out WaybillInputInfo billInfo)
        {
            // billInfo stays null when the bill type or waybill lookup fails, so callers must test
            // the return value before using it.
            billInfo = null;
            // isValid collects the results of the later checks: unlike the two early returns, a
            // failure there does not stop the remaining checks, so one row can produce several
            // messages.
            bool isValid = true;
            //检查单据类型
            if (!CheckForeignBillType(i))
            {
                return false;
            }
            //检查运单号
            bool isBillInput;
            // isBillInput is filled but not read here; only the pass or fail result matters to
            // this method.
            if (!CheckForeignMaterial(i,out isBillInput))
            {
                return false;
            }
            // The row's waybill data is built before the content checks because
            // CheckAdditionalService, CheckForeignSendUser and CheckForeignReceiveUser read or
            // write billInfo fields such as SenderCity, ReceiverCity, ReceiverTown and
            // ReceiverNation.
            billInfo = GetForeignWaybillInputInfo(i);
            //检查增值服务
            if (!CheckAdditionalService(i, billInfo))
            {
                isValid = false;
            }
            //检查寄件人信息
            if (!CheckForeignSendUser(i, billInfo))
            {
                isValid = false;
            }
            //检查收件人信息
            if (!CheckForeignReceiveUser(i, billInfo))
            {
                isValid = false;
            }
            //检查物品信息
            if (!CheckForeignGoosInfo(i, billInfo))
            {
                isValid = false;
            }
            //检查IsInternationalRecive国际件收件信息
            if (!CheckForeignIsInternationalRecive(i))
            {
                isValid = false;
            }
            //检查GoodsContent物品类型
            if (!CheckForeignGoodsContent(i))
            {
                isValid = false;
            }
            // billInfo keeps the object the checks received, so values they set are returned.
            return isValid;
        }

        /// <summary>
        /// 检查增值服务
        /// </summary>
        private bool CheckAdditionalService(int i, WaybillInputInfo billInfo)
        {
            // The category is required and limited to 50 units as counted by StringGetLength.
            string serviceTpye = GetGridViewString(i, "AdditionalServiceCategory");//检查服务类型
            if (string.IsNullOrEmpty(serviceTpye))
            {
                AddListBoxItem(GetRowString(i) + MessageData.AdditionalServiceCategory_Null);
                return false;
            }
            if (StringGetLength.GetLength(serviceTpye) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.AdditionalServiceCategory_Error);
                return false;
            }
            // The service value is optional; only its length is checked.
            string serviceValue = GetGridViewString(i, "AdditionalServiceValue");
            if (!string.IsNullOrEmpty(serviceValue) && StringGetLength.GetLength(serviceValue) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.AdditionalServiceValue_Error);
                return false;
            }
            // Insure is optional, but when present it must pass UtilityHelper.IsFloat and be at
            // most 5 long by StringGetLength, so the limit is on its text length rather than its
            // numeric size.
            string insure = GetGridViewString(i, "Insure");
            if (!string.IsNullOrEmpty(insure))
            {
                if (UtilityHelper.IsFloat(insure))
                {
                    if (StringGetLength.GetLength(insure) > 5)
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.Insure_Error);
                        return false;
                    }
                }
                else
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Insure_FormatError);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查收件信息
        /// </summary>
        private bool CheckForeignIsInternationalRecive(int i)
        {
            // The receiver phone is required and accepted as either a mobile or a landline number;
            // the fax, when given, must pass the landline check only.
            string receive = GetGridViewString(i, "ReceiverPhone");
            string fax = GetGridViewString(i, "ReceiverFax");
            string company = GetGridViewString(i, "ReceiveCEO");
            if (string.IsNullOrEmpty(receive))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceivePhone_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(receive))
            {
                if (!UtilityHelper.IsMobilePhone(receive) && !UtilityHelper.IsPhone(receive))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceivePhone_Error);
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(fax))
            {
                if (!UtilityHelper.IsPhone(fax))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveFax_Error);
                    return false;
                }
            }
            // ReceiveCEO is optional and capped at 20.
            if (!string.IsNullOrEmpty(company) && StringGetLength.GetLength(company) > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCompany_Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单据检测
        /// </summary>
        private bool CheckForeignMaterial(int i, out bool isBillInput)
        {
            isBillInput = false;
            // The number is upper-cased and trimmed, so the lookup and the duplicate check use the
            // same normalized key that CheckForeignBillType validated.
            string materialCode = GetGridViewString(i, "WaybillNo").ToUpper().Trim();
            WaybillInputInfo waybillInfo;
            WaybillInputInfo billInfo = null;
            try
            {
                string message;
                // GetServiceBillInfo reports a business refusal through message rather than an
                // exception. Any non-empty message rejects the row and sets isBillInput to true,
                // while a thrown exception rejects it with isBillInput left false.
                billInfo = billInputDao.GetServiceBillInfo(materialCode, out waybillInfo, out message, false);
                if (!string.IsNullOrEmpty(message))
                {
                    AddListBoxItem(GetRowString(i) + message);
                    isBillInput = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                AddListBoxItem(GetRowString(i) + ex.Message);
                return false;
            }
            if (billInfo != null)
            {
                // The bill joins ImportList before the duplicate and branch checks, so it is added
                // even when one of those checks then rejects the row.
                ImportList.Add(billInfo);
                #region 检查重复导
                WaybillInputInfo waybillInput = new WaybillInputInfo();
                // CheckInput returns a count of existing records for this waybill number; any
                // count above zero means the waybill was already imported.
                int ibcount = billInputDao.CheckInput(materialCode, ref waybillInput);
                if (ibcount > 0)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Again_Input);
                    return false;
                }
                #endregion
                // A bill whose SourceOrgCode is set must belong to the logged-in user's station;
                // an empty SourceOrgCode skips this test.
                if (!string.IsNullOrEmpty(billInfo.SourceOrgCode) && billInfo.SourceOrgCode != AuthManager.AuthUserInfo.StationId)   //运单网点检查
                {
                    AddListBoxItem(GetRowString(i) + "不能重复导入网点运单【" + billInfo.WaybillNo + "】");
                    return false;
                }
            }
            else
            {
                // A null result with no message means no record was found for the number, and the
                // row is rejected.
                AddListBoxItem(GetRowString(i) + MessageData.No_LanShou);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查单据类型
        /// </summary>
        private bool CheckForeignBillType(int i)
        {
            // BillType may be empty; only its length, at most 20, is enforced.
            string billType = GetGridViewString(i, "BillType");
            if (StringGetLength.GetLength(billType) > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.BillType_Error);
                return false;
            }
            string materialCode = GetGridViewString(i, "WaybillNo");
            if (string.IsNullOrEmpty(materialCode.Trim()))
            {
                AddListBoxItem(GetRowString(i) + MessageData.NoInput_Bill);
                return false;
            }
            else
            {
                materialCode = materialCode.ToUpper().Trim();
                // The normalized number must be recognized by BarcodeHelper as one of the two
                // waybill barcode types; any other type is rejected.
                BarCodeType barCodeType = BarcodeHelper.GetBarCodeType(materialCode);
                if (barCodeType == BarCodeType.ForeignWayBill || barCodeType == BarCodeType.NorrarelWayBill)
                {
                    return true;
                }
                else
                {
                    AddListBoxItem(GetRowString(i) + MessageData.Error_Bill);
                    return false;
                }
            }
        }

        /// <summary>
        /// 检查寄件人字段
        /// </summary>
        private bool CheckForeignSendUser(int i, WaybillInputInfo billInfo)
        {
            // The sender name is optional and capped at 50.
            string sender = GetGridViewString(i, "SendUser");//检查寄件人信息
            if (!string.IsNullOrEmpty(sender) && StringGetLength.GetLength(sender) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendUser_Error);
                return false;
            }
            // SenderPhone is required. An empty value is reported with SendUser_Null and returns
            // before the phone-format checks further down.
            string sendPhone = GetGridViewString(i, "SenderPhone");//检查寄件人手机或电话
            if (string.IsNullOrEmpty(sendPhone))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendUser_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(sendPhone) && StringGetLength.GetLength(sendPhone) > 50)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendUser_Error);
                return false;
            }
            // A customer account is optional, but a given code must be at most 20 long and resolve
            // to a name through CustomerService, otherwise the row fails.
            string sendCode = GetGridViewString(i, "SendCode");    //检查寄件客户账户"
            if (!string.IsNullOrEmpty(sendCode))
            {
                if (StringGetLength.GetLength(sendCode) > 20)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendCode_Error);
                    return false;
                }
                else
                {
                    string name = CustomerService.FindForeignSendCustomerNameByCode(sendCode);
                    if (string.IsNullOrEmpty(name))
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.SendCode_Null);
                        return false;
                    }
                }
            }
            // Company and zip code are optional and only length-limited, to 100 and 10.
            string company = GetGridViewString(i, "SenderCompany");    //公司长度
            if (!string.IsNullOrEmpty(company) && StringGetLength.GetLength(company) > 100)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendCompany_Error);
                return false;
            }
            string zipCode = GetGridViewString(i, "SendZipCode");      //长度
            if (!string.IsNullOrEmpty(zipCode) && StringGetLength.GetLength(zipCode) > 10)
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendZipCode_Over);
                return false;
            }
            // The sender city is satisfied either by the city already in billInfo or by a
            // non-empty Sender column; the row fails only when both are empty.
            if (string.IsNullOrEmpty(billInfo.SenderCity) && string.IsNullOrEmpty(GetGridViewString(i, "Sender")))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendCity_Null);
                return false;
            }
            // The phone is read again for the format check and must match the mobile or the
            // landline pattern; the fax, if present, must match the landline pattern.
            string sendphone = GetGridViewString(i, "SenderPhone");
            string sendfax = GetGridViewString(i, "SenderFax");
            if (string.IsNullOrEmpty(sendphone))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendPhone_Null);
                return false;
            }

            if (!string.IsNullOrEmpty(sendphone))
            {
                if (!UtilityHelper.IsMobilePhone(sendphone) && !UtilityHelper.IsPhone(sendphone))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendPhone_Error);
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(sendfax))
            {
                if (!UtilityHelper.IsPhone(sendfax))
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendFax_Error);
                    return false;
                }
            }
            // SenderDetial is required. UtilityHelper.IsUsableJson returns error text for unusable
            // content, which is reported after the column name, and the 255 length limit is
            // checked only after that passes.
            string sendaddress = GetGridViewString(i, "SenderDetial");
            if (string.IsNullOrEmpty(sendaddress))
            {
                AddListBoxItem(GetRowString(i) + MessageData.SendAddress_Null);
                return false;
            }

            if (!string.IsNullOrEmpty(sendaddress))
            {
                string err = UtilityHelper.IsUsableJson(sendaddress);
                if (!string.IsNullOrEmpty(err))
                {
                    AddListBoxItem(GetRowString(i) + "SenderDetial" + err);
                    return false;
                }

                if (StringGetLength.GetLength(sendaddress) > 255)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.SendAddress_Over);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查收件人字段
        /// </summary>
        private bool CheckForeignReceiveUser(int i, WaybillInputInfo billInfo)
        {
            // IsForeignBill gates the no-Chinese checks below. It is true only when the category
            // is non-empty and contains neither 国际 nor IBC, with IBC compared upper-cased. For
            // example, category ABC gives true, so Chinese receiver text is rejected, while
            // category ibc-x gives false, so it is allowed.
            bool IsForeignBill = false;
            string productType = GetGridViewString(i, "AdditionalServiceCategory");
            if (!string.IsNullOrEmpty(productType) && !productType.Contains("国际") && !productType.ToUpper().Contains("IBC"))
            {
                IsForeignBill = true;  //非国际件
            }
            // When the receiver nation text matches a country name in DistrictService, that row's
            // Code column becomes billInfo.ReceiverNation; with no match the field keeps its
            // previous value.
            string nationName = GetGridViewString(i, "ReceiverNation");
            if (!string.IsNullOrEmpty(GetGridViewString(i, "AdditionalServiceCategory")) && !string.IsNullOrEmpty(nationName))
            {
                System.Data.DataRow dr = DistrictService.FindCountryCodeByName(nationName);
                if (dr != null)
                {
                    billInfo.ReceiverNation = dr["Code"] as string;
                }
            }
            string company = GetGridViewString(i, "Recer");//公司
            // a & b && c parses as (a & b) && c, so InputContainsChinese is called only for a
            // non-empty value on a bill with IsForeignBill set. The same pattern repeats for the
            // name, city, county, nation and address checks.
            if (!string.IsNullOrEmpty(company) & IsForeignBill && InputContainsChinese(company))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            // The 100 limit on the company applies whether or not IsForeignBill is set.
            if (StringGetLength.GetLength(company) > 100)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCompany2_Over);
                return false;
            }
            // The receiver name is required and capped at 100.
            string name = GetGridViewString(i, "ReceeveUser");//检查收件人姓名
            if (string.IsNullOrEmpty(name))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveName_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(name) & IsForeignBill && InputContainsChinese(name))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            if (StringGetLength.GetLength(name) > 100)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveName_Over);
                return false;
            }
            // Zip code, telephone and fax are optional here and only length-limited, to 10, 20 and
            // 20.
            string zipCode = GetGridViewString(i, "ReceiveZipCode");//"检查收件人邮编长度"
            if (!string.IsNullOrEmpty(zipCode) && StringGetLength.GetLength(zipCode) > 10)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveZipCodeZero_Over);
                return false;
            }
            string receiverTel = GetGridViewString(i, "ReceiverTel");//"检查收件人电话长度"
            if (!string.IsNullOrEmpty(receiverTel) && StringGetLength.GetLength(receiverTel) > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveTel_Over);
                return false;
            }
            string receiverFax = GetGridViewString(i, "ReceiverFax");//检查收件人传真长度
            if (!string.IsNullOrEmpty(receiverFax) && StringGetLength.GetLength(receiverFax) > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveFaxZero_Over);
                return false;
            }
            // The city is taken from billInfo, so the row passes here only if
            // GetForeignWaybillInputInfo filled ReceiverCity. The raw ReceiveCity column must also
            // be non-empty, which is checked two steps later.
            if (string.IsNullOrEmpty(billInfo.ReceiverCity))//检查收件人城市
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCity_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(billInfo.ReceiverCity) & IsForeignBill && InputContainsChinese(billInfo.ReceiverCity))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            if (!string.IsNullOrEmpty(billInfo.ReceiverCity) && string.IsNullOrEmpty(GetGridViewString(i, "ReceiveCity")))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCity_Null);
                return false;
            }
            // A county name in the row must have produced billInfo.ReceiverTown; a county that did
            // not is rejected.
            string countyName = GetGridViewString(i, "ReceiverCounty"); //"检查收件人区县"
            if (!string.IsNullOrEmpty(countyName) && string.IsNullOrEmpty(billInfo.ReceiverTown))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveCounty_Error);
                return false;
            }
            if (!string.IsNullOrEmpty(countyName) & IsForeignBill && InputContainsChinese(countyName))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            string receiverNation = GetGridViewString(i, "ReceiverNation");   //检查ReceiverNation收件人国家
            string nationcode = GetGridViewString(i, "ReceiverNationCode").Trim();         //收件人国家代码
            // When the nation text contains 中国, a nation code is required. The regex pair rejects
            // a code made only of digits: for 86 neither pattern matches, so the error is raised;
            // for CN the second pattern matches and the code passes; a code containing symbols
            // matches the first pattern and also passes.
            if (!string.IsNullOrEmpty(receiverNation) && receiverNation.Trim().Contains("中国"))
            {
                if (!string.IsNullOrEmpty(nationcode))
                {
                    if (!string.IsNullOrEmpty(nationcode))
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(nationcode, "[^0-9a-zA-Z]+") && !System.Text.RegularExpressions.Regex.IsMatch(nationcode, "[^0-9]+"))
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.ReceiveCountryCode_Error);
                            return false;
                        }
                    }
                }
                else
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveCountryCode_Null);
                    return false;
                }
            }
            // Apart from that case, the nation is still required, and non-Chinese text is enforced
            // when IsForeignBill is set.
            if (string.IsNullOrEmpty(receiverNation))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiverNation_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(receiverNation) & IsForeignBill && InputContainsChinese(receiverNation))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            // ReceiverZip, unlike the optional ReceiveZipCode above, is required and capped at 10.
            string zipcode = GetGridViewString(i, "ReceiverZip");     //检查收件人邮编是否超长
            if (string.IsNullOrEmpty(zipcode))
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiverZip_Null);
                return false;
            }
            if (!string.IsNullOrEmpty(zipcode) && StringGetLength.GetLength(zipcode) > 10)
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveZipCode_Over);
                return false;
            }
            // The address faces the Chinese check first, then must be non-empty, pass IsUsableJson
            // with any error text reported after the column name, and be at most 255 long.
            string receiveaddress = GetGridViewString(i, "ReceiverAddress");//检查收件人地址
            if (!string.IsNullOrEmpty(receiveaddress) & IsForeignBill && InputContainsChinese(receiveaddress))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Receiver_ContainsChinese);
                return false;
            }
            if (!string.IsNullOrEmpty(receiveaddress))
            {
                string err = UtilityHelper.IsUsableJson(receiveaddress);
                if (!string.IsNullOrEmpty(err))
                {
                    AddListBoxItem(GetRowString(i) + "ReceiverAddress" + err);
                    return false;
                }

                if (StringGetLength.GetLength(receiveaddress) > 255)
                {
                    AddListBoxItem(GetRowString(i) + MessageData.ReceiveAddress_Over);
                    return false;
                }
            }
            else
            {
                AddListBoxItem(GetRowString(i) + MessageData.ReceiveAddress_Null);
                return false;
            }
            return true;
        }
        #endregion
    }
}
