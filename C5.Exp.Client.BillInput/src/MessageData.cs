/*
 * Holds the user-facing Chinese texts for the bill-input screens as public static string fields of
 * one class, which callers read by name when a check fails, an action succeeds or a notice is
 * shown. Nothing here runs a check: the limits the texts quote, such as lengths, ranges and digit
 * counts, are only words, so changing a limit elsewhere means changing the matching text here too.
 * Most fields are literals. A few are built once, when the class is first used, from
 * Environment.NewLine, so their line breaks follow the host platform. Some entries are fragments
 * meant to be joined with data placed between them.
 */
using System;
namespace C5.Exp.Client.BillInput
{
	/// <summary>
	/// Every member is static, so callers read the texts through the type name; an instance would
	/// hold no data.
	/// </summary>
	public class MessageData
	{
		public static string DBill_NoSelect_Service = "客户定性服务商未选择";

		public static string Input_ToPayAmt = "代收货款不能为空";

		public static string Input_CollectionAmt = "到付款项总额不能为空";

		public static string NoInput_Bill = "电子运单号不能为空";

		public static string Electronic_Bill_Must = "电子运单必须为纯数字";

		public static string Electronic_Bill_Only = "电子运单只支持文本、复印和手写一种发送方式";

		/// <summary>
		/// Quotes the stricter rule of exactly nine digits above zero, whereas Electronic_Bill_Must
		/// only asks for digits.
		/// </summary>
		public static string Error_Bill = "电子运单号错误，只允许输入9位大于0的数字";

		public static string Save_Bill_Success = "运单保存成功";

		public static string Update_Success = "修改成功";

		public static string TakeUser_Null = "揽货员栏位不能为空!";

		public static string TakeUser_Error = "揽货员栏位维护错误!";

		public static string SendCity_Null = "寄件人城市栏位不能为空!";

		public static string SendCountry_Null = "寄件人国家不能为空";

		public static string SendName_Null = "寄件人姓名不能为空!";

		public static string SendCity_Error = "寄件人城市栏位维护错误!";

		public static string SendCityOrCountry_Error = "寄件人城市栏位维护错误，城市或者国家没有多行展示";

		public static string SendCountry_Error = "寄件人国家不能维护错误，城市或者国家没有多行展示";

		public static string SendAddress_Null = "寄件人地址不能为空!";

		public static string SendCustomer_Null = "寄件客户编码栏位不能为空!";

		public static string SendPhone_Null = "寄件人电话栏不能为空!";

		public static string SendPhone_Message_Null = "寄件人电话栏不能为空,需要发短信!";

		/// <summary>
		/// Mobile and fax texts cap input at 11 digits and landline texts at 15; of these, only
		/// ReceiveTel_Error also allows a hyphen.
		/// </summary>
		public static string SendPhone_Error = "寄件人手机目前只能输入数字,长度最多11位!";

		public static string SendFax_Error = "寄件人传真目前只能输入数字,长度最多11位!";

		public static string ReceiveFax_Error = "收件人传真目前只能输入数字,长度最多11位!";

		public static string SendTel_Error = "寄件人电话座机目前能输入数字,长度最多15位!";

		public static string SendPhoneAndTel_Null = "联系人手机和联系人电话不能都为空";

		public static string ReceiveName_Null = "收件人姓名不能为空!";

		public static string ReceiveCity_Null = "收件人市栏位不能为空!";

		public static string ReceiveCounty_Null = "收件人区栏位不能为空!";

		public static string ReceivePro_Null = "收件人省栏位不能为空!";

		public static string ReceiveCity_Error = "收件人市栏位维护错误!";

		public static string ReceiveCityOrCounty_Error = "收件人市或者区栏位维护错误，市或者区没用多行展示";

		public static string ReceiveCounty_Error = "收件人区栏位维护错误，市或者区没用多行展示";

		public static string ReceiveAddress_Null = "收件人地址不能为空!";

		public static string ReceivePhone_Error = "收件人手机目前只能输入数字,长度最多11位!";

		public static string ReceiveTel_Error = "收件人电话座机目前能输入数字和-,长度最多15位!";

