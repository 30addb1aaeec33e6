/*
 * Builds the HTML for the 问题件 panel of a waybill view, and also returns the distinct user codes of
 * everyone who created an issue or a reply. ProblemSearch returns an empty panel early when there
 * is no data, when issues were not queried, or when no issue matches the waybill. Otherwise it
 * collects user codes and then renders each matching issue with its replies, call buttons, picture
 * buttons and process links. Whether buttons are shown depends on how the logged-in station
 * relates to the issue's stations; BranchStationCode is cached on the instance, DownStations is
 * reloaded before each ShowTel call, and dictMobileList records phone numbers per issue Id.
 * GetClaimHtml and GetClaimFlag add claim buttons and a flag from a remote arbitration search to
 * every early-return panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using C5.CRM.Service.Contract.Model;
using System.Data;
using C5.CRM.Client.Common;
using C5.CRM.Client.Service;
using C5.Common;
using C5.Common.Client;
using NORRAREL.Framework.Client.CoreManager;
using C5.Mdm.Client.Service;
using C5.CRM.Client.Config;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// Returns the panel markup as a string, and fills userCodeList through the out parameter.
        /// The panel body is built only from issues whose WaybillNo equals jobNo, but user codes
        /// are gathered from every issue in the list.
        /// </summary>
        public string ProblemSearch(JgWaybillAllInfo waybillAllInfo, string jobNo,out List<string> userCodeList)
        {
            // The list is created before any branch, so every return path leaves it non-null; each
            // early return hands back an empty list.
            userCodeList = new List<string>();
            StringBuilder strHtml = new StringBuilder();

            if (waybillAllInfo == null)
            {
                // Only this branch appends jobNo to the panel id ("issue" + jobNo); the other
                // branches use the plain id "issue". GetClaimFlag and GetClaimHtml output is
                // concatenated directly after the empty relateWaybillNo attribute. This runs one
                // remote claim search per call.
                return @"<div class=""panel panel-default""  id=""issue" + jobNo + @""" relateWaybillNo=""""" + GetClaimFlag(jobNo) + GetClaimHtml(jobNo) + @"><div class=""panel-heading""><h4 class=""panel-title"">&nbsp;
                    <a data-toggle=""collapse"" data-parent=""#accordion"" href=""#collapseTwo"" aria-expanded=""false"" class=""collapsed"">问题件</a></h4></div><div id=""collapseTwo"" class=""panel-collapse collapse"" aria-expanded=""false"">
                    <div class=""panel-body"">无记录</div></div></div>";
            }
            else if (waybillAllInfo.isFindExpissueInfo == "0")//是否已经查询过问题件 0 否 1 是
            {
                //无记录
                strHtml.Append(@"<div class=""panel panel-default"" id=""issue"" relateWaybillNo=""""" + GetClaimFlag(jobNo) + GetClaimHtml(jobNo) + @"><div class=""panel-heading""><h4 class=""panel-title"">&nbsp;
                    <a data-toggle=""collapse"" data-parent=""#accordion"" href=""#collapseTwo"" aria-expanded=""false"" class=""collapsed"">问题件</a></h4></div><div id=""collapseTwo"" class=""panel-collapse collapse"" aria-expanded=""false"">
                    <div class=""panel-body"">");
                // When issues were never queried (flag "0"), the panel body is closed straight
                // away with no text. The null case above writes 无记录 into the body instead.
                strHtml.Append(@"</div></div></div>");
                return strHtml.ToString();
            }
            else
            {
                // An issue list that is null or empty produces the same empty panel as the
                // not-queried case.
                if (waybillAllInfo.ExpIssueInfos == null || waybillAllInfo.ExpIssueInfos.Count == 0)
                {
                    //无记录
                    strHtml.Append(@"<div class=""panel panel-default""  id=""issue"" relateWaybillNo=""""" + GetClaimFlag(jobNo) + GetClaimHtml(jobNo) + @"><div class=""panel-heading""><h4 class=""panel-title"">&nbsp;
                    <a data-toggle=""collapse"" data-parent=""#accordion"" href=""#collapseTwo"" aria-expanded=""false"" class=""collapsed"">问题件</a></h4></div><div id=""collapseTwo"" class=""panel-collapse collapse"" aria-expanded=""false"">
                    <div class=""panel-body"">");
                    strHtml.Append(@"</div></div></div>");
                    return strHtml.ToString();
                }
                if (waybillAllInfo.ExpIssueInfos != null && waybillAllInfo.ExpIssueInfos.Count > 0)
                {
                    // The list can hold issues for other waybill numbers. If none of them equals
                    // jobNo, the empty panel is returned before any user code is collected.
                    if (waybillAllInfo.ExpIssueInfos.Where(e => e.WaybillNo == jobNo).Count() == 0)
                    {
                        strHtml.Append(@"<div class=""panel panel-default""  id=""issue"" relateWaybillNo=""""" + GetClaimFlag(jobNo) + GetClaimHtml(jobNo) + @"><div class=""panel-heading""><h4 class=""panel-title"">&nbsp;
                    <a data-toggle=""collapse"" data-parent=""#accordion"" href=""#collapseTwo"" aria-expanded=""false"" class=""collapsed"">问题件</a></h4></div><div id=""collapseTwo"" class=""panel-collapse collapse"" aria-expanded=""false"">
                    <div class=""panel-body"">");
                        strHtml.Append(@"</div></div></div>");
                        return strHtml.ToString();
                    }
                }
                IList<JgExpIssueInfo> list = waybillAllInfo.ExpIssueInfos;
                // The first pass covers every issue, whether or not it matches jobNo. It takes
                // each issue's CreateUserCode and the CreateUserCode of each reply in its
                // DealList. The Contains check keeps codes in first-seen order without duplicates.
                foreach (JgExpIssueInfo item in list)
                {
                    //增加问题件编属信息验证
                    if (!userCodeList.Contains(item.CreateUserCode)) 
                    {
                        userCodeList.Add(item.CreateUserCode);
                    }

                    IList<WaybillIssueDeal> dealList = item.DealList;
                    if (dealList != null && dealList.Count > 0)
                    {
                        foreach (WaybillIssueDeal iItem in dealList)
                        {
                            if (!userCodeList.Contains(iItem.CreateUserCode))
                            {
                                userCodeList.Add(iItem.CreateUserCode);
                            }
                        }
                    }
                }
                //默认收缩
                int i = 1;
                // These fragments are reused for every issue line. lineBeginTag is pBeginTag
                // followed by the four non-breaking spaces of spaceTag.
                string divEndTag = @"</div>";
                string pBeginTag = @"<p>";
                string spaceTag = @"&nbsp;&nbsp;&nbsp;&nbsp;";
                string lineBeginTag = @"<p>&nbsp;&nbsp;&nbsp;&nbsp;";
                // GetProblemHead supplies the panel opening for jobNo. The body div opened next
                // stays open until the closing tags at the end of the method.
                strHtml.Append(GetProblemHead(jobNo));
                strHtml.Append(@"<div class=""panel-body"" autoShow="""">");
                // The second pass renders only issues for jobNo. Skipped issues do not reach the
                // increment of i, so numbering counts rendered issues only. For example, issues
                // for waybills A, B, A with jobNo A are shown as 问题件1 and 问题件2.
                foreach (JgExpIssueInfo item in list)
                {
                    // showTel is reset for each issue. Besides the call button, it also decides
                    // whether this issue's pictures and its replies' attachments get a 查看图片
                    // button.
                    bool showTel = false;
                    if (item.WaybillNo != jobNo)
                        continue;
                    strHtml.Append(pBeginTag);

                    strHtml.Append("<strong>问题件" + i + divEndTag);

                    // When either service flag is "1", readable names are shown (IssueTypeName
                    // here, StatusName below); otherwise the raw codes IssueType and Status are
                    // shown.
                    if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                    {
                        strHtml.Append(lineBeginTag + item.IssueTypeName + divEndTag);
                    }
                    else
                    {
                        strHtml.Append(lineBeginTag + item.IssueType + divEndTag);
                    }
                    // IssueDesc is HTML-encoded here. IssueType, IssueTypeName, Account, ReplyType
                    // and RemainDealTime are appended as they are.
                    strHtml.Append(@"&nbsp;&nbsp;&nbsp;&nbsp;来件说明：" + WebUtility.HtmlEncode(item.IssueDesc) + divEndTag);
                    strHtml.Append(divEndTag);



                    String sBtn = string.Empty;


                    #region 按钮
                    //展示短信面板，所有的下级网点拨打上级网点联系方式，上级网点拨打下级网点联系方式
                    if (string.IsNullOrEmpty(item.Mobile) && string.IsNullOrEmpty(item.Mobile2) && string.IsNullOrEmpty(item.Mobile3) && string.IsNullOrEmpty(item.Mobile4))
                    {
                        // With all four mobile fields empty, no call button is written, only the
                        // closing tag. showTel is still computed, because the picture buttons
                        // depend on it.
                        strHtml.Append(divEndTag);

                        // Access holds when the user's station equals the issue's sending org
                        // (OrgCode) or replying org (RecOrgCode), or when CheckIsLocalStation
                        // accepts either one. The || short-circuits, so a direct code match skips
                        // creating the IssueProccessBiz instances.
                        if (AuthManager.AuthUserInfo.StationCode == item.OrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(item.OrgCode) ||
                            AuthManager.AuthUserInfo.StationCode == item.RecOrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(item.RecOrgCode))
                        {
                            //接件网点或自己网点或是来件网点，和包干通在一个区域时都给显示电话按钮
                            showTel = true;
                        }
                        else
                        {
                            // 如果是变电站，主需要判断是否为自己上级有权限
                            if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                            {
                                // BranchStationCode is an instance field. The parent org of the
                                // user's station is looked up only once, and its "code" column is
                                // reused for later issues and later calls on the same instance.
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentOrgId = OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                                    DataRowView row = OrgDataService.FindOrgById(parentOrgId);
                                    this.BranchStationCode = row["code"] as string;
                                }
                                if (this.BranchStationCode == item.OrgCode || BranchStationCode == item.RecOrgCode)
                                {
                                    showTel = true;
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)//支公司(分公司有包括支公司权限,支公司的上级为变电站)
                            {
                                // For BRANCH stations, DownStations is refreshed from
                                // OrgDataService.FindDownOrg for every issue, before ShowTel
                                // checks both org codes.
                                DownStations = OrgDataService.FindDownOrg();
                                if (ShowTel(item.OrgCode, item.RecOrgCode))
                                {
                                    showTel = true;
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)//总部有权限拨打各类网点电话
                            {
                                // Head-office and management station types always get showTel. Any
                                // station type not tested here leaves it false.
                                showTel = true;
                            }
                        }
                    }
                    else
                    {
                        // Numbers are gathered in the order Mobile to Mobile4, skipping blank
                        // values. The outer test uses IsNullOrEmpty while this one uses
                        // IsNullOrWhiteSpace, so a whitespace-only Mobile with the others null
                        // enters this branch but leaves mobileList empty.
                        List<string> mobileList = new List<string>();
                        if (!string.IsNullOrWhiteSpace(item.Mobile))
                        {
                            mobileList.Add(item.Mobile);
                            sBtn += item.Mobile + ";";
                        }
                        if (!string.IsNullOrWhiteSpace(item.Mobile2))
                        {
                            mobileList.Add(item.Mobile2);
                            sBtn += item.Mobile2 + ";";
                        }
                        if (!string.IsNullOrWhiteSpace(item.Mobile3))
                        {
                            mobileList.Add(item.Mobile3);
                            sBtn += item.Mobile3 + ";";
                        }
                        if (!string.IsNullOrWhiteSpace(item.Mobile4))
                        {
                            mobileList.Add(item.Mobile4);
                            sBtn += item.Mobile4;
                        }
                        if (mobileList.Count > 0)
                        {
                            // dictMobileList is keyed by issue Id, and the first list stored for
                            // an Id is kept. Rendering the same issue again on this instance does
                            // not replace its numbers. An empty list is never stored.
                            if (!this.dictMobileList.ContainsKey(item.Id))
                            {
                                this.dictMobileList.Add(item.Id, mobileList);
                            }
                        }
                        if (AuthManager.AuthUserInfo.StationCode == item.OrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(item.OrgCode) ||
                            AuthManager.AuthUserInfo.StationCode == item.RecOrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(item.RecOrgCode))
                        {
                            //接件网点或自己网点或是来件网点，和包干通在一个区域时都给显示电话按钮
                            showTel = true;
                            // The call button passes only the issue Id and WaybillNo to the page's
                            // showTel script, not the numbers themselves. The same markup is
                            // written in each of the four allowed cases below.
                            strHtml.Append(@"<div class=""btn-group open""><button onclick=""showTel('" + item.Id + "','" + item.WaybillNo + "')" + @""" class=""btn btn-default"" type=""button"" aria-haspopup=""true"" aria-expanded=""false"">" + "问题件" + @"</button>" + divEndTag);
                        }
                        else
                        {
                            // 如果是变电站，主需要判断是否为自己上级有权限
                            if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
                            {
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentOrgId = OrgDataService.FindParentOrgIdByCode(AuthManager.AuthUserInfo.StationCode);
                                    DataRowView row = OrgDataService.FindOrgById(parentOrgId);
                                    this.BranchStationCode = row["code"] as string;
                                }
                                if (this.BranchStationCode == item.OrgCode || BranchStationCode == item.RecOrgCode)
                                {
                                    showTel = true;
                                    // Department-type stations get the button only when their
                                    // cached parent code equals the sending or replying org.
                                    strHtml.Append(@"<div class=""btn-group open""><button onclick=""showTel('" + item.Id + "','" + item.WaybillNo + "')" + @""" class=""btn btn-default"" type=""button"" aria-haspopup=""true"" aria-expanded=""false"">" + "问题件" + @"</button>" + divEndTag);
                                }
                                else
                                {
                                    // When access is denied, only the closing tag is written, so
                                    // the layout matches the button case minus the button.
                                    strHtml.Append(divEndTag);
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)//支公司(分公司有包括支公司权限,支公司的上级为变电站)
                            {
                                DownStations = OrgDataService.FindDownOrg();
                                if (ShowTel(item.OrgCode, item.RecOrgCode))
                                {
                                    showTel = true;
                                    // Branch stations get the button when ShowTel accepts either
                                    // org code, using the DownStations list just reloaded.
                                    strHtml.Append(@"<div class=""btn-group open""><button onclick=""showTel('" + item.Id + "','" + item.WaybillNo + "')" + @""" class=""btn btn-default"" type=""button"" aria-haspopup=""true"" aria-expanded=""false"">" + "问题件" + @"</button>" + divEndTag);
                                }
                                else
                                {
                                    strHtml.Append(divEndTag);
                                }
                            }
                            else if (AuthManager.AuthUserInfo.StationType == StationType.HEAD || AuthManager.AuthUserInfo.StationType == StationType.REGION_MANAGE || AuthManager.AuthUserInfo.StationType == StationType.MANAGE_AREA)//总部有权限拨打各类网点电话
                            {
                                showTel = true;
                                strHtml.Append(@"<div class=""btn-group open""><button onclick=""showTel('" + item.Id + "','" + item.WaybillNo + "')" + @""" class=""btn btn-default"" type=""button"" aria-haspopup=""true"" aria-expanded=""false"">" + "问题件" + @"</button>" + divEndTag);
                            }
                            else
                            {
                                // Station types not listed above never get a call button.
                                strHtml.Append(divEndTag);
                            }
                        }
                    }
                    #endregion

                    // Account, ReplyType, RemainDealTime and the formatted CreateTime each take
                    // their own indented line.
                    strHtml.Append(spaceTag + item.Account + @"<BR />");
                    strHtml.Append(spaceTag + item.ReplyType + @"<BR />");
                    strHtml.Append(spaceTag + item.RemainDealTime + @"<BR />");
                    strHtml.Append(spaceTag + UtilityHelper.FormatTime(item.CreateTime) + @"<BR />");

                    // Element ids join each org code with the issue ordinal i, so the same org
                    // shown under several issues gets distinct ids. For example, OrgCode "ABC" on
                    // the second rendered issue becomes id "ABC2".
                    string orgCode = item.OrgCode + Convert.ToString(i);

                    string recOrgCode = item.RecOrgCode + Convert.ToString(i);

                    string sourceOrgCode = item.SourceOrgCode + Convert.ToString(i);

                    strHtml.Append(lineBeginTag + @"来件网点：<span title=""" + item.OrgCode + @""" id=""" + orgCode + @""">" + WebUtility.HtmlEncode(item.OrgName) + @"</span>" + divEndTag);

                    // The erpcode attribute holds the user code, the text "','" and the encoded
                    // user name together in one attribute value.
                    strHtml.Append(spaceTag + @"网点联系人：<img erpcode=""" + item.CreateUserCode + "','" + WebUtility.HtmlEncode(item.CreateUserName) + @""" src=""../../C1/images/contact.png""/>" + WebUtility.HtmlEncode(item.CreateUserName) + @"<br/>");

                    // The dispute-appeal link passes the waybill number, the issue creator's user
                    // code and the address returned by ShowIMBiz.FullPath("Argument").
                    strHtml.Append(@"&nbsp;&nbsp;&nbsp;&nbsp;<a runat=""server"" href=""javascript:void()"" onclick=""Common.openArgumentIssue('" + item.WaybillNo + "','" + item.CreateUserCode + "','" + ShowIMBiz.FullPath("Argument") + @"')"">争议件申诉&nbsp;</a>" + divEndTag);
                    strHtml.Append(lineBeginTag + @"回复网点：<span title=""" + item.RecOrgCode + @""" id=""" + recOrgCode + @""">" + WebUtility.HtmlEncode(item.RecOrgName) + @"</span>" + divEndTag);

                    // Sending, replying and operating org names are HTML-encoded; the codes in
                    // title and id are not.
                    strHtml.Append(lineBeginTag + @"操作网点：<span title=""" + item.SourceOrgCode + @""" id=""" + sourceOrgCode + @""">" + WebUtility.HtmlEncode(item.SourceOrgName) + @"</span>" + divEndTag);

                    if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                    {
                        strHtml.Append(spaceTag + item.StatusName + divEndTag);
                    }
                    else
                    {
                        strHtml.Append(spaceTag + item.Status + divEndTag);
                    }
                    IList<JgExpIssueMedia> eIssueList = item.MediaList;
                    strHtml.Append(spaceTag);

                    // Issue pictures get a viewer button only when media exist and showTel is
                    // true. Without call access, attachments are listed with no button.
                    if (eIssueList != null && eIssueList.Count > 0 && showTel)
                    {
                        strHtml.Append("<button type=\"button\" class=\"btn btn-primary btn-xs\" onclick=\"window.open('../C1/viewpic.aspx?isJG=0&id=" + item.Id + "&relateWaybillNo=" + item.WaybillNo + "','',  'width='+(window.screen.availWidth )+',height='+(window.screen.availHeight - 60)+',toolbar=0, menubar=no, status=0, resizable=1, left=0, top=0, scrollbars=1');\" >查看图片</button>");
                    }
                    strHtml.Append(divEndTag);
                    strHtml.Append(spaceTag);
                    // The station used for the process-permission check comes from
                    // GetTrueStationId over the last-dealing, sending and replying org codes.
                    string tstationCode = OrgSecurityHelper.GetTrueStationId(item.LastDealOrgCode, item.OrgCode, item.RecOrgCode);
                    
                    // A process link on the issue itself is offered only while it has no replies,
                    // the user's station passes the permission check, and Status equals the PD20
                    // or PD10 enum name. Once replies exist, the link moves to the last reply
                    // instead.
                    if ((item.DealList == null || item.DealList.Count == 0) && OrgSecurityHelper.CheckIsHavaSecureityProccessIssue(tstationCode, IsConcentArea) && (item.Status == IssueStatus.PD20.ToString() || item.Status == IssueStatus.PD10.ToString())) // 新增问题件，超时问题件
                    {
                        if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                        {
                            // In service mode, the link calls problemProccess with Id and
                            // WaybillNo, and appears only when StatusName is one of the two listed
                            // labels.
                            if (item.StatusName == "新增问题件" || item.StatusName == "新增")
                            {
                                strHtml.Append(@" <A onclick=""problemProccess('" + item.Id + "','" + item.WaybillNo + @"');"" href=""javascript:void();"">问题件处理</A>");
                            }
                        }
                        else
                        {
                            // Outside service mode, the link calls dealWith with the Id only. It
                            // is withheld when the raw Status is "ADD" or "PD_10".
                            if (item.Status != "ADD" && item.Status != "PD_10")
                            {
                                strHtml.Append(@" <A onclick=""dealWith('" + item.Id + @"');"" href=""javascript:void();"">问题件处理</A>");
                            }
                        }
                    }
                    strHtml.Append(divEndTag);
                    strHtml.Append(pBeginTag);
                    // Replies are rendered in list order inside one bordered box placed under the
                    // issue.
                    IList<WaybillIssueDeal> dealList = item.DealList;
                    if (dealList != null && dealList.Count > 0)
                    {
                        strHtml.Append(@"<div style="" width: 100%;border: 1px solid #CCC;padding:5px;margin-bottom:10px"">");

                        foreach (WaybillIssueDeal iItem in dealList)
                        {

                            strHtml.Append(pBeginTag);

                            // ReturnReplyType turns DealStatus into its display text. DealContent
                            // and the org and user names are encoded, while CreateOrgCode and
                            // Account are not.
                            strHtml.Append(@"<font color=""blue"" size=""2"">回复状态：</font>" + ReturnReplyType(iItem.DealStatus) + divEndTag);
                            strHtml.Append(@"<font color=""blue"" size=""2"">回复内容：</font>" + WebUtility.HtmlEncode(iItem.DealContent) + divEndTag);

                            strHtml.Append(@"<font color=""blue"" size=""2"">网点：</font>" + iItem.CreateOrgCode + "--" + WebUtility.HtmlEncode(iItem.CreateOrgName) + "<br/>");

                            strHtml.Append(spaceTag + WebUtility.HtmlEncode(iItem.CreateUserName) + "</span>" + "\n");
                            // Each reply has its own dispute-appeal link, addressed to the reply
                            // author's user code rather than the issue creator's.
                            strHtml.Append(@"<a runat=""server"" href=""javascript:void()"" onclick=""Common.openArgumentIssue('" + item.WaybillNo + "','" + iItem.CreateUserCode + "','" + ShowIMBiz.FullPath("Argument") + @"')"">争议件申诉&nbsp;</a>" + divEndTag);

                            strHtml.Append(@"<a href=""javascript:void();"" onclick=""javascript:showMap();"">地图</a><br/>");
                            // A reply with no Mobile gets no call button. The reply button passes
                            // three values to showTel (IssueId, Mobile, WaybillNo), while the
                            // issue button passes two.
                            if (string.IsNullOrEmpty(iItem.Mobile))
                            {
                                strHtml.Append(divEndTag);
                            }
                            else
                            {
                                strHtml.Append(@"<div class=""btn-group open""><button onclick=""showTel('" + iItem.IssueId + "','" + iItem.Mobile + "','" + item.WaybillNo + @"')"" class=""btn btn-default"" type=""button"" aria-haspopup=""true"" aria-expanded=""false"">" + "回复人" + @"</button>" + divEndTag);
                            }


                            strHtml.Append(spaceTag + iItem.Account + "<br/>");

                            strHtml.Append(@"<font color=""blue"" size=""2"">回复时间：</font>" + UtilityHelper.FormatTime(iItem.CreateTime) + "<br/>");

                            List<string> picurls = iItem.DealPictureList;

                            strHtml.Append(@"<font color=""blue"" size=""2"">附件：</font>");
                            // Reply attachments are also gated by the issue's showTel. The viewer
                            // address adds type=0 and sid set to the reply Id.
                            if (picurls != null && picurls.Count > 0 && showTel)
                            {
                                strHtml.Append(@"<button type=""button"" class=""btn btn-primary btn-xs"" onclick=""window.open('../C1/viewpic.aspx?id=" + item.Id + @"&relateWaybillNo=" + item.WaybillNo + @"&type=0&sid=" + iItem.Id + "','',  'width='+(window.screen.availWidth )+',height='+(window.screen.availHeight - 60)+',toolbar=0, menubar=no, status=0, resizable=1, left=0, top=0, scrollbars=1');\" >查看图片</button>" + divEndTag);
                            }
                            else
                            {
                                strHtml.Append(divEndTag);
                            }
                            strHtml.Append(spaceTag);
                            // The permission station is computed from the issue's fields, not the
                            // reply's, so it is the same value for every reply of one issue.
                            string trueStationId = OrgSecurityHelper.GetTrueStationId(item.LastDealOrgCode, item.OrgCode, item.RecOrgCode);
                            // The reference comparison with the last element limits the process
                            // link to the final reply, so at most one link appears per issue, at
                            // the bottom of its reply thread.
                            if (iItem == dealList[dealList.Count - 1] && OrgSecurityHelper.CheckIsHavaSecureityProccessIssue(trueStationId, IsConcentArea) && (item.Status == IssueStatus.PD20.ToString() || item.Status == IssueStatus.PD10.ToString())) // 新增问题件，超时问题件
                            {
                                if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                                {
                                    if (item.StatusName == "新增问题件" || item.StatusName == "新增")
                                    {
                                        strHtml.Append(@" <A onclick=""problemProccess('" + item.Id + "','" + item.WaybillNo + @"');"" href=""javascript:void();"">问题件处理</A>");
                                    }
                                }
                                else
                                {
                                    if (item.Status != "ADD" && item.Status != "PD_10")
                                    {
                                        strHtml.Append(@" <A onclick=""dealWith('" + item.Id + @"');"" href=""javascript:void();"">问题件处理</A>");
                                    }
                                }
                            }
                            strHtml.Append(divEndTag);
                            strHtml.Append(pBeginTag);
                        }
                    }

                    // Reached only for rendered issues, so the ordinal and the element-id suffixes
                    // stay consecutive.
                    i++;
                }
                // The three closing divs match the body div and the two levels opened before it,
                // which completes the panel started by GetProblemHead.
                strHtml.Append(@"	</div></div></div>");

                return strHtml.ToString();
            }

        }

        /// <summary>
        /// Builds two claim buttons for the waybill: claimFor 7 (索赔强揽) is visible and claimFor 1
        /// (索赔) is hidden with display:none. Both call Common.openClaimApply with the waybill
        /// number, the claim type, the click event and the page's showTel function. The waybill
        /// number is inserted without encoding.
        /// </summary>
        protected string GetClaimHtml(string waybillNo)
        {
            StringBuilder strHtml = new StringBuilder();
            strHtml.Append(@"<button type=""button"" claimFor=""7"" class=""btn btn-danger btn-sm"" style=""font-size:14px;line-height:1.25;padding:4px 8px;margin-right:8px;"" onclick=""Common.openClaimApply('");
            strHtml.Append(waybillNo);
            strHtml.Append(@"','7', event, showTel)"">索赔强揽</button><button type=""button"" claimFor=""1"" class=""btn btn-danger btn-sm"" style=""font-size:14px;line-height:1.25;padding:4px 8px;margin-right:8px;display:none;"" onclick=""Common.openClaimApply('" + waybillNo + @"','1', event, showTel)"">索赔</button>");
            return strHtml.ToString();
        }

        /// <summary>
        /// 是否已存在索赔申请列表
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>存在时返回claimFlag，不存在或出错时返回空串，查询失败时返回null</returns>
        protected string GetClaimFlag(string waybillNo)
        {
            try
            {
                // The search asks for this single waybill, first page, up to 100 rows. Any
                // non-empty result counts as an existing claim, so the limit does not change the
                // outcome.
                var searchCriterion = new CRM.Service.ArbitrationOffice.Contract.ArbitrationWorrySearchCriterion();
                searchCriterion.waybillNoList = new List<string> { waybillNo };
                searchCriterion.PageNo = 1.ToString();
                searchCriterion.Limit = "100";

                // The base address comes from the "ddatms_url" service entry. If that lookup
                // throws, the catch below returns an empty string.
                string ddatms_url = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("ddatms_url").ServiceAddress;
                string searchUrl = ddatms_url + "/API/ArbitrationOffice/WorrySearch";
                var searchResponse = NORRAREL.Framework.Client.Net.EncryptHttpHelper.OpenHttpRequest<NORRAREL.Framework.Client.DataAccess.NewPageData<CRM.Service.ArbitrationOffice.Contract.ArbitrationWorrySearch>, CRM.Service.ArbitrationOffice.Contract.ArbitrationWorrySearchCriterion>(searchUrl, searchCriterion);
                // A missing response or any status other than "SUCCESS" yields null. Callers
                // concatenate the result into HTML, where null adds nothing, just like the empty
                // string.
                if (searchResponse == null || (searchResponse != null && searchResponse.status != "SUCCESS"))
                {
                    return null;
                }

                if (searchResponse.Data != null && searchResponse.Data.DataBody != null && searchResponse.Data.DataBody.Count > 0)
                {
                    // The bare token "claimFlag" ends up inside the panel's opening tag, next to
                    // the relateWaybillNo attribute.
                    return "claimFlag";
                }
                return "";
            }
            catch
            {
                // Any exception yields an empty string, so the panel is still rendered without the
                // flag when the claim service fails.
                return "";
            }
        }
    }
}
