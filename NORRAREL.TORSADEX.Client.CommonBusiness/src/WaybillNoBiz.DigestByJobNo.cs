/*
 * Renders the digest of one piece as an HTML table of label and value cells, picking that piece
 * out of a combined waybill result by job number. It also reports the piece's delivery employee
 * through out parameters. When no digest entry matches, the labels are emitted with empty cells.
 * Otherwise values pass through HtmlText, and the trace list is scanned to decide whether a
 * forbidden-goods transfer link is appended to the receiver-address cell. That decision combines
 * the local-station checks of IssueProccessBiz with the logged-in user's station type and id from
 * AuthManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using C5.CRM.Service.Contract.Model;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// Both out values start empty and take the entry's values only when a matched entry has a
        /// non-empty DeliveryEmpName, so a miss gives empty strings rather than null.
        /// </summary>
        public string ExpWaybillDigestDisplay(JgWaybillAllInfo billInfo, string jobNo, out string deliveryEmpName, out string deliveryEmpCode)
        {
            deliveryEmpName = string.Empty;
            deliveryEmpCode = string.Empty;
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            JgExpWaybillDigestDisplayInfo info = null;
            // billInfo itself must be non-null. The loop does not stop at the first match, so when
            // several entries share jobNo the last one wins.
            if (billInfo.ExpWaybillDigestDisplayInfo != null && billInfo.ExpWaybillDigestDisplayInfo.Count > 0)
            {
                foreach (var infoItem in billInfo.ExpWaybillDigestDisplayInfo)
                {
                    if (infoItem.WaybillNo == jobNo)
                    {
                        info = infoItem;
                    }
                }
            }
            // tdStyle and customerTdStyle end with the closing '>' of the opening td tag, so they
            // are concatenated straight after "<td " and the cell value follows them.
            string tableStyle = "style=\"border-collapse:collapse; width: 100%; table-layout:fixed;\"";
            string tdStyle = "style=\"border-collapse:collapse; border:1px solid gray;word-break:break-all; word-wrap:break-word; font-size:12px;width:8.33%;\">";
            string customerTdStyle = "style=\"border-collapse:collapse; border:1px solid gray;word-break:break-all; word-wrap:break-word; font-size:12px;\">";

            stb.Append("<table " + tableStyle + ">");
            if (info == null)
            {
                // Empty layout that mirrors the filled branch's rows with blank value cells, so
                // the table keeps its shape when no entry matched.
                stb.Append("<tr><td>快递类型:</td>");
                // GetTdStyle is called with no argument, then 10 and 17, for the first row's value
                // cells; its output is followed directly by the content and "</td>".
                stb.Append(GetTdStyle() + "</td>");
                stb.Append("<td>快件单号:</td>");
                stb.Append(GetTdStyle(10d) + "</td>");
                stb.Append("<td>揽件人:</td>");
                stb.Append(GetTdStyle(17d) + "</td>");
                stb.Append("<td>小件员:</td>");
                stb.Append(GetTdStyle(17d) + "</td>");
                stb.Append("</tr><tr><td>物品价值:</td>");
                // colspan 7 lets the goods-value cell run across the rest of the row after its
                // label.
                stb.Append("<td colspan=\"7\"></td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>物品类型:</td><td " + tdStyle + "</td>");
                stb.Append("<td>预约取件时间:</td><td " + tdStyle + "</td>");
                stb.Append("<td>实际取件时间:</td><td " + tdStyle + "</td>");
                stb.Append("<td>预约派件时间:</td><td " + tdStyle + "</td>");
                stb.Append("<td>时效规则:</td><td " + tdStyle + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>快递:</td><td " + tdStyle + "</td>");
                stb.Append("<td>始发:</td><td " + tdStyle + "</td>");
                stb.Append("<td>寄件人:</td><td " + tdStyle + "</td>");
                stb.Append("<td>收件客户:</td><td " + tdStyle + "</td>");
                stb.Append("<td>到付费:</td><td " + tdStyle + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>时效类型:</td><td " + tdStyle + "</td>");
                stb.Append("<td>目的站:</td><td " + tdStyle + "</td>");
                stb.Append("<td>寄方客户编码:</td><td " + tdStyle + "</td>");
                stb.Append("<td>收方客户编码:</td><td " + tdStyle + "</td>");
                stb.Append("<td>中转费:</td><td " + tdStyle + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>收货重量:</td><td " + tdStyle + "</td>");
                stb.Append("<td>开单站点:</td><td " + tdStyle + "</td>");
                stb.Append("<td>寄件人电话:</td><td " + tdStyle + "</td>");
                stb.Append("<td>收件人电话:</td><td " + tdStyle + "</td>");
                stb.Append("<td>代收货款:</td><td " + tdStyle + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>是否空运:</td><td " + tdStyle + "</td>");
                stb.Append("<td>容限时间:</td><td " + tdStyle + "</td>");
                stb.Append("<td>寄件人地址:</td><td " + tdStyle + "</td>");
                stb.Append("<td>收件人电话:</td><td " + tdStyle + "</td>");
                stb.Append("<td>收件人地址:</td><td " + tdStyle + "</td>");
            }
            else
            {
                // Mobile and landline are joined with '/', so a missing part leaves a bare slash,
                // e.g. mobile "A" with an empty landline gives "A/".
                string senderPhone = info.SenderMobilePhone + "/" + info.SenderTel;
                string senderAddress = info.SenderDetailAddress;
                string receiverPhone = info.ReceiverMobilePhone + "/" + info.ReceiverTel;
                // Address parts are joined with '~' in province, city, county, detail order, e.g.
                // P, C, empty, D gives "P~C~~D".
                string receiverAddress = info.DesProvName + "~" + info.DesCityName + "~" + info.DesCountryName + "~" + info.ReceiverDetailAddress;
                // Only an AirForbidden value of exactly "1" shows 否 under 是否空运; any other value,
                // including null, shows 是.
                string airTransport = "是";
                if (info.AirForbidden == "1")
                {
                    airTransport = "否";
                }

                stb.Append("<tr><td>快递类型:</td>");
                stb.Append(GetTdStyle() + HtmlText(info.ExpTypeName) + "</td>");
                stb.Append("<td>快件单号:</td>");
                stb.Append(GetTdStyle(10d) + HtmlText(info.ReturnWaybillNo) + "</td>");
                stb.Append("<td>揽件人:</td>");
                stb.Append(GetTdStyle(17d) + HtmlText(info.TakingEmpName) + "</td>");
                stb.Append("<td>小件员:</td>");
                stb.Append(GetTdStyle(17d) + HtmlText(info.DeliveryEmpName) + "</td>");
                // The out parameters echo the delivery employee only when a name is present; an
                // entry with a code but no name reports both as empty.
                if (!string.IsNullOrEmpty(info.DeliveryEmpName))
                {
                    deliveryEmpName = info.DeliveryEmpName;
                    deliveryEmpCode = info.DeliveryEmpCode;
                }
                else
                {
                    deliveryEmpName = string.Empty;
                    deliveryEmpCode = string.Empty;
                }
                stb.Append("</tr><tr><td>物品价值:</td>");
                stb.Append("<td colspan=\"7\">" + HtmlText(info.GoodsValue) + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>物品类型:</td>");
                stb.Append(GetTdStyle() + HtmlText(info.ProductType) + "</td>");
                stb.Append("<td>预约取件时间:</td>");
                stb.Append(GetTdStyle(10d) + HtmlText(info.PrePickUpTime) + "</td>");
                stb.Append("<td>实际取件时间:</td>");
                stb.Append(GetTdStyle(17d) + HtmlText(info.CollectTime) + "</td>");
                stb.Append("<td>预约派件时间:</td>");
                // A non-empty pre-delivery time has the text 之前送到 replaced by '~' before encoding;
                // null or empty goes straight to HtmlText.
                if (string.IsNullOrEmpty(info.PreDeliveredTime))
                {
                    stb.Append(GetTdStyle(17d) + HtmlText(info.PreDeliveredTime) + "</td>");
                }
                else
                {
                    stb.Append(GetTdStyle(17d) + HtmlText(info.PreDeliveredTime.Replace("之前送到", "~")) + "</td>");
                }
                stb.Append("<td>时效规则:</td>");
                stb.Append(GetTdStyle(17d) + HtmlText(info.Effectiveness) + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>快递:</td><td " + tdStyle + HtmlText(info.ExpressContentName) + "</td>");
                stb.Append("<td>始发:</td><td " + tdStyle + HtmlText(info.SourceOrgName) + "</td>");
                stb.Append("<td>寄件人:</td><td " + tdStyle + HtmlText(info.SenderName) + "</td>");
                stb.Append("<td>收件客户:</td><td " + customerTdStyle + HtmlText(info.ReceiverCustomerName) + "</td>");
                stb.Append("<td>到付费:</td><td " + tdStyle + HtmlText(info.DfFee) + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>时效类型:</td><td " + tdStyle + HtmlText(info.EffectiveTypeName) + "</td>");
                stb.Append("<td>目的站:</td><td " + tdStyle + HtmlText(info.DesOrgName) + "</td>");
                stb.Append("<td>寄方客户编码:</td><td " + tdStyle + HtmlText(info.SenderCustomerCode) + "</td>");
                stb.Append("<td>收方客户编码:</td><td " + tdStyle + HtmlText(info.ReceiverCustomerCode) + "</td>");
                stb.Append("<td>中转费:</td><td " + tdStyle + HtmlText(info.CustomerTransferFee) + "</td>");

                stb.Append("</tr><tr>");
                stb.Append("<td>收货重量:</td><td " + tdStyle + HtmlText(info.CollectWeight) + "</td>");
                // The station name falls back to FindStationName on the bill-source code when the
                // supplied name is null, empty or whitespace.
                if (!string.IsNullOrWhiteSpace(info.BillSourceOrgName))
                {
                    stb.Append("<td>开单站点:</td><td " + tdStyle + HtmlText(info.BillSourceOrgName) + "</td>");
                }
                else
                {
                    stb.Append("<td>开单站点:</td><td " + tdStyle + HtmlText(FindStationName(info.BillSourceOrgCode)) + "</td>");
                }
                stb.Append("<td>寄件人电话:</td><td " + tdStyle + HtmlText(senderPhone) + "</td>");
                stb.Append("<td>收件人电话:</td><td " + tdStyle + HtmlText(receiverPhone) + "</td>");
                stb.Append("<td>代收货款:</td><td " + tdStyle + HtmlText(info.DsAmt) + "</td>");

                stb.Append("</tr><tr>");
                // airTransport is always one of two fixed literals, so it is appended without
                // HtmlText.
                stb.Append("<td>是否空运:</td><td " + tdStyle + airTransport + "</td>");
                stb.Append("<td>容限时间:</td><td " + tdStyle + HtmlText(info.LimitTime) + "</td>");
                stb.Append("<td>寄件人地址:</td><td " + tdStyle + HtmlText(senderAddress) + "</td>");
                // This cell is left open so the optional link below is written inside it; the tag
                // is closed only after the trace scan.
                stb.Append("<td>收件人地址:</td><td " + tdStyle + HtmlText(receiverAddress));
                // Every matching trace overwrites both values, so they end up holding the org and
                // next org of the last trace for jobNo in list order, and stay empty with no
                // match. WaybillTraceQueryInfos must be non-null for the loop below.
                string maxTimeCode = "";
                string lastTimeCode = "";
                //揽件操作
                List<string> opidlist = new List<string>();
                foreach (var m in billInfo.WaybillTraceQueryInfos)
                {
                    if (m.WaybillNo == jobNo)
                    {
                        if (!string.IsNullOrEmpty(m.OpCode))
                        {
                            // Traces with OpCode "1" or "7" and a non-empty org code add that org
                            // to opidlist, and a user whose StationId is in that list gets the
                            // link even when every other check fails.
                            if ((m.OpCode == "1" || m.OpCode == "7") && !string.IsNullOrEmpty(m.OpOrgCode))
                            {
                                opidlist.Add(m.OpOrgCode);
                            }
                        }
                        maxTimeCode = m.OpOrgCode;
                        lastTimeCode = m.NextOrgCode;
                    }
                }

                // The link appears if CheckIsLocalStation accepts the last trace org, its next
                // org, the source org or the destination org, if the user's station type is HEAD,
                // or if the user's StationId is in opidlist. Each check builds its own
                // IssueProccessBiz, and the || chain stops at the first true.
                if ((new IssueProccessBiz().CheckIsLocalStation(maxTimeCode) ||
                    new IssueProccessBiz().CheckIsLocalStation(lastTimeCode) ||
                    new IssueProccessBiz().CheckIsLocalStation(info.SourceOrgCode) ||
                    new IssueProccessBiz().CheckIsLocalStation(info.DesOrgCode) ||
                    NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.HEAD)

                    || opidlist.Contains(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId))
                {
                    // billCode packs jobNo, the user's StationId and the last trace org as one
                    // comma-separated value, e.g. "J,S,O", passed through HtmlText.
                    stb.Append("<a href = 'MoveForbiden?billCode=" + HtmlText(jobNo + "," + NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId + "," + maxTimeCode) + "' target='_blank'>禁运件转运</a>");
                }
                stb.Append("</td>");
                // The status row exists only in the filled branch; the closing "</tr></table>"
                // below ends whichever row was left open.
                stb.Append("</tr><tr><td>状态:</td><td " + tdStyle + HtmlText(info.StatusName) + "</td>");
            }

            stb.Append("</tr></table>");
            return stb.ToString();
        }
    }
}