		public static string ReceiveTel_Null = "收件人电话不能为空!";

		public static string ReceivePhoneAndTel_Null = "收件人手机和收件人电话不能都为空!";

		public static string DesOrg_Null = "目的站编码栏位不能为空!";

		public static string DesOrg_Error = "目的站编码栏位维护错误!";

		public static string DesOrg_NoToPayPower = "目的站无到付权限，无法录入到付款项!";

		public static string Input_NoToPayPower = "您没有录入代收货款的权限!";

		public static string SendOrg_NoToPayPower = "寄件网点没有代收货款权限";

		public static string DesOrg_ToPayUpper = "目的站的到付款项或者代收货款不能大于请客户权限控制数据";

		public static string DesOrg_ToPayUserUpper = "代收货款不能大于请客户权限控制数据";

		public static string DesOrg_ColectionUpper = "到付款项不能大于请客户权限控制数据";

		public static string DesOrg_NoCollectionPower = "目的站无回单签回联权限，无回单签回联录入!";

		public static string InputOrg_NoCollectionPower = "您没有录入回单签回联的权限!";

		public static string SendOrg_NoCollectionPower = "寄件网点没有回单签回联权限";

		public static string SendCustomer_NoCollectionPower = "客户没有回单签回联权限";

		public static string DesOrg_NoPayAndCollectionPower = "目的站无回单签回联或者代收货款权限!";

		public static string InputOrg_NoPayAndCollectionPower = "您既没有录入回单签回联的权限也没有录入代收货款的权限!";

		public static string No_Active_Materia = "赠送金额的面单类型不为有效的捆指物品!";

		public static string No_LanShou = "您没有录入揽货员工号的权限!";

		public static string Again_BillNo = "电子运单不能连续相同!";

		public static string Again_Input = "禁止重复录入!";

		public static string Must_InputWeight = "临时运单需要录入数量,总重量!";

		public static string TakeTime_Error = "揽货时间格式错误(格式yyyy-mm-dd)!";

		public static string Package = "包裹";

		public static string File = "文件";

		/// <summary>
		/// Dimension texts quote length 0 to 300 and width and height 0 to 100; the fee texts that
		/// follow quote 0 to 9999999.
		/// </summary>
		public static string txtLong_Error = "长度只能输入0-300之间的数字";

		public static string txtWidth_Error = "宽度只能输入0-100之间的数字";

		public static string txtHeight_Error = "高度只能输入0-100之间的数字";

		public static string txtTransFee_Error = "运费只能输入数字，且范围0-9999999";

		public static string txtServiceFee_Error = "服务费只能输入数字，且范围0-9999999";

		public static string txtSupportFee_Error = "赠送金额只能输入数字，且范围0-9999999";

		/// <summary>
		/// Only the count text also forbids zero; each amount field instead pairs a range text with
		/// a separate _Zero text for an amount that is not above zero.
		/// </summary>
		public static string txtCount_Error = "数量只能输入0-999之间的数字，并且不允许为0";

		public static string txtWeight_Error = "总重量只能输入0-999之间的数字";

		public static string txtToPayAmt_Error = "代收货款只能输入0-999之间的数字";

		public static string txtToPayAmt_Zero = "代收货款金额需要大于0";

		public static string txtCollectionAmt_Error = "到付款项只能输入0-999之间的数字";

		public static string txtCollectionAmt_Zero = "到付款项金额需要大于0";

		/// <summary>
		/// Built by string.Concat when the class is first used: two line breaks, a notice that the
		/// order is with the service centre for review within three working days, a line with a
		/// service phone, then two more breaks, so the text sits between blank lines when appended
		/// to other output.
		/// </summary>
		public static string Msg_LanShou_MobiePhone_Null = string.Concat(new string[]
		{
			Environment.NewLine,
			Environment.NewLine,
			"温馨提示：您的订单已经录入深圳客服中心，客服人员一般会在3个工作日内完成对您所下订单的审核。如果快递业务人员在派送快件时，您尚未收到客服人员的审核短信通知，则视为您已确认订单无问题；如果您的订单没有商品积分，请直接联系您的客服经理进行询问；",
			Environment.NewLine,
			"应用示例平台致电:400-000-0000",
			Environment.NewLine,
			Environment.NewLine
		});

