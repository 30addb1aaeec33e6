/*
 * Renders the digest of a combined waybill result as a bordered HTML table, using only the first
 * entry of its digest list. Each row holds five label/value pairs. With no entry the labels are
 * written with empty value cells. With an entry every value is HTML-encoded by EncodeDigestValue,
 * except the fixed air-transport literal. The first row's value cells come from GetTdStyle, and
 * the rest share one cyan-background cell prefix.
 */
using System.Net;
using System.Text;
using C5.CRM.Client.Service;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 运单公共业务类
    /// </summary>
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// 根据输入的运单数字摘要生成摘要展示HTML
        /// </summary>
        /// <param name="billInfo"></param>
        /// <returns></returns>
        public string ExpWaybillDigestDisplay(JgWaybillAllInfo billInfo)
        {
            // billInfo must be non-null, since its list is read before any check.
            StringBuilder builder = new StringBuilder();
            JgExpWaybillDigestDisplayInfo expWaybillDigestDisplayInfo = null;
            // No matching by waybill number is done: the first digest entry is shown whatever it
            // belongs to, and a null or empty list selects the empty layout.
            if (billInfo.ExpWaybillDigestDisplayInfo != null && billInfo.ExpWaybillDigestDisplayInfo.Count > 0)
            {
                expWaybillDigestDisplayInfo = billInfo.ExpWaybillDigestDisplayInfo[0];
            }

            string tableStyle = "width:100%;background-Color:#eeeeee";
            // otherTdStyle is a complete opening td tag, so values are appended straight after it,
            // unlike the style fragments used in the jobNo overload.
            string otherTdStyle = "<td style=\"Background-Color:#CCFFFF\">";

            builder.Append("<table border=\"1\" style=\"" + tableStyle + "\">");
            if (expWaybillDigestDisplayInfo == null)
            {
                builder.Append("<tr><td>产品</td>");
                // GetTdStyle with no argument, then 10 and 17, supplies the first row's value
                // cells; its result is followed by the content and "</td>".
                builder.Append(GetTdStyle() + "</td>");
                builder.Append("<td>返单号</td>");
                builder.Append(GetTdStyle(10) + "</td>");
                builder.Append("<td>收件员</td>");
                builder.Append(GetTdStyle(17) + "</td>");
                builder.Append("<td>派件员</td>");
                builder.Append(GetTdStyle(17) + "</td>");
                // The declared-value pair closes the first row, which keeps every row at five
                // label/value pairs.
                builder.Append("<td>声明价值</td>");
                builder.Append(otherTdStyle + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>包装服务费</td>" + otherTdStyle + "</td>");
                builder.Append("<td>揽件站点</td>" + otherTdStyle + "</td>");
                builder.Append("<td>寄件客户名称</td>" + otherTdStyle + "</td>");
                builder.Append("<td>收件客户名称</td>" + otherTdStyle + "</td>");
                builder.Append("<td>到付金额</td>" + otherTdStyle + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>正单类型</td>" + otherTdStyle + "</td>");
                builder.Append("<td>目的地</td>" + otherTdStyle + "</td>");
                builder.Append("<td>寄件客户编码</td>" + otherTdStyle + "</td>");
                builder.Append("<td>收件客户编码</td>" + otherTdStyle + "</td>");
                builder.Append("<td>转嘱托件应退运费</td>" + otherTdStyle + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>计费重量</td>" + otherTdStyle + "</td>");
                builder.Append("<td>签单收发站名称</td>" + otherTdStyle + "</td>");
                builder.Append("<td>寄件客户电话</td>" + otherTdStyle + "</td>");
                builder.Append("<td>收件客户电话</td>" + otherTdStyle + "</td>");
                builder.Append("<td>代收货款</td>" + otherTdStyle + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>是否禁空运</td>" + otherTdStyle + "</td>");
                builder.Append("<td>时限要求</td>" + otherTdStyle + "</td>");
                builder.Append("<td>寄件客户详细地址</td>" + otherTdStyle + "</td>");
                builder.Append("<td>收件客户电话</td>" + otherTdStyle + "</td>");
                builder.Append("<td>收件客户详细地址</td>" + otherTdStyle + "</td>");
            }
            else
            {
                // Phones join mobile and landline with '/'; an empty landline leaves a trailing
                // slash, e.g. "A/".
                string senderPhone = expWaybillDigestDisplayInfo.SenderMobilePhone + "/" + expWaybillDigestDisplayInfo.SenderTel;
                string senderDetailAddress = expWaybillDigestDisplayInfo.SenderDetailAddress;
                string receiverPhone = expWaybillDigestDisplayInfo.ReceiverMobilePhone + "/" + expWaybillDigestDisplayInfo.ReceiverTel;
                // The receiver address joins province, city, county and detail with '/', e.g. P,
                // C, empty, D gives "P/C//D".
                string prov_city_town = expWaybillDigestDisplayInfo.DesProvName + "/" + expWaybillDigestDisplayInfo.DesCityName + "/" + expWaybillDigestDisplayInfo.DesCountryName + "/" + expWaybillDigestDisplayInfo.ReceiverDetailAddress;
                // AirForbidden == "1" shows 是 under the 是否禁空运 label; any other value, including
                // null, shows 否. Being a literal, isAir is appended without encoding.
                string isAir = "否";
                if (expWaybillDigestDisplayInfo.AirForbidden == "1")
                {
                    isAir = "是";
                }

                builder.Append("<tr><td>产品</td>");
                builder.Append(GetTdStyle() + EncodeDigestValue(expWaybillDigestDisplayInfo.ExpTypeName) + "</td>");
                builder.Append("<td>返单号</td>");
                builder.Append(GetTdStyle(10) + EncodeDigestValue(expWaybillDigestDisplayInfo.ReturnWaybillNo) + "</td>");
                builder.Append("<td>收件员</td>");
                builder.Append(GetTdStyle(17) + EncodeDigestValue(expWaybillDigestDisplayInfo.TakingEmpName) + "</td>");
                builder.Append("<td>派件员</td>");
                builder.Append(GetTdStyle(17) + EncodeDigestValue(expWaybillDigestDisplayInfo.DeliveryEmpName) + "</td>");
                builder.Append("<td>声明价值</td>");
                builder.Append(otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.GoodsValue) + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>包装服务费</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.ExpressContentName) + "</td>");
                builder.Append("<td>揽件站点</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.SourceOrgName) + "</td>");
                builder.Append("<td>寄件客户名称</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.SenderName) + "</td>");
                builder.Append("<td>收件客户名称</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.ReceiverCustomerName) + "</td>");
                builder.Append("<td>到付金额</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.DfFee) + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>正单类型</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.EffectiveTypeName) + "</td>");
                builder.Append("<td>目的地</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.DesOrgName) + "</td>");
                builder.Append("<td>寄件客户编码</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.SenderCustomerCode) + "</td>");
                builder.Append("<td>收件客户编码</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.ReceiverCustomerCode) + "</td>");
                builder.Append("<td>转嘱托件应退运费</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.CustomerTransferFee) + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>计费重量</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.CollectWeight) + "</td>");

                // Null, empty or whitespace names fall back to FindStationName on the bill-source
                // code.
                if (!string.IsNullOrWhiteSpace(expWaybillDigestDisplayInfo.BillSourceOrgName))
                {
                    builder.Append("<td>签单收发站名称</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.BillSourceOrgName) + "</td>");
                }
                else
                {
                    builder.Append("<td>签单收发站名称</td>" + otherTdStyle + EncodeDigestValue(this.FindStationName(expWaybillDigestDisplayInfo.BillSourceOrgCode)) + "</td>");
                }
                builder.Append("<td>寄件客户电话</td>" + otherTdStyle + EncodeDigestValue(senderPhone) + "</td>");
                builder.Append("<td>收件客户电话</td>" + otherTdStyle + EncodeDigestValue(receiverPhone) + "</td>");
                builder.Append("<td>代收货款</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.DsAmt) + "</td>");
                builder.Append("</tr><tr>");
                builder.Append("<td>是否禁空运</td>" + otherTdStyle + isAir + "</td>");
                builder.Append("<td>时限要求</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.LimitTime) + "</td>");
                builder.Append("<td>寄件客户详细地址</td>" + otherTdStyle + EncodeDigestValue(senderDetailAddress) + "</td>");
                builder.Append("<td>收件客户详细地址</td>" + otherTdStyle + EncodeDigestValue(prov_city_town) + "</td>");
                // The waybill status closes the fifth row here instead of taking its own row; the
                // empty layout has no status cell.
                builder.Append("<td>运单状态</td>" + otherTdStyle + EncodeDigestValue(expWaybillDigestDisplayInfo.StatusName) + "</td>");
            }
            builder.Append("</tr></table>");

            return builder.ToString();
        }

        /// <summary>
        /// Null becomes an empty string; any other value is turned into text with ToString and
        /// encoded by WebUtility.HtmlEncode, so '&lt;' becomes "&amp;lt;" and '&amp;' becomes
        /// "&amp;amp;".
        /// </summary>
        private static string EncodeDigestValue(object value)
        {
            return value == null ? string.Empty : WebUtility.HtmlEncode(value.ToString());
        }

    }
}
