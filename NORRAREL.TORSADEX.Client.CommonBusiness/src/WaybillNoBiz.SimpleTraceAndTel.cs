/*
 * Builds HTML fragments, clipboard text and phone-number displays for a waybill trace screen, with
 * results fetched through service helpers. SimpleWaybillTraceQuery renders the trace records that
 * match a job number. When the system is not C5, it can add an empty phone-fetch area after the
 * table. GetAddProblemBatchTel turns an "id|waybillNo" key into the phone list held in
 * dictMobileList and calls the service, which may answer with statuses that lead to message boxes,
 * an SMS request and the FrmVerification dialog. It hands back a CopyMobileId, which
 * CopyTelContent and CopyOneTelContent send with their own copy requests before putting numbers on
 * the clipboard. FindStationName keeps looked-up names in the stationList field, so each code is
 * fetched only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C5.CRM.Service.Contract.Model;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Text;
using C5.Mdm.Client.Service;
using NORRAREL.SecurityCenter.Core;
using System.Linq;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using Aspose.Cells;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        #region 方法

        /// <summary>
        /// 单号追踪普通查询出来的界面值
        /// </summary>
        /// <param name="waybillAllInfo"></param>
        /// <param name="jobNo"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SimpleWaybillTraceQuery(JgWaybillAllInfo waybillAllInfo, string jobNo, string deliveryEmpName, string deliveryEmpCode)
        {
            // The result has three parts: a red heading with the job number and courier name, a
            // title bar, and a table with one row for each trace record whose WaybillNo equals
            // jobNo. An optional phone-fetch block can follow the table. waybillAllInfo itself is
            // read without a null check, so callers must pass an object.
            System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
            sbHtml.Append("<div style=\"color:red; font-size: 18px; text-align:center;\">该运单号：" + EncodeHtmlText(jobNo) + "快递员“" + EncodeHtmlText(deliveryEmpName) + "”" + IsEffective(waybillAllInfo, jobNo) + GetClearanFlag(waybillAllInfo, jobNo) + "</div>");
            sbHtml.Append("<div style=\"height:36px; line-height:37px; background:url(style/skin/ecitic/Images/torsadex_head_bg.gif); text-indent:6px; font-weight:bold; color:#32a4ea\">单号追踪</div>");

            String breakLine = "<br />";


            // Holds the list index of the last record that matched jobNo. It stays -1 when no
            // record matched, and that keeps the phone-fetch block from being written later.
            int opQueryCount = -1;
            // A null or empty trace list produces no table at all, so only the heading and title
            // bar are returned, plus nothing else because opQueryCount stays -1.
            if (waybillAllInfo.WaybillTraceQueryInfos != null && waybillAllInfo.WaybillTraceQueryInfos.Count > 0)
            {
                sbHtml.Append("<div id=\"traceQueryDiv\" style=\"width:600px;height:auto;max-height:300px;overflow:auto;border:1px solid #096ed4;border-bottom:0px;border-top:0px\">");


                int rowIndex = 0;

                sbHtml.Append(" <table width=\"100%\" border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\">");

                #region 对每一个结点进行处理

                // Records are visited in list order, so the list order decides which matching
                // record ends up counted as the latest operation.
                foreach (JgServiceTraceResponceInfo xmlnode in waybillAllInfo.WaybillTraceQueryInfos)
                {
                    //如果查询的单号和传过来的单号不同
                    if (xmlnode.WaybillNo != jobNo)
                        continue;

                    // rowIndex counts only the rows actually written, not skipped records. The
                    // striping follows the displayed rows: rows 0, 2 and 4 are plain, and rows 1
                    // and 3 get the bgColor class.
                    if (rowIndex % 2 == 0)
                    {
                        sbHtml.Append("<tr>");
                    }
                    else
                    {
                        sbHtml.Append("<tr class=\"bgColor\">");
                    }

                    //追加编码
                    string textOpOrgCode = xmlnode.OpOrgCode + Convert.ToString(rowIndex);
                    // Each org code gets the current rowIndex appended as text; for example,
                    // OpOrgCode "A01" on row 2 becomes "A012", and that value is shown after the
                    // slash next to the plain code.
                    string textPreviousOrgCode = xmlnode.PreviousOrgCode + Convert.ToString(rowIndex);
                    string textNextOrgCode = xmlnode.NextOrgCode + Convert.ToString(rowIndex);

                    // Columns are written in this order: operation time, operating org with its
                    // operator, previous org, next org, details, and weight. OpTime is parsed with
                    // Convert.ToDateTime; a null value becomes DateTime.MinValue, and text that
                    // cannot be parsed throws a FormatException, which leaves this method because
                    // the loop is outside any try.
                    sbHtml.Append(
                        "<td width=\"150\" height=\"25\" style=\"padding-left:5px\">" + Convert.ToDateTime(xmlnode.OpTime).ToString("yyyy-MM-dd HH:mm:ss") + breakLine);

                    sbHtml.Append("<td width=\"150\" height=\"25\" style=\"padding-left:5px\">" + EncodeHtmlText(xmlnode.OpOrgCode) + "/" + EncodeHtmlText(textOpOrgCode) + "<br />" + EncodeHtmlText(xmlnode.OpOrgName) + "<br>");
                    sbHtml.Append(breakLine);
                    sbHtml.Append("操作员:" + EncodeHtmlText(xmlnode.OpName) + breakLine);

                    sbHtml.Append("<td width=\"150\" style=\"padding-left:5px\">" + EncodeHtmlText(xmlnode.PreviousOrgCode) + "/" + EncodeHtmlText(textPreviousOrgCode) + "<br />" + EncodeHtmlText(xmlnode.PreviousOrgName) + "<br>");
                    sbHtml.Append(breakLine);
                    sbHtml.Append("<td width=\"150\" style=\"padding-left:5px\">" + EncodeHtmlText(xmlnode.NextOrgCode) + "/" + EncodeHtmlText(textNextOrgCode) + "<br />" + EncodeHtmlText(xmlnode.NextOrgName) + "<br>");
                    sbHtml.Append(breakLine);

                    sbHtml.Append("<div style=\"margin-left:10px;  margin-top:10px;\">操作员：" + EncodeHtmlText(xmlnode.OpEmpCode) + ",姓名" + EncodeHtmlText(xmlnode.OpEmpName) + "</div><div>投递电话:<span style=\"color:#ff44dcd;\">" + EncodeHtmlText(xmlnode.OpEmpName) + "</span></div>" + breakLine);

                    // For a numeric OpCode, codes 310 and 311 (refusal), 710 (deletion) and 740
                    // and 745 (original collecting employee) overwrite OtherInfo on the record
                    // itself. The change therefore stays in waybillAllInfo after this call, while
                    // other codes keep their existing OtherInfo.
                    if (!string.IsNullOrEmpty(xmlnode.OpCode))
                    {
                        if (UtilityHelper.IsInt(xmlnode.OpCode))
                        {
                            switch (Convert.ToInt32(xmlnode.OpCode))
                            {

                                case 311:
                                    xmlnode.OtherInfo = "拒绝原因：" + xmlnode.EmpName;
                                    break;
                                case 310:
                                    xmlnode.OtherInfo = "拒绝原因：" + xmlnode.EmpName;
                                    break;
                                case 710:
                                    xmlnode.OtherInfo = "删除原因：" + xmlnode.EmpName;
                                    break;
                                case 745:
                                    xmlnode.OtherInfo = "原收件员工:" + xmlnode.RevName;
                                    break;
                                case 740:
                                    xmlnode.OtherInfo = "原收件员工:" + xmlnode.RevName;
                                    break;
                            }
                        }
                    }


                    // The delivery-employee block is written only when four conditions all hold:
                    // OtherInfo contains the region marker text, deliveryEmpName is not empty,
                    // OrderInfo is present, and OrderInfo contains that name. When they do, the
                    // caller's deliveryEmpCode and deliveryEmpName are shown.
                    if (!string.IsNullOrEmpty(xmlnode.OtherInfo) && xmlnode.OtherInfo.Contains("行政区省/市") && deliveryEmpName != string.Empty && !string.IsNullOrEmpty(xmlnode.OrderInfo) && xmlnode.OrderInfo.Contains(deliveryEmpName))
                    {
                        sbHtml.Append("<td style=\" padding-left:5px\">" + EncodeHtmlText(xmlnode.OtherInfo));
                        sbHtml.Append("<div>派件员工：" + EncodeHtmlText(deliveryEmpCode) + ",姓名" + EncodeHtmlText(deliveryEmpName) + "</div><div>投递电话:<span style=\"color:#ff44dcd;\">" + EncodeHtmlText(deliveryEmpName) + "</span></div>" + breakLine);
                    }
                    else
                    {
                        // In every other case, the details cell shows OrderInfo followed directly
                        // by DirectOperation, with no separator between them.
                        sbHtml.Append("<td style=\" padding-left:5px\">" + EncodeHtmlText(xmlnode.OrderInfo) + EncodeHtmlText(xmlnode.DirectOperation) + breakLine);
                    }

                    sbHtml.Append("<td style=\" padding-left:5px\">" + EncodeHtmlText(xmlnode.Weight) + breakLine);



                    sbHtml.Append("</tr>");

                    rowIndex++;
                    // Records this record's position in the full list, not its display row. That
                    // position is what the phone-fetch check below reads.
                    opQueryCount = waybillAllInfo.WaybillTraceQueryInfos.IndexOf(xmlnode);
                }
                #endregion
                sbHtml.Append("</table>");
            }

            //如果不是C5系统，则追加完整电话获取区域
            if (ChooseSystem.SystemName != ChooseSystem.C5System)
            {
                // The try covers only the phone-fetch block. A date conversion failure is logged,
                // and the heading and table built so far are still returned.
                try
                {
                    if (waybillAllInfo.WaybillTraceQueryInfos != null && waybillAllInfo.WaybillTraceQueryInfos.Count > 0)
                    {
                        // This looks only at the last matching record; its OpTime must be non-null
                        // for the age check to run.
                        if (opQueryCount >= 0 && waybillAllInfo.WaybillTraceQueryInfos[opQueryCount].OpTime != null)
                        {
                            // The block appears only when this operation is at least two days
                            // older than CoreTime's system time. For example, with system time at
                            // noon, the threshold is noon two days earlier: an operation one hour
                            // before that threshold qualifies, and one from the previous day does
                            // not.
                            DateTime opTiem = Convert.ToDateTime(waybillAllInfo.WaybillTraceQueryInfos[opQueryCount].OpTime);

                            //如果系统时间大于操作过去2天
                            if (Convert.ToDateTime(CoreTime.GetSystemTime).AddDays(-2) >= opTiem)
                            {
                                //获取运单最后一次操作类型
                                string opCode = waybillAllInfo.WaybillTraceQueryInfos[opQueryCount].OpCode;
                                // An empty or non-numeric OpCode skips the block, as do codes 740
                                // and 745.
                                if (!string.IsNullOrEmpty(opCode) && UtilityHelper.IsInt(opCode))
                                {
                                    //如果运单操作类型不是740：揽件扫描；745：调件扫描

                                    if (Convert.ToInt32(opCode) != 740 && Convert.ToInt32(opCode) != 745)
                                    {
                                        // Writes a labelled area with an empty onekTel container
                                        // for the full phone number; this method puts no number
                                        // into it.
                                        sbHtml.Append("<div id=\"nboptel\" style=\"width:600px;height:auto;max-height:60px;overflow:auto; border:1px solid #096ed4;border-top:0px;\">");
                                        sbHtml.Append("<div style=\"float:left; font-weight:600; color:#32a4ea;margin-top:10px;padding-left:10px\">运单【" + EncodeHtmlText(jobNo) + "】用户完整电话获取&nbsp;&nbsp;&nbsp;&nbsp;</div>");
                                        sbHtml.Append("<div id=\"onekTel\" style=\"float:left;padding-left:10px\"></div>");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged under a date-conversion label and is not
                    // rethrown.
                    NORRAREL.Framework.Core.Logger.Write("日期转化异常：" + ex.Message);
                }
            }
            return sbHtml.ToString();
        }



        /// <summary>
        /// 运单统一入库查询运单明细内容
        /// </summary>
        /// <param name="billInfo">运单信息</param>
        /// <param name="waybillNo">单号</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string WaybillMaterialInfo(JgWaybillAllInfo billInfo, string waybillNo)
        {
            // Returns an empty string in three cases: billInfo is null, LHMaterielInfo is null, or
            // no material entry has this waybillNo. Otherwise it writes a warning paragraph, a
            // title bar and two tables.
            System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
            if (billInfo != null)
            {
                if (billInfo.LHMaterielInfo != null)
                {
                    // Matching compares waybillNo by string equality, so several entries can
                    // match. Only the first match, materielInfos[0], feeds every field below, and
                    // the remaining matches are not shown.
                    var materielInfos = billInfo.LHMaterielInfo.Where(f => f.waybillNo == waybillNo).ToList();
                    if (materielInfos != null && materielInfos.Count > 0)
                    {
                        sbHtml.Append("<p style=\"padding-top:16px; color:red; font-size:18px; font-weight:bold;text-align:center\">该运单号：" + EncodeHtmlText(waybillNo) + "在async网点\"付运金额变更，请到网点将运单的物资信息更改后再返回做入库操作！\"</p>");
                        sbHtml.Append("<div style=\"height:36px; line-height:37px; background:url(style/skin/ecitic/Images/torsadex_head_bg.gif); text-indent:6px; font-weight:bold; color:#32a4ea\">联合物资运单物资信息</div>");
                        sbHtml.Append("<table width=\"646\" border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\">");
                        sbHtml.Append("<tr><td width=\"150\" height=\"25\" style=\"padding-left:5px\">站点代码：" + EncodeHtmlText(materielInfos[0].orgCode) + "</td></tr>");
                        sbHtml.Append("<tr><td width=\"150\" height=\"25\" style=\"padding-left:5px\">站点名称：" + EncodeHtmlText(materielInfos[0].orgName) + "</td></tr>");
                        sbHtml.Append("<tr><td width=\"150\" height=\"25\" style=\"padding-left:5px\">员工代码：" + EncodeHtmlText(materielInfos[0].empCode) + "</td></tr>");
                        sbHtml.Append("<tr><td width=\"150\" height=\"25\" style=\"padding-left:5px\">员工姓名：" + EncodeHtmlText(materielInfos[0].empName) + "</td></tr>");
                        sbHtml.Append("</table>");

                        sbHtml.Append("<table width=\"646\" border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\">");
                        sbHtml.Append("<tr><td height=\"25\" style=\"padding-left:5px\">客户代码：" + EncodeHtmlText(materielInfos[0].customerCode) + "</td></tr>");
                        sbHtml.Append("<tr><td height=\"25\" style=\"padding-left:5px\">客户名称：" + EncodeHtmlText(materielInfos[0].customerName) + "</td></tr>");
                        sbHtml.Append("<tr><td height=\"25\" class=\"bgColor\" style=\"padding-left:5px\">发货组织：" + EncodeHtmlText(materielInfos[0].sellerId) + "</td></tr>");
                        sbHtml.Append("<tr><td height=\"25\" class=\"bgColor\" style=\"padding-left:5px\">发货客户名称：" + EncodeHtmlText(materielInfos[0].sellerName) + "</td></tr>");
                        sbHtml.Append("</table>");

                        // Clears the floats so that content after the two left-aligned tables
                        // starts below them.
                        sbHtml.Append("<div style=\"clear:both;\"></div>");
                    }
                }
            }
            return sbHtml.ToString();
        }


        /// <summary>
        /// 复制按钮
        /// </summary>
        /// <param name="gridview"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CopyWaybillInfo(GridView gridview)
        {
            // Reads display text from the grid's focused row and joins it with commas, for example
            // "运单号:123,实际值:1.2,计费值:2,数量:1". SettleWeight and DWeight are added only when their
            // text is not empty. The string is returned; nothing is put on the clipboard here.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("运单号:" + gridview.GetFocusedRowCellDisplayText("WaybillNo"));
            sb.Append(",实际值:" + gridview.GetFocusedRowCellDisplayText("QWeight"));
            sb.Append(",计费值:" + gridview.GetFocusedRowCellDisplayText("FWeight"));
            if (!string.IsNullOrEmpty(gridview.GetFocusedRowCellDisplayText("SettleWeight")))
            {
                sb.Append(",录入重量:" + gridview.GetFocusedRowCellDisplayText("SettleWeight"));
            }
            if (!string.IsNullOrEmpty(gridview.GetFocusedRowCellDisplayText("DWeight")))
            {
                sb.Append(",体积计费值:" + gridview.GetFocusedRowCellDisplayText("DWeight"));
            }
            sb.Append(",数量:" + gridview.GetFocusedRowCellDisplayText("QDescription"));
            return sb.ToString();
        }



        /// <summary>
        /// 根据站点编码获取站点名称
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FindStationName(string stationCode)
        {
            // A null or empty code, or "n" in either case, returns an empty string without a
            // lookup.
            if (string.IsNullOrEmpty(stationCode) || stationCode.ToLower() == "n")
            {
                return "";
            }

            // The cache is created on first use and then lives in the stationList field for the
            // life of this object.
            if (stationList == null)
            {
                stationList = new Dictionary<string, string>();
            }

            // Keys are compared case-sensitively, so "abc" and "ABC" are looked up and cached
            // separately.
            if (stationList.ContainsKey(stationCode))
            {
                return stationList[stationCode];
            }
            else
            {
                // Whatever OrgDataService returns is cached, empty results included, so a code is
                // never looked up again even when its first lookup found nothing.
                string stationName = OrgDataService.FindOrgName(stationCode);

                stationList.Add(stationCode, stationName);

                return stationName;
            }
        }

        /// <summary>
        /// 获取工号人员在登录情况
        /// </summary>
        /// <param name="userCodeList"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetOnlineStatusAsync(List<string> userCodeList)
        {
            // The request goes to the torsadex.service address with this path appended. The result
            // is an HTML text of states per user code, or an empty string on failure.
            string url = "/SecurityCenter/OperationLog/GetOnlineStatus";
            string OnlineStatus = "";
            try
            {
                #region 请求参数组装
                string urlAddress = ServiceConfigs.GetServiceElement("torsadex.service").ServiceAddress + url;

                HttpOnlineStatusReqsInfo httpOnlineStatusReqsInfo = new HttpOnlineStatusReqsInfo();
                httpOnlineStatusReqsInfo.UserCodes = new List<string>();


                // A null userCodeList throws here, and the catch below turns that into an empty
                // result.
                for (int i = 0; i < userCodeList.Count; i++)
                {
                    httpOnlineStatusReqsInfo.UserCodes.Add(userCodeList[i]);
                }

                #endregion

                BodyResponse<HttpOnlineStatusRespInfo> onlineStatusResponse = EncryptHttpHelper.OpenHttpRequest<HttpOnlineStatusRespInfo, HttpOnlineStatusReqsInfo>(urlAddress, httpOnlineStatusReqsInfo);

                // Only status "0000" counts as success; any other status, or a null response,
                // leaves the result empty.
                if (onlineStatusResponse != null && onlineStatusResponse.status != null && onlineStatusResponse.status == "0000")
                {
                    if (onlineStatusResponse.Data != null && onlineStatusResponse.Data.OnlineStates != null)
                    {
                        foreach (OnlineStatus onlineStatus in onlineStatusResponse.Data.OnlineStates)
                        {
                            // The first entry has no leading comma. With two users the text
                            // becomes "离线状态 : X(人员工号：A),离线状态 : Y(人员工号：B)<br />".
                            if (OnlineStatus == "")
                            {
                                OnlineStatus = "离线状态 : " + EncodeHtmlText(onlineStatus.State) + "(人员工号：" + EncodeHtmlText(onlineStatus.UserCode) + ")";
                            }
                            else
                            {
                                OnlineStatus = OnlineStatus + ",离线状态 : " + EncodeHtmlText(onlineStatus.State) + "(人员工号：" + EncodeHtmlText(onlineStatus.UserCode) + ")";
                            }
                        }

                        // The line break is added whenever OnlineStates is not null, so an empty
                        // state list returns just "<br />".
                        OnlineStatus += "<br />";
                    }
                }

            }
            catch (Exception)
            {
                // Any failure, in the request or in building the text, returns an empty string
                // instead of throwing.
                OnlineStatus = "";
            }

            return OnlineStatus;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetTel(string id, string waybillNo, string time)
        {
            // Sends id, waybillNo and the time to IssueExepressClientHelper.GetTel, then returns
            // what CreateValidateGraphic builds from the numbers found, or an empty string when
            // there are none.
            IssueExpressInfo issueExpressInfo = new IssueExpressInfo();
            issueExpressInfo.ID = id;
            issueExpressInfo.WaybillNo = waybillNo;
            // The time is re-formatted as "yyyy-MM-dd HH:mm:ss" before sending. Text that
            // Convert.ToDateTime cannot parse throws, since there is no try in this method.
            time = Convert.ToDateTime(time).ToString("yyyy-MM-dd HH:mm:ss");//转换时间格式
            issueExpressInfo.CreateTime = time;
            IssueMobileInfo mobileInfo = new IssueMobileInfo();
            mobileInfo = IssueExepressClientHelper.GetTel(issueExpressInfo);

            // Up to four numbers are joined with Environment.NewLine. If Mobile is empty but
            // Mobile2 is set, the result starts with a line break, for example "\r\n" followed by
            // Mobile2.
            string mobile = "";
            if (mobileInfo != null && !string.IsNullOrEmpty(mobileInfo.Mobile))
            {
                mobile += mobileInfo.Mobile;
            }
            if (mobileInfo != null && !string.IsNullOrEmpty(mobileInfo.Mobile2))
            {
                mobile = mobile + Environment.NewLine + mobileInfo.Mobile2;
            }
            if (mobileInfo != null && !string.IsNullOrEmpty(mobileInfo.Mobile3))
            {
                mobile = mobile + Environment.NewLine + mobileInfo.Mobile3;
            }
            if (mobileInfo != null && !string.IsNullOrEmpty(mobileInfo.Mobile4))
            {
                mobile = mobile + Environment.NewLine + mobileInfo.Mobile4;
            }

            string mobileDiv = "";
            // With no number at all, CreateValidateGraphic is not called and an empty string is
            // returned.
            if (!string.IsNullOrEmpty(mobile))
            {
                mobileDiv = CreateValidateGraphic(mobile);
            }

            return mobileDiv;
        }

        /// <summary>
        /// 复制全部
        /// </summary>
        /// <param name="mobileId"></param>
        /// <param name="CopyMobileId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CopyTelContent(string mobileId, string CopyMobileId)
        {
            // mobileId must have the form "id|waybillNo". Text without a '|' throws
            // IndexOutOfRangeException when item[1] is read, and this method has no try.
            IssueMobileInfo mobileInfo = new IssueMobileInfo();
            IssueExpressInfo issueExpressInfo = new IssueExpressInfo();
            issueExpressInfo.MobileList = new List<string>();
            string mobile = "";
            if (!string.IsNullOrWhiteSpace(mobileId))
            {
                var item = mobileId.Split('|');
                string _id = item[0];
                string waybillNo = item[1];
                // The phone list is taken from the dictMobileList entry whose key equals the id.
                // If no entry matches, MobileList stays the empty list created above.
                if (dictMobileList != null && dictMobileList.Keys.Count > 0)
                {
                    foreach (var key in dictMobileList)
                    {
                        if (key.Key == _id)
                        {
                            issueExpressInfo.MobileList = key.Value;
                        }

                    }

                }

                // When no list was found, no request is sent and the method returns false.
                if (issueExpressInfo.MobileList.Count > 0)
                {
                    issueExpressInfo.WaybillNo = waybillNo;
                    issueExpressInfo.CopyMobileId = CopyMobileId;
                    // CopyMobileId is the value that GetAddProblemBatchTel handed back through its
                    // out parameter. A null response returns false straight away.
                    mobileInfo = IssueExepressClientHelper.GetCopyProblemBatchTel(issueExpressInfo);
                    if (mobileInfo == null)
                    {
                        return false;
                    }
                    if (mobileInfo != null && mobileInfo.MobileList != null && mobileInfo.MobileList.Count > 0)
                    {
                        foreach (string m in mobileInfo.MobileList)
                        {
                            if (!string.IsNullOrWhiteSpace(m))
                            {
                                // Each non-blank number is followed by a line break, so three
                                // numbers become three lines. Blank entries are skipped.
                                mobile = mobile + m + Environment.NewLine;
                            }
                        }
                    }
                }
            }
            // TrimEnd removes the trailing line break. The emptiness check ensures
            // Clipboard.SetText is never given an empty string, and in that case false is
            // returned.
            if (!string.IsNullOrEmpty(mobile.TrimEnd()))
            {
                Clipboard.SetText(mobile.TrimEnd());
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 复制单个修改电话按钮方法
        /// </summary>
        /// <param name="mobileId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CopyOneTelContent(string mobileId, string CopyMobileId)
        {
            // Unlike the other copy method, mobileId here has three parts, "id|mobile|waybillNo".
            // The middle part becomes a one-entry phone list, and the third part is the waybill
            // number.
            if (!string.IsNullOrEmpty(mobileId))
            {
                string mobile = "";
                var item = mobileId.Split('|');
                string _id = item[0];
                string waybillNo = item[2];
                IssueMobileInfo mobileInfo = new IssueMobileInfo();
                IssueExpressInfo issueExpressInfo = new IssueExpressInfo();
                issueExpressInfo.WaybillNo = waybillNo;
                issueExpressInfo.CopyMobileId = CopyMobileId;
                List<string> list = new List<string>() { item[1] };
                issueExpressInfo.MobileList = list;
                if (issueExpressInfo.MobileList.Count > 0)
                {
                    // The request carries the caller's CopyMobileId. Only non-blank numbers in the
                    // response are copied, one per line.
                    mobileInfo = IssueExepressClientHelper.GetCopyProblemBatchTel(issueExpressInfo);
                    if (mobileInfo != null && mobileInfo.MobileList != null && mobileInfo.MobileList.Count > 0)
                    {
                        foreach (string m in mobileInfo.MobileList)
                        {
                            if (!string.IsNullOrWhiteSpace(m))
                            {
                                mobile = mobile + m + Environment.NewLine;
                            }
                        }
                    }
                }
                // Returns true only when at least one number reached the clipboard. An empty
                // mobileId, a null response, or an empty response list all return false.
                if (!string.IsNullOrEmpty(mobile.TrimEnd()))
                {
                    Clipboard.SetText(mobile.TrimEnd());
                    return true;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAddProblemBatchTel(string mobileId, out string CopyMobileId)
        {
            // The out value is set first so that every return path, including the catch, leaves it
            // defined.
            CopyMobileId = "";
            try
            {

                IssueMobileInfo mobileInfo = new IssueMobileInfo();
                IssueExpressInfo issueExpressInfo = new IssueExpressInfo();
                issueExpressInfo.MobileList = new List<string>();
                string mobile = "";
                // mobileId uses the same "id|waybillNo" form as CopyTelContent. The id both
                // selects the phone list from dictMobileList and is sent as the request ID.
                if (!string.IsNullOrWhiteSpace(mobileId))
                {
                    var item = mobileId.Split('|');
                    string _id = item[0];
                    string waybillNo = item[1];

                    if (dictMobileList != null && dictMobileList.Keys.Count > 0)
                    {
                        foreach (var key in dictMobileList)
                        {
                            if (key.Key == _id)
                            {
                                issueExpressInfo.MobileList = key.Value;
                            }

                        }

                    }



                    // With no matching list, no request is made, mobile stays empty, and an empty
                    // string is returned.
                    if (issueExpressInfo.MobileList.Count > 0)
                    {
                        issueExpressInfo.WaybillNo = waybillNo;
                        issueExpressInfo.ID = _id;
                        // The response Status chooses the path taken. -1 shows Message and stops.
                        // -2 may lead to verification. -3 offers SMS authorisation. Any other
                        // status uses the numbers in the response directly.
                        mobileInfo = IssueExepressClientHelper.GetAddProblemBatchTel(issueExpressInfo);
                        if (mobileInfo == null)
                        {
                            return "";
                        }

                        // Status -1 shows the response Message and returns an empty string.
                        if (mobileInfo.Status == -1)
                        {
                            NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(mobileInfo.Message);
                            return "";
                        }

                        if (mobileInfo.Status == -2)
                        {
                            // For status -2, only the two named restriction messages lead on to
                            // verification. Any other Msg, or a null one, is shown and the method
                            // stops with an empty string.
                            if (mobileInfo.Msg == null || (!mobileInfo.Msg.Contains("限制用户开启获取完整手机号功能") && !mobileInfo.Msg.Contains("用户功能在维护中")))
                            {
                                NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(mobileInfo.Msg);
                                return "";
                            }

                            //获取登陆人手机号
                            if (NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(mobileInfo.Msg) == DialogResult.OK)
                            {
                                FrmVerification verification = new FrmVerification();
                                // The dialog is given the login user's number, taken from the
                                // response's Mobile field, as UserMobile.
                                mobileInfo.UserMobile = mobileInfo.Mobile;
                                verification.IssueMobileInfo = mobileInfo;
                                verification.MobileList = issueExpressInfo.MobileList;
                                verification.IssueExpressInfo = issueExpressInfo;
                                if (verification.ShowDialog() == DialogResult.OK)
                                {
                                    // After OK, the numbers are read from verification.MobileList.
                                    // That property first held the request list, so whatever the
                                    // dialog leaves there is what gets displayed.
                                    if (verification.MobileList != null && verification.MobileList.Count > 0)
                                    {
                                        foreach (string m in verification.MobileList)
                                        {
                                            if (!string.IsNullOrWhiteSpace(m))
                                            {
                                                mobile = mobile + m + Environment.NewLine;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (mobileInfo.Status == -3)
                        {
                            // Status -3 means the daily count in VisitCount is over the limit
                            // stated in the message. Only a Yes answer, with a non-empty Mobile,
                            // leads to sending an SMS to that number.
                            string msg = "您今日提交完整手机号次数" + mobileInfo.VisitCount + "次，超过20次，无法访问，是否短信授权？";
                            if (NORRAREL.Framework.Client.CoreManager.CommonUI.ShowQuestionMessageBox(msg) == DialogResult.Yes)
                            {
                                if (!string.IsNullOrEmpty(mobileInfo.Mobile))
                                {

                                    // The login user's number is kept in the EmpUserMobile field,
                                    // and the verification dialog below is given it as UserMobile.
                                    EmpUserMobile = mobileInfo.Mobile;
                                    IssueMobileInfo sendMessage = IssueExepressClientHelper.SendMessageToLoginUser(mobileInfo.Mobile);

                                    if (sendMessage == null)
                                    {
                                        return "";
                                    }

                                    // For the SMS reply, status -1 stops with its message. Status
                                    // 0 goes to verification. Status -2 goes on only for the two
                                    // named restriction messages, and any other message stops. Any
                                    // other status falls through and returns an empty string.
                                    if (sendMessage.Status == -1)
                                    {
                                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(sendMessage.Message);
                                        return "";
                                    }
                                    else if (sendMessage.Status == 0 || sendMessage.Status == -2)
                                    {

                                        if (sendMessage.Status == -2)
                                        {
                                            if (sendMessage.Message != null && (sendMessage.Message.Contains("限制用户开启获取完整手机号功能") || sendMessage.Message.Contains("用户功能在维护中")))
                                            {
                                                NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(sendMessage.Message);
                                            }
                                            else
                                            {
                                                NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox(sendMessage.Message);
                                                return "";
                                            }

                                        }
                                        // This dialog works like the status -2 path, except that
                                        // UserMobile comes from EmpUserMobile.
                                        FrmVerification verification = new FrmVerification();

                                        mobileInfo.UserMobile = EmpUserMobile;
                                        verification.IssueMobileInfo = mobileInfo;
                                        verification.MobileList = issueExpressInfo.MobileList;
                                        verification.IssueExpressInfo = issueExpressInfo;
                                        if (verification.ShowDialog() == DialogResult.OK)
                                        {
                                            if (verification.MobileList != null && verification.MobileList.Count > 0)
                                            {
                                                foreach (string m in verification.MobileList)
                                                {
                                                    if (!string.IsNullOrWhiteSpace(m))
                                                    {
                                                        mobile = mobile + m + Environment.NewLine;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Here the response numbers are used as they come; each non-blank one
                            // is added on its own line.
                            if (mobileInfo.MobileList != null && mobileInfo.MobileList.Count > 0)
                            {
                                foreach (string m in mobileInfo.MobileList)
                                {
                                    if (!string.IsNullOrWhiteSpace(m))
                                    {
                                        mobile = mobile + m + Environment.NewLine;
                                    }
                                }
                            }
                        }
                    }
                }
                string mobileDiv = "";
                if (!string.IsNullOrEmpty(mobile))
                {
                    // CopyMobileId is read from the first service response, even when the numbers
                    // came from the verification dialog. It is set only when some number was
                    // found.
                    CopyMobileId = mobileInfo.CopyMobileId;
                    mobileDiv = CreateValidateGraphic(mobile);
                }
                // The numbers are returned as whatever CreateValidateGraphic builds from them, or
                // as an empty string when none were gathered.
                return mobileDiv;
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed mobileId, is logged by its message, and an
                // empty string is returned.
                NORRAREL.Framework.Core.Logger.Write(ex.Message);
                return "";
            }
        }
        #endregion

    }
}