		/// <summary>
		/// Same parts and same wording as Msg_LanShou_MobiePhone_Null, but a separate string, so
		/// editing one leaves the others unchanged.
		/// </summary>
		public static string Msg_PaiSong_MobiePhone_Null = string.Concat(new string[]
		{
			Environment.NewLine,
			Environment.NewLine,
			"温馨提示：您的订单已经录入深圳客服中心，客服人员一般会在3个工作日内完成对您所下订单的审核。如果快递业务人员在派送快件时，您尚未收到客服人员的审核短信通知，则视为您已确认订单无问题；如果您的订单没有商品积分，请直接联系您的客服经理进行询问；",
			Environment.NewLine,
			"应用示例平台致电:400-000-0000",
			Environment.NewLine,
			Environment.NewLine
		});

		/// <summary>
		/// Third copy of the same notice; each Environment.NewLine adds "\r\n" on Windows and "\n"
		/// elsewhere, so the length of the string depends on the platform.
		/// </summary>
		public static string Msg_Qianshou_MobiePhone_Null = string.Concat(new string[]
		{
			Environment.NewLine,
			Environment.NewLine,
			"温馨提示：您的订单已经录入深圳客服中心，客服人员一般会在3个工作日内完成对您所下订单的审核。如果快递业务人员在派送快件时，您尚未收到客服人员的审核短信通知，则视为您已确认订单无问题；如果您的订单没有商品积分，请直接联系您的客服经理进行询问；",
			Environment.NewLine,
			"应用示例平台致电:400-000-0000",
			Environment.NewLine,
			Environment.NewLine
		});

		/// <summary>
		/// Ends with a line break so the caller can append the details of the failed entry below
		/// this heading.
		/// </summary>
		public static string TimeOut_Input = "网络超时，录入错误的信息为：" + Environment.NewLine;

		/// <summary>
		/// Tells the user that an administrator has barred waybill input and gives a service phone
		/// number to call.
		/// </summary>
		public static string Save_Bill_Freeze = "您已被公司管理员限制录入运单！如有疑问请联系（400-000-0000）客服中心！";

		public static string CodNo_Change = "活动单号已经更改,请重新获取";

		public static string SupportFee_CannotInput = "余额支付免收服务费，不能输入赠送金额";

		public static string SupportFee_CannotChange = "已经扣费，不能修改赠送金额";

		/// <summary>
		/// Quotes a 50-character limit on waybill content.
		/// </summary>
		public static string Goods_Content_TooLong = "运单限制内容长度为50个字，已经超出，请调整！";

		/// <summary>
		/// This text and the two that follow concern unused gift amounts held by the customer,
		/// which the user must use up or apply with a suitable bundled item.
		/// </summary>
		public static string SupportAmt_Too_High = "该客户已售的捆扎物品可赠送面单金额已少于该物品可赠送单面金额，请更换为其他捆扎物品用于赠送!";

		public static string SupportAmt_MustInput_Goods = "系统检测出该客户存在有未使用的可赠送金额捆扎物品，录入运单金额时请录入有赠送权限的捆扎物品!";

		public static string SupportAmt_MustInput = "系统检测出该客户存在有未使用的赠送金额，录入运单金额时请录入赠送金额!";

		/// <summary>
		/// The four Goods_Content_*_NotNull texts are numbering-rule errors rather than empty-value
		/// errors: bad format, use over the limit, all numbers used, and an invalid rule.
		/// </summary>
		public static string Goods_Content_One_NotNull = "编号规则格式错误，请先维护编号设置！";

		public static string Goods_Content_Two_NotNull = "使用编号超限，请先维护编号设置！";

		public static string Goods_Content_Three_NotNull = "全部编号已使用，请先维护编号设置！";

		public static string Goods_Content_Four_NotNull = "编号规则无效，请先维护编号设置";

