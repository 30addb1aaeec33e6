/*
 * Renders a waybill's problem-shipment records and one exception record as markup strings of
 * nested item elements. The items carry attributes such as factname, tip, button and orgcode.
 * SimpleProblemSearch first collects the creator codes of all issues and their replies into
 * userCodeList. It then writes a header and one block per issue that belongs to jobNo and is not
 * of type GY9999. For each block it decides from the logged-in station's code and type whether
 * phone details may be shown. It also reads and writes instance state: BranchStationCode is looked
 * up once and reused, DownStations is reloaded for branch users before ShowTel runs, and
 * dictMobileList keeps phone lists by issue Id. ExpuzSearch picks the last exception record for
 * jobNo and writes its fields after the GetExpuzHead header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using NORRAREL.SecurityCenter.Core;
using C5.CRM.Service.Contract.Model;
using C5.CRM.Service.Contract;
using C5.CRM.Client.Service;
using C5.Mdm.Client.Service;
using System.Runtime.CompilerServices;
using System.Security;
using NORRAREL.Framework.Utility;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// Returns plain text when waybillAllInfo is null. It returns a bold empty item when there
        /// is nothing to list. Otherwise it returns the header followed by one item block per
        /// qualifying issue, closed by a final item end tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SimpleProblemSearch(JgWaybillAllInfo waybillAllInfo, string jobNo, out List<string> userCodeList)
        {
            // userCodeList is assigned before any return, so callers get an empty list on every
            // early exit.
            userCodeList = new List<string>();
            StringBuilder stb = new StringBuilder();
            if (waybillAllInfo == null)
            {
                // A missing waybill produces a plain-text not-found sentence instead of markup.
                return "运单号" + jobNo + "没有找到相关信息."; ;
            }
            else if (waybillAllInfo.isFindExpissueInfo == "1")
            {
                // When isFindExpissueInfo is "1", the method stops at once with a red, bold, empty
                // item and collects no user codes.
                stb.Append("<item font-weight='bold' color='#FF0000' tip='null' />");
                stb.Append("<br />");
                return stb.ToString();
            }
            else
            {

                #region 计算出问题件的userCode集合

                // With no issue records at all, a bold empty item with a line break is the whole
                // result.
                if (waybillAllInfo.ExpIssueInfos == null || waybillAllInfo.ExpIssueInfos.Count == 0)
                {
                    stb.Append("<item font-weight='bold' tip='null' />");
                    stb.Append("<br />");
                    return stb.ToString();
                }

                // Per the inline comment, issues of type GY9999 must not be found by the reported
                // waybill number. So if every issue is either GY9999 or belongs to another
                // waybill, the output is the empty item.
                if (waybillAllInfo.ExpIssueInfos != null && waybillAllInfo.ExpIssueInfos.Count > 0
                            && waybillAllInfo.ExpIssueInfos.Where(cc => cc.IssueType != "GY9999" && cc.WaybillNo == jobNo).Count() == 0)//161022-增加需求：过退类问题件不能通过原报问题件单号直接查询或按运单查询的方式查询到原问题件信息
                {
                    stb.Append("<item font-weight='bold' tip='null' />");
                    stb.Append("<br />");
                    return stb.ToString();
                }

                IList<JgExpIssueInfo> expIssueInfos = waybillAllInfo.ExpIssueInfos;

                // User codes come from every issue, including GY9999 issues and issues on other
                // waybill numbers, and from every reply. Contains keeps each code once, and a null
                // code is added at most once.
                foreach (JgExpIssueInfo expIssueInfo in expIssueInfos)
                {
                    if (!userCodeList.Contains(expIssueInfo.CreateUserCode))
                    {
                        userCodeList.Add(expIssueInfo.CreateUserCode);
                    }
                    IList<WaybillIssueDeal> dealist = expIssueInfo.DealList;
                    if (dealist != null && dealist.Count > 0)
                    {
                        foreach (WaybillIssueDeal deal in dealist)
                        {
                            if (!userCodeList.Contains(deal.CreateUserCode))
                            {
                                userCodeList.Add(deal.CreateUserCode);
                            }
                        }
                    }
                }

                #endregion

                // count numbers the rendered issues from 1. It is appended to org codes to build
                // unique infoId values; for example, OrgCode "755A" on the second rendered issue
                // gives "755A2".
                int count = 1;
                string texthead = "<item ";
                string texthead2 = ">";
                string texthead3 = "</item>";
                string factHead = " font-weight='bold'  factname='";

                // The header from SimpleGetProblemHead comes before all issue blocks.
                stb.Append(SimpleGetProblemHead(jobNo));
                stb.Append("<br />");
                foreach (JgExpIssueInfo info in expIssueInfos)
                {
                    bool isShowTelPhone = false;
                    // This uses the same filter as the check above, so only issues of this waybill
                    // that are not GY9999 produce blocks.
                    if (info.WaybillNo != jobNo || info.IssueType == "GY9999")
                    {
                        continue;
                    }
                    stb.Append(texthead);
                    // When the flag is "1", the readable IssueTypeName is shown; otherwise the raw
                    // IssueType code is shown.
                    if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                    {
                        stb.Append(factHead + info.IssueTypeName + texthead2);
                    }
                    else
                    {
                        stb.Append(factHead + info.IssueType + texthead2);
                    }
                    // IssueDesc passes through SecurityElement.Escape, so XML special characters
                    // in the description become entities.
                    stb.Append(" tip='" + SecurityElement.Escape(info.IssueDesc) + texthead2);
                    stb.Append("<br />");
                    string strMobile = string.Empty;

                    #region 问题件的电话权限(必须在本级部中)

                    // With no phone numbers, only '>' is written. Visibility is still computed,
                    // because it also decides whether the media tip is emitted further down.
                    if (string.IsNullOrEmpty(info.Mobile) && string.IsNullOrEmpty(info.Mobile2) &&
                         string.IsNullOrEmpty(info.Mobile3) && string.IsNullOrEmpty(info.Mobile4))
                    {
                        stb.Append(texthead2);
                        // Phones are visible when the user's station code equals the issue's org
                        // or receiving org, or when CheckIsLocalStation accepts either code.
                        if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode == info.OrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(info.OrgCode) ||
                            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode == info.RecOrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(info.RecOrgCode))
                        {
                            isShowTelPhone = true;
                        }
                        else
                        {
                            //如果是总部门中可以直接判断当前部门是否在上级部
                            if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.SUB_DEPARTMENT
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.DEPARTMENT)
                            {
                                // For department users, BranchStationCode is resolved once: the
                                // parent org id of the user's station, then that org's INNER_CODE
                                // column. The result is kept for later issues and later calls.
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentOrgId = OrgDataService.FindParentOrgIdByCode(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode);
                                    DataRowView dr = OrgDataService.FindOrgById(parentOrgId);
                                    BranchStationCode = dr["INNER_CODE"] as string;
                                }
                                // A department user sees phones only when its parent branch is the
                                // issue's org or receiving org.
                                if (BranchStationCode == info.OrgCode ||
                                        BranchStationCode == info.RecOrgCode)
                                {
                                    isShowTelPhone = true;
                                }
                            }
                            else if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.BRANCH)
                            {
                                // Branch users reload DownStations for every issue before ShowTel
                                // checks the two org codes against it.
                                DownStations = OrgDataService.FindDownOrg();
                                //如果是部中可以多判断一步，如果是本部中的网点，或者是下级部的网点，此中所有的问题件处理人的号码都是可以看到的
                                if (ShowTel(info.OrgCode, info.RecOrgCode))
                                {
                                    isShowTelPhone = true;
                                }
                            }
                            else if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.HEAD
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.REGION_MANAGE
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.MANAGE_AREA)
                            {
                                // Head, region-manage and manage-area station types always see
                                // phones. Any other type leaves the flag false.
                                isShowTelPhone = true;
                            }
                        }
                    }
                    else
                    {
                        // Non-blank mobiles are collected in order. strMobile joins them with ";"
                        // after each of the first three, so Mobile "A" and Mobile3 "B" give
                        // "A;B;".
                        List<string> mobiles = new List<string>();
                        if (!string.IsNullOrWhiteSpace(info.Mobile))
                        {
                            mobiles.Add(info.Mobile);
                            strMobile = strMobile + info.Mobile + ";";
                        }

                        if (!string.IsNullOrWhiteSpace(info.Mobile2))
                        {
                            mobiles.Add(info.Mobile2);
                            strMobile = strMobile + info.Mobile2 + ";";
                        }

                        if (!string.IsNullOrWhiteSpace(info.Mobile3))
                        {
                            mobiles.Add(info.Mobile3);
                            strMobile = strMobile + info.Mobile3 + ";";
                        }

                        if (!string.IsNullOrWhiteSpace(info.Mobile4))
                        {
                            mobiles.Add(info.Mobile4);
                            strMobile += info.Mobile4;
                        }
                        if (mobiles.Count > 0)
                        {
                            // Only the first phone list stored for an issue Id is kept. A later
                            // call with the same Id does not replace it.
                            if (!dictMobileList.ContainsKey(info.Id))
                            {
                                dictMobileList.Add(info.Id, mobiles);
                            }
                        }

                        if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode == info.OrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(info.OrgCode) ||
                            NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode == info.RecOrgCode ||
                            new IssueProccessBiz().CheckIsLocalStation(info.RecOrgCode))
                        {
                            isShowTelPhone = true;
                            // When phones are visible, "=Id,WaybillNo" is written before the
                            // closing '>'. For example, Id 42 on waybill "W1" gives "=42,W1>".
                            // Otherwise only '>' is written, as in the branches below.
                            stb.Append("=" + info.Id + "," + info.WaybillNo + texthead2);
                        }
                        else
                        {
                            //如果是总部门中可以直接判断当前部门是否在上级部
                            if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.SUB_DEPARTMENT
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.DEPARTMENT)
                            {
                                // This repeats the cached parent-branch lookup used for issues
                                // without phones, so both branches share one BranchStationCode.
                                if (string.IsNullOrEmpty(BranchStationCode))
                                {
                                    string parentOrgId = OrgDataService.FindParentOrgIdByCode(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode);
                                    DataRowView dr = OrgDataService.FindOrgById(parentOrgId);
                                    BranchStationCode = dr["INNER_CODE"] as string;
                                }
                                if (BranchStationCode == info.OrgCode ||
                                        BranchStationCode == info.RecOrgCode)
                                {
                                    isShowTelPhone = true;
                                    stb.Append("=" + info.Id + "," + info.WaybillNo + texthead2);
                                }
                                else
                                {
                                    stb.Append(texthead2);
                                }
                            }
                            else if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.BRANCH)
                            {
                                DownStations = OrgDataService.FindDownOrg();
                                //如果是部中可以多判断一步，如果是本部中的网点，或者是下级部的网点，此中所有的问题件处理人的号码都是可以看到的
                                if (ShowTel(info.OrgCode, info.RecOrgCode))
                                {
                                    isShowTelPhone = true;
                                    stb.Append("=" + info.Id + "," + info.WaybillNo + texthead2);
                                }
                                else
                                {
                                    isShowTelPhone = false;
                                    stb.Append(texthead2);
                                }
                            }
                            else if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.HEAD
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.REGION_MANAGE
                                || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.MANAGE_AREA)
                            {
                                isShowTelPhone = true;
                                stb.Append("=" + info.Id + "," + info.WaybillNo + texthead2);
                            }
                            else
                            {
                                stb.Append(texthead2);
                            }
                        }

                    }

                    #endregion
                    // Four bold items follow in a fixed order: account, reply type, remaining deal
                    // time, and create time formatted by UtilityHelper.FormatTime.
                    stb.Append(texthead + " font-weight='bold' factname='" + info.Account + "'>" + texthead2);
                    stb.Append(texthead + " font-weight='bold' factname='" + info.ReplyType + "'>" + texthead2);
                    stb.Append(texthead + " font-weight='bold' factname='" + info.RemainDealTime + "'>" + texthead2);
                    stb.Append(texthead + " font-weight='bold' factname='" + NORRAREL.Framework.Client.CoreManager.UtilityHelper.FormatTime(info.CreateTime) + "'>" + texthead2);

                    // Each org id gets the rendered-issue counter appended, so the same org
                    // appearing in two blocks still has distinct infoId values.
                    string issueOrgID = info.OrgCode + Convert.ToString(count);
                    string recOrgID = info.RecOrgCode + Convert.ToString(count);
                    string sourceOrgID = info.SourceOrgCode + Convert.ToString(count);

                    // The three org items differ in their button value (orgName, recOrgName,
                    // sourceOrgName), which tells the issuing, receiving and source org links
                    // apart.
                    stb.Append(factHead + "orgName' orgcode='" + info.OrgCode + "' infoId='" + issueOrgID + "' button='orgName'>" + info.OrgName + "</item>");
                    stb.Append(texthead + " font-weight='bold' UserCode='" + info.CreateUserCode + "' UserName='" + info.CreateUserName
                        + "'  button='userName'>" + info.CreateUserName + "</item>");
                    // The avatar item carries the waybill as JobID and the creator code as TypeID.
                    // Its factUrl is ShowIMBiz.FullPath("cid") with ".jpg" appended.
                    stb.Append("<item JobID='" + info.WaybillNo + "' TypeID='" + info.CreateUserCode + "' factUrl='" + ShowIMBiz.FullPath("cid") + ".jpg'>&lt;jpg_img&gt;</item>");

                    stb.Append(factHead + "orgName' orgcode='" + info.RecOrgCode + "' infoId='" + recOrgID + "' button='recOrgName'>" + info.RecOrgName + "</item>");
                    stb.Append(factHead + "orgName' orgcode='" + info.SourceOrgCode + "' infoId='" + sourceOrgID + "' button='sourceOrgName'>" + info.SourceOrgName + "</item>");
                    // This uses the same flag test as the type column: the readable StatusName
                    // when the flag is "1", otherwise the raw Status value.
                    if (waybillAllInfo.IsUseExpIssueService == "1" || waybillAllInfo.isFindExpissueInfo == "1")
                    {
                        stb.Append(texthead + " font-weight='bold' faceName='ValueStatusName' tip='null'>" + info.StatusName + "</item>");
                    }
                    else
                    {
                        stb.Append(texthead + " font-weight='bold' faceName='ValueStatus' tip='null'>" + info.Status + "</item>");
                    }
                    var medialist = info.MediaList;

                    stb.Append(texthead);

                    // The media tip "JobID=Id,WaybillNo=Media,null" is written only when the issue
                    // has media and its phones are visible.
                    if ((medialist != null && medialist.Count > 0) && isShowTelPhone)
                    {
                        stb.Append(" tip='JobID=" + info.Id + "," + info.WaybillNo + "=Media,null'>");
                    }
                    stb.Append("tip='null' />");
                    stb.Append(texthead + " font-weight='bold' tip='null' />");

                    var dealist = info.DealList;

                    // Each reply becomes a DealInfo block. The block holds the escaped content,
                    // the creating org, the user name, an avatar, an optional phone item, the
                    // account and the formatted time.
                    if (dealist != null && dealist.Count > 0)
                    {
                        stb.Append("<item color='#0000FF' tip='回复' factname='回复'>&lt;0&gt;</item>");
                        foreach (WaybillIssueDeal deal in dealist)
                        {
                            stb.Append("<item faceName='DealInfo' background='background/gldcbjt1.png' width='300'>");
                            stb.Append("<item tip='" + SecurityElement.Escape(deal.DealContent) + "' font-weight='bold'>" + texthead3);
                            stb.Append("<item orgcode='" + deal.CreateOrgCode + "'>" + deal.CreateOrgName + "</item>");
                            stb.Append(texthead + " font-weight='bold'  factname='" + deal.CreateUserName + "'>" + texthead3);
                            stb.Append("<item JobID='" + info.WaybillNo + "' TypeID='" + deal.CreateUserCode + "' factUrl='" + ShowIMBiz.FullPath("cid") + ".jpg'>&lt;jpg_img&gt;</item>");

                            stb.Append("<item RowStyle>");

                            // A reply without a mobile gets only '>'. Otherwise an item with
                            // DealID and tip "mobile=waybill" is written, for example "138=W1".
                            if (string.IsNullOrEmpty(deal.Mobile))
                            {
                                stb.Append(texthead2);
                            }
                            else
                            {
                                stb.Append("<item DealID='" + deal.IssueId + "' tip='" + deal.Mobile + "=" + info.WaybillNo + "'>" + texthead2);
                            }

                            stb.Append(texthead + " factname='" + deal.Account + "'>" + texthead3);
                            stb.Append("<item factvalue='" + NORRAREL.Framework.Client.CoreManager.UtilityHelper.FormatTime(deal.CreateTime) + "'>" + texthead3);
                            stb.Append("</item>");

                            stb.Append("</item>");
                        }
                    }

                    // The counter advances only after an issue is rendered, because skipped issues
                    // continue before reaching this line.
                    count = count + 1;
                }
                stb.Append("</item>");
                return stb.ToString();
            }
        }

        /// <summary>
        /// Returns plain text when the waybill is missing. It returns a red empty item when
        /// isFindExpuzInfo is "1". It returns a not-found sentence plus a line break when no
        /// exception record matches jobNo. Otherwise it returns the header followed by the record's
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExpuzSearch(JgWaybillAllInfo waybillAllInfo, string jobNo)
        {
            JgExpuzInfo expuzInfo = null;
            StringBuilder stb = new StringBuilder();
            if (waybillAllInfo == null)
            {
                return "运单号" + jobNo + "没有找到相关信息.";
            }
            else if (waybillAllInfo.isFindExpuzInfo == "1")
            {
                stb.Append("<item font-weight='bold' color='#FF0000' tip='null' />");
                stb.Append("<br />");
                return stb.ToString();
            }
            else
            {
                // A null or empty exception list gives the not-found sentence followed by "<br
                // />". The null-waybill case above returns the sentence without the break.
                if (waybillAllInfo == null || waybillAllInfo.ExpuzInfos == null || waybillAllInfo.ExpuzInfos.Count == 0)
                {
                    stb.Append("运单号" + jobNo + "没有找到相关信息.");
                    stb.Append("<br />");
                    return stb.ToString();
                }
                // There is no break, so if several exception records share jobNo, the last one is
                // rendered.
                foreach (JgExpuzInfo info in waybillAllInfo.ExpuzInfos)
                {
                    if (info.WaybillNo == jobNo)
                    {
                        expuzInfo = info;
                    }
                }
                if (expuzInfo == null)
                {
                    stb.Append("运单号" + jobNo + "没有找到相关信息.");
                    stb.Append("<br />");
                    return stb.ToString();
                }

                string texthead = "<item ";
                string texthead2 = ">";
                string texthead3 = "</item>";
                // The header comes from GetExpuzHead(jobNo, expuzInfo, false), followed by a line
                // break.
                stb.Append(GetExpuzHead(jobNo, expuzInfo, false));
                stb.Append("<br />");
                stb.Append(texthead);
                // The waybill number is written first. For records whose VenderCode equals the
                // name TransferTypeEnum.IC000021, the exchange waybill number follows it.
                stb.Append(texthead + " factname='" + expuzInfo.WaybillNo + texthead2);

                //电商的第二个运单号
                if (expuzInfo.VenderCode == TransferTypeEnum.IC000021.ToString())
                    stb.Append(texthead + " factname='" + expuzInfo.ExchWaybillNo + texthead2);


                // Source org, destination branch, report time, reporter and claim phone follow in
                // fixed order. Of these, only Reporter passes through SecurityElement.Escape.
                stb.Append(texthead + " factname='" + expuzInfo.SourceOrgName + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.DestBranchName + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.ReportTime + texthead2);
                stb.Append(texthead + " factname='" + SecurityElement.Escape(expuzInfo.Reporter) + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.ClaimTel + texthead2);

                // The creator item holds the user code as factname and the name as factvalue. It
                // wraps a name item and an avatar item built like the issue avatars.
                stb.Append(texthead + " factname='" + expuzInfo.CreateUserCode + "' factvalue='" + expuzInfo.CreateUserName + "'>");
                stb.Append("<item  factname='" + expuzInfo.CreateUserName + "'>" + "</item>");
                //修复id=700180员工开单时展示本人头像2017.7.5
                stb.Append("<item JobID='" + expuzInfo.WaybillNo + "' TypeID='" + expuzInfo.CreateUserCode + "' factUrl='" + ShowIMBiz.FullPath("cid") + ".jpg'>&lt;jpg_img&gt;</item>");

                // Vendor, amount, weight, status and escaped content end the field list, and the
                // closing item completes the markup.
                stb.Append(texthead + " factname='" + expuzInfo.VenderName + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.DestAmt + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.DestWeight + texthead2);
                stb.Append(texthead + " factname='" + expuzInfo.StatusName + texthead2);
                stb.Append(texthead + " factname='" + SecurityElement.Escape(expuzInfo.DestContent) + texthead2);

                stb.Append(texthead + "color='black'>");
                stb.Append(texthead3);
                return stb.ToString();
            }

        }
    }
}
