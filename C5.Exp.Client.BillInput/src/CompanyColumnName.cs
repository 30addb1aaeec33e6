/*
 * Resolves the column headers of an imported bill sheet to one canonical field name each, whether
 * a header is a canonical name, an English field variant or a Chinese label. The lookup goes
 * through a static alias table that CompanyColumn fills on its first call. IsColumn and
 * GetTableColumn pass every header in a list through CompanyColumn. The first tells whether any
 * header resolves to a given canonical name, and the second returns the raw header that does, so
 * the caller can read cells under the sheet's own header. The static constructor separately reads
 * two module settings from SystemData when the type is first used. Everywhere else, errors go to
 * ExceptionHelper and the method returns a fallback value.
 */
using C5.Common.Client;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Core;
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// All members are static, so the alias table and both setting values are shared by every
    /// caller and last as long as the type stays loaded.
    /// </summary>
    public class CompanyColumnName
    {
        /// <summary>
        /// The test is on the canonical name, so the caller passes e.g. "bdd_goods_qty" rather than
        /// a header. Example: with columns ["qty","remark"] and "bdd_goods_qty", "qty" resolves to
        /// "bdd_goods_qty" and the result is true. With "bdd_goods_weight", "qty" misses and
        /// "remark" resolves to "bdd_remark", so the result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsColumn(List<string> columns, string columnName)
        {
            try
            {
                // A null list throws here. The catch below hands that to ExceptionHelper, and the
                // method returns false, the same as no match. Header order affects only how soon
                // the loop stops, not the result.
                foreach (var item in columns)
                {
                    // CompanyColumn returns null for a header it has no alias for, and string ==
                    // treats two nulls as equal. So a null columnName matches the first unmapped
                    // header and gives true. Matching is ordinal and case-sensitive, because the
                    // table uses the default string comparer.
                    if (CompanyColumn(item) == columnName)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // After the handler, control falls through to return false, so callers cannot tell
                // a failure from a list with no matching header.
                ExceptionHelper.HandleException(ex, PolicyEmnu.None);
            }
            return false;
        }
        /// <summary>
        /// Runs the same scan as IsColumn but gives back the header text itself, so the caller can
        /// index a row by the name the sheet really uses. When several headers alias the same
        /// field, the first in list order wins. For example, ["company","com_code"] asked for
        /// "bdd_company" returns "company".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableColumn(List<string> columns, string columnName)
        {
            try
            {
                foreach (var item in columns)
                {
                    if (CompanyColumn(item) == columnName)
                    {
                        // Returns the raw header rather than the canonical name, because the
                        // caller already has the canonical name as columnName.
                        return item;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.None);
            }
            // The fallback here is an empty string, while CompanyColumn's fallback is null, so
            // callers of this method must test for "" to detect no match or a handled failure.
            return "";
        }

        /// <summary>
        /// Holds the integer read in the static constructor for ModualEnable.GetReciveMsg_Import.
        /// It is public and writable, so any code can change it after the type is initialised.
        /// </summary>
        public static int getReciveMsg;
	 
	  /// <summary>
	  /// Holds the integer read in the static constructor for ModualEnable.BeforeDeliveryMsg,
	  /// following the same pattern as getReciveMsg.
	  /// </summary>
	  public static int getBeforeDeliveryMsg;
	 
        /// <summary>
        /// Runs once, before the first use of any static member. The dictionary field initializer
        /// runs just before it. This constructor has no try/catch, so an exception from SystemData
        /// surfaces as a TypeInitializationException, and every later use of the type then fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CompanyColumnName()
        {
            // Both reads pass 0 as the second argument, and the returned value is stored as-is,
            // with no range check.
            getReciveMsg = SystemData.GetIntValue("ModualEnable.GetReciveMsg_Import", 0);
            getBeforeDeliveryMsg = SystemData.GetIntValue("ModualEnable.BeforeDeliveryMsg", 0);
        }

        /// <summary>
        /// Alias table. Each key is a header as it may appear in a sheet, and each value is the
        /// canonical field name. It starts empty and the first CompanyColumn call fills it. The
        /// default comparer is ordinal and case-sensitive, which is why case and parenthesis
        /// variants of one header are registered as separate keys.
        /// </summary>
        private static Dictionary<string, string> dictionary = new Dictionary<string, string>();

        /// <summary>
        /// Adds one alias but never overwrites an existing one. A key that is already present keeps
        /// its first value, and the new pair is dropped without an error, unlike a bare
        /// Dictionary.Add, which would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddDictionary(string key, string value)
        {
            try
            {
                // Recreates the table if the field has been set to null, so the ContainsKey and
                // Add calls below always have a target.
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, string>();
                }
                // First registration wins. Any later AddDictionary call with the same key is
                // ignored, whatever value it carries.
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, value);
                }
            }
            catch (Exception ex)
            {
                // A null key makes ContainsKey throw ArgumentNullException. That is handled here,
                // and the caller's fill sequence moves on to the next alias.
                ExceptionHelper.HandleException(ex, PolicyEmnu.None);
            }
        }

        /// <summary>
        /// Maps one header to its canonical field name, or returns null when the header is not a
        /// key. A canonical name resolves to itself only if it was also added as a key. For
        /// example, "bdd_company" returns "bdd_company", but "bdd_invoice_code" appears only as a
        /// value and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CompanyColumn(string columnName)
        {
            try
            {
                // Nothing in this class removes entries, so once the first fill has run, Count
                // stays above zero. Every later call skips straight to the single lookup below.
                if (dictionary == null || dictionary.Count == 0)
                {
                    // Order matters only for keys added more than once, because AddDictionary
                    // keeps the first value. Most groups list the canonical name, the bare English
                    // field and one or more Chinese labels for the same field.
                    AddDictionary("bdd_company", "bdd_company");
                    AddDictionary("com_code", "bdd_company");
                    AddDictionary("company", "bdd_company");
                    AddDictionary("bdd_originCenter", "bdd_orgcenter");
                    AddDictionary("bdd_origin_center", "bdd_orgcenter");
                    AddDictionary("bill_orgcenter", "bdd_orgcenter");
                    AddDictionary("sys_org_code", "bdd_orgcenter");
                    AddDictionary("sys_org", "bdd_orgcenter");
                    AddDictionary("bdd_orgcenter", "bdd_orgcenter");
                    AddDictionary("bdd_orig_code", "bdd_orig_code");
                    AddDictionary("orig_code", "bdd_orig_code");
                    // Keys are case-sensitive, so both spellings are registered. A header written
                    // "Origin_Code" would still miss.
                    AddDictionary("origin_Code", "bdd_orig_code");
                    AddDictionary("origin_code", "bdd_orig_code");
                    AddDictionary("bdd_dest_code", "bdd_dest_code");
                    AddDictionary("dest_code", "bdd_dest_code");
                    AddDictionary("dest_Code", "bdd_dest_code");
                    // bill_no and wbill_no both resolve to bdd_wbill_no, so a sheet headed with
                    // either one makes IsColumn(columns, "bdd_wbill_no") true.
                    AddDictionary("bill_no", "bdd_wbill_no");
                    AddDictionary("wbill_no", "bdd_wbill_no");
                    AddDictionary("bdd_wbill_no", "bdd_wbill_no");
                    AddDictionary("交接单号", "bdd_handover");
                    AddDictionary("bdd_handover", "bdd_handover");
                    AddDictionary("handover_no", "bdd_handover");
                    AddDictionary("bdd_goods_qty", "bdd_goods_qty");
                    AddDictionary("goods_qty", "bdd_goods_qty");
                    AddDictionary("qty", "bdd_goods_qty");
                    AddDictionary("件数", "bdd_goods_qty");
                    AddDictionary("物品数量", "bdd_goods_qty");
                    AddDictionary("bdd_goods_weight", "bdd_goods_weight");
                    AddDictionary("goods_weight", "bdd_goods_weight");
                    AddDictionary("称重", "bdd_goods_weight");
                    AddDictionary("重量(kg)", "bdd_goods_weight");
                    AddDictionary("重量", "bdd_goods_weight");
                    AddDictionary("bdd_cubage", "bdd_cubage");
                    AddDictionary("cubage", "bdd_cubage");
                    AddDictionary("体积(m3)", "bdd_cubage");
                    AddDictionary("体积", "bdd_cubage");
                    AddDictionary("bill_type", "bill_type");
                    AddDictionary("类型", "bill_type");
                    AddDictionary("面单类型", "bill_type");
                    AddDictionary("bdd_bill_type", "bdd_bill_type");
                    AddDictionary("标签类型", "bdd_bill_type");
                    // "bill_type" was already added above with the value "bill_type", so this call
                    // leaves the table unchanged. CompanyColumn("bill_type") returns "bill_type",
                    // while "billtype" and "type" resolve to "billtype".
                    AddDictionary("bill_type", "billtype");
                    AddDictionary("billtype", "billtype");
                    AddDictionary("type", "billtype");
                    // The keys with the birdge spelling and those with the bridge spelling, each
                    // with and without the Chinese prefix, all resolve to "bridge". So any of
                    // these six headers satisfies IsColumn(columns, "bridge").
                    AddDictionary("积木birdge_drt", "bridge");
                    AddDictionary("积木bridge_drt", "bridge");
                    AddDictionary("积木", "bridge");
                    AddDictionary("birdge_drt", "bridge");
                    AddDictionary("bridge_drt", "bridge");
                    AddDictionary("bridge", "bridge");
                    AddDictionary("bdp_pricingType", "bdp_pricingtype");
                    AddDictionary("pricingtype", "bdp_pricingtype");
                    AddDictionary("计费方式", "bdp_pricingtype");
                    AddDictionary("bdp_pricingtype", "bdp_pricingtype");
                    AddDictionary("bdd_freight", "bdd_freight");
                    AddDictionary("freight", "bdd_freight");
                    AddDictionary("运费(元)", "bdd_freight");
                    AddDictionary("运费", "bdd_freight");
                    AddDictionary("bdd_premium", "bdd_premium");
                    AddDictionary("premium", "bdd_premium");
                    AddDictionary("保价费(元)", "bdd_premium");
                    AddDictionary("保价费", "bdd_premium");
                    AddDictionary("bdd_premium_type", "bdd_premium_type");
                    AddDictionary("premium_type", "bdd_premium_type");
                    AddDictionary("保价费类型", "bdd_premium_type");
                    AddDictionary("premiumtype", "bdd_premium_type");
                    AddDictionary("bdd_actual_premium", "bdd_actual_premium");
                    AddDictionary("actual_premium", "bdd_actual_premium");
                    AddDictionary("物品价格", "bdd_actual_premium");
                    AddDictionary("bdd_write_goodsvalue", "bdd_write_goodsvalue");
                    AddDictionary("写入货物保价", "bdd_write_goodsvalue");
                    AddDictionary("write_goodsvalue", "bdd_write_goodsvalue");
                    AddDictionary("bdd_pack_charge", "bdd_pack_charge");
                    AddDictionary("pack_charge", "bdd_pack_charge");
                    AddDictionary("包装费(元)", "bdd_pack_charge");
                    AddDictionary("包装费", "bdd_pack_charge");
                    AddDictionary("bdd_other_fee_n", "bdd_other_fee_n");
                    AddDictionary("other_fee_n", "bdd_other_fee_n");
                    AddDictionary("代收手续费", "bdd_other_fee_n");
                    AddDictionary("bdd_other_fee_j", "bdd_other_fee_j");
                    AddDictionary("other_fee_j", "bdd_other_fee_j");
                    AddDictionary("送货费", "bdd_other_fee_j");
                    AddDictionary("bdd_other_fee_s", "bdd_other_fee_s");
                    AddDictionary("other_fee_s", "bdd_other_fee_s");
                    AddDictionary("上楼费", "bdd_other_fee_s");
                    AddDictionary("bdp_is_backbill", "bdp_is_backbill");
                    AddDictionary("is_backbill", "bdp_is_backbill");
                    AddDictionary("运单回单", "bdp_is_backbill");
                    AddDictionary("运单返单", "bdp_is_backbill");
                    AddDictionary("bdd_send_name", "bdd_send_name");
                    AddDictionary("send_name", "bdd_send_name");
                    AddDictionary("寄件人姓名", "bdd_send_name");
                    AddDictionary("寄件人", "bdd_send_name");
                    AddDictionary("bdd_send_mobile", "bdd_send_mobile");
                    AddDictionary("send_mobile", "bdd_send_mobile");
                    AddDictionary("寄方手机", "bdd_send_mobile");
                    AddDictionary("bdd_send_phone", "bdd_send_phone");
                    AddDictionary("send_phone", "bdd_send_phone");
                    AddDictionary("寄方电话", "bdd_send_phone");
                    // The ordinal comparer treats full-width and ASCII parentheses as different
                    // characters, so each contact label is registered in both forms.
                    AddDictionary("联系方式（座机）", "bdd_send_phone");
                    AddDictionary("联系方式(座机)", "bdd_send_phone");
                    AddDictionary("联系方式（手机）", "bdd_send_mobile");
                    AddDictionary("联系方式(手机)", "bdd_send_mobile");
                    AddDictionary("bdd_send_address", "bdd_send_address");
                    AddDictionary("send_address", "bdd_send_address");
                    AddDictionary("寄件地址", "bdd_send_address");
                    AddDictionary("bdd_send_company", "bdd_send_company");
                    AddDictionary("send_company", "bdd_send_company");
                    AddDictionary("寄件公司", "bdd_send_company");
                    AddDictionary("bdd_rec_name", "bdd_rec_name");
                    AddDictionary("rec_name", "bdd_rec_name");
                    AddDictionary("收件人姓名", "bdd_rec_name");
                    AddDictionary("收件人", "bdd_rec_name");
                    AddDictionary("bdd_rec_mobile", "bdd_rec_mobile");
                    AddDictionary("rec_mobile", "bdd_rec_mobile");
                    AddDictionary("收方手机", "bdd_rec_mobile");
                    AddDictionary("bdd_rec_phone", "bdd_rec_phone");
                    AddDictionary("rec_phone", "bdd_rec_phone");
                    AddDictionary("收方电话", "bdd_rec_phone");
                    AddDictionary("bdd_rec_address", "bdd_rec_address");
                    AddDictionary("rec_address", "bdd_rec_address");
                    AddDictionary("收件地址", "bdd_rec_address");
                    AddDictionary("bdd_rec_company", "bdd_rec_company");
                    AddDictionary("rec_company", "bdd_rec_company");
                    AddDictionary("收件公司", "bdd_rec_company");
                    AddDictionary("bdd_content", "bdd_content");
                    // A key may contain a dot, as here. The whole header text is compared, so it
                    // is not split into a table prefix and a field name.
                    AddDictionary("bd_goods.goods_name", "bdd_content");
                    AddDictionary("内件品名", "bdd_content");
                    AddDictionary("物品名称", "bdd_content");
                    // Two Chinese labels resolve to goods_type and two to goods_type_ext. If a
                    // sheet carries both labels of one pair, GetTableColumn returns whichever
                    // comes first in the header list.
                    AddDictionary("物品类型", "goods_type");
                    AddDictionary("物品类型编码", "goods_type");
                    AddDictionary("绩效物品类型", "goods_type_ext");
                    AddDictionary("绩效物品类型编码", "goods_type_ext");
                    AddDictionary("goods_type", "goods_type");
                    AddDictionary("goods_type_ext", "goods_type_ext");
                    AddDictionary("bdp_pay_id", "bdp_pay_id");
                    AddDictionary("pay_id", "bdp_pay_id");
                    AddDictionary("结算方式", "bdp_pay_id");
                    AddDictionary("bdp_money", "bdp_money");
                    AddDictionary("付款金额", "bdp_money");
                    AddDictionary("money", "bdp_money");
                    AddDictionary("bdd_oncarriage", "bdd_oncarriage");
                    AddDictionary("提货金额", "bdd_oncarriage");
                    AddDictionary("oncarriage", "bdd_oncarriage");
                    // A take-cargo flag header also resolves to bdd_oncarriage. If a sheet has
                    // both it and an amount header, IsColumn is true through either one, and
                    // GetTableColumn returns the earlier of the two.
                    AddDictionary("bdd_take_cargo_flg", "bdd_oncarriage");
                    AddDictionary("提货标志", "bdd_oncarriage");
                    AddDictionary("bdp_exchargerns", "bdp_exchargerns");
                    AddDictionary("中转费", "bdp_exchargerns");
                    AddDictionary("exchargerns", "bdp_exchargerns");
                    AddDictionary("orign_freight", "orign_freight");
                    AddDictionary("始发费", "orign_freight");
                    AddDictionary("bdd_return_money", "bdd_return_money");
                    AddDictionary("代收货款", "bdd_return_money");
                    AddDictionary("return_money", "bdd_return_money");
                    AddDictionary("bdd_time", "bdd_time");
                    AddDictionary("time", "bdd_time");
                    AddDictionary("业务时间", "bdd_time");
                    AddDictionary("bdd_remark", "bdd_remark");
                    AddDictionary("普通备注", "bdd_remark");
                    AddDictionary("remark", "bdd_remark");
                    AddDictionary("bdd_modals", "bdd_modals");
                    AddDictionary("标签名", "bdd_modals");
                    AddDictionary("bdd_send_hy_wei", "bdd_send_hy_wei");
                    AddDictionary("send_hy_wei", "bdd_send_hy_wei");
                    AddDictionary("寄件海运唯一号", "bdd_send_hy_wei");
                    AddDictionary("bdd_rec_hy_wei", "bdd_rec_hy_wei");
                    AddDictionary("rec_hy_wei", "bdd_rec_hy_wei");
                    AddDictionary("收件海运唯一号", "bdd_rec_hy_wei");
                    AddDictionary("bdp_src", "bdp_src");
                    AddDictionary("下单方式", "bdp_src");
                    AddDictionary("bdd_channel_no", "bdd_channel_no");
                    AddDictionary("channel_no", "bdd_channel_no");
                    AddDictionary("下单渠道", "bdd_channel_no");
                    AddDictionary("bolt_no", "bolt_no");
                    AddDictionary("paper_modal_no", "bolt_no");
                    AddDictionary("纸质模板号", "bolt_no");
                    AddDictionary("bolt_num", "bolt_num");
                    AddDictionary("paper_modal_num", "bolt_num");
                    AddDictionary("纸制面单分配数量", "bolt_num");
                    AddDictionary("bdd_internalid_type", "bdd_internalid_type");
                    AddDictionary("internalid_type", "bdd_internalid_type");
                    AddDictionary("证件类型", "bdd_internalid_type");
                    AddDictionary("bdd_internalid", "bdd_internalid");
                    AddDictionary("internalid", "bdd_internalid");
                    AddDictionary("证件号", "bdd_internalid");
                    AddDictionary("bdd_pcard_Z_url", "bdd_pcard_z_url");
                    AddDictionary("pcard_z_url", "bdd_pcard_z_url");
                    AddDictionary("寄方证件照正面", "bdd_pcard_z_url");
                    AddDictionary("bdd_pcard_F_url", "bdd_pcard_f_url");
                    AddDictionary("pcard_f_url", "bdd_pcard_f_url");
                    AddDictionary("寄方证件照反面", "bdd_pcard_f_url");
                    AddDictionary("send_sajj_x", "send_sajj_x");
                    AddDictionary("sajj_x", "send_sajj_x");
                    AddDictionary("始发坐标X", "send_sajj_x");
                    AddDictionary("send_sajj_y", "send_sajj_y");
                    AddDictionary("sajj_y", "send_sajj_y");
                    AddDictionary("始发坐标Y", "send_sajj_y");
                    AddDictionary("rec_sajj_x", "rec_sajj_x");
                    AddDictionary("始发坐标X", "rec_sajj_x");
                    AddDictionary("rec_sajj_y", "rec_sajj_y");
                    AddDictionary("始发坐标Y", "rec_sajj_y");
                    AddDictionary("bdd_source_network", "bdd_source_network");
                    AddDictionary("source_network", "bdd_source_network");
                    AddDictionary("来源网点", "bdd_source_network");
                    AddDictionary("bdd_cross_node_mode", "bdd_cross_node_mode");
                    AddDictionary("cross_node_mode", "bdd_cross_node_mode");
                    AddDictionary("跨网点装卸方式", "bdd_cross_node_mode");
                    AddDictionary("bdp_mode", "bdp_mode");
                    AddDictionary("mode", "bdp_mode");
                    AddDictionary("下单单模式", "bdp_mode");
                    // bdp_src1, src and one more label join the two earlier bdp_src keys, so five
                    // different headers now resolve to this field.
                    AddDictionary("bdp_src1", "bdp_src");
                    AddDictionary("src", "bdp_src");
                    AddDictionary("接入方式", "bdp_src");
                    AddDictionary("bdp_is_batch", "bdp_is_batch");
                    AddDictionary("batch", "bdp_is_batch");
                    AddDictionary("批量单", "bdp_is_batch");
                    // Here the value is lower-cased while the key keeps its mixed case. So
                    // "bpd_starTime" resolves to "bpd_startime", but "bpd_startime" itself is not
                    // a key and returns null.
                    AddDictionary("bpd_starTime", "bpd_startime");
                    AddDictionary("买家最早收货时间", "bpd_startime");
                    AddDictionary("bpd_endTime", "bpd_endtime");
                    AddDictionary("买家最晚收货时间", "bpd_endtime");
                    AddDictionary("bdd_discount",  "bdd_discount");
                    AddDictionary("discount",  "bdd_discount");
                    AddDictionary("折扣",  "bdd_discount");
                    AddDictionary("bdp_oil_cost",  "bdp_oil_cost");
                    AddDictionary("oil_cost",  "bdp_oil_cost");
                    AddDictionary("油费",  "bdp_oil_cost");
                    AddDictionary("bdp_send_distance",  "bdp_send_distance");
                    AddDictionary("send_distance",  "bdp_send_distance");
                    AddDictionary("寄件短驳路程",  "bdp_send_distance");
                    AddDictionary("bdp_rec_distance",  "bdp_rec_distance");
                    AddDictionary("rec_distance",  "bdp_rec_distance");
                    AddDictionary("收件短驳路程",  "bdp_rec_distance");
                    // This canonical value keeps its mixed case, so callers comparing against it
                    // must pass "bdd_SaleActivityName" with exactly that casing.
                    AddDictionary("bdd_SaleActivityName",  "bdd_SaleActivityName");
                    AddDictionary("SaleActivityName",  "bdd_SaleActivityName");
                    AddDictionary("活动名称",  "bdd_SaleActivityName");
                    AddDictionary("bdd_pack_num",  "bdd_pack_num");
                    AddDictionary("pack_num",  "bdd_pack_num");
                    AddDictionary("打包数量",  "bdd_pack_num");
                    AddDictionary("bdd_return_flag",  "bdd_return_flag");
                    AddDictionary("return_flag",  "bdd_return_flag");
                    AddDictionary("揽件返回业务场景",  "bdd_return_flag");
                    AddDictionary("bill_source", "bill_source");
                    AddDictionary("source", "bill_source");
                    AddDictionary("源单模式", "bill_source");
                    AddDictionary("bdd_rec_province", "bdd_rec_province");
                    AddDictionary("收件人地址省", "bdd_rec_province");
                    AddDictionary("bdd_rec_city", "bdd_rec_city");
                    AddDictionary("收件人地址市", "bdd_rec_city");
                    AddDictionary("bdd_rec_district", "bdd_rec_district");
                    AddDictionary("收件人地址区", "bdd_rec_district");
                    AddDictionary("bdd_send_province", "bdd_send_province");
                    AddDictionary("寄件人地址省", "bdd_send_province");
                    AddDictionary("bdd_send_city", "bdd_send_city");
                    AddDictionary("寄件人地址市", "bdd_send_city");
                    AddDictionary("bdd_send_district", "bdd_send_district");
                    AddDictionary("寄件人地址区", "bdd_send_district");
                    AddDictionary("bdd_pre_discount", "bdd_pre_discount");
                    AddDictionary("pre_discount", "bdd_pre_discount");
                    AddDictionary("折前运费", "bdd_pre_discount");
                    AddDictionary("bdd_customer_no", "bdd_customer_no");
                    AddDictionary("customer_no", "bdd_customer_no");
                    AddDictionary("账户客户编码", "bdd_customer_no");
                    AddDictionary("bdd_modals_custom", "bdd_modals_custom");
                    AddDictionary("自定义模板标签", "bdd_modals_custom");
                    AddDictionary("自定义标签", "bdd_modals_custom");
                    AddDictionary("业务类型", "bdd_modals_custom");
                    // From here to the integrated names below, most entries register only a
                    // Chinese label. Canonical names such as insure_flag are therefore values
                    // only, and CompanyColumn returns null when one of them is passed in directly.
                    AddDictionary("需求服务代码", "additional_services");
                    AddDictionary("需求服务内容", "additional_service_desc");
                    AddDictionary("需求服务名称", "additional_service_desc");
                    AddDictionary("是否保险", "insure_flag");
                    AddDictionary("保险费", "insure_fee");
                    AddDictionary("超长体积重量", "super_over_cubage_weight");
                    AddDictionary("超长服务费", "super_over_length_fee");
                    AddDictionary("超长数量", "super_over_length_qty");
                    AddDictionary("超重服务费", "super_overweight_fee");
                    AddDictionary("超重数量", "super_overweight_qty");
                    AddDictionary("超重体积重量", "super_overweight_weight");
                    AddDictionary("最高支持赔付额", "support_compensation");
                    AddDictionary("险种代码", "insurance_code");
                    AddDictionary("险种名称", "insurance_name");
                    AddDictionary("危险品类型", "dangerous_type");
                    AddDictionary("易碎品类型", "fragile_type");
                    AddDictionary("无需签收类型", "no_sign_type");
                    AddDictionary("MCKEE产品代码", "product_type");
                    AddDictionary("货物信息", "goods_information");
                    AddDictionary("发票号", "bdd_invoice_code");
                    AddDictionary("送货状态", "bdd_send_status");
                    AddDictionary("送货渠道", "bdd_send_channel");
                    AddDictionary("发货方式", "bdd_send_mode");
                    AddDictionary("发货仓库", "bdd_send_warehouse");
                    AddDictionary("是否通知转托", "bdd_is_notice");
                    // 导入校验按集成后的列名读取，以这些列名为表头的列即已集成
                    foreach (string name in new[] { "WaybillNo", "TakeTime", "TakeUser", "ExpressContent", "EffectiveType", "DesOrgCode", "SendName", "SenderCustomerCode", "SendTel", "SendMobilePhone", "SendCity", "SendCounty", "SendCustomerAddress", "SendCompany", "ReceiveName", "ReceiveProvince", "ReceiveCustomerCode", "ReceiveMobilePhone", "ReceiveTel", "ReceiveCity", "ReceiveCounty", "ReceiveCustomerAddress", "ReceiveCompany", "Length", "Width", "Height", "Weight", "GoodsDescription", "Packages", "Remark", "PayType", "TransAmount", "PaymentAmount", "CollectionAmount", "DeclareValue", "GoodsName1", "GoodsCount1", "GoodsName2", "GoodsCount2", "GoodsName3", "GoodsCount3", "GoodsName4", "GoodsCount4", "IsPayed", "IsPreSale", "IsArrivalPay", "IsPostPay", "IsCollection", "IsDBagCollection", "IsBagCollection", "Waybill2000", "OriginalPosCode" })
                    {
                        // Each integrated name maps to itself, so a sheet already headed with it
                        // passes through unchanged. The comparison is case-sensitive, so these
                        // keys do not collide with earlier lowercase ones. For example, "Remark"
                        // resolves to "Remark", while "remark" still resolves to "bdd_remark".
                        AddDictionary(name, name);
                    }
                }
                // Checking membership first makes an unknown header return null instead of
                // throwing KeyNotFoundException. A null columnName makes ContainsKey throw
                // ArgumentNullException, and the catch below turns that into a null result as
                // well.
                if (dictionary.ContainsKey(columnName))
                {
                    return dictionary[columnName];
                }
            }
            catch (System.Exception ex)
            {
                // Handled failures fall through to the null return, so a caller cannot tell an
                // error apart from a header that has no alias.
                ExceptionHelper.HandleException(ex, PolicyEmnu.None);
            }
            return null;
        }
    }
}
