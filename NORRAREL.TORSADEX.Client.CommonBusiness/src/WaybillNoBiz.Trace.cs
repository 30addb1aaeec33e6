/*
 * Builds HTML fragments for a waybill trace popup. One method returns a fixed "cannot query"
 * panel. The other renders every trace entry whose WaybillNo equals the requested job number into
 * alternating-colour cells. Both wrap their content in a hidden, absolutely positioned div whose
 * id is "Job" plus the job number, and the change and returnT handlers pass that same id back to
 * page script. Text placed in markup goes through EncodeHtmlText, and values placed inside quoted
 * script arguments go through EncodeScriptString. The trace method also rewrites OtherInfo on the
 * entries it renders, so callers see those changes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C5.CRM.Client.Common;
using C5.CRM.Client.Config;
using C5.CRM.Client.Service;
using C5.CRM.Service.Contract.Model;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 描    述： 异常运单查询
    /// </summary>
    public partial class WaybillNoBiz
    {
        #region 异常运单查询
        /// <summary>
        /// 异常运单查询
        /// </summary>
        public string ExceptWaybillTraceQuery(string jobNo)
        {
            //标签
            StringBuilder tagString = new StringBuilder();

            // Any exception while building is logged, and the markup built up to that point is
            // returned, so callers always get a string rather than an exception.
            try
            {
                tagString.Append("<div  style=\"POSITION: absolute; VISIBILITY: hidden\" id=\"Job" + EncodeHtmlText(jobNo) +
                                     "\" onmouseup=\"change('Job" + EncodeScriptString(jobNo) + "')\">");
                tagString.Append(
                    "<div style =\"WIDTH: 100%;BACKGROUND-COLOR: #FFFFFF;border:1px solid rgb(0,32,95)\">");
                tagString.Append("<table border=0 width =\"100%\" style=\"VISIBILITY: visible;\" onclick=\"submitTJob('" +
                                 EncodeScriptString(jobNo) + "')\">");
                // The single visible row shows the cannot-query text. Its right cell calls returnT
                // with the same Job id as the outer div.
                tagString.Append("<tr height=18 ><td  align=\"left\">&nbsp;&nbsp;&nbsp;&nbsp;无法查询");
                tagString.Append(
                    "&nbsp;&nbsp;&nbsp;&nbsp;</td><td  align=\"right\"  onclick=\"returnT('Job" + EncodeScriptString(jobNo) +
                    "')\">B&nbsp;</td></tr>");

                tagString.Append("</table>");
                tagString.Append("</div>");
                tagString.Append("</div>");

                // A hidden input with id t_Job plus the job number carries the same status text,
                // so script can read it from the page.
                tagString.Append("<input type=\"hidden\" id=\"t_Job" + EncodeHtmlText(jobNo) + "\" value='无法查询' />");
            }
            catch (Exception ex)
            {
                Logger.Write("WaybillNo：ExceptWaybillTraceQuery：程序出错：" + ex.Message);
            }

            return tagString.ToString();
        }
        #endregion

        /// <summary>
        /// Converts any value to text with Convert.ToString, so a null reference becomes an empty
        /// string before HTML encoding. Nullable values such as OpTime on trace entries are passed
        /// through here as well.
        /// </summary>
        private static string EncodeHtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }

        private static string EncodeScriptString(string value)
        {
            StringBuilder encoded = new StringBuilder();
            foreach (char c in value ?? string.Empty)
            {
                // The explicit ASCII ranges are what keep the output limited to [A-Za-z0-9] and
                // escapes; char.IsLetterOrDigit would also let non-ASCII letters through
                // unescaped.
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
                    encoded.Append(c);
                else
                    encoded.Append("\\u").Append(((int)c).ToString("x4"));
            }
            return encoded.ToString();
        }

        /// <summary>
        /// 运单跟踪查询
        /// </summary>
        public string WaybillTraceQuery(JgWaybillAllInfo waybillAllInfo, string jobNo,string deliveryEmpName,string deliveryEmpCode)
        {
            // Names of sites that have already received a locate button. The list is shared by the
            // operating, previous and next site rows of all entries, so each distinct name gets
            // one button per call.
            List<string> list = new List<string>();

            //标签
            StringBuilder tagString = new StringBuilder();
            tagString.Append("<div  style=\"POSITION: absolute; VISIBILITY: hidden\" id=\"Job" + EncodeHtmlText(jobNo) +
                             "\" onmouseup=\"change('Job" + EncodeScriptString(jobNo) + "')\">");
            tagString.Append(
                "<div style =\"WIDTH: 100%;BACKGROUND-COLOR: #FFFFFF;border:1px solid rgb(0,32,95)\">");
            // The submitTJob argument is whatever IsEffective and GetClearanFlag return,
            // concatenated and inserted as returned.
            tagString.Append("<table border=0 width =\"100%\" onclick=\"submitTJob('" +
                             IsEffective(waybillAllInfo, jobNo) + GetClearanFlag(waybillAllInfo, jobNo) +
                             "')\">");

            // Header row and a thin grey separator; these are emitted even when no entry matches.
            tagString.Append(
                "<tr height=18  valign=\"top\"  ><td  align=\"left\">&nbsp;&nbsp;&nbsp;&nbsp; <B>停止自动查询</B>  &nbsp;&nbsp;&nbsp;&nbsp;  </td><td  align=\"right\">B&nbsp;</td></tr>");
            tagString.Append(
                "<tr align=left >  <td height = '5' align=left colspan = '2'><div style = 'width:100%;height:3px;line-height:5px;background-color:#F2F0F5'></div> </td>  </tr>");
            string newLine = "</br>";//换行
            // Position in WaybillTraceQueryInfos of the last entry that matched jobNo. It stays -1
            // when nothing matched, which turns off the stale-data check below.
            int lastQueryIndex = -1;//最后一条匹配运单的查询信息下标
            // A null or empty trace list skips the whole entry table, leaving only the header
            // rows. A null waybillAllInfo throws here, outside any try block.
            if (waybillAllInfo.WaybillTraceQueryInfos != null && waybillAllInfo.WaybillTraceQueryInfos.Count > 0)
            {
                tagString.Append(
                    "<tr align=left >  <td align=left colspan = '2'> <table cellspacing='0' cellpadding='0' align='left' style='border-collapse:collapse;'  width='100%'>");
                // Counts rendered (matched) entries only.
                int r = 0;//行号，用于区分奇偶行
                // Incremented for every entry before the filter below, so it equals the current
                // entry's index in the collection. Starting at -1 makes the first entry index 0.
                int waybillTraceQueryLength = -1;//运单查询信息集合下标
                tagString.Append("<tr>");
                foreach (var waybillTraceQueryInfo in waybillAllInfo.WaybillTraceQueryInfos)
                { waybillTraceQueryLength++;
                    // Entries for other waybills are skipped by ordinal string comparison. A null
                    // WaybillNo never matches a non-null jobNo.
                    if(waybillTraceQueryInfo.WaybillNo!=jobNo)continue;
                    // Even-numbered matched entries get a white cell and odd ones light blue, so
                    // the colours alternate over rendered entries, not over the whole list.
                    if (r % 2 == 0)
                    {
                        tagString.Append(
                            "<td style='padding-left:0cm;padding-right:0cm; padding-top:0.7mm;width:500px;background-color:#fff;' >");
                    }
                    else
                    {
                        tagString.Append(
                            "<td style='padding-left:0cm;padding-right:0cm; padding-top:0.7mm;width:500px;background-color:#DBEAF7' >");
                    }

                    // Each site code has the matched-entry count appended, forming a second
                    // getOperateSiteInfo argument that changes from entry to entry. Example: code
                    // A100 on the third matched entry (r = 2) gives A1002.
                    string opOrgCode = waybillTraceQueryInfo.OpOrgCode + Convert.ToString(r);
                    string PreOrgCode = waybillTraceQueryInfo.PreviousOrgCode + Convert.ToString(r);
                    string NextOrgCode = waybillTraceQueryInfo.NextOrgCode + Convert.ToString(r);
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OpTime) + newLine);

                    //当前操作站点信息
                    tagString.Append(
                        "<tr class=\"opInfo\"  onclick=\"getOperateSiteInfo('" + EncodeScriptString(waybillTraceQueryInfo.OpOrgCode) + "', '" +
                        EncodeScriptString(opOrgCode) + "')\">");
                    tagString.Append("<td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.OpOrgName) + "</td>");
                    tagString.Append("</tr>");
                    // A non-empty site name gets a locate button the first time it appears in this
                    // call. Repeated names add nothing, and an empty name adds only a line break.
                    if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OpOrgName))
                    {
                        if (!list.Contains(waybillTraceQueryInfo.OpOrgName))
                        {
                            list.Add(waybillTraceQueryInfo.OpOrgName);
                            // createImg receives the script-escaped site code and the result of
                            // ShowIMBiz.FullPath("/") inserted as returned.
                            tagString.Append("<tr class=\"opInfo\"> <td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) + "&nbsp;&nbsp;&nbsp;&nbsp;<input  onmousedown=\"createImg('" + EncodeScriptString(waybillTraceQueryInfo.OpOrgCode) + "','" + ShowIMBiz.FullPath("/") + "')\" type=\"button\" value=\"站点定位\"></td> </tr>" + newLine);
                        }
                    }
                    else
                    {
                        tagString.Append(newLine);
                    }
                    tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OpName) + newLine);
                    // The previous and next sites follow the same pattern as the operating site
                    // and share the same list of names, so a site seen in any earlier role gets no
                    // second button.
                    tagString.Append(
                        "<tr class=\"opInfo\"  onclick=\"getOperateSiteInfo('" + EncodeScriptString(waybillTraceQueryInfo.PreviousOrgCode) + "', '" +
                        EncodeScriptString(PreOrgCode) + "')\">");
                    tagString.Append("<td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.PreviousOrgName) + "</td>");
                    tagString.Append("</tr>");
                    if (!string.IsNullOrEmpty(waybillTraceQueryInfo.PreviousOrgName))
                    {
                        if (!list.Contains(waybillTraceQueryInfo.PreviousOrgName))
                        {
                            list.Add(waybillTraceQueryInfo.PreviousOrgName);
                            tagString.Append("<tr class=\"opInfo\"> <td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) + "&nbsp;&nbsp;&nbsp;&nbsp;<input  onmousedown=\"createImg('" + EncodeScriptString(waybillTraceQueryInfo.PreviousOrgCode) + "','" + ShowIMBiz.FullPath("/") + "')\" type=\"button\" value=\"站点定位\"></td> </tr>" + newLine);
                        }
                    }
                    else
                    {
                        tagString.Append(newLine);
                    }
                    tagString.Append(
                        "<tr class=\"opInfo\"  onclick=\"getOperateSiteInfo('" + EncodeScriptString(waybillTraceQueryInfo.NextOrgCode) + "', '" +
                        EncodeScriptString(NextOrgCode) + "')\">");
                    tagString.Append("<td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.NextOrgName) + "</td>");
                    tagString.Append("</tr>");
                    if (!string.IsNullOrEmpty(waybillTraceQueryInfo.NextOrgName))
                    {
                        if (!list.Contains(waybillTraceQueryInfo.NextOrgName))
                        {
                            list.Add(waybillTraceQueryInfo.NextOrgName);
                            tagString.Append("<tr class=\"opInfo\"> <td  align=\"left\" >" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) + "&nbsp;&nbsp;&nbsp;&nbsp;<input  onmousedown=\"createImg('" + EncodeScriptString(waybillTraceQueryInfo.NextOrgCode) + "','" + ShowIMBiz.FullPath("/") + "')\" type=\"button\" value=\"站点定位\"></td> </tr>" + newLine);
                        }
                    }
                    else
                    {
                        tagString.Append(newLine);
                    }
                    // Link to the detailed trace page for this waybill, opened in a new window.
                    // The waybill number is HTML-encoded into the query string.
                    tagString.Append(
                        "<tr class=\"opOperate\"><td><a href='/Home/WaybillTrace?sn=" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) + "&v=1' target=\"_blank\" title='" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) + "'>更多详细追踪</a></td></tr>" + newLine);
                    // Users whose station type is HEAD, MANAGE_AREA or REGION_MANAGE see the
                    // operator code as well as the name. All other users see only the operator
                    // name.
                    if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.HEAD
                        || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.MANAGE_AREA
                        || NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationType == C5.Common.StationType.REGION_MANAGE)
                    {
                        tagString.Append(
                            "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OpEmpCode) + "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(waybillTraceQueryInfo.OpEmpName) +
                            "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(waybillTraceQueryInfo.OpEmpName) +
                            "&nbsp;&nbsp;&nbsp;&nbsp<hr></td ></tr>" + newLine);
                    }
                    else
                    {
                        tagString.Append(
                            "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OpEmpName) + newLine);
                    }
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.IoType) + newLine);
                     #region"根据serviceCode获取特殊操作人和操作内容"
                     // When OpCode parses as an integer, codes 310 and 311 (collection) and 710
                     // (delivery) set OtherInfo to a label plus EmpName, and codes 740 and 745
                     // (signing) set it to the signing label plus RevName. This writes to the
                     // caller's entry object. Any other code, or a non-numeric one, leaves
                     // OtherInfo as received.
                     if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OpCode))
                     {
                         if (NORRAREL.Framework.Client.CoreManager.UtilityHelper.IsInt(waybillTraceQueryInfo.OpCode))
                         {
                             switch (Convert.ToInt32(waybillTraceQueryInfo.OpCode))
                             {
                                     //JOBBING	揽件扫描

                                 case 311:
                                     waybillTraceQueryInfo.OtherInfo = "揽件：" + waybillTraceQueryInfo.EmpName; break;
                                     //揽件发送
                                 case 310:
                                     waybillTraceQueryInfo.OtherInfo = "揽件：" + waybillTraceQueryInfo.EmpName; break;

                                     //派件扫描

                                 case 710:
                                     waybillTraceQueryInfo.OtherInfo = "派件：" + waybillTraceQueryInfo.EmpName; break;

                                     //代收签收/ 签收

                                 case 745:
                                     waybillTraceQueryInfo.OtherInfo = "签收：" + waybillTraceQueryInfo.RevName; break;
                                 case 740:
                                          waybillTraceQueryInfo.OtherInfo = "签收：" + waybillTraceQueryInfo.RevName; break;
                             }
                         }
                     } 
                     #endregion
                     // The delivery-employee layout is used only for a signing entry whose
                     // OrderInfo mentions the non-empty deliveryEmpName. It shows deliveryEmpCode
                     // and the name beside the markup returned by GetImageString and GetOSSImage.
                     if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OtherInfo) && waybillTraceQueryInfo.OtherInfo.Contains("签收")
                         && !string.IsNullOrEmpty(deliveryEmpName) && !string.IsNullOrEmpty(waybillTraceQueryInfo.OrderInfo)
                         && waybillTraceQueryInfo.OrderInfo.Contains(deliveryEmpName))
                     {
                               if (waybillTraceQueryInfo.OtherInfo.Contains("签收") || waybillTraceQueryInfo.OtherInfo.Contains("代收签收"))
                               {
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OtherInfo) +
                                                    "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(deliveryEmpCode) + " " + EncodeHtmlText(deliveryEmpName) + "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(deliveryEmpName) + "&nbsp;&nbsp;&nbsp;&nbsp;" + GetImageString(waybillTraceQueryInfo.OpCode, jobNo,waybillTraceQueryInfo.OpOrgCode) +GetOSSImage(jobNo,waybillAllInfo,waybillTraceQueryInfo));
                                   // In this layout the locate button is keyed by the entry's
                                   // EmpCode rather than a site code.
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) +
                                          "&nbsp;&nbsp;&nbsp;&nbsp;<input  onmousedown=\"createImg('" + EncodeScriptString(waybillTraceQueryInfo.EmpCode) + "','" + ShowIMBiz.FullPath("/") + "')\" type=\"button\" value=\"站点定位\"></td></tr>" + newLine);
                               }
                               else
                               {
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OtherInfo) +
                                                    "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(deliveryEmpCode) + " " + EncodeHtmlText(deliveryEmpName) + "&nbsp;&nbsp;&nbsp;&nbsp;" + EncodeHtmlText(deliveryEmpName) + "&nbsp;&nbsp;&nbsp;&nbsp;" + GetImageString(waybillTraceQueryInfo.OpCode, jobNo,waybillTraceQueryInfo.OpOrgCode) +GetOSSImage(jobNo,waybillAllInfo,waybillTraceQueryInfo) + newLine);
                               }
                     }
                     else
                     {
                           // Otherwise the row shows OrderInfo and DirectOperation followed by the
                           // image markup. An entry whose OtherInfo contains the signing label
                           // also gets a locate button keyed by EmpCode.
                           if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OtherInfo))
                           {
                               if (waybillTraceQueryInfo.OtherInfo.Contains("签收") || waybillTraceQueryInfo.OtherInfo.Contains("代收签收"))
                               {
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OrderInfo) +
                                                    EncodeHtmlText(waybillTraceQueryInfo.DirectOperation) + GetImageString(waybillTraceQueryInfo.OpCode, jobNo,waybillTraceQueryInfo.OpOrgCode) +GetOSSImage(jobNo,waybillAllInfo,waybillTraceQueryInfo));
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.WaybillNo) +
                                         "&nbsp;&nbsp;&nbsp;&nbsp;<input  onmousedown=\"createImg('" + EncodeScriptString(waybillTraceQueryInfo.EmpCode) + "','" + ShowIMBiz.FullPath("/") + "')\" type=\"button\" value=\"站点定位\"></td></tr>" + newLine);
                               }
                               else
                               {
                                   tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OrderInfo) +
                                                 EncodeHtmlText(waybillTraceQueryInfo.DirectOperation) + GetImageString(waybillTraceQueryInfo.OpCode, jobNo,waybillTraceQueryInfo.OpOrgCode) +GetOSSImage(jobNo, waybillAllInfo, waybillTraceQueryInfo) + newLine);
                               }
                           }
                           else
                           {
                               // An entry with no OtherInfo gets the same content, with no locate
                               // button.
                               tagString.Append("<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.OrderInfo) +
                                             EncodeHtmlText(waybillTraceQueryInfo.DirectOperation) + GetImageString(waybillTraceQueryInfo.OpCode, jobNo,waybillTraceQueryInfo.OpOrgCode)+ GetOSSImage(jobNo,waybillAllInfo,waybillTraceQueryInfo) + newLine);
                           }
                     }
                    
                    //集包袋
                    tagString.Append(
                        "<tr class=\"opOperate\"><td title='" + EncodeHtmlText(waybillTraceQueryInfo.ContainerNo) + "'>" + EncodeHtmlText(waybillTraceQueryInfo.ContainerNo) + "</td></tr>");
                    // The 查包 parcel link is offered only on the last entry in a run for this
                    // waybill: either the final entry of the collection, or one followed by an
                    // entry for another waybill. Example: for entries [J1, J1, J2] and jobNo J1,
                    // index 0 is followed by J1 and gets no link, while index 1 is followed by J2
                    // and qualifies.
                    if (waybillTraceQueryLength >= waybillAllInfo.WaybillTraceQueryInfos.Count - 1)
                    {
                        //标记集包信息
                        if (!string.IsNullOrEmpty(waybillTraceQueryInfo.ContainerNo) && waybillTraceQueryInfo.ContainerNo.Contains("集包信息"))
                        {
                            if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OpOrgName))
                            {
                                if (waybillTraceQueryInfo.OpOrgName.Contains("转运中心") ||
                                    waybillTraceQueryInfo.OpOrgName.Contains("转运部") ||
                                    waybillTraceQueryInfo.OpOrgName.Contains("发件城市") ||
                                    waybillTraceQueryInfo.OpOrgName.Contains("发件网点") ||
                                    waybillTraceQueryInfo.OpOrgName.Contains("区域中转站"))
                                    tagString.Append("<tr class=\"opOperate\"><td><a href='/home/WaybillParcel?sn=" +
                                                     EncodeHtmlText(jobNo) + "&v=1&cn=" + EncodeHtmlText(waybillTraceQueryInfo.ContainerNo) +
                                                     "' target=\"_blank\">查包</a></td></tr>");
                            }
                        }
                    }
                    else
                    {
                        // This branch runs only when the index is below Count - 1, so reading
                        // index + 1 stays in range.
                        if (waybillAllInfo.WaybillTraceQueryInfos[waybillTraceQueryLength].WaybillNo != waybillAllInfo.WaybillTraceQueryInfos[waybillTraceQueryLength + 1].WaybillNo)
                        {
                            //标记集包信息
                            if (!string.IsNullOrEmpty(waybillTraceQueryInfo.ContainerNo) && waybillTraceQueryInfo.ContainerNo.Contains("集包信息"))
                            {
                                if (!string.IsNullOrEmpty(waybillTraceQueryInfo.OpOrgName))
                                {
                                    if (waybillTraceQueryInfo.OpOrgName.Contains("转运中心") ||
                                        waybillTraceQueryInfo.OpOrgName.Contains("转运部") ||
                                        waybillTraceQueryInfo.OpOrgName.Contains("发件城市") ||
                                        waybillTraceQueryInfo.OpOrgName.Contains("发件网点") ||
                                        waybillTraceQueryInfo.OpOrgName.Contains("区域中转站"))
                                        tagString.Append("<tr class=\"opOperate\"><td><a href='/home/WaybillParcel?sn=" +
                                                         EncodeHtmlText(jobNo) + "&v=1&cn=" + EncodeHtmlText(waybillTraceQueryInfo.ContainerNo) +
                                                         "' target=\"_blank\">查包</a></td></tr>");
                                }
                            }
                        }
                    }
                    // Remaining fields are upload time, effectiveness type, frequency number and
                    // weight, each HTML-encoded.
                    tagString.Append(newLine);
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.UpLoadTime) + newLine);
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.EffectiveTypeName) + newLine);
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.FrequencyNo) + newLine);
                    tagString.Append(
                        "<tr class=\"opOperate\"><td>" + EncodeHtmlText(waybillTraceQueryInfo.Weight) + newLine);
                    tagString.Append("</td>");
                    // r advances only for rendered entries. It drives both the colour alternation
                    // and the suffix added to site codes.
                    r++;
                    // IndexOf returns the first position whose element equals this entry. The
                    // recorded value is read by the stale-data check after the loop.
                    lastQueryIndex = waybillAllInfo.WaybillTraceQueryInfos.IndexOf(waybillTraceQueryInfo);
                }
                tagString.Append("</tr>"); 
              
                tagString.Append("</td></tr></table></td></tr>");
                
            }
            //过期数据            
            if (NORRAREL.Framework.Client.CoreManager.ChooseSystem.SystemName != NORRAREL.Framework.Client.CoreManager.ChooseSystem.C5System)
            {
                // Errors in this block are logged, and the markup built so far is still returned.
                // Exceptions thrown in the loop above are not caught here and reach the caller.
                try
                {
                    if (waybillAllInfo.WaybillTraceQueryInfos != null && waybillAllInfo.WaybillTraceQueryInfos.Count > 0)
                    {
                        // Needs a matched entry with a recorded OpTime. Entries without one never
                        // get the notice.
                        if (lastQueryIndex >= 0 && waybillAllInfo.WaybillTraceQueryInfos[lastQueryIndex].OpTime.HasValue)
                        {
                            DateTime opTime = Convert.ToDateTime(waybillAllInfo.WaybillTraceQueryInfos[lastQueryIndex].OpTime);
                            // An entry at least two days older than the system time counts as
                            // stale. With the clock at noon, an operation at noon two days earlier
                            // is flagged, while one a minute later is not.
                            if (Convert.ToDateTime(CoreTime.GetSystemTime).AddDays(-2) >= opTime)
                            {
                                string _OpCode = waybillAllInfo.WaybillTraceQueryInfos[lastQueryIndex].OpCode;
                                if (!string.IsNullOrEmpty(_OpCode) && NORRAREL.Framework.Client.CoreManager.UtilityHelper.IsInt(_OpCode))
                                {
                                    // Signed entries (codes 740 and 745, the signing codes in the
                                    // switch above) are never flagged. A missing or non-numeric
                                    // OpCode also skips the notice.
                                    if (Convert.ToInt32(_OpCode) != 740 && Convert.ToInt32(_OpCode) != 745)
                                    {
                                        tagString.Append("<tr class=\"opOperate\"><td></hr></td></tr>");
                                        // The notice is the job number followed by fixed text
                                        // marking the entry as historical data entered late.
                                        tagString.Append("<tr class=\"opInfo\"> <td  align=\"left\" >" + EncodeHtmlText(jobNo) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;这是一条过期录入的历史数据&nbsp;&nbsp;&nbsp;&nbsp;</td> </tr>");
                                        tagString.Append(newLine);
                                    }
                                    
                                }
                            }
                        }
                    }



                }
                catch (Exception ex)
                {

                    Logger.Write("WaybillNo：WaybillTraceQuery：程序出错：" + ex.Message);
                }
            }

            // Returns the accumulated markup. The header and table rows are returned even when no
            // entry matched jobNo.
            return tagString.ToString();
        }
        
       
    }
}
