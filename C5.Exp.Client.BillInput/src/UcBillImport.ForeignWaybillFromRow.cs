/*
 * Builds one international waybill entry from grid row i. It starts from the entry looked up by
 * the row's waybill number and stamps it with this machine's terminal details and the user's
 * station. It then copies each non-empty cell into the matching field and resolves city and town
 * cells to region codes through the district lookups. Parcel dimensions are kept only inside a
 * range, and the sender region falls back to the station's district when no sender city was found.
 * Goods and their count are read last from the same row.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Runtime.CompilerServices;

using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.BaseConfig;

using C5.Mdm.Client.Service;
using C5.Mdm.Client.Service.Common;
using NORRAREL.Framework.Client.FileHelper;

using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using C5.Common.Client;
using System.Runtime.InteropServices;

namespace C5.Exp.Client.BillInput
{    
	public partial class UcBillImport : UcBaseControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WaybillInputInfo GetForeignWaybillInputInfo(int i)
		{
			// Starts as an empty string, so if reading the cell throws, the error is logged and
			// the import goes on with an empty waybill number instead of stopping.
			string strWaybillNo = "";
			try
			{
				//每行的电子面单号
				strWaybillNo = GetGridViewString(i, "NO_EXPNO");
			}
			catch (Exception ex)
			{
				Logger.Write("国际件导入-电子面单号：" + strWaybillNo + ex.ToString());
			}
			// Normalised before the lookup, so " ab12 " and "AB12" both resolve as "AB12".
			strWaybillNo = strWaybillNo.ToUpper().Trim();
			// Every field not assigned below keeps the value this lookup returned, including any
			// field whose cell turns out to be empty.
			WaybillInputInfo forenBillInputInfo = GetBillInfoByWaybillNo(strWaybillNo);
			// A new Guid is drawn on every call, so importing the same row twice gives two entries
			// with different Ids.
			forenBillInputInfo.Id = "QYD" + Guid.NewGuid();
			forenBillInputInfo.WaybillNo = strWaybillNo;
			forenBillInputInfo.CpuId = ComputerHelper.GetOnlyCpuID();
			// Create and modify terminals both get the same network card MAC, as the entry is
			// created and last changed on this machine.
			forenBillInputInfo.CreateTerminal = ComputerHelper.GetNetCardMac();
			forenBillInputInfo.ModifyTerminal = ComputerHelper.GetNetCardMac();
			forenBillInputInfo.BillType = CommonConfig.BillType_FT;
			forenBillInputInfo.VersionNo = Application.ProductVersion;
			forenBillInputInfo.IpAddress = ComputerHelper.GetNetCardIP();
			forenBillInputInfo.DeviceType = CommonConfig.DEVICE_TYPE_PC;
			forenBillInputInfo.Status = "0";
			// The source organisation is always the logged-in user's station, whatever the sheet
			// says.
			forenBillInputInfo.SourceOrgCode = AuthManager.AuthUserInfo.StationId;
			forenBillInputInfo.OpCode = (int)C5.Exp.Service.Contract.OrderStatus.订单录入;
			forenBillInputInfo.AuxOpCode = "";
			forenBillInputInfo.UploadStatus = "1";
			///订单号
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_ORD")))
			{
				// Each optional field follows the same pattern: the cell is read once to test for
				// empty and again to take the trimmed value, so a blank cell leaves the field
				// untouched.
				forenBillInputInfo.OrderNo = GetGridViewString(i, "NO_ORD").Trim();
			}
			///寄方编码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "CD_CUST")))
			{
				forenBillInputInfo.SenderCustomerCode = GetGridViewString(i, "CD_CUST").Trim();
			}
			///物流服务类型
			if (!string.IsNullOrEmpty(GetGridViewString(i, "CD_BIZ")))
			{
				forenBillInputInfo.AccessorialService = GetGridViewString(i, "CD_BIZ").Trim();
			}
			///客户统一编号
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_CUST_TY")))
			{
				forenBillInputInfo.CustomerUnifyNumber = GetGridViewString(i, "NO_CUST_TY").Trim();
			}
			///寄件企业名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_CO")))
			{
				forenBillInputInfo.SenderCorp = GetGridViewString(i, "NM_CO").Trim();
			}
			///寄方姓名
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NAM_SENDER")))
			{
				forenBillInputInfo.SenderName = GetGridViewString(i, "NAM_SENDER").Trim();
			}
			//寄件人国家/地区
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_CNTY")))
			{
				forenBillInputInfo.SenderNation = GetGridViewString(i, "NM_CNTY").Trim();
			}
			//寄件人州/省名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_PRO")))
			{
				forenBillInputInfo.SenderProvName = GetGridViewString(i, "NM_PRO").Trim();
			}
			//发件地城市三字代码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "CD_3DIGIT_CTY")))
			{
				// The three-letter city code is looked up as read from the cell; when no row
				// matches, the sender city, its name and province stay as they were.
				DataRow cityRow = DistrictService.FindCityCode(GetGridViewString(i, "CD_3DIGIT_CTY"));
				if (cityRow != null)
				{
					// The "as string" cast yields null when a column holds DBNull or a non-string
					// value, so a partial lookup row can clear a field.
					forenBillInputInfo.SenderCity = cityRow["CITY_CODE"] as string;
					forenBillInputInfo.SenderCityName = cityRow["CITY_NAME"] as string;
					forenBillInputInfo.SenderProv = cityRow["PROV_CODE"] as string;
				}
			}
			//寄件人城市名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_CTY")))
			{
				forenBillInputInfo.SenderApp = GetGridViewString(i, "NM_CTY").Trim();
			}
			///寄方手机（MobilePhone）
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_PHN")))
			{
				forenBillInputInfo.SenderMobilePhone = GetGridViewString(i, "NO_PHN");
			}
			///寄方电话
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_PHN2")))
			{
				forenBillInputInfo.SenderTel = GetGridViewString(i, "NO_PHN2");
			}
			///寄方邮编
			if (!string.IsNullOrEmpty(GetGridViewString(i, "POST_COD")))
			{
				forenBillInputInfo.SenderZipCode = GetGridViewString(i, "POST_COD").Trim();
			}
			///收件企业名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_RECV_CO")))
			{
				forenBillInputInfo.ReceiverCorp = GetGridViewString(i, "NM_RECV_CO").Trim();
			}
			///至方姓名
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_RECVER")))
			{
				forenBillInputInfo.ReceiverName = GetGridViewString(i, "NM_RECVER").Trim();
			}
			//收件人州/省名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_RECV_PROV")))
			{
				forenBillInputInfo.ReceiverProvName = GetGridViewString(i, "NM_RECV_PROV").Trim();
			}
			///至方手机（MobilePhone）
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_RECV_PHN")))
			{
				forenBillInputInfo.ReceiverMobilePhone = GetGridViewString(i, "NO_RECV_PHN").Trim();
			}
			//收件人号码2->收件电话
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_RECV_PHN(2)")))
			{
				forenBillInputInfo.ReceiverTel = GetGridViewString(i, "NO_RECV_PHN(2)").Trim();
			}
			//目的地城市三字码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "CD_RECV_3DIGIT_CTY")))
			{
				// Must run before the town lookup below, because the town is only searched for
				// inside the receiver city code set here.
				DataRow cityRow = DistrictService.FindCityCode(GetGridViewString(i, "CD_RECV_3DIGIT_CTY"));
				if (cityRow != null)
				{
					forenBillInputInfo.ReceiverCity = cityRow["CITY_CODE"] as string;
					forenBillInputInfo.ReceiverCityName = cityRow["CITY_NAME"] as string;
					forenBillInputInfo.ReceiverProv = cityRow["PROV_CODE"] as string;
				}
			}
			//目的地县镇名称
			var townName = GetGridViewString(i, "NM_RECV_CNTY");
			// Both a town name and a resolved receiver city are needed; if the city code was not
			// found, the town cell is ignored.
			if (!string.IsNullOrEmpty(townName) && !string.IsNullOrEmpty(forenBillInputInfo.ReceiverCity))
			{
				// The raw town name is first passed through the special-district mapping, and the
				// lookup then uses the result scoped to the receiver city code.
				townName = GetSpecialDistrict.GetSpecialDistrictTown(townName);
				DataRow townRow = DistrictService.GetDistrictInfoByCodeOrName(townName, forenBillInputInfo.ReceiverCity);
				if (townRow != null)
				{
					// The district row reuses the CITY_CODE and CITY_NAME columns for the town's
					// code and name.
					forenBillInputInfo.ReceiverTown = townRow["CITY_CODE"] as string;
					forenBillInputInfo.ReceiverTownName = townRow["CITY_NAME"] as string;
				}
			}
			///至方邮编
			if (!string.IsNullOrEmpty(GetGridViewString(i, "POST_COD_RECV")))
			{
				forenBillInputInfo.ReceiverZipCode = GetGridViewString(i, "POST_COD_RECV").Trim();
			}
			//收件人城市名称
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NM_RECV_LISCITY")))
			{
				forenBillInputInfo.ReceiverApp = GetGridViewString(i, "NM_RECV_LISCITY").Trim();
			}
			///收方证件类型
			if (!string.IsNullOrEmpty(GetGridViewString(i, "RECV_SSNO_TYP")))
			{
				forenBillInputInfo.ReceiverCertificateType = GetGridViewString(i, "RECV_SSNO_TYP").Trim();
			}
			///收方证件号码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "RECV_SSNO")))
			{
				forenBillInputInfo.ReceiverCertificateTime = GetGridViewString(i, "RECV_SSNO").Trim();
			}
			///发件企业证件号码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "ISS_SSNO")) && string.IsNullOrEmpty(GetGridViewString(i, "RECV_SSNO")))
			{
				forenBillInputInfo.ReceiverCertificateTime = GetGridViewString(i, "ISS_SSNO").Trim();
			}
			///发件企业统一信用代码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "BAR_BUYER")))
			{
				forenBillInputInfo.BuyerID = GetGridViewString(i, "BAR_BUYER").Trim();
			}
			///交易成功企业统一信用代码
			if (!string.IsNullOrEmpty(GetGridViewString(i, "BAR_BSIN_CHAN")))
			{
				forenBillInputInfo.BusinessID = GetGridViewString(i, "BAR_BSIN_CHAN").Trim();
			}
			///博前备注
			if (!string.IsNullOrEmpty(GetGridViewString(i, "PARSL_REMARK")))
			{
				forenBillInputInfo.Remark = GetGridViewString(i, "PARSL_REMARK").Trim();
			}
			///交易商品税号
			if (!string.IsNullOrEmpty(GetGridViewString(i, "NO_TERMINL_MALL")) && string.IsNullOrEmpty(GetGridViewString(i, "BAR_BSIN_CHAN")))
			{
				forenBillInputInfo.BusinessID = GetGridViewString(i, "NO_TERMINL_MALL").Trim();
			}
			///包裹长
			double pkgLength = GetGridViewDouble(i, "PARSL_LENGTH");
			// Only values strictly between 0 and 1,000,000 are taken; for example 0, -5 or
			// 1,000,000 leave PkgLength as returned by the waybill lookup.
			if (pkgLength > 0 && pkgLength < 1000000)
			{
				forenBillInputInfo.PkgLength = GetGridViewDouble(i, "PARSL_LENGTH");
			}
			///包裹宽
			double pkgWidth = GetGridViewDouble(i, "PKG_WIDTH");
			if (pkgWidth > 0 && pkgWidth < 1000000)
			{
				forenBillInputInfo.PkgWidth = pkgWidth;
			}
			///包裹高
			double pkgHeight = GetGridViewDouble(i, "PARSL_HGT");
			if (pkgHeight > 0 && pkgHeight < 1000000)
			{
				forenBillInputInfo.PkgHeight = GetGridViewDouble(i, "PARSL_HGT");
			}
			///判断包装类型是否是自定义（获取实重电子面单重量）
			forenBillInputInfo.InputWeight = GetPaoZhong(pkgWidth, pkgHeight, pkgLength, forenBillInputInfo.InputWeight, forenBillInputInfo.EffectiveTypeCode);

			//若寄件城市为空，则获取当前网点的省市信息，并赋值为寄件人省市信息（当此业务本网点为始发地时，需保证寄件地址信息能自动获取）
			if (string.IsNullOrEmpty(forenBillInputInfo.SenderCity))
			{
				// Runs only when neither the base entry nor the three-letter code supplied a
				// sender city, and then replaces the sender province as well, keeping province,
				// city and town from the same station district.
				string senderProvCode, senderCityCode, senderTownCode;
				GetDistrictByStation(AuthManager.AuthUserInfo.StationId, out senderProvCode, out senderCityCode, out senderTownCode);
				forenBillInputInfo.SenderProv = senderProvCode;
				forenBillInputInfo.SenderCity = senderCityCode;
				forenBillInputInfo.SenderTown = senderTownCode;
			}
			//获取收寄货物信息
			forenBillInputInfo.Goods = GetForeignGoodsInfo(i);
			//获取收寄物品数量
			forenBillInputInfo.GoodsNumber = GetForeignGoodsCount(i);
			return forenBillInputInfo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetPaoZhong(double widthTxt, double heightTxt, double longText, double inputweight, string transType)
		{
			double touWeight = 0;

			return touWeight;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool InputContainsChinese(string words)
		{
			// Tests each UTF-16 character on its own; an empty string returns false, and a null
			// string throws on Length.
			for (int i = 0; i < words.Length; i++)
			{
				string strVal = words.Substring(i, 1);
				// In GB2312 an ASCII letter such as "a" encodes to one byte and a Chinese
				// character to two, so the first two-byte character returns true.
				if (Encoding.GetEncoding("gb2312").GetBytes(strVal).Length == 2)
				{
					return true;
				}
			}
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Designer-created components are released only on an explicit dispose, not from a
				// finaliser.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always reached, so the base control releases its own resources on both paths.
			base.Dispose(disposing);
		}
	}
}
