/*
 * Builds the HTML fragment shown when problem items are looked up for one waybill number.
 * ProblemSearch checks the lookup result and gathers every user code that created an issue or a
 * deal into an output list. It then writes a table with one visible row per issue whose waybill
 * number matches, each followed by hidden rows for its deal records. Whether phone and media links
 * appear depends on how the current user's station relates to the issue's stations. That check
 * uses the BranchStationCode, DownStations and dictMobileList members shared with the rest of the
 * class. The private header helpers each build a centered title line from jobNo and localized
 * texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using C5.Common;
using C5.CRM.Client.Common;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.DataAccess;
using C5.CRM.Client.Config;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// 处理问题件时的显示,处理问题件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ProblemSearch(JgWaybillAllInfo waybillAllInfo, string jobNo, bool isNeedDealButton, out List<string> userCodeList)
        {
            // The output list is created first, so callers get an empty, non-null list on every
            // early return.
            userCodeList = new List<string>();
            StringBuilder html = new StringBuilder();
            // A null lookup result ends the call at once with a single centered message; no header
            // or table is produced.
            if (waybillAllInfo == null) return $"<div align=\"center\">{jobNo}{GlobalStaticInformation.Instance.Language[889]}</div>";
            else if (waybillAllInfo.isFindExpissueInfo == "1")
            {
                // When isFindExpissueInfo is "1", the result is only a charset meta tag plus the
                // localized message, with no waybill number and no table.
                html.Append("<META http-equiv=Content-Type content=\"text/html; charset=utf-8\">");
                html.Append(GlobalStaticInformation.Instance.Language[889]);
                return html.ToString();
            }
            else
            {
                // A null issue list and an empty one both end here, with the same two-part message
                // as the no-match case below.
                if (waybillAllInfo.ExpIssueInfos == null || waybillAllInfo.ExpIssueInfos.Count == 0)
                {
                    html.Append($"<div align=\"center\">{jobNo}{GlobalStaticInformation.Instance.Language[890]}</div>");
                    html.Append(GlobalStaticInformation.Instance.Language[889]);
                    return html.ToString();
                }
                if (waybillAllInfo.ExpIssueInfos != null && waybillAllInfo.ExpIssueInfos.Count > 0)
                {
                    // The list may hold issues for other waybills; if none of them belongs to
                    // jobNo, the method returns the same message as for an empty list.
                    if (waybillAllInfo.ExpIssueInfos.Where(p=>p.WaybillNo==jobNo).Count()== 0)
                    {
                        html.Append($"<div align=\"center\">{jobNo}{GlobalStaticInformation.Instance.Language[890]}</div>");
                        html.Append(GlobalStaticInformation.Instance.Language[889]);
                        return html.ToString();
                    }
                }
                IList<JgExpIssueInfo> expissueList = waybillAllInfo.ExpIssueInfos;

                // User codes come from every issue in the list, including issues for other waybill
                // numbers that the render loop later skips, and from each of their deal records.
                // The Contains check keeps the list free of duplicates in first-seen order; a null
                // code is added once like any other value.
                foreach (JgExpIssueInfo info in expissueList)
                {
                    if (!userCodeList.Contains(info.CreateUserCode))
                    {
                        userCodeList.Add(info.CreateUserCode);
                    }
                    IList<WaybillIssueDeal> waybillDealList = info.DealList;
                    if (waybillDealList != null && waybillDealList.Count > 0)
                    {
                        foreach (WaybillIssueDeal waybillDeal in waybillDealList)
                        {
                            if (!userCodeList.Contains(waybillDeal.CreateUserCode))
                            {
                                userCodeList.Add(waybillDeal.CreateUserCode);
                            }
                        }
                    }
                }
                // indexNum is the 1-based row number shown in the first cell, and it is also
                // appended to org codes for the contact links. It only advances for issues that
                // are rendered, so skipped issues leave no gaps. For example, with issues for
                // waybills X, jobNo and jobNo, the two rendered rows get 1 and 2.
                int indexNum = 1;
                const string htmltr1 = "<tr id=\"tr1\"  class=\"issue-tab-row issue-tab_row_odd\"  onmouseover=\"this.bgColor='#8DB2E3';this.style.cursor='hand'\" onmouseout=\"this.bgColor='#F1F6FF'\">";
                const string strHtmltd = "<td>";

                // The header is always requested with false here, so its closing text does not
                // depend on isNeedDealButton.
                html.Append(GetProblemHead(jobNo, false));
                // Opens the table that receives the issue rows and deal rows; it is closed only
                // after the loop.
                html.Append(
                    "<table><tbody><tr id=\"tr_BAR_TITLE\"><td valign=\"middle\" colspan=\"6\" id=\"td_BAR_TITLE\" class=\"issue-barbigtitle issue-wordColor4\"><span title='&#25214;&#19968;&#25214;&#38382;&#39064;&#20214;&#28040;&#24687;'>&#25214;&#19968;&#25214;&#38382;&#39064;&#20214;&#28040;&#24687; </span></td></tr>");
                foreach (JgExpIssueInfo info in expissueList)
                {
                    // isNeedShow records whether the current user's station may see this issue's
                    // contact details. It is set in the phone cell logic below and later decides
                    // whether the media link is written.
                    bool isNeedShow = false;
                    // Rows are written only for issues of the requested waybill, and this skip
                    // happens before indexNum is incremented.
                    if (info.WaybillNo != jobNo) continue;
                    html.Append(htmltr1);
                    html.Append("<td valign=\"top\" width=\"76\"><span class=\"issue-wordColor1\">" + indexNum + "</span></td>");
                    // In service mode (either flag equal to the string form of the Y value), the
                    // readable type name is shown; otherwise the raw type code is written.
                    if (waybillAllInfo.IsUseExpIssueService == Convert.ToInt32(YesOrNoEnum.Y).ToString() || waybillAllInfo.isFindExpissueInfo == Convert.ToInt32(YesOrNoEnum.Y).ToString())
                    {
                        html.Append(strHtmltd + info.IssueTypeName + "</td>");
                    }
                    else
                    {
                        html.Append(strHtmltd + info.IssueType + "</td>");
                    }
                    // Free-text fields are HTML-encoded before insertion, while codes, numbers and
                    // localized texts are appended as they are.
                    html.Append("<td width=\"333\">" + System.Net.WebUtility.HtmlEncode(info.IssueDesc) + "</td>");
                    html.Append("<td valign=\"top\">");
                    string note = string.Empty;
                    // With no phone number at all, the phone cell is closed empty at once. The
                    // station checks still run, because their outcome also controls the media
                    // link. The test uses IsNullOrEmpty, so a number made only of spaces leads to
                    // the other branch.
                    if (string.IsNullOrEmpty(info.Mobile) && string.IsNullOrEmpty(info.Mobile2) && string.IsNullOrEmpty(info.Mobile3) && string.IsNullOrEmpty(info.Mobile4))
                    {
                        html.Append("</td>");
                        // The user may see the details when their own station, or a station that
                        // CheckIsLocalStation accepts, is either the issue's creating org or its
                        // receiving org.
                        if ((AuthManager.AuthUserInfo.StationCode == info.OrgCode || new IssueProccessBiz().CheckIsLocalStation(info.OrgCode)) ||
                            (AuthManager.AuthUserInfo.StationCode == info.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(info.RecOrgCode)))
                        {
                            isNeedShow = true;
                        }
                        else
                        {
                            // Department and sub-department users are matched through their parent
                            // branch instead of their own station.
                            if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                            {
                                // BranchStationCode is a field cached across calls. It is looked
                                // up from the parent org of the user's station only while it is
                                // null or empty, then reused for later issues and later searches.
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentId = C5.Mdm.Client.Service.OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                                    DataRowView dataRowView = C5.Mdm.Client.Service.OrgDataService.FindOrgById(parentId);
                                    BranchStationCode = dataRowView["code"] as string;
                                }
                                if (BranchStationCode == info.OrgCode || BranchStationCode == info.RecOrgCode)
                                {
                                    isNeedShow = true;
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
                            {
                                // Branch users have the downstream org list assigned again before
                                // each ShowTel call, once for every issue that reaches this point.
                                DownStations = C5.Mdm.Client.Service.OrgDataService.FindDownOrg();
                                if (ShowTel(info.OrgCode, info.RecOrgCode))
                                {
                                    isNeedShow = true;
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)
                            {
                                // Head office, region-management and management-area users see
                                // details for every issue. Any other station type leaves
                                // isNeedShow false.
                                isNeedShow = true;
                            }
                        }
                    }
                    else
                    {
                        // Each non-blank number is collected in the order Mobile, Mobile2,
                        // Mobile3, Mobile4. Whitespace-only values are skipped here, even though
                        // they passed the earlier emptiness test.
                        List<string> listMobile = new List<string>();
                        if (!string.IsNullOrWhiteSpace(info.Mobile))
                        {
                            listMobile.Add(info.Mobile);
                            note = note + info.Mobile + ",";
                        }
                        if (!string.IsNullOrWhiteSpace(info.Mobile2))
                        {
                            listMobile.Add(info.Mobile2);
                            note = note + info.Mobile2 + ",";
                        }
                        if (!string.IsNullOrWhiteSpace(info.Mobile3))
                        {
                            listMobile.Add(info.Mobile3);
                            note = note + info.Mobile3 + ",";
                        }
                        if (!string.IsNullOrWhiteSpace(info.Mobile4))
                        {
                            listMobile.Add(info.Mobile4);
                            note = note + info.Mobile4;
                        }
                        // When all numbers are whitespace only, the list stays empty and nothing
                        // is stored for the issue, but the dial button below can still be written.
                        if (listMobile.Count > 0)
                        {
                            // dictMobileList is keyed by issue Id and keeps the first list stored,
                            // so a later issue with the same Id, in this call or a later one, does
                            // not replace it. The dial button's element id below starts with the
                            // same Id.
                            if (!dictMobileList.ContainsKey(info.Id))
                            {
                                dictMobileList.Add(info.Id, listMobile);
                            }
                        }
                        // This is the same station test as in the no-phone branch. On success, the
                        // dial button is written and the cell is closed within the same append.
                        if ((AuthManager.AuthUserInfo.StationCode == info.OrgCode || new IssueProccessBiz().CheckIsLocalStation(info.OrgCode)) ||
                             (AuthManager.AuthUserInfo.StationCode == info.RecOrgCode || new IssueProccessBiz().CheckIsLocalStation(info.RecOrgCode)))
                        {
                            isNeedShow = true;
                            // The wrapper id has the form Id_btnID_WaybillNo; for example, issue
                            // 42 on waybill W1 gives 42_btnID_W1. tel_click receives the anchor
                            // element itself.
                            html.Append("<div id='" + info.Id + "_btnID_" + info.WaybillNo + "'><a class=\"issue-bcdButton\" href=\"javascript:void(0);\" onclick='tel_click(this)'><span>" +
                                        "<font title=\"\">" + GlobalStaticInformation.Instance.Language[37] + "</font></span></a>" + "</div>" + "</td>");
                        }
                        else
                        {
                            // Every path from here on must close the cell. Either the button
                            // append ends with the closing td tag or a bare one is written, so the
                            // row keeps its column count.
                            if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                            {
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentId = C5.Mdm.Client.Service.OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                                    DataRowView dataRowView = C5.Mdm.Client.Service.OrgDataService.FindOrgById(parentId);
                                    BranchStationCode = dataRowView["code"] as string;
                                }
                                if (BranchStationCode == info.OrgCode || BranchStationCode == info.RecOrgCode)
                                {
                                    isNeedShow = true;
                                    html.Append("<div id='" + info.Id + "_btnID_" + info.WaybillNo + "'><a class=\"issue-bcdButton\" href=\"javascript:void(0);\" onclick='tel_click(this)'><span>" +
                                                "<font title=\"\">" + GlobalStaticInformation.Instance.Language[37] + "</font></span></a>" + "</div>" + "</td>");
                                }
                                else
                                {
                                    html.Append("</td>");
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
                            {
                                DownStations = C5.Mdm.Client.Service.OrgDataService.FindDownOrg();
                                if (ShowTel(info.OrgCode, info.RecOrgCode))
                                {
                                    isNeedShow = true;
                                    html.Append("<div id='" + info.Id + "_btnID_" + info.WaybillNo + "'><a class=\"issue-bcdButton\" href=\"javascript:void(0);\" onclick='tel_click(this)'><span>" +
                                                "<font title=\"\">" + GlobalStaticInformation.Instance.Language[37] + "</font></span></a>" + "</div>" + "</td>");
                                }
                                else
                                {
                                    html.Append("</td>");
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)
                            {
                                isNeedShow = true;
                                html.Append("<div id='" + info.Id + "_btnID_" + info.WaybillNo + "'><a class=\"issue-bcdButton\" href=\"javascript:void(0);\" onclick='tel_click(this)'><span>" +
                                            "<font title=\"\">" + GlobalStaticInformation.Instance.Language[37] + "</font></span></a>" + "</div>" + "</td>");
                            }
                            else
                            {
                                // Other station types get an empty phone cell, and isNeedShow
                                // stays false.
                                html.Append("</td>");
                            }
                        }
                    }

                    // The remaining summary columns are account, reply type, remaining deal time
                    // and formatted creation time, in that order.
                    html.Append("<td valign=\"top\">" + System.Net.WebUtility.HtmlEncode(info.Account) + "</td>");
                    html.Append(strHtmltd + info.ReplyType + "</td>");
                    html.Append(strHtmltd + info.RemainDealTime + "</td>");
                    html.Append(strHtmltd + UtilityHelper.FormatTime(info.CreateTime) + "</td>");
                    #region 处理问题件

                    // Contact codes join an org code and the row number; for example, org code A10
                    // on row 3 gives A103, so the same org on different rows gets distinct
                    // arguments.
                    string crateOrgContactCode = info.OrgCode + Convert.ToString(indexNum);
                    string createRecOrgContactCode = info.RecOrgCode + Convert.ToString(indexNum);
                    string createSourceOrgContactCode = info.SourceOrgCode + Convert.ToString(indexNum);
                    // The three org contact cells are hidden, and each td id is the bare org code,
                    // so rows for the same org carry the same id.
                    html.Append("<td width=\"260\" valign=\"top\" style=\"display: none;\" id=\"" + info.OrgCode + "\">&nbsp; <a href=\"javascript:void(0);\" onclick=\"onclickOrgContact('" + crateOrgContactCode + "')\" class=\"issue-wordColor3\">[" + System.Net.WebUtility.HtmlEncode(info.OrgName) + "]</a> </td>");
                    html.Append("<td class=\"issue-ft_normal\">1." + GlobalStaticInformation.Instance.Language[38] + ":" + info.CreateUserCode + "&nbsp;" + System.Net.WebUtility.HtmlEncode(info.CreateUserName) + "<a href=\"javascript:void(0);\" onclick=\"onclickCreateUserContact(this)\" onmouseover=\"showOrgCreateUserContact(this)\" onmouseout=\"mouseoutOrgCreateUserContact(this)\" class=\"issue-wordColor3\">[" + System.Net.WebUtility.HtmlEncode(info.CreateUserName) + GlobalStaticInformation.Instance.Language[39] + "]</a>");
                    // A hidden span holds a button that passes the waybill number and the creator
                    // code to DealWaybillExpIssueForJl, followed by the markup returned by
                    // ShowIMBiz.FullPath.
                    html.Append("<span style=\"display: none\">&nbsp;<input type=\"button\" value=\"" + GlobalStaticInformation.Instance.Language[40] + "\" class=\"issue-bt_golden_3font2\" onclick=\"DealWaybillExpIssueForJl('" + info.WaybillNo + "','" + info.CreateUserCode + "');\">&nbsp;" + ShowIMBiz.FullPath("收藏") + "</span>" + "</td>");
                    html.Append("<td class=\"issue-ft_normal\" width=\"260\" valign=\"top\" style=\"display: none;\" id=\"" + info.RecOrgCode + "\"> &nbsp; <a href=\"javascript:void(0);\" onclick=\"onclickReceiveOrgContact('" + createRecOrgContactCode + "')\" class=\"issue-wordColor3\"> [" + System.Net.WebUtility.HtmlEncode(info.RecOrgName) + "]</a></td>");
                    html.Append("<td class=\"issue-ft_normal\" width=\"260\" valign=\"top\" style=\"display: none;\" id=\"" + info.SourceOrgCode + "\">&nbsp; <a href=\"javascript:void(0);\" onclick=\"onclickSourceOrgContact('" + createSourceOrgContactCode + "')\" class=\"issue-wordColor3\">[" + System.Net.WebUtility.HtmlEncode(info.SourceOrgName) + "]</a></td>");
                    // As with the type column, service mode shows the status name and otherwise
                    // the raw status code.
                    if (waybillAllInfo.IsUseExpIssueService == Convert.ToInt32(YesOrNoEnum.Y).ToString() || waybillAllInfo.isFindExpissueInfo == Convert.ToInt32(YesOrNoEnum.Y).ToString())
                    {
                        html.Append("<td valign=\"top\">" + info.StatusName + "</td>");
                    }
                    else
                    {
                        html.Append("<td valign=\"top\">" + info.Status + "</td>");
                    }

                    IList<JgExpIssueMedia> medias = info.MediaList;
                    html.Append("<td width=\"200\">");
                    // The media link needs at least one media entry and a positive result from the
                    // station checks made in the phone cell.
                    if (medias != null && medias.Count > 0 && isNeedShow)
                    {
                        html.Append("<a href=\"javascript:void();\" onclick=\"ShowIssueMedia('" + info.Id + "', '" + info.WaybillNo + "',null)\" style=\"color:#2580ff\">" + GlobalStaticInformation.Instance.Language[4] + "</a>");
                    }
                    html.Append("</td>");

                    // The action column exists only when the caller asks for deal buttons; without
                    // it, each row has one cell fewer.
                    if (isNeedDealButton)
                    {
                        html.Append("<td colspan=\"2\">");
                        // GetTrueStationId picks the station to check from the last dealing org,
                        // the creating org and the receiving org. The permission check then runs
                        // against that station together with IsConcentArea.
                        string agencyOrgCode = OrgSecurityHelper.GetTrueStationId(info.LastDealOrgCode, info.OrgCode, info.RecOrgCode);
                        // A process button is considered only for issues whose status is PD20 or
                        // PD10.
                        if (OrgSecurityHelper.CheckIsHavaSecureityProccessIssue(agencyOrgCode, IsConcentArea) && (info.Status == IssueStatus.PD20.ToString() || info.Status == IssueStatus.PD10.ToString()))
                        {
                            // In service mode, the localized status name must also match one of
                            // two texts, and the script call receives both the Id and the waybill
                            // number. Otherwise only the Id is passed.
                            if (waybillAllInfo.IsUseExpIssueService == Convert.ToInt32(YesOrNoEnum.Y).ToString() || waybillAllInfo.isFindExpissueInfo == Convert.ToInt32(YesOrNoEnum.Y).ToString())
                            {
                                if (info.StatusName == GlobalStaticInformation.Instance.Language[24] || info.StatusName == GlobalStaticInformation.Instance.Language[25])
                                {
                                    html.Append("<div><a class=\"issue-bcdButton\" href=\"javascript:DealWaybillExpIssue('" + info.Id + "','" + info.WaybillNo + "');\" ><span title=\"\">" + GlobalStaticInformation.Instance.Language[19] + "</span></a>" + "</div>");
                                }
                            }
                            else
                            {
                                if (info.Status != IssueStatus.PD50.ToString() && info.Status != IssueStatus.PD40.ToString())
                                {
                                    html.Append("<div><a class=\"issue-bcdButton\" href=\"javascript:DealWaybillExpIssue('" + info.Id + "');\" ><span title=\"\">" + GlobalStaticInformation.Instance.Language[19] + "</span></a>" + "</div>");
                                }
                            }
                        }
                        html.Append("</td>");
                    }

                    html.Append("</tr>");
                    #endregion

                    #region 问题件处理
                    // Each deal record becomes a hidden row with id tr2, placed directly after its
                    // issue row. The odd-row class is added only when there is no action column.
                    IList<WaybillIssueDeal> dealList = info.DealList;
                    if (dealList != null && dealList.Count > 0)
                    {
                        foreach (WaybillIssueDeal deal in dealList)
                        {
                            if (isNeedDealButton)
                            {
                                html.Append("<tr style=\"display: none;\" id=\"tr2\"  class=\"issue-tab-row issue-wordColor5yellow\">");
                            }
                            else
                            {
                                html.Append("<tr style=\"display: none;\" id=\"tr2\"  class=\"issue-tab-row issue-wordColor5yellow issue-tab_row_odd\">");
                            }
                            // The first cell is a blank placeholder under the row-number column.
                            html.Append("<td height=\"65\"  class=\"issue-tr2bg\"><span class=\"issue-wordColor0\">&nbsp;</span></td>");
                            html.Append("<td class=\"issue-tr2bg\">" + System.Net.WebUtility.HtmlEncode(deal.DealContent) + "</td>");
                            html.Append("<td class=\"issue-tr2bg\">" + deal.CreateOrgCode + "" + System.Net.WebUtility.HtmlEncode(deal.CreateOrgName) + "<br>");
                            html.Append("" + System.Net.WebUtility.HtmlEncode(deal.CreateUserName) + "");
                            html.Append("&nbsp;<input type=\"button\" value=\"" + GlobalStaticInformation.Instance.Language[40] + "\" class=\"issue-bt_golden_3font2\" onclick=\"DealWaybillExpIssueForJl('" + info.WaybillNo + "','" + deal.CreateUserCode + "');\" >&nbsp;" + ShowIMBiz.FullPath("收藏") + "</td>");

                            html.Append("<td class=\"issue-tr2bg\">");

                            // A deal's dial button is shown whenever the deal has a mobile number;
                            // the station checks applied to issue rows are not used here.
                            if (string.IsNullOrEmpty(deal.Mobile))
                            {
                                html.Append("</td>");
                            }
                            else
                            {
                                // This id also embeds the deal's mobile number; for example, issue
                                // 42, mobile 138 and waybill W1 give 42_btnID_138_W1, which
                                // differs from the issue-row button id.
                                html.Append("<div id='" + deal.IssueId + "_btnID_" + deal.Mobile + "_" + info.WaybillNo + "'><a class=\"issue-bcdButton\" href=\"javascript:void(0);\" onclick='tel_click(this)'><span>" +
                                            "<font title=\"\">" + GlobalStaticInformation.Instance.Language[37] + "</font></span></a>" + "</div>" + "</td>");
                            }

                            html.Append("<td class=\"issue-tr2bg\">" + System.Net.WebUtility.HtmlEncode(deal.Account) + "</td>");
                            html.Append("<td class=\"issue-tr2bg\">" + UtilityHelper.FormatTime(deal.CreateTime) + "</td>");
                            html.Append("<td class=\"issue-tr2bg\">&nbsp;</td>");
                            // The action cell of a deal row repeats the issue row's check using
                            // the parent issue's fields. Every deal under an eligible issue
                            // therefore shows the same process button.
                            if (isNeedDealButton)
                            {
                                html.Append("<td colspan=\"2\">");
                                var agencyOrgCode = OrgSecurityHelper.GetTrueStationId(info.LastDealOrgCode, info.OrgCode, info.RecOrgCode);
                                if (OrgSecurityHelper.CheckIsHavaSecureityProccessIssue(agencyOrgCode, IsConcentArea) && (info.Status == IssueStatus.PD20.ToString() || info.Status == IssueStatus.PD10.ToString()))
                                {
                                    if (waybillAllInfo.IsUseExpIssueService == Convert.ToInt32(YesOrNoEnum.Y).ToString() || waybillAllInfo.isFindExpissueInfo == Convert.ToInt32(YesOrNoEnum.Y).ToString())
                                    {
                                        if (info.StatusName == GlobalStaticInformation.Instance.Language[24] || info.StatusName == GlobalStaticInformation.Instance.Language[25])
                                        {
                                            html.Append("<div><a class=\"issue-bcdButton\" href=\"javascript:DealWaybillExpIssue('" + info.Id + "','" + info.WaybillNo + "');\" ><span title=\"\">" + GlobalStaticInformation.Instance.Language[19] + "</span></a>" + "</div>");
                                        }
                                    }
                                    else
                                    {
                                        if (info.Status != IssueStatus.PD50.ToString() && info.Status != IssueStatus.PD40.ToString())
                                        {
                                            html.Append("<div><a class=\"issue-bcdButton\" href=\"javascript:DealWaybillExpIssue('" + info.Id + "');\" ><span title=\"\">" + GlobalStaticInformation.Instance.Language[19] + "</span></a>" + "</div>");
                                        }
                                    }

                                }

                                html.Append("</td>");
                            }
                            html.Append("</tr>");
                        }
                    }

                    #endregion
                    // The counter is incremented only after an issue row and all of its deal rows
                    // have been written.
                    indexNum++;
                }
                // At least one issue row comes before this, because the earlier match check
                // guarantees one.
                html.Append("</tbody></table>");
                return html.ToString();
            }

        }

        /// <summary>
        /// 各种问题件页面头部
        /// </summary>
        /// <param name="jobNo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetProblemHead(string jobNo)
        {
            // Builds the full header inside one centered div: the waybill number twice around
            // localized text, then the output of GetClaimFlag and GetClaimHtml.
            StringBuilder sb = new StringBuilder();
            sb.Append("<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[536]);
            // The claim flag comes before the claim markup, and both come before the div is
            // closed.
            sb.Append(GetClaimFlag(jobNo));
            sb.Append(GetClaimHtml(jobNo));
            sb.Append("</div> ");
            return sb.ToString();
        }
        /// <summary>
        /// 问题件用到的头部
        /// </summary>
        /// <param name="jobNo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SimpleGetProblemHead(string jobNo)
        {
            // This uses the same title layout as the other headers but with its own closing text
            // and no claim parts.
            return "<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[538] + "</div> ";
        }
        /// <summary>
        /// The closing text depends on the vendor: a VenderCode equal to the IC000021 enum name
        /// gets one text, and any other code gets another. info must be non-null, since VenderCode
        /// is read at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetExpuzHead(string jobNo, JgExpuzInfo info, bool isNeedDealButton)
        {
            if (info.VenderCode == TransferTypeEnum.IC000021.ToString())
            {
                return "<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[540] + "</div> ";
            }
            return "<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[865] + "</div> ";
        }

        /// <summary>
        /// 问题件处理页面头部
        /// </summary>
        /// <param name="jobNo"></param>
        /// <param name="isNeedDealButton"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetProblemHead(string jobNo, bool isNeedDealButton)
        {
            // The flag only selects the closing localized text; the layout is otherwise the same
            // as the other title lines.
            if (isNeedDealButton)
            {
                return "<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[537] + "</div> ";
            }
            else
            {
                return "<div align=\"center\"><font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[534] + "<font color=\"#ff0000\">" + jobNo + "</font>" + GlobalStaticInformation.Instance.Language[535] + "</div> ";
            }
        }
    }
}
