/*
 * Builds courier waybill entries from the rows of an imported spreadsheet shown in a grid, with
 * the row index `i` selecting the row throughout. CheckGoodsContent screens a row's goods name and
 * count cells and reports the first problem it finds. GetWaybillInputInfo then fills an entry from
 * that row's cells: it reuses the ImportList entry with the same waybill number when there is one,
 * and adds the local machine, the version and the logged-in station. GetGoodsInfo and
 * GetGoodsCount supply the final goods text and piece total, and GetForeignGoodsInfo and
 * GetForeignGoodsCount do the same for the five-item international columns. The count helpers call
 * Convert.ToInt32 directly, so they depend on the cells holding integer text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using C5.Mdm.Client.Service.Common;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.BaseConfig;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NORRAREL.SecurityCenter.Core;
using C5.Common.Client;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.Framework.Utility;
using C5.Exp.Service.Contract;
using C5.Exp.Service.Contract.DataStructs;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : UcBaseControl
    {
        #region 内容验证
        /// <summary>
        /// 验证寄托物内容
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool CheckGoodsContent(int i)
        {
            // The four name columns (Gate_No, Goods_Name, Owner, Goods_Name4) are paired with the
            // four count columns (Goods_Count, Other, Goods_Count3, Goods_Count4) in the same
            // order that GetGoodsInfo writes them.
            string goodsName1 = GetGridViewString(i, CheckingContentImport.Gate_No);
            string goodsCount1 = GetGridViewString(i, CheckingContentImport.Goods_Count);//件数
            string goodsName2 = GetGridViewString(i, CheckingContentImport.Goods_Name);
            string goodsCount2 = GetGridViewString(i, CheckingContentImport.Other);
            string goodsName3 = GetGridViewString(i, CheckingContentImport.Owner);
            string goodsCount3 = GetGridViewString(i, CheckingContentImport.Goods_Count3);
            string goodsName4 = GetGridViewString(i, CheckingContentImport.Goods_Name4);
            string goodsCount4 = GetGridViewString(i, CheckingContentImport.Goods_Count4);
            // Each check adds one message, prefixed with the row text, and returns false at once,
            // so a row reports only its first failure. Name cells longer than 20 characters fail;
            // empty name cells pass.
            if (!string.IsNullOrEmpty(goodsName1) && goodsName1.Length > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Content_TooLong);       
                return false;
            }

            if (!string.IsNullOrEmpty(goodsName2) && goodsName2.Length > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Content_TooLong);
                return false;
            }
            if (!string.IsNullOrEmpty(goodsName3) && goodsName3.Length > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Content_TooLong);
                return false;
            }
            if (!string.IsNullOrEmpty(goodsName4) && goodsName4.Length > 20)
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Content_TooLong);
                return false;
            }

            // Empty count cells pass and count as zero in GetGoodsCount. Non-empty ones must
            // satisfy UtilityHelper.IsInt, because GetGoodsCount feeds them straight to
            // Convert.ToInt32.
            if (!string.IsNullOrEmpty(goodsCount1) && !UtilityHelper.IsInt(goodsCount1))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Count_NotInt);//件数必须为数字;
                return false;
            }
            if (!string.IsNullOrEmpty(goodsCount2) && !UtilityHelper.IsInt(goodsCount2))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Count2_NotInt);//件数必须为数字;
                return false;
            }
            if (!string.IsNullOrEmpty(goodsCount3) && !UtilityHelper.IsInt(goodsCount3))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Count3_NotInt);//件数必须为数字;
                return false;
            }
            if (!string.IsNullOrEmpty(goodsCount4) && !UtilityHelper.IsInt(goodsCount4))
            {
                AddListBoxItem(GetRowString(i) + MessageData.Goods_Count4_NotInt);//件数必须为数字;
                return false;
            }
            return true;
        }
        #endregion

        #region 数据赋值
        /// <summary>
        /// Scans ImportList for the first entry whose WaybillNo matches after upper-casing both
        /// sides, so "ab12" finds "AB12". When the list is null or empty, or nothing matches, it
        /// returns a fresh empty WaybillInputInfo instead of null.
        /// </summary>
        private WaybillInputInfo GetBillInfoByWaybillNo(string waybillNo)
        {
            if (ImportList != null && ImportList.Count > 0)
            {
                foreach (WaybillInputInfo item in ImportList)
                {
                    if (item.WaybillNo.ToUpper() == waybillNo.ToUpper())
                    {
                        return item;
                    }
                }
            }
            return new WaybillInputInfo();
        }

        /// <summary>
        /// 取得运单录入对象
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private WaybillInputInfo GetWaybillInputInfo(int i)
        {
            #region 运单号
            string waybillNo = "";
            // If reading the cell throws, the failure is logged and the number stays "", so the
            // lookup below gets an empty number.
            try
            {
                waybillNo = GetGridViewString(i, CheckingContentImport.Orders);//运单号码
            }
            catch (Exception ex)
            {
                Logger.Write("上传运单日志： 运单号发生异常：" + waybillNo + ex);
            }
            // The number is upper-cased and trimmed before the lookup and before it is stored, so
            // " ab12 " is matched and saved as "AB12".
            waybillNo = waybillNo.ToUpper().Trim();
            WaybillInputInfo item = GetBillInfoByWaybillNo(waybillNo);
            #endregion

            #region 基本数据
            // A new Guid is appended on every call, so even a reused ImportList entry gets a fresh
            // Id each time the row is converted.
            item.Id = CommonConfig.ImportWaybillIdPrefix + Guid.NewGuid();
            item.WaybillNo = waybillNo;
            // Machine identity (CPU id, network card MAC as both create and modify terminal, IP)
            // and the station from AuthManager are stamped regardless of the row's contents.
            item.CpuId = ComputerHelper.GetOnlyCpuID();
            item.CreateTerminal = ComputerHelper.GetNetCardMac();
            item.ModifyTerminal = ComputerHelper.GetNetCardMac();
            item.BillType =CommonConfig.BillType_FT;
            item.VersionNo = Application.ProductVersion;
            item.IpAddress = ComputerHelper.GetNetCardIP();
            item.DeviceType = CommonConfig.DEVICE_TYPE_PC;
            item.Status = ((int)StatusEnum.正常).ToString();
            item.SourceOrgCode = AuthManager.AuthUserInfo.StationId;
            item.OpCode = (int)OrderStatus.订单录入;
            item.AuxOpCode = CommonConfig.AuxOpCode_Import;
            item.UploadStatus = ((int)UploadStatus.NotUploaded).ToString();
            #endregion

            #region 收货时间
            // Every block below writes a field only when its cell is non-empty or in range, so a
            // reused entry keeps its earlier value whenever the cell gives nothing usable.
            if (!string.IsNullOrEmpty(GetGridViewDate(i, CheckingContentImport.Store_Time)))
            {
                item.SendTime = GetGridViewDate(i, CheckingContentImport.Store_Time);
            }
            #endregion

            #region 收件员
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Taking_Emp_Code)))//收件员编码
            {
                item.TakingEmpCode = GetGridViewString(i, CheckingContentImport.Taking_Emp_Code);
                // The employee name is looked up from the same code through UserDataService rather
                // than read from the sheet.
                item.TakingEmpName = UserDataService.FindUserByCode(GetGridViewString(i, CheckingContentImport.Taking_Emp_Code));
            }
            #endregion

            #region 快件内容
            string expContent = GetGridViewString(i, CheckingContentImport.Express_Content);//寄托物类型名称/代码
            if (!string.IsNullOrEmpty(expContent))
            {
                // The cell may hold either a code or a name. Only the code column of the matched
                // row is stored, and an unmatched value leaves ExpressContentCode unchanged.
                DataRow dr = CommonDataService.FindExpressContentCodeOrName(expContent);
                if (dr != null)
                {
                    item.ExpressContentCode = dr[CommonConfig.Column_Code] as string;
                }
            }
            #endregion

            #region 时效类型
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Effective_Type)))//时效类型
            {
                // The cell is compared exactly (case-sensitive, untrimmed) against both the code
                // and the name of each effective-type row, and the first match wins. If nothing
                // matches, EffectiveTypeCode is left as it was.
                DataTable temp = CommonDataService.FindEffectiveType();
                if (temp != null && temp.Rows != null && temp.Rows.Count > 0)
                {
                    string effCode = GetGridViewString(i, CheckingContentImport.Effective_Type);
                    foreach (DataRow dr1 in temp.Rows)
                    {
                        if ((dr1[CommonConfig.Column_Code] as string) == effCode
                            || (dr1[CommonConfig.Column_Name] as string) == effCode)
                        {
                            item.EffectiveTypeCode = dr1[CommonConfig.Column_Code] as string;
                            break;
                        }
                    }
                }
            }
            #endregion

            #region 目的地

            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Dest_City)))//目的地
            {
                item.DesOrgCode = GetGridViewString(i, CheckingContentImport.Dest_City).Trim();
            }
            #endregion

            #region 寄货人信息
            // The same Sender_Name cell fills both SenderName and SenderCustomerName.
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Sender_Name)))//寄件人
            {
                item.SenderName = GetGridViewString(i, CheckingContentImport.Sender_Name).Trim();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Sender_Name)))//寄件人
            {
                item.SenderCustomerName = GetGridViewString(i, CheckingContentImport.Sender_Name).Trim();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Sender_Code)))//寄件人编码
            {
                item.SenderCustomerCode = GetGridViewString(i, CheckingContentImport.Sender_Code);
                if (!string.IsNullOrEmpty(item.SenderCustomerCode))
                {
                    item.SenderCustomerCode = item.SenderCustomerCode.Trim().ToUpper();
                }
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Sender_Phone)))//寄件人电话
            {
                item.SenderTel = GetGridViewString(i, CheckingContentImport.Sender_Phone).Trim();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Sender_Fee)))//寄件人手机
            {
                item.SenderMobilePhone = GetGridViewString(i, CheckingContentImport.Sender_Fee).Trim();
            }
            // The Weighting_Fee cell is resolved through DistrictService.FindCityCode, and one
            // matching row supplies both the city code and the province code.
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Weighting_Fee)))//寄货客户市别
            {
                DataRow dr = DistrictService.FindCityCode(GetGridViewString(i, CheckingContentImport.Weighting_Fee));
                if (dr != null)
                {
                    item.SenderCity = dr[CommonConfig.Column_Code] as string;
                    item.SenderProv = dr[CommonConfig.Column_ProvCode] as string;
                }
            }

            string SenderTown = GetGridViewString(i, CheckingContentImport.Deliver_Counter);//寄货客户区县

            // A district is looked up only when a sender city was resolved, and the lookup is
            // scoped to that city code. The text first passes through
            // GetSpecialDistrict.GetSpecialDistrictTown.
            if (!string.IsNullOrEmpty(SenderTown) && !string.IsNullOrEmpty(item.SenderCity))
            {
                SenderTown = GetSpecialDistrict.GetSpecialDistrictTown(SenderTown);
                DataRow dr = DistrictService.GetDistrictInfoByCodeOrName(SenderTown, item.SenderCity);
                if (dr != null)
                {
                    item.SenderTown = dr[CommonConfig.Column_Code] as string;
                }
            }

            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Deliver_Ate)))//寄货客户地址
            {
                item.SenderApp = GetGridViewString(i, CheckingContentImport.Deliver_Ate).Trim();
            }
            #endregion

            #region 收货人信息
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_Name)))//收件人
            {
                item.ReceiverName = GetGridViewString(i, CheckingContentImport.Storer_Name).Trim();
            }
            // Receiver customer codes are trimmed and upper-cased, matching the handling of sender
            // codes.
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_Code)))
            {
                item.ReceiverCustomerCode = GetGridViewString(i, CheckingContentImport.Storer_Code).Trim().ToUpper();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_Mobile)))//收件人手机
            {
                item.ReceiverMobilePhone = GetGridViewString(i, CheckingContentImport.Storer_Mobile).Trim();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_Tel)))//收件人电话
            {
                item.ReceiverTel = GetGridViewString(i, CheckingContentImport.Storer_Tel).Trim();
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_City)))//收货客户市别
            {
                DataRow dr = DistrictService.FindCityCode(GetGridViewString(i, CheckingContentImport.Storer_City));
                if (dr != null)
                {
                    item.ReceiverCity = dr[CommonConfig.Column_Code] as string;
                    item.ReceiverProv = dr[CommonConfig.Column_ProvCode] as string;
                }
            }
            string ReceiverTown = GetGridViewString(i, CheckingContentImport.Storer_Counter);//收货客户区县

            // Like the sender district, the receiver district needs a resolved ReceiverCity and is
            // searched within it. An unresolved city leaves ReceiverTown untouched.
            if (!string.IsNullOrEmpty(ReceiverTown) && !string.IsNullOrEmpty(item.ReceiverCity))
            {
                ReceiverTown = GetSpecialDistrict.GetSpecialDistrictTown(ReceiverTown);
                DataRow dr = DistrictService.GetDistrictInfoByCodeOrName(ReceiverTown, item.ReceiverCity);
                if (dr != null)
                {
                    item.ReceiverTown = dr[CommonConfig.Column_Code] as string;
                }
            }

            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Storer_Ate)))//收货客户地址
            {
                item.ReceiverApp = GetGridViewString(i, CheckingContentImport.Storer_Ate).Trim();
            }
            #endregion

            #region 重量体积
            double pkgLength = GetGridViewDouble(i, CheckingContentImport.Goods_Length);//长
            // Each dimension is accepted only strictly between 0 and 1000000. For example, 0,
            // negative values and 1000000 leave the field unchanged, while 35.5 is stored.
            if (pkgLength > 0 && pkgLength < 1000000)
            {
                item.PkgLength = GetGridViewDouble(i, CheckingContentImport.Goods_Length);
            }
            double pkgWidth = GetGridViewDouble(i, CheckingContentImport.Goods_Width);//宽
            if (pkgWidth > 0 && pkgWidth < 1000000)
            {
                item.PkgWidth = pkgWidth;
            }
            double pkgHeight = GetGridViewDouble(i, CheckingContentImport.Goods_Height);//高
            if (pkgHeight > 0 && pkgHeight < 1000000)
            {
                item.PkgHeight = GetGridViewDouble(i, CheckingContentImport.Goods_Height);
            }
            #endregion

            #region 寄件站点信息

            // When no sender city came from the sheet, province, city and district all come from
            // the logged-in station. This also overwrites any SenderProv or SenderTown already on
            // a reused entry. Receivers get no such fallback.
            if (string.IsNullOrEmpty(item.SenderCity))
            {
                string proCode, cityCode, countryCode;
                GetDistrictByStation(AuthManager.AuthUserInfo.StationId, out proCode, out cityCode, out countryCode);
                item.SenderProv = proCode;
                item.SenderCity = cityCode;
                item.SenderTown = countryCode;
            }
            #endregion

            #region 快件信息

            double weight = GetGridViewDouble(i, CheckingContentImport.Goods_Weight);//寄托物重量
            // Weight uses the same open range (0, 1000000) as the dimensions.
            if (weight > 0 && weight < 1000000)
            {
                item.InputWeight = weight;
            }
  
            if (GetGridViewDouble(i, CheckingContentImport.Goods) > 0)
            {
                item.Goods = GetGridViewString(i, CheckingContentImport.Goods);
            }

            int goodsNumber = GetGridViewInt(i, CheckingContentImport.Goods_Number);
            // Piece counts are accepted only from 1 to 9999.
            if (goodsNumber > 0 && goodsNumber < 10000)
            {
                item.GoodsNumber = goodsNumber;
            }
            if (!string.IsNullOrEmpty(GetGridViewString(i, CheckingContentImport.Remark)))
            {
                item.Remark = GetGridViewString(i, CheckingContentImport.Remark).Trim();
            }

            #endregion

            item.SmsFlag = GetSendSmsFlag(i);
            #region 运费结算类型
            string payType = GetGridViewString(i, CheckingContentImport.Gate_Code);//结算方式
            // Settlement is matched by code or name, and only the code is kept. An unknown value
            // leaves PayType unchanged.
            if (!string.IsNullOrEmpty(payType))
            {
                DataRow dr = CommonDataService.FindSettlementByCodeOrName(payType);
                if (dr != null)
                {
                    item.PayType = dr[CommonConfig.Column_Code] as string;
                }
            }
            #endregion

            #region 运费金额
            double transAmt = GetGridViewDouble(i, CheckingContentImport.Trans_Amt);
            // Freight, other charges and collection amounts each use the open range (0, 1000000).
            // Anything outside it leaves the field as it was.
            if (transAmt > 0 && transAmt < 1000000)
            {
                item.TransAmt = transAmt;
            }
            #endregion

            #region 其他费用合计
            double toTransAmt = GetGridViewDouble(i, CheckingContentImport.To_Trans_Amt);//其他费用合计
            if (toTransAmt > 0 && toTransAmt < 1000000)
            {
                item.ToTransAmt = toTransAmt;
            }
            #endregion

            #region 代收货款金额
            double collectionAmt = GetGridViewDouble(i, CheckingContentImport.Collection_Amt);//代收货款
            if (collectionAmt > 0 && collectionAmt < 1000000)
            {
                item.CollectionAmt = collectionAmt;
            }
            #endregion

            #region 保价金额
            double goodsValue = GetGridViewDouble(i, CheckingContentImport.Goods_Value);//保价金额
            // The insured value is accepted only strictly between 100 and 30000. For example, 100
            // and 30000 are both ignored, while 150 is stored.
            if (goodsValue > 100 && goodsValue < 30000)
            {
                item.GoodsValue = goodsValue;
            }
            #endregion

            // These two assignments run last and always replace Goods and GoodsNumber. The result
            // is the four-pair summary and the summed count columns, whatever the Goods and
            // Goods_Number cells set above.
            item.Goods = GetGoodsInfo(i);
            item.GoodsNumber = GetGoodsCount(i);
            return item;
        }
        
        #endregion

        #region 获得快递数量
        /// <summary>
        /// Adds the four count columns, with empty cells counting as zero. For example, "3", "",
        /// "2" and "" give 5, and an all-empty row gives 0. Non-integer text makes Convert.ToInt32
        /// throw, so rows should have passed CheckGoodsContent first.
        /// </summary>
        private int GetGoodsCount(int i)
        {
            string goodsCount1 = GetGridViewString(i, CheckingContentImport.Goods_Count);
            string goodsCount2 = GetGridViewString(i, CheckingContentImport.Other);
            string goodsCount3 = GetGridViewString(i, CheckingContentImport.Goods_Count3);
            string goodsCount4 = GetGridViewString(i, CheckingContentImport.Goods_Count4);
            int total = 0;
            if (!string.IsNullOrEmpty(goodsCount1))
            {
                total += Convert.ToInt32(goodsCount1);
            }
            if (!string.IsNullOrEmpty(goodsCount2))
            {
                total += Convert.ToInt32(goodsCount2);
            }
            if (!string.IsNullOrEmpty(goodsCount3))
            {
                total += Convert.ToInt32(goodsCount3);
            }
            if (!string.IsNullOrEmpty(goodsCount4))
            {
                total += Convert.ToInt32(goodsCount4);
            }
            return total;
        }

        /// <summary>
        /// 取得快递物品信息
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private string GetGoodsInfo(int i)
        {
            // Each name column is paired with the count column that CheckGoodsContent validates
            // alongside it.
            string goodsName1 = GetGridViewString(i, CheckingContentImport.Gate_No);
            string goodsCount1 = GetGridViewString(i, CheckingContentImport.Goods_Count);

            string goodsName2 = GetGridViewString(i, CheckingContentImport.Goods_Name);
            string goodsCount2 = GetGridViewString(i, CheckingContentImport.Other);

            string goodsName3 = GetGridViewString(i, CheckingContentImport.Owner);
            string goodsCount3 = GetGridViewString(i, CheckingContentImport.Goods_Count3);

            string goodsName4 = GetGridViewString(i, CheckingContentImport.Goods_Name4);
            string goodsCount4 = GetGridViewString(i, CheckingContentImport.Goods_Count4);

            StringBuilder sb = new StringBuilder();
            // The output always has four "name,count" pairs joined by semicolons, with no trailing
            // semicolon. Empty cells leave empty slots, so one filled pair gives "Book,2;,;,;,".
            sb.Append(string.Format("{0},{1};", goodsName1, goodsCount1));
            sb.Append(string.Format("{0},{1};", goodsName2, goodsCount2));
            sb.Append(string.Format("{0},{1};", goodsName3, goodsCount3));
            sb.Append(string.Format("{0},{1}", goodsName4, goodsCount4));
            return sb.ToString();
        }

		/// <summary>
		/// 获取寄托物品数量
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		private int GetForeignGoodsCount(int i)
		{
			// Sums the five item-quantity columns, with empty cells counting as zero. For example,
			// "1", "4" and three empty cells give 5. Nothing in this file checks these cells, so
			// non-integer text makes Convert.ToInt32 throw.
			string mailItemQTY1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1数量名称);
			string mailItemQTY2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2数量名称);
			string mailItemQTY3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3数量名称);
			string mailItemQTY4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4数量名称);
			string mailItemQTY5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5数量名称);  
            int total = 0;
			if (!string.IsNullOrEmpty(mailItemQTY1))
			{
				total += Convert.ToInt32(mailItemQTY1);
			}
			if (!string.IsNullOrEmpty(mailItemQTY2))
			{
				total += Convert.ToInt32(mailItemQTY2);
			}
			if (!string.IsNullOrEmpty(mailItemQTY3))
			{
				total += Convert.ToInt32(mailItemQTY3);
			}
			if (!string.IsNullOrEmpty(mailItemQTY4))
			{
				total += Convert.ToInt32(mailItemQTY4);
			}
			if (!string.IsNullOrEmpty(mailItemQTY5))
			{
				total += Convert.ToInt32(mailItemQTY5);
			}
			return total;
		}
		
		/// <summary>
		/// 取得寄托物品信息
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		private string GetForeignGoodsInfo(int i)
		{
			// Each of the five items contributes seven columns, read in this order: name, unit,
			// material, value, quantity, origin and purpose. The quantity column is the same one
			// that GetForeignGoodsCount adds up.
			string mailItemName1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1名称);
			string mailItemUnits1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1单位);
			string mailItemMate1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1材质);
			string mailItemDeclareValue1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1价值);
			string mailItemQty1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1数量名称);
			string itemOrigin1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1来源地);
			string itemPurpose1 = GetGridViewString(i, ExpImportInputExcel.寄托物品1用途);
			string mailItemName2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2名称);
			string mailItemUnits2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2单位);
			string mailItemMate2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2材质);
			string mailItemDeclareValue2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2价值);
			string mailItemQty2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2数量名称);
			string itemOrigin2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2来源地);
			string itemPurpose2 = GetGridViewString(i, ExpImportInputExcel.寄托物品2用途);
			string mailItemName3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3名称);
			string mailItemUnits3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3单位);
			string mailItemMate3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3材质);
			string mailItemDeclareValue3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3价值);
			string mailItemQty3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3数量名称);
			string itemOrigin3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3来源地);
			string itemPurpose3 = GetGridViewString(i, ExpImportInputExcel.寄托物品3用途);
			string mailItemName4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4名称);
			string mailItemUnits4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4单位);
			string mailItemMate4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4材质);
			string mailItemDeclareValue4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4价值);
			string mailItemQty4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4数量名称);
			string itemOrigin4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4来源地);
			string itemPurpose4 = GetGridViewString(i, ExpImportInputExcel.寄托物品4用途);
			string mailItemName5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5名称);
			string mailItemUnits5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5单位);
			string mailItemMate5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5材质);
			string mailItemDeclareValue5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5价值);
			string mailItemQty5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5数量名称);
			string itemOrigin5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5来源地);
			string itemPurpose5 = GetGridViewString(i, ExpImportInputExcel.寄托物品5用途);
			StringBuilder sb = new StringBuilder();
			// Fields within an item are comma-separated and items are semicolon-separated, with no
			// semicolon after the fifth. Empty cells keep their slots, so the result always has
			// five groups of seven fields. A comma inside a cell value would shift the later
			// fields when the text is split.
			sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6};", mailItemName1,
				mailItemUnits1, mailItemMate1, mailItemDeclareValue1, mailItemQty1, itemOrigin1, itemPurpose1));
			sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6};", mailItemName2,
				mailItemUnits2, mailItemMate2, mailItemDeclareValue2, mailItemQty2, itemOrigin2, itemPurpose2));
			sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6};", mailItemName3,
				mailItemUnits3, mailItemMate3, mailItemDeclareValue3, mailItemQty3, itemOrigin3, itemPurpose3));
			sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6};", mailItemName4,
				mailItemUnits4, mailItemMate4, mailItemDeclareValue4, mailItemQty4, itemOrigin4, itemPurpose4));
			sb.Append(string.Format("{0},{1},{2},{3},{4},{5},{6}", mailItemName5,
				mailItemUnits5, mailItemMate5, mailItemDeclareValue5, mailItemQty5, itemOrigin5, itemPurpose5));
			return sb.ToString();
		}
		#endregion
    }
}