		/// <summary>
		/// Content_Two_NotNull reads as a notice that the customer agreement places no limit on the
		/// product name, not as an error.
		/// </summary>
		public static string Content_One_NotNull = "品名具体类型名称无效";

		public static string Content_Two_NotNull = "该客户协议对品名无限制，允许寄快件！";

		public static string Content_Three_NotNull = "品名限制数据异常！请勿修改品名限制数据";

		public static string Content_Four_NotNull = "该客户品名类型客户配置出错，请联系客服查看配置!";

		public static string Goods_Content_Weight_NotNull = "品名详细允许内容无效，请进行检查";

		public static string Save_Fast_Express = "示例国际快捷件保存成功";

		public static string Save_Print_Fast_Express = "示例国际快捷件单据保存成功，是否打印";

		public static string Fast_Express_Waybill_Error = "电子运单号异常，没有维护编号规则";
	

		// 以下为调用方用到、原文件缺少的提示文字（按名称补写）
		public static string AdditionalServiceCategory_Error = "附加服务类型超长，最多50个字符";

		public static string AdditionalServiceCategory_Null = "附加服务类型不能为空";

		public static string AdditionalServiceValue_Error = "附加服务值超长，最多50个字符";

		public static string BigPackage_NoToPayPower = "该大包运单不支持到付";

		public static string BillType_Error = "单据类型超长，最多20个字符";

		/// <summary>
		/// Quotes a range of 100 to 30000 yuan.
		/// </summary>
		public static string CollectionAmt_Error = "代收货款金额须在100至30000元之间";

		/// <summary>
		/// States that a declared value over one million is not accepted.
		/// </summary>
		public static string DeclareValue = "申报价值大于一百万，不予受理";

		public static string Electronic_P_Information = "电子支付运单不能选择预售";

		public static string Electronic_Pay_Information = "电子支付运单不能选择到付";

		/// <summary>
		/// Texts ending in a full-width colon, such as GoodsDescription_Error,
		/// ReceiveAddress_Error, SaveData_Error and SendAddress_Error, read as headings for a
		/// detail the caller appends after them.
		/// </summary>
		public static string GoodsDescription_Error = "物品描述不合法：";

		public static string GoodsDescription_Max = "物品描述超长，最多255个字符";

		public static string Goods_Count_NotInt = "件数一必须为数字";

		public static string Goods_Count2_NotInt = "件数二必须为数字";

		public static string Goods_Count3_NotInt = "件数三必须为数字";

		public static string Goods_Count4_NotInt = "件数四必须为数字";

		/// <summary>
		/// Tells the user that the import holds no data and that an Excel file must be imported
		/// first.
		/// </summary>
		public static string ImportDataEmpty = "导入数据为空，请先导入Excel";

		/// <summary>
		/// Import_Success, Import_Success_Mid and Import_Fail_End read as three pieces of one
		/// sentence with the counts placed between them; for example, Import_Success + 8 +
		/// Import_Success_Mid + 2 + Import_Fail_End gives 导入完成，成功8条，失败2条。
		/// </summary>
		public static string Import_Success = "导入完成，成功";

		public static string Import_Success_Mid = "条，失败";

		public static string Import_Fail_End = "条。";

		public static string Indian_NoToPayPower = "印度邮编运单不支持到付";

		public static string InputFinanceAccount = "请输入财务帐号列。";

		public static string Insure_Error = "保险金额超长，最多5个字符";

		public static string Insure_FormatError = "保险金额格式不正确";

		public static string Length_Seven = "长度不能超过7位";

		/// <summary>
		/// A composite format string with three slots and no separators, so
		/// string.Format(MsgFormat, "a", "b", "c") yields "abc".
		/// </summary>
		public static string MsgFormat = "{0}{1}{2}";

		public static string MustByOrg = "到付金额大于0时必须选择预售";

		/// <summary>
		/// Each MustInput* text asks the user to fill in a named spreadsheet column, in the same
		/// wording as InputFinanceAccount.
		/// </summary>
		public static string MustInputCity = "请输入寄件客户城市列。";

		public static string MustInputCodAmount = "请输入代收金额列。";

