/*
 * Turns a waybill's problem items into HTML table rows for display in a browser control.
 * ProblemSearch starts from the header markup returned by GetProblemHead. It then writes one row
 * per JgExpIssueInfo, followed by a nested table of that item's deal records. For each item it
 * decides from the logged-in station's code and type whether the phone link and the media link
 * appear. A row never carries the phone numbers themselves: it passes only the issue id and
 * waybill number to the page script spanMobile. The numbers are kept in the instance dictionary
 * dictMobileList, keyed by issue id. The method also reads and fills the instance members
 * BranchStationCode and DownStations, so their values carry over between rows and between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using C5.Common;
using C5.CRM.Client.Common;
using C5.CRM.Client.Service;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 面单号异常查询相关业务
    /// </summary>
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// Returns "" for a null argument, and a short grey page with a fixed message when the
        /// marker check matches or there are no issue items. Otherwise it returns the table rows
        /// with every text value HTML-encoded.
        /// </summary>
        public string ProblemSearch(JgWaybillAllInfo waybillAllInfo)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (waybillAllInfo == null)
            {
                return "";
            }
            // A fixed marker value in isFindExpissueInfo short-circuits to a one-line page, and no
            // rows are rendered.
            if (waybillAllInfo.isFindExpissueInfo == "bb534e5c-f87a-41fd-a0a5-40c36bddac12")
            {
                stringBuilder.Append("<body style='background-color:#EEEEEE'>要处理个毛啊");
                stringBuilder.Append("</body>");
                return stringBuilder.ToString();
            }
            if (waybillAllInfo.ExpIssueInfos == null || waybillAllInfo.ExpIssueInfos.Count == 0)
            {
                stringBuilder.Append("<body style='background-color:#EEEEEE'>面单号被玩坏了");
                stringBuilder.Append("</body>");
                return stringBuilder.ToString();
            }
            List<JgExpIssueInfo> list = waybillAllInfo.ExpIssueInfos as List<JgExpIssueInfo>;
            // The row number is 1-based and goes up once per issue item, so the deal sub-rows
            // never take a number.
            int rowNo = 1;
            string trBegin = "<tr>";
            string tdEnd = "</td>";
            string tdBegin = "<td>";
            string tdTypeBegin = "<td width='130px'>";
            stringBuilder.Append(GetProblemHead());
            stringBuilder.Append("<tbody>");
            foreach (JgExpIssueInfo item in list)
            {
                // This flag gates both the "查看电话" link and the media link further down. An item
                // with no phone numbers can therefore still show its media link when the station
                // rules pass.
                bool isShowTelPhone = false;
                stringBuilder.Append(trBegin);
                stringBuilder.Append("<td width='8%'>" + rowNo + tdEnd);
                // When either flag equals "是" (yes), the readable IssueTypeName is shown;
                // otherwise the raw IssueType is shown. The status column at the end of the row
                // uses the same switch.
                if (waybillAllInfo.IsUseExpIssueService == "是" || waybillAllInfo.isFindExpissueInfo == "是")
                {
                    stringBuilder.Append(tdTypeBegin + HtmlText(item.IssueTypeName) + tdEnd);
                }
                else
                {
                    stringBuilder.Append(tdTypeBegin + HtmlText(item.IssueType) + tdEnd);
                }
                stringBuilder.Append("<td style='width:120px'>" + HtmlText(item.IssueDesc) + tdEnd);
                stringBuilder.Append("<td style='text-align:center'>");
                // With no phone number at all, the cell is closed empty at once. The station rules
                // below still run, because isShowTelPhone also controls the media link.
                if (string.IsNullOrEmpty(item.Mobile) && string.IsNullOrEmpty(item.Mobile2) && string.IsNullOrEmpty(item.Mobile3) && string.IsNullOrEmpty(item.Mobile4))
                {
                    stringBuilder.Append(tdEnd);
                    // First rule: the user's station is the item's creating or receiving station,
                    // or CheckIsLocalStation accepts either code. Each check builds a new
                    // IssueProccessBiz, and || stops at the first check that passes.
                    if (AuthManager.AuthUserInfo.StationCode == item.OrgCode || AuthManager.AuthUserInfo.StationCode == item.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(item.OrgCode) || new IssueProccessBiz().CheckIsLocalStation(item.RecOrgCode))
                    {
                        isShowTelPhone = true;
                    }
                    else
                    {
                        // Department and sub-department users are judged by their parent branch
                        // code rather than their own station.
                        if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                        {
                            // BranchStationCode is cached on the instance. The first row needing
                            // it costs two OrgDataService lookups (parent id, then that org's
                            // "Code" column), and later rows and later calls reuse the value.
                            if (string.IsNullOrEmpty(BranchStationCode))
                            {
                                string parentId = OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                                DataRowView dataRowView = OrgDataService.FindOrgById(parentId);
                                BranchStationCode = (dataRowView["Code"] as string);
                            }
                            // Here the third test passes the branch code itself to
                            // CheckIsLocalStation, not the item's codes.
                            if (BranchStationCode == item.OrgCode || BranchStationCode == item.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(BranchStationCode))
                            {
                                isShowTelPhone = true;
                            }
                        }
                        else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
                        {
                            // DownStations is reloaded for every item before ShowTel compares the
                            // item's creating and receiving codes.
                            DownStations = OrgDataService.FindDownOrg();
                            if (ShowTel(item.OrgCode, item.RecOrgCode))
                            {
                                isShowTelPhone = true;
                            }
                        }
                        else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)
                        {
                            isShowTelPhone = true;
                        }
                    }
                }
                else
                {
                    // Non-blank numbers are gathered in the order Mobile, Mobile2, Mobile3,
                    // Mobile4. The outer test uses IsNullOrEmpty, so whitespace-only values reach
                    // this branch. For example, Mobile = " " with the rest null leaves the list
                    // empty, and nothing is stored.
                    List<string> mobiles = new List<string>();
                    if (!string.IsNullOrWhiteSpace(item.Mobile))
                    {
                        mobiles.Add(item.Mobile);
                    }
                    if (!string.IsNullOrWhiteSpace(item.Mobile2))
                    {
                        mobiles.Add(item.Mobile2);
                    }
                    if (!string.IsNullOrWhiteSpace(item.Mobile3))
                    {
                        mobiles.Add(item.Mobile3);
                    }
                    if (!string.IsNullOrWhiteSpace(item.Mobile4))
                    {
                        mobiles.Add(item.Mobile4);
                    }
                    // Only the first list for an issue id is kept. The dictionary lives on the
                    // instance, so an id seen earlier in this list or in an earlier call is not
                    // overwritten.
                    if (mobiles.Count > 0 && !dictMobileList.ContainsKey(item.Id))
                    {
                        dictMobileList.Add(item.Id, mobiles);
                    }
                    if (AuthManager.AuthUserInfo.StationCode == item.OrgCode || AuthManager.AuthUserInfo.StationCode == item.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(item.OrgCode) || new IssueProccessBiz().CheckIsLocalStation(item.RecOrgCode))
                    {
                        isShowTelPhone = true;
                        // The clickable span passes just item.Id and item.WaybillNo to spanMobile.
                        // The cell is closed in the same append.
                        stringBuilder.Append("<span onclick='spanMobile(" + item.Id + "," + item.WaybillNo + ")'>查看电话 </span>" + tdEnd);
                    }
                    else if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                    {
                        if (string.IsNullOrEmpty(BranchStationCode))
                        {
                            string parentId = OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                            DataRowView dataRowView = OrgDataService.FindOrgById(parentId);
                            BranchStationCode = (dataRowView["Code"] as string);
                        }
                        if (BranchStationCode == item.OrgCode || BranchStationCode == item.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(BranchStationCode))
                        {
                            isShowTelPhone = true;
                            stringBuilder.Append("<span onclick='spanMobile(" + item.Id + "," + item.WaybillNo + ")'>查看电话 </span>" + tdEnd);
                        }
                        else
                        {
                            stringBuilder.Append(tdEnd);
                        }
                    }
                    else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
                    {
                        DownStations = OrgDataService.FindDownOrg();
                        if (ShowTel(item.OrgCode, item.RecOrgCode))
                        {
                            isShowTelPhone = true;
                            stringBuilder.Append("<span onclick='spanMobile(" + item.Id + "," + item.WaybillNo + ")'>查看电话 </span>" + tdEnd);
                        }
                        else
                        {
                            stringBuilder.Append(tdEnd);
                        }
                    }
                    else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)
                    {
                        isShowTelPhone = true;
                        stringBuilder.Append("<span onclick='spanMobile(" + item.Id + "," + item.WaybillNo + ")'>查看电话 </span>" + tdEnd);
                    }
                    else
                    {
                        stringBuilder.Append(tdEnd);
                    }
                }
                // The remaining columns follow in a fixed order. The org columns are written as "
                // code<name>" and then encoded, so OrgCode "A1" with OrgName "X" becomes "
                // A1&lt;X&gt;" and shows the brackets as text.
                stringBuilder.Append(tdBegin + HtmlText(item.Account) + "</td>");
                stringBuilder.Append(tdBegin + HtmlText(item.ReplyType) + "</td>");
                stringBuilder.Append(tdBegin + HtmlText(item.RemainDealTime) + "</td>");
                // The creation time is formatted by UtilityHelper.FormatTime and appended without
                // HtmlText.
                stringBuilder.Append(tdBegin + UtilityHelper.FormatTime(item.CreateTime) + "</td>");
                stringBuilder.Append(tdTypeBegin + HtmlText(" " + item.OrgCode + "<" + item.OrgName + ">") + tdEnd);
                stringBuilder.Append(tdBegin + HtmlText(item.CreateUserName) + tdEnd);
                stringBuilder.Append(tdTypeBegin + HtmlText(" " + item.RecOrgCode + "<" + item.RecOrgName + ">") + tdEnd);
                stringBuilder.Append(tdTypeBegin + HtmlText(" " + item.SourceOrgCode + "<" + item.SourceOrgName + ">") + tdEnd);
                if (waybillAllInfo.IsUseExpIssueService == "是" || waybillAllInfo.isFindExpissueInfo == "是")
                {
                    stringBuilder.Append(tdBegin + HtmlText(item.StatusName) + tdEnd);
                }
                else
                {
                    stringBuilder.Append(tdBegin + HtmlText(item.Status) + tdEnd);
                }
                IList<JgExpIssueMedia> mediaList = item.MediaList;
                stringBuilder.Append(tdBegin);
                // The media link appears only when the item has media entries and the station
                // rules allowed contact details.
                if (mediaList != null && mediaList.Count > 0 && isShowTelPhone)
                {
                    stringBuilder.Append("<div onclick='showMedia(" + item.Id + "," + item.WaybillNo + ")'>查看</div>");
                }
                stringBuilder.Append("</td>");
                stringBuilder.Append("</tr>");
                // Each deal record becomes one row of a nested table placed right after the item's
                // row. The row has a fixed "处理" label and an empty second cell.
                IList<WaybillIssueDeal> dealList = item.DealList;
                if (dealList != null && dealList.Count > 0)
                {
                    stringBuilder.Append("<table border='1' width='98%' align='center' style='border-collapse: collapse;'>");
                    foreach (WaybillIssueDeal deal in dealList)
                    {
                        stringBuilder.Append("<tr><td width='5%'> 处理 </td><td width='10%'> </td>");
                        stringBuilder.Append("<td width='20%' style='text-align:left'>" + HtmlText(deal.DealContent) + tdEnd);
                        stringBuilder.Append("<td>" + HtmlText(" " + deal.CreateOrgCode + "<" + deal.CreateOrgName + ">") + "</td>");
                        stringBuilder.Append(tdBegin + HtmlText(deal.CreateUserName) + tdEnd);
                        stringBuilder.Append("<td width='20%' style='text-align:center'>");
                        if (string.IsNullOrEmpty(deal.Mobile))
                        {
                            stringBuilder.Append(tdEnd);
                        }
                        else
                        {
                            // JavaScriptStringEncode with true wraps the mobile in double quotes
                            // and escapes it for a script string. HtmlText then turns those quotes
                            // into &quot;, which the browser decodes back inside the attribute.
                            // For example, 138 becomes "138" and then &quot;138&quot;.
                            stringBuilder.Append("<span onclick='spanMobile2(" + deal.IssueId + "," + HtmlText(HttpUtility.JavaScriptStringEncode(deal.Mobile, true)) + "," + item.WaybillNo + ")'>查看电话 </span>" + tdEnd);
                        }
                        stringBuilder.Append(tdBegin + HtmlText(deal.Account) + "</td>");
                        stringBuilder.Append("<td>" + UtilityHelper.FormatTime(deal.CreateTime) + "</td>");
                        stringBuilder.Append("<td width='5%' style='text-align:center'></td>");
                        stringBuilder.Append("</tr>");
                    }
                }
                rowNo++;
            }
            stringBuilder.Append("</table>");
            stringBuilder.Append("</table>");
            stringBuilder.Append("</body></html>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds a percentage-width cell opener from the double's default string form, so 12.5
        /// gives "&lt;td width='12.5%'&gt;".
        /// </summary>
        private string GetTdStyle(double width)
        {
            return "<td width='" + width + "%'>";
        }

        private string GetTdStyle()
        {
            return "<td>";
        }

        /// <summary>
        /// Null becomes "". Anything else goes through ToString and then WebUtility.HtmlEncode, so
        /// &lt;, &gt;, &amp; and quotes are written as entities.
        /// </summary>
        private static string HtmlText(object value)
        {
            return value == null ? "" : WebUtility.HtmlEncode(value.ToString());
        }
    }
}
