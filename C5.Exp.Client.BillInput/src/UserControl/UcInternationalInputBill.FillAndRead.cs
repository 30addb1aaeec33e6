/*
 * Fills the international waybill form from a WaybillInputInfo and reads the form back into one.
 * SetText clears the screen and then fills the waybill, sender, receiver, destination, product,
 * weight, goods and remark fields, setting the waybill number near the end. Throughout, a
 * control's Text holds the display name and its Tag holds the code, and GetText saves the codes
 * from the Tags. The sender province code is kept in SendProvinceCode rather than a Tag. Choosing
 * a receiver country stores its CityURL in Url, and the province, city and county autocomplete
 * lists are then built from that Url, one level after another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace C5.Exp.Client.BillInput.UserControl
{
    /// <summary>
    /// 国际板块运单录入
    /// </summary>
    public partial class UcInternationalInputBill : UcBaseControl
    {     
        /// <summary>
        /// 设置控件文本
        /// </summary>
        /// <param name="billInfo">运单信息</param>
        /// <param name="isUpDate">是否修改标记</param>
        /// <param name="isDataFromIn">是否来至国内板块标记</param>
        private void SetText(WaybillInputInfo billInfo, bool isUpDate, bool isDataFromIn)
        {
            // With no waybill the method returns at once, so nothing on the form is cleared or
            // changed.
            if (billInfo == null)
            {
                return;
            }

            //判断运单是不是专属客户运单
            if ((!string.IsNullOrEmpty(billInfo.SourceOrgCode)) && billInfo.SourceOrgCode != AuthManager.AuthUserInfo.StationId)
            {
                // A waybill whose SourceOrgCode is set and differs from the logged-in station's
                // StationId is refused: a notice is shown, the waybill box is emptied and no
                // fields are filled. An empty SourceOrgCode passes this check.
                CommonUI.ShowNoticeMessageBox(MessageData.UCINPUT_RECEIVE_WAYBILLNO + this.txtWaybillNo.Text +
                                         MessageData.UCINPUT_NOT_STATION_WAYBILLNO);
                this.txtWaybillNo.Text = string.Empty;
                return;
            }
            // Any exception from the service lookups below goes to ExceptionHelper and hides the
            // progress display. Fields filled before the failure stay on screen, so the form can
            // be left partly filled.
            try
            {
                //清空界面的值
                ClearText(false);

                //如果是修改标签进来的，并且是单号模式不是回车，重新获取运单编码
                //注：1.只有当运单修改标记为True时才重新获取运单编码
                if (isUpDate && BarcodeHelper.GetBarCodeType(billInfo.WaybillNo) == BarCodeType.BillBarCode)
                {
                    // The barcode type here is taken from billInfo.WaybillNo, not from the waybill
                    // text box.
                    SetIsDBillUpdate(false);
                }

                //标记为旧数据
                IsLanShow = true;
                SetMessage(string.Empty);

                //运单前台组合树值赋值前要先设置指定运单号,要用到
                SetWayBillNo = billInfo.WaybillNo;
                #region 快递类型
                //如果快递类型为空，则选中"标准快递"
                if (string.IsNullOrEmpty(billInfo.ExpressContentCode))
                {
                    #region V5.20.344;
                    // With no express type code, the first radio item is selected. Otherwise,
                    // setting EditValue selects the item whose value equals the stored code.
                    this.rgExpressType.SelectedIndex = 0;   
                    #endregion
                }
                else
                {
                    this.rgExpressType.EditValue = billInfo.ExpressContentCode;
                }
                #endregion

                // This uses the text currently in the waybill box, not billInfo.WaybillNo, because
                // the box is set from billInfo only near the end of this method.
                BarCodeType barType = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);

                #region 到付金额和代收货款金额
                if (barType == BarCodeType.ProductBarCode || barType == BarCodeType.BillBarCode)
                {
                    // The amounts are written back into billInfo, not into any control in this
                    // method. If a code appears more than once, the last matching entry wins.
                    if (billInfo.ExpIncrementServices != null && billInfo.ExpIncrementServices.Count > 0)
                    {
                        foreach (ExpIncrementServiceInfo item in billInfo.ExpIncrementServices)
                        {
                            if (item.IncrementCode == IncrementConst.PAY_ON_ARRIVE)
                            {
                                billInfo.ToTransAmt = item.IncrementAmt;
                            }
                            else if (item.IncrementCode == IncrementConst.COLLECT_MONEY)
                            {
                                // For collect-money services the amount comes from Attribute1
                                // parsed as a double, not from IncrementAmt. For example, an
                                // Attribute1 of "120.5" gives a CollectionAmt of 120.5.
                                billInfo.CollectionAmt = Convert.ToDouble(item.Attribute1);
                            }
                        }
                    }
                }
                #endregion

                #region 发件信息
                // A checked lock keeps the sender fields already on screen when the next waybill
                // is loaded. An update load (isUpDate) fills them anyway.
                if (chkLockSend.Checked == false || isUpDate == true)
                {
                    //将发件人客户编码存储到发件人客户名称的tag中
                    atxtSendCustomerName.Tag = billInfo.SenderCustomerCode;

                    //如果运单表中的发件人客户编码不为空，但是发件人客户名称为空时，
                    //根据发件人客户编码到大客户表中查询出大客户名
                    //注：1.进行此项操作的理由：
                    //    在保存运单时，将界面的发件人客户名称保存到中转站临时运单表的tag中，
                    //    但是如果从标签数据读取时，将从创建运单表中读取发件人客户名称。
                    //    但是现在由于需求的更改，需要在保存运单是暂存中转站运单临时信息表
                    //    进行以上操作的用意：如果标签打开到界面后点“保存”保存时，以前的发件人客户编码界面上又扫描了多次，
                    //    运单表中的发件人客户名称会没有，当提取标签再来保存时，需要给运单表中赋值发件人客户名称，
                    //    如果客户改了要重新读取大客户表
                    //2.当运单表中的发件人客户名称不为空时，直接将文本显示到界面上
                    if (!string.IsNullOrEmpty(billInfo.SenderCustomerCode) && string.IsNullOrEmpty(billInfo.SenderCustomerName))
                    {
                        // The name is looked up only when a customer code is present but the
                        // stored name is empty. When a name is found, the customer picker button
                        // is turned off.
                        string customerName = CustomerService.FindForeignSendCustomerNameByCode(billInfo.SenderCustomerCode);
                        if (!string.IsNullOrEmpty(customerName))
                        {
                            this.atxtSendCustomerName.Text = customerName;
                            this.btnSelectSendCustomer.Enabled = false; // 有大客户不能选大客户查询
                        }
                    }


                    // A stored customer name takes precedence over a looked-up one because it is
                    // assigned after the lookup.
                    if (!string.IsNullOrEmpty(billInfo.SenderCustomerName))
                    {
                        this.atxtSendCustomerName.Text = billInfo.SenderCustomerName;
                        this.btnSelectSendCustomer.Enabled = false;// 有大客户不能选大客户查询
                    }
                    this.atxtSendName.Text = billInfo.SenderName;
                    this.atxtSendPhone.Text = billInfo.SenderMobilePhone;
                    this.atxtSendTel.Text = billInfo.SenderTel;
                    // The sender province is resolved only when a city code exists. Without a city
                    // code, both city and province fall back to the operator's own station through
                    // SetSendDistrict.
                    if (!string.IsNullOrEmpty(billInfo.SenderCity))
                    {
                        DataRow dateRowCity = DistrictService.FindCityName(billInfo.SenderCity);
                        if (null != dateRowCity)
                        {
                            this.atxtSendCity.Text = dateRowCity["name"] as string;
                            this.atxtSendCity.Tag = dateRowCity["districtcode"] as string;
                        }

                        DataRow dateRowProv = DistrictService.FindProvinceName(billInfo.SenderProv);
                        if (null != dateRowProv)
                        {
                            this.atxtSendProv.Text = dateRowProv["name"] as string;
                            this.SendProvinceCode = dateRowProv["districtcode"] as string;
                        }
                    }
                        else
                        {
                            this.SetSendDistrict();
                        }

                        // The county is applied after SetSendDistrict, so a stored SenderTown
                        // replaces any county that the station default may have set.
                        if (!string.IsNullOrEmpty(billInfo.SenderTown))
                        {
                            DataRow dateRowCount = DistrictService.FindDistrictName(billInfo.SenderTown);
                            if (null != dateRowCount)
                            {
                                this.atxtSendCounty.Text = dateRowCount["name"] as string;
                                this.atxtSendCounty.Tag = dateRowCount["districtcode"] as string;
                            }
                        }

                    this.atxtSendAddress.Text = billInfo.SenderApp;
                }
                #endregion

                #region 收件信息
                // The country is filled whenever ReceiverNation is set, even when the receiver
                // lock is checked. Names containing 中国 or any of the hongkong spellings are shown
                // as 中国, and others use EnName. The Tag keeps the stored code.
                CountryInfo country = null;
                if (!string.IsNullOrEmpty(billInfo.ReceiverNation))
                {
                    atxtReceiveCountry.Tag = billInfo.ReceiverNation;//这个字段是被保存的,不能更改
                    country = DistrictService.GeCountryByCode(billInfo.ReceiverNation);
                    this.atxtReceiveCountry.Text = (country.Name.Contains("中国") || country.Name.Contains("hongkong") || country.Name.Contains("HONGKONG") || country.Name.Contains("Hongkong") ? "中国" : country.EnName);
                }
                if (chkLockReceive.Checked == false || isUpDate == true)
                {
                    this.atxtReceiveAddress.Text = billInfo.ReceiverApp;
                    this.atxtReceiveName.Text = billInfo.ReceiverName;
                    this.atxtReceiveCustomerName.Text = billInfo.ReceiverCorp;

                    if (!string.IsNullOrEmpty(billInfo.ReceiverProv))
                    {
                        this.atxtReceiveProvice.Tag = billInfo.ReceiverProv;
                        // The province, city and county names are all resolved through
                        // GetProvinceByCode with the country's CityURL, using the same
                        // Chinese-or-English rule as the country. When there is no country, only
                        // the Tags are set and the text is left empty.
                        if (null != country) this.atxtReceiveProvice.Text = (country.Name.Contains("中国") || country.Name.Contains("hongkong") || country.Name.Contains("HONGKONG") || country.Name.Contains("Hongkong") ? DistrictService.GetProvinceByCode(billInfo.ReceiverProv, country.CityURL).Name : DistrictService.GetProvinceByCode(billInfo.ReceiverProv, country.CityURL).Ename);
                    }
                    if (!string.IsNullOrEmpty(billInfo.ReceiverCity))
                    {
                        this.atxtReceiveCity.Tag = billInfo.ReceiverCity;
                        if (null != country) this.atxtReceiveCity.Text = (country.Name.Contains("中国") || country.Name.Contains("hongkong") || country.Name.Contains("HONGKONG") || country.Name.Contains("Hongkong") ? DistrictService.GetProvinceByCode(billInfo.ReceiverCity, country.CityURL).Name : DistrictService.GetProvinceByCode(billInfo.ReceiverCity, country.CityURL).Ename);
                    }
                    if (!string.IsNullOrEmpty(billInfo.ReceiverTown))
                    {
                        this.atxtReceiveCounty.Tag = billInfo.ReceiverTown;
                        if (null != country) this.atxtReceiveCounty.Text = (country.Name.Contains("中国") || country.Name.Contains("hongkong") || country.Name.Contains("HONGKONG") || country.Name.Contains("Hongkong") ? DistrictService.GetProvinceByCode(billInfo.ReceiverTown, country.CityURL).Name : DistrictService.GetProvinceByCode(billInfo.ReceiverTown, country.CityURL).Ename);
                    }
                    this.atxtReceivePhone.Text = billInfo.ReceiverMobilePhone;
                    this.atxtReceiveTel.Text = billInfo.ReceiverTel;
                    this.atxtReceiveAddress.Text = billInfo.ReceiverApp;
                    
                    this.atxtReceiveZipCode.Text = billInfo.ReceiverZipCode;
                    this.atxtReceiveCusCode.Text = billInfo.CustomerUnifyNumber;
                }
                #endregion

                #region 目的站
                // When the destination station lookup returns nothing, neither the name nor the
                // Tag is set, so GetText will not overwrite DesOrgCode from this control.
                if (!string.IsNullOrEmpty(billInfo.DesOrgCode))
                {
                    DataRowView dataRow = OrgDataService.FindOrgByCode(billInfo.DesOrgCode);
                    if (dataRow != null)
                    {
                        //站点名
                        this.atxtDesOrg.Text = dataRow["name"] as string;
                        this.atxtDesOrg.Tag = billInfo.DesOrgCode;
                    }
                }
                #endregion

                #region 国际产品
                if (!string.IsNullOrEmpty(billInfo.EffectiveTypeCode))
                {
                    this.cbbForeignProduct.EditValue = billInfo.EffectiveTypeCode;
                }
                #endregion

                this.SetDoubleValue(this.txtWeight, billInfo.InputWeight);

                #region V5.20.415

                // isDataFromIn chooses which goods string layout SetGoodsContent expects.
                this.SetGoodsContent(billInfo.Goods, isDataFromIn);
                #endregion

                //备注
                this.txtRemark.Text = billInfo.Remark;

                //各个控件赋值结束后才赋值运单号码(判断运单条码走什么类型,运单条码要查询数据库)
                this.txtWaybillNo.Text = billInfo.WaybillNo;

                // 取件员编码和姓名
                atxtTakeUserCode.Text = billInfo.TakingEmpCode;
                // When a taking-employee code is present but the name is missing or empty, the
                // name is looked up by that code. A non-null name with no code is shown as given.
                if (null != billInfo.TakingEmpName || !string.IsNullOrEmpty(billInfo.TakingEmpCode))
                {
                    atxtTakeUserName.Text = billInfo.TakingEmpName;
                    if (!string.IsNullOrEmpty(billInfo.TakingEmpCode) && string.IsNullOrEmpty(billInfo.TakingEmpName))
                    {
                        atxtTakeUserName.Text =UserDataService.FindUserByCode(billInfo.TakingEmpCode);
                    }
                }
            }
            catch (Exception ex)
            {
                //处理异常
                ExceptionHelper.HandleException(ex, PolicyEmnu.MidAndUI);
                //隐藏进度条
                this.HideProgress();
            }
        }
        /// <summary>
        /// The check runs only when the waybill box holds a bill barcode. It chooses a message from
        /// CanPostPay and CanCollection. When both are allowed, it clears the label only if the
        /// label currently shows one of these three messages, so other messages stay.
        /// </summary>
        private void SetDesOrgPower(DataRowView dataRow)
        {
            BarCodeType barType = BarcodeHelper.GetBarCodeType(txtWaybillNo.Text);

            #region 干线、收货权限相互提示
            if (!string.IsNullOrEmpty(txtWaybillNo.Text) && barType == BarCodeType.BillBarCode)
            {
                if ((this.CanPostPay == IsCanPostPay.NoPostPay) && (this.CanCollection == IsCanCollection.NoCollection))
                {
                    this.lblSuccessMsg.Text = MessageData.DesOrg_NoPayAndCollectionPower;
                }
                else if (CanPostPay == IsCanPostPay.NoPostPay)
                {
                    this.lblSuccessMsg.Text = MessageData.DesOrg_NoToPayPower;
                }
                else if (CanCollection == IsCanCollection.NoCollection)
                {
                    this.lblSuccessMsg.Text = MessageData.DesOrg_NoCollectionPower;
                }
                else
                {
                    if (this.lblSuccessMsg.Text == MessageData.DesOrg_NoPayAndCollectionPower ||
                        this.lblSuccessMsg.Text == MessageData.DesOrg_NoToPayPower ||
                        this.lblSuccessMsg.Text == MessageData.DesOrg_NoCollectionPower)
                    {
                        lblSuccessMsg.Text = string.Empty;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 设置物品名称和数量
        /// </summary>
        /// <param name="goods"></param>
        private void SetGoodsContent(string goods, bool isDataFromIn)
        {
            // Goods are a comma-separated list of up to four slash-separated items. Segments after
            // the fourth are ignored.
            if (isDataFromIn)
            {
                if (!string.IsNullOrEmpty(goods))
                {
                    string[] countArray = goods.Split(',');
                    // This layout is "content/count", so "A1/300,A2/50" fills content one with A1
                    // and count one with 300, then content two with A2 and count two with 50.
                    this.txtContentOne.Text = countArray[0].Split('/')[0];//1/1/1/1
                    this.txtCountOne.Text = countArray[0].Split('/')[1];
                    if (countArray.Length >= 2)
                    {
                        this.txtContentTwo.Text = countArray[1].Split('/')[0];//1/1/1/1
                        this.txtCountTwo.Text = countArray[1].Split('/')[1];
                    }
                    if (countArray.Length >= 3)
                    {
                        this.txtContentThree.Text = countArray[2].Split('/')[0];//1/1/1/1
                        this.txtCountThree.Text = countArray[2].Split('/')[1];
                    }
                    if (countArray.Length >= 4)
                    {
                        this.txtContentFour.Text = countArray[3].Split('/')[0];//1/1/1/1
                        this.txtCountFour.Text = countArray[3].Split('/')[1];
                    }
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(goods))
                {
                    // In this layout, each item holds at least five slash parts: part 0 is the
                    // content, part 2 the price and part 4 the count. For example, "A1/x/12.5/y/3"
                    // gives content A1, price 12.5 and count 3.
                    string[] countArray = goods.Split(',');
                    if (countArray.Length >= 1)
                    {
                        this.txtContentOne.Text = countArray[0].Split('/')[0];
                        this.txtPriceOne.Text = countArray[0].Split('/')[2];
                        this.txtCountOne.Text = countArray[0].Split('/')[4];
                    }
                    if (countArray.Length >= 2)
                    {
                        this.txtContentTwo.Text = countArray[1].Split('/')[0];
                        this.txtPriceTwo.Text = countArray[1].Split('/')[2];
                        this.txtCountTwo.Text = countArray[1].Split('/')[4];
                    }
                    if (countArray.Length >= 3)
                    {
                        this.txtContentThree.Text = countArray[2].Split('/')[0];
                        this.txtPriceThree.Text = countArray[2].Split('/')[2];
                        this.txtCountThree.Text = countArray[2].Split('/')[4];
                    }
                    if (countArray.Length >= 4)
                    {
                        this.txtContentFour.Text = countArray[3].Split('/')[0];
                        this.txtPriceFour.Text = countArray[3].Split('/')[2];
                        this.txtCountFour.Text = countArray[3].Split('/')[4];
                    }
                }
            }

        }
        /// <summary>
        /// 设置城市、省市根据操作员的站点设置默认城市，省
        /// </summary>
        private void SetSendDistrict()
        {
            // The operator's station district sets the sender defaults according to its LEVEL_ID.
            // Level 2 sets the province, level 3 sets the city and its province, and level 4 sets
            // the county plus its city and province. Any other level, or a missing station or
            // district, changes nothing.
            DataRowView orgInfo = OrgDataService.FindOrgByCode(AuthManager.AuthUserInfo.StationId);
            if (orgInfo != null)
            {
                DataRow districtInfo = DistrictService.FindDistrict(orgInfo["DistrictCode"] as string);
                if (districtInfo != null)
                {
                    int level_id = Convert.ToInt32(districtInfo["LEVEL_ID"]);
                    string districtCode = districtInfo["DISTRICTCODE"] as string;
                    string name = districtInfo["NAME"] as string;
                    DataRow cityRow;
                    switch (level_id)
                    {
                        //当站点为省时，设置发件城市为空，省为该省
                        case 2:
                            this.atxtSendProv.Text = name;
                            this.SendProvinceCode = districtCode;
                            break;
                        //当站点为市时，设置发件市为空，查找该市的城市名设置成发件城市，得到市的上级设置成发货省
                        case 3:
                            // For a city-level station, SetSendCity fills the city and its parent
                            // province and clears the county.
                            cityRow = DistrictService.FindCityName(districtCode);
                            this.SetSendCity(cityRow);
                            break;
                        //当站点在区县级时，设置发件城市为空，得到区上级市，查得该市的上级省设置为发件人的省
                        case 4:
                            DataRow districtRow = DistrictService.FindDistrictName(districtCode);
                            if (districtRow != null)
                            {
                                cityRow = DistrictService.FindCityName(districtRow["PARENTCODE"] as string);
                                this.SetSendCity(cityRow);
                            }
                            // The county is written after SetSendCity because SetSendCity empties
                            // the county.
                            this.atxtSendCounty.Text = name;
                            this.atxtSendCounty.Tag = districtCode;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置发件城市
        /// </summary>
        /// <param name="dataRow">发件城市行记录</param>
        private void SetSendCity(DataRow dataRow)
        {
            // A null row changes nothing. Otherwise the city is set, the province is derived from
            // the row's parentcode, and any county entered before is cleared, because it may not
            // belong to the new city.
            if (dataRow != null)
            {
                this.atxtSendCity.Text = dataRow["name"] as string;
                this.atxtSendCity.Tag = dataRow["districtcode"] as string;
                DataRow dataRowProv = DistrictService.FindProvinceName(dataRow["parentcode"] as string);
                if (dataRowProv != null)
                {
                    this.atxtSendProv.Text = dataRowProv["name"] as string;
                    this.SendProvinceCode = dataRowProv["districtcode"] as string;
                }
                //清空发件区县
                this.atxtSendCounty.Text = string.Empty;
                this.atxtSendCounty.Tag = null;
            }
        }

        /// <summary>
        /// 设置收件城市
        /// </summary>
        /// <param name="obj"></param>
        private void SetReceiveCity(object obj)
        {
            // The display name is the Chinese name only when the country text contains 中国.
            // Otherwise it is the English name. The county autocomplete is then rebuilt from the
            // current Url and the city Id.
            ProvinceInfo item = obj as ProvinceInfo;
            if (null != item)
            {
                this.atxtReceiveCity.Text = (this.atxtReceiveCountry.Text.Contains("中国")?item.Name:item.Ename);
                this.atxtReceiveCity.Tag = item.Id;
                MdmAutoCompleteHelper.NewInitTownAutoComplete(this.atxtReceiveCounty, Url, item.Id);
            }
        }

        /// <summary>
        /// 设置收件省份
        /// </summary>
        /// <param name="obj"></param>
        private void SetReceiveProvice(object obj)
        {
            // Picking a province rebuilds the city autocomplete for that province Id under the
            // current Url, in the same way as SetReceiveCity does for counties.
            ProvinceInfo item = obj as ProvinceInfo;
            if (null != item)
            {
                this.atxtReceiveProvice.Text = (this.atxtReceiveCountry.Text.Contains("中国") ? item.Name : item.Ename);
                this.atxtReceiveProvice.Tag = item.Id;
                MdmAutoCompleteHelper.NewInitCityAutoComplete(this.atxtReceiveCity, Url, item.Id);
            }
        }

        /// <summary>
        /// 设置国家
        /// </summary>
        /// <param name="obj"></param>
        private void SetReceiveCountry(object obj)
        {
            // Url must be set from CityURL before the province autocomplete is built, because the
            // province, city and county lists all read it. Hongkong spellings display as 中国, so
            // later province and city picks also show Chinese names.
            CountryInfo item = obj as CountryInfo;
            if (null != item)
            {
                this.atxtReceiveCountry.Text = (item.Name.Contains("中国") || item.Name.Contains("hongkong") || item.Name.Contains("HONGKONG") || item.Name.Contains("Hongkong") ? "中国" : item.EnName);
                this.atxtReceiveCountry.Tag = item.Code;
                #region 国际制单入库:业务区域内查询   
                    Url=((CountryInfo)obj).CityURL;
                #endregion
                MdmAutoCompleteHelper.NewInitProvinceAutoComplete(this.atxtReceiveProvice, Url);
            }
        }

        /// <summary>
        /// 得到界面的值
        /// </summary>
        /// <returns></returns>
        private WaybillInputInfo GetText()
        {
            WaybillInputInfo model = new WaybillInputInfo();
            // The declared total box is emptied each time the form is read.
            this.txtTotalAmt.Text = ("");
            #region 如果是修改，把原来的ID加载，避免运单表中插入两条记录
            // When editing the same waybill number (trimmed and upper-cased) as the loaded record,
            // the loaded object itself is reused and keeps its Id, so the save does not create a
            // second record. The assignments below change that object in place.
            if (null != UpdateWaybillNoInfo && !string.IsNullOrEmpty(UpdateWaybillNoInfo.Id) && (this.txtWaybillNo.Text.Trim().ToUpper() == UpdateWaybillNoInfo.WaybillNo))
            {
                List<ExpIncrementServiceInfo> list = new List<ExpIncrementServiceInfo>();
                model = UpdateWaybillNoInfo;
                if (model.ExpIncrementServices != null && model.ExpIncrementServices.Count > 0)
                {
                    model.ExpIncrementServices = null;
                }
                // Its increment services are replaced by an empty list.
                model.ExpIncrementServices = list;
            }
            else
            {
                // A new record gets "BI" followed by a 36-character GUID, 38 characters in total,
                // and starts with the Save upload status.
                model.Id = "BI" + Guid.NewGuid().ToString();
                model.CreateTerminal = ComputerHelper.GetNetCardMac();
                model.UploadStatus = ((int)UploadStatusEnum.Save).ToString();
            }
            #endregion

            #region 运单信息
            //已提交到GIS
            model.IsGisSuccess = (this.IsPostGisSuccess ? ((int)YesOrNoEnum.Yes).ToString() : ((int)YesOrNoEnum.No).ToString());
            //运单号
            model.WaybillNo = this.txtWaybillNo.Text.Trim().ToUpper();
            //操作码
            model.OpCode = 350;
            //取件员
            model.TakingEmpCode = this.atxtTakeUserCode.Text;
            //取件员
            model.TakingEmpName = this.atxtTakeUserName.Text.Trim();
            //收件时间
            model.SendTime = this.detTakeDate.Text + CoreTime.SystemTime.ToString(COMMON.SYSTEM_TIME);
            //收件站点
            model.SourceOrgCode = AuthManager.AuthUserInfo.StationId;
            //修改终端
            model.ModifyTerminal = ComputerHelper.GetNetCardMac();
            //CPU序列号
            model.CpuId = ComputerHelper.GetOnlyCpuID();
            //录入系统版本号
            model.VersionNo = System.Windows.Forms.Application.ProductVersion;
            #endregion

            #region 发件信息
            //发件人手机
            model.SenderMobilePhone = this.atxtSendPhone.Text.Trim();
            //发件人座机
            model.SenderTel = this.atxtSendTel.Text.Trim();
            //发件姓名(个人姓名和客户名称二选一)
            model.SenderName = this.atxtSendName.Text.Trim();
            //发件省编码
            model.SenderProv = this.SendProvinceCode;
            //发件省名称
            model.SenderProvName = atxtSendProv.Text.Trim();
            //发件客户编码
            model.SenderCustomerCode = this.atxtSendCustomerName.Tag as string;
            //发件客户
            model.SenderCustomerName = this.atxtSendCustomerName.Text.Trim();
            //发件城市
            if (null != atxtSendCity.Tag)
            {
                // The sender city and county codes are written only when the Tags are set.
                // Otherwise the model keeps its earlier values, which on an update are the loaded
                // ones.
                model.SenderCity = this.atxtSendCity.Tag as string;
                model.SenderCityName = atxtSendCity.Text.Trim();
            }
            //发件区县
            if (null != atxtSendCounty.Tag)
            {
                model.SenderTown = this.atxtSendCounty.Tag as string;
                model.SenderTownName = atxtSendCounty.Text.Trim();
            }
            //发件地址
            model.SenderApp = this.atxtSendAddress.Text.Trim();
            #endregion

            #region 收件信息
            //收件人手机
            model.ReceiverMobilePhone = this.atxtReceivePhone.Text.Trim();
            //收件人座机
            model.ReceiverTel = this.atxtReceiveTel.Text.Trim();
            //收件姓名(个人姓名和客户名称二选一)
            model.ReceiverName = this.atxtReceiveName.Text.Trim();
            //收件人客户
            model.ReceiverCorp = this.atxtReceiveCustomerName.Text.Trim();
            //收件省编码
            model.ReceiverProv = this.atxtReceiveProvice.Tag as string;
            //收件省名称
            model.ReceiverProvName = this.atxtReceiveProvice.Text;
            //收件城市
            if (null != atxtReceiveCity.Tag)
            {
                // The same Tag rule applies to the receiver city and county. Here the names are
                // taken without trimming.
                model.ReceiverCity = this.atxtReceiveCity.Tag as string;
                model.ReceiverCityName = this.atxtReceiveCity.Text;
            }
            //收件区县
            if (null != atxtReceiveCounty.Tag)
            {
                model.ReceiverTown = this.atxtReceiveCounty.Tag as string;
                model.ReceiverTownName = this.atxtReceiveCounty.Text;
            }
            //收件地址
            model.ReceiverApp = this.atxtReceiveAddress.Text.Trim();
                #endregion

            #region 十六字段
            //目的站编码
            if (null != atxtDesOrg.Tag)
            {
                // The destination code is assigned only when a destination has been resolved into
                // the Tag.
                model.DesOrgCode = this.atxtDesOrg.Tag as string;
            }
            #endregion

            model.GoodsNumber = this.GetGoodsNumber();

            #region 泡重,重量是必录项目
            if (!string.IsNullOrEmpty(this.txtWeight.Text))
            {
                // The weight is set only when the weight box has text. An empty box leaves
                // InputWeight at the model's existing value.
                model.InputWeight = this.GetPaoZhong();
            }
            #endregion

            model.DeviceType = CommonConfig.DEVICE_TYPE_PC;

            //内件数编码，大写之间用逗号隔开,如"A1/300,A2/50,A3/18"
            model.Goods = this.GetContentAndCount();
            //备注
            model.Remark = this.txtRemark.Text.Trim();
            //快递类型
            model.ExpressContentCode = (string)this.rgExpressType.EditValue;
            //国际产品编码
            model.EffectiveTypeCode = this.cbbForeignProduct.EditValue.ToString();
            //单据类型 国际单据
            model.BillType = CommonConfig.BillType_FT;
            //IP地址
            model.IpAddress = ComputerHelper.GetNetCardIP();
            //校验状态
            model.Status = "0";

            // The total adds TransAmt, ToTransAmt and ServiceAmt as they stand on the model. None
            // of these is set from the form in this method.
            model.ToatalAmt = model.TransAmt + model.ToTransAmt + model.ServiceAmt;
            //国际制单入库:业务区域内查询
            model.ReceiverNation = atxtReceiveCountry.Tag as string;
            // The nation code saved is the Tag set when the country was picked or loaded. The name
            // is the displayed text, which can be 中国 for Hongkong.
            model.ReceiverNationName = atxtReceiveCountry.Text.Trim();
            //数据来源
            model.DataSources = Convert.ToInt32(DataSourcesEnum.FormFill).ToString();
            //客户统一编码
            model.CustomerUnifyNumber = atxtReceiveCusCode.Text.Trim();
            //收件人邮编
            model.ReceiverZipCode = this.atxtReceiveZipCode.Text.Trim();
            return model;
        }
    }
}