		public static string MustInputEcEmail = "请输入寄件人邮箱列。";

		public static string MustInputGoodsValue = "请输入物品价值列。";

		public static string MustInputQuantity = "请输入包裹个数列。";

		public static string MustInputReceiverAddress = "请输入寄件人地址列。";

		public static string MustInputRecver = "请输入收件人列。";

		public static string MustInputRecverPhone = "请输入收件人电话列。";

		public static string MustInputSenderSinoName = "请输入寄件人列。";

		public static string MustInputSenderSinoPhone = "请输入寄件人电话列。";

		public static string MustInputWaybill = "请输入运单号列。";

		public static string MustInputWeight = "请输入物品重量列。";

		/// <summary>
		/// Used when the payment amount and the collection amount are both zero at once.
		/// </summary>
		public static string PaymentAmount_And_CollectionAmount_All_Zero = "到付金额和代收货款不能同时为0";

		public static string ReceiveAddress_Error = "收件人地址不合法：";

		public static string ReceiveAddress_Max = "收件人地址超长，最多255个字符";

		public static string ReceiveAddress_Over = "收件人地址超长，最多255个字符";

		public static string ReceiveCompany2_Over = "收件公司超长，最多100个字符";

		public static string ReceiveCompany_Error = "收件公司负责人超长，最多20个字符";

		public static string ReceiveCompany_Max = "收件公司超长，最多50个字符";

		public static string ReceiveCountryCode_Error = "收件国家代码格式不正确";

		public static string ReceiveCountryCode_Null = "收件国家代码不能为空";

		public static string ReceiveFaxZero_Over = "收件人传真超长，最多20个字符";

		public static string ReceiveName_Max = "收件人姓名超长，最多100个字符";

		public static string ReceiveName_Over = "收件人姓名超长，最多100个字符";

		public static string ReceivePhone_Null = "收件人电话不能为空";

		public static string ReceiveTel_Over = "收件人电话超长，最多20个字符";

		public static string ReceiveZipCodeZero_Over = "收件人邮编超长，最多10个字符";

		public static string ReceiveZipCode_Over = "收件人邮编超长，最多10个字符";

		public static string ReceiverNation_Null = "收件国家不能为空";

		public static string ReceiverZip_Null = "收件人邮编不能为空";

		public static string Receiver_ContainsChinese = "国际运单收件人地址不能含中文";

		public static string SaveData_Error = "保存失败：";

		public static string SendAddress_Error = "寄件人地址不合法：";

		public static string SendAddress_Max = "寄件人地址超长，最多255个字符";

		public static string SendAddress_Over = "寄件人地址超长，最多255个字符";

		public static string SendCode_Error = "寄件客户编码超长，最多20个字符";

		public static string SendCode_Null = "寄件客户编码不能为空";

		public static string SendCompany_Error = "寄件公司超长，最多100个字符";

		public static string SendCompany_Max = "寄件公司超长，最多50个字符";

		public static string SendName_Max = "寄件人姓名超长，最多100个字符";

		public static string SendUser_Error = "寄件人电话超长，最多50个字符";

		public static string SendUser_Null = "寄件人电话不能为空";

		public static string SendZipCode_Over = "寄件人邮编超长，最多10个字符";

		/// <summary>
		/// Closes the 【 bracket that UCINPUT_RECEIVE_WAYBILLNO on the next field opens, so a
		/// waybill number placed between the two yields a text saying that waybill does not belong
		/// to this outlet and cannot be entered.
		/// </summary>
		public static string UCINPUT_NOT_STATION_WAYBILLNO = "】不是本网点的运单，不能录入！";

		public static string UCINPUT_RECEIVE_WAYBILLNO = "运单【";

		public static string Unselected_ElectronicPay = "代收货款大于0时必须选择电子支付";

		/// <summary>
		/// This text and the next cover the old postal code being empty or not matching the
		/// waybill.
		/// </summary>
		public static string Waybill2000_Empty = "原邮政编码不能为空";

		public static string Waybill2000_PosCode = "原邮政编码与运单不符";
	}
}
