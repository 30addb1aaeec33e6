/*
 * Builds the waybill summary page for a WinForms WebBrowser and provides the lookups it and its
 * callers use: three-segment-code HTML, station and worker phone numbers, image-view URLs for
 * trace entries, and a window of issue photos. BillSignBaseInfo assembles the page. It writes the
 * head and a header table, then concatenates ExpWaybillDigestDisplay, WaybillTraceQuery,
 * ProblemSearch and ExpuzSearch in that order. The digest's out id and waybillNo feed the trace
 * section. Remote requests go through EncryptHttpHelper.OpenHttpRequest or ServiceInvoker, using
 * addresses from ServiceConfigs. Failures are logged or shown through CommonUI and turned into ""
 * or null instead of propagating. Text placed into markup passes through EncodeHtmlText, and
 * values placed into script calls pass through EncodeScriptArgument.
 */
using C5.CRM.Service.Contract;
using C5.CRM.Service.Contract.IService;
using C5.CRM.Service.Contract.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using Newtonsoft.Json.Linq;
using C5.CRM.Client.Common;
using System.Data;
using Aspose.Cells;
using Newtonsoft.Json;
using System.Text;
using C5.Common;
using C5.Common.Client;
using CRM.Service.ArbitrationOffice.Contract;
using System.Text.RegularExpressions;
using DevExpress.XtraBars;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraLayout.Utils;
using C5.CRM.Client.Config;
using C5.CRM.Client.Service;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.TORSADEX.Client.CommonBusiness.Properties;
using System.Resources;
using System.Reflection;
using NORRAREL.Framework.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// 得到三段码Html格式内容
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        #region 获取三段码Html
        public string GetSDMHtml(string waybillNo)
        {
            // Posts {"waybillNo": ...} to the ExpThreeCodeQueryReqs path of the CRMService address
            // and renders only the first threeCodeSingleTime entry. A non-zero status, null Data
            // or an empty list returns "". Any exception is wrapped, logged and also returns "".
            try
            {
                string serAddress = ServiceConfigs.GetServiceElement("YTORESTFultSERVICE/CRMService").ServiceAddress;
                serAddress += "/ExpThreeCodeQueryReqs";

                JObject resultJson = new JObject();
                resultJson["waybillNo"] = waybillNo;
                var result = EncryptHttpHelper.OpenHttpRequest<ShortAddressRsponseInfo, JObject>(serAddress, resultJson);
                // The status is converted with Convert.ToInt32, and 0 means success.
                if (Convert.ToInt32(result.status) == 0)
                {
                    if (result.Data != null)
                    {
                        if (result.Data.threeCodeSingleTime != null && result.Data.threeCodeSingleTime.Count > 0)
                        {
                            ThreeCodeSingleTimeItem codeInof = result.Data.threeCodeSingleTime[0];
                            StringBuilder sb = new StringBuilder();
                            sb.Append("<table class=\"table\">");
                            sb.Append("<thead>");
                            sb.Append("<tr>");
                            // isCNOrder equal to 0 selects the cn* fields, and any other value
                            // selects the yto* fields. Both branches write the same three rows:
                            // the single-time code with the close button, the delivering (派件)
                            // station, then the receiving (收件) code, station and name.
                            if (codeInof.isCNOrder == 0)//存网单
                            {
                                //第一排
                                sb.Append("<th colspan=\"2\">单号:" + EncodeHtmlText(codeInof.cnsingleTimeThreeCode) + "</th>");
                                sb.Append("<th colspan=\"2\">");
                                // The close-button markup is whatever GetHtmlCloseBtn returns,
                                // inserted without further encoding.
                                sb.Append(GetHtmlCloseBtn());//关闭按钮
                                sb.Append(" </th>");

                                sb.Append("</tr><tr>");
                                //第二排
                                sb.Append("<td>派件</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.cnsingleTimeOrgCode) + "</td>");
                                sb.Append("<td colspan=\"2\">" + EncodeHtmlText(codeInof.cnsingleTimeOrgName) + "</td>");
                                sb.Append("</tr><tr>");
                                //第三排
                                sb.Append("<td>收件</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.cnqueryThreeCode) + "</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.cnqueryOrgCode) + "</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.cnqueryOrgName) + "</td>");
                                if (codeInof.cnqueryWorkerCode != null)
                                {
                                    if (codeInof.cnqueryWorkerCode.Count > 0)
                                    {
                                        // Only the first worker in the list is shown. Its name
                                        // goes in a header cell, followed by a row with the
                                        // waybill number, the worker code and an icon whose path
                                        // comes from ShowIMBiz.FullPath.
                                        string workerCode = codeInof.cnqueryWorkerCode[0].workerCode;//工号
                                        string workerName = codeInof.cnqueryWorkerCode[0].workerName;//员工姓名
                                        sb.Append("<th  style=\"text-align:left;\">" + EncodeHtmlText(workerName));
                                        sb.Append("<tr><td>" + EncodeHtmlText(waybillNo) + "</td><td>" + EncodeHtmlText(workerCode) + "</td><td><img width=\"20\" src=\"" + ShowIMBiz.FullPath("sendImage") + "\"/></td></tr>");
                                    }
                                }

                                sb.Append(" </tr></thead>");
                            }
                            else
                            {
                                //第一排
                                sb.Append("<th colspan=\"2\">单号:" + EncodeHtmlText(codeInof.ytosingleTimeThreeCode) + "</th>");
                                sb.Append("<th colspan=\"2\">");
                                sb.Append(GetHtmlCloseBtn());//关闭按钮
                                sb.Append(" </th>");

                                sb.Append("</tr><tr>");
                                //第二排
                                sb.Append("<td>派件</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.ytosingleTimeOrgCode) + "</td>");
                                sb.Append("<td colspan=\"2\">" + EncodeHtmlText(codeInof.ytosingleTimeOrgName) + "</td>");
                                sb.Append("</tr><tr>");
                                //第三排
                                sb.Append("<td>收件</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.ytoqueryThreeCode) + "</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.ytoqueryOrgCode) + "</td>");
                                sb.Append("<td>" + EncodeHtmlText(codeInof.ytoqueryOrgName) + "</td>");
                                if (codeInof.ytoqueryWorkerCode != null)
                                {
                                    if (codeInof.ytoqueryWorkerCode.Count > 0)
                                    {
                                        string workerCode = codeInof.ytoqueryWorkerCode[0].workerCode;//工号
                                        string workerName = codeInof.ytoqueryWorkerCode[0].workerName;//员工姓名
                                        sb.Append("<th  style=\"text-align:left;\">" + EncodeHtmlText(workerName));
                                        sb.Append("<tr><td>" + EncodeHtmlText(waybillNo) + "</td><td>" + EncodeHtmlText(workerCode) + "</td><td><img width=\"20\" src=\"" + ShowIMBiz.FullPath("sendImage") + "\"/></td></tr>");
                                    }
                                }

                                sb.Append(" </tr></thead>");
                            }
                            return sb.ToString();
                        }
                    }
                }
                // This is reached when the status is non-zero, Data is null or there are no
                // three-code entries.
                return "";
            }
            catch (Exception ex)
            {
                Exception customEx = new Exception("数据加载发生错误！", ex);
                Logger.Write("GetSDMHtml" + customEx);
                return "";
            }
        }

        //获取Html关闭按钮
        public string GetHtmlCloseBtn()
        {
            // Loads the "closeBtn" resource from the Properties.Resources of the assembly that
            // contains FrmChatList. It casts the resource to Bitmap and returns
            // ImgToBase64String's result. A new ResourceManager is created on every call.
            string resourcePart = "NORRAREL.TORSADEX.Client.CommonBusiness.Properties.Resources";

            ResourceManager manger = new ResourceManager(resourcePart, typeof(FrmChatList).Assembly);
            return ImgToBase64String((Bitmap)manger.GetObject("closeBtn"));
        }

        //脚本字符串参数编码
        private static string EncodeScriptArgument(object value)
        {
            if (value == null) { return ""; }
            StringBuilder sb = new StringBuilder();
            foreach (char c in value.ToString())
            {
                if (c < 128 && char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                }
                else
                {
                    // A char is 16 bits, so "x4" always yields exactly four digits. A surrogate
                    // pair is written as two escapes, which a script string joins back together.
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
            }
            return sb.ToString();
        }

        #endregion


        /// <summary>
        /// 获取网点详细信息，主要用来打网点电话
        /// </summary>
        /// <param name="stationCode">网点编号</param>
        /// <returns></returns>
        #region 获取网点详细信息
        public string GetOrgDetailInfo(string stationCode)
        {
            // Asks the CRM IInformationSearchService for the station's data as a JSON string and
            // reads the first StationDataInfo's QueryTel. A null StationDataInfos list gives null.
            // Any failure, such as an empty list reaching the [0] index, is logged and also gives
            // null.
            try
            {
                string strResult = ServiceInvoker.Invoke<IInformationSearchService, string>
                        (service => service.GetStationDataInfoByStation(stationCode), ModuleName.CRM);

                StationDataAbnormalInfo stationInfo = Newtonsoft.Json.JsonConvert.
                DeserializeObject<StationDataAbnormalInfo>(strResult);

                if (stationInfo.StationDataInfos != null && stationInfo.StationDataInfos[0] != null)
                {
                    StationDataInfo stationData = stationInfo.StationDataInfos[0];
                    //格式化手机号
                    string phoneNumber = Regex.Replace(stationData.QueryTel, "，|,|;|；", "/");
                    phoneNumber = PhoneMatchHelper.VaildPhone(phoneNumber);
                    return phoneNumber;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("GetOrgDetailInfo" + ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 获取员工通讯
        /// </summary>
        /// <param name="workercode"></param>
        /// <returns></returns>
        #region 获取员工通讯
        public string GetWorkerTel(string workercode)
        {
            try
            {
                // The address is the YTORESTFultSERVICE base joined with the path stored under the
                // WORKERQUERYREGUAR setting. The request carries only the worker code as Usercode.
                string serAddress = ServiceConfigs.GetServiceElement("YTORESTFultSERVICE").ServiceAddress + BaseRegularSettings.Instance().GetString("WORKERQUERYREGUAR");

                HttpTelQueryReqsInfo httpInfo = new HttpTelQueryReqsInfo(); 

                httpInfo.Usercode = workercode;

                var result = EncryptHttpHelper.OpenHttpRequest<HttpTelQueryRespInfo, HttpTelQueryReqsInfo>(serAddress, httpInfo);

                // On status 0 the phone number comes from Data.Telnum. Any other status throws
                // inside the try, so it is logged the same way as a transport error, and callers
                // get null for both.
                if (Convert.ToInt32(result.status) == 0)
                {
                    return result.Data.Telnum;
                }
                else
                {
                    throw new Exception("接口获取员工通讯发生错误:" + result.message);
                }
            }
            catch (Exception ex)
            {
                Exception customEx = new Exception("数据加载发生错误！", ex);
                Logger.Write("GetWorkerTel" + customEx);
                return null;
            }
        }
        #endregion

        #region 显示运单签收摘要基本信息，问题件，路由信息

        /// <summary>
        /// 显示运单签收摘要
        /// </summary>
        /// <param name="billInfo"></param>
        /// <param name="jobNo"></param>
        /// <param name="webBrowser1"></param>
        /// <param name="isNeedButton">是否需要下方按钮</param>
        /// <param name="userCodeList">问题件联系人工号列表</param>
        public void BillSignBaseInfo(JgWaybillAllInfo billInfo, string jobNo, System.Windows.Forms.WebBrowser webBrowser1, bool isNeedButton, out List<string> userCodeList)
        {
            // The out parameter is assigned before anything can fail, so it holds null on every
            // early return. Only the ProblemSearch call further down replaces it.
            userCodeList = null;
            try
            {
                if (billInfo == null) { return; }
                // While the browser is still loading, the whole call does nothing and the current
                // page stays as it is.
                if (!webBrowser1.IsBusy)
                {
                    webBrowser1.ScriptErrorsSuppressed = true;//取消脚本错误
                    webBrowser1.Left = 0;
                    webBrowser1.Top = 0;
                    webBrowser1.BackColor = System.Drawing.Color.Gainsboro;
                    // The default heights of 140px and 500px are replaced by any non-empty
                    // CRMSettings values. They are then written into the page as the script
                    // variables reqeustMinHeight and requstMaxHeight.
                    string reqeustMinHeight = "140px";
                    string requstMaxHeight = "500px";
                    //获取参数配置中心请求和问题件列表的自定义高度参数
                    string reqeustMinHeightCustom = CRMSettings.Instance().GetString(CRMSettings.BILLBASEINFO_REQUSTSHOWHEIGT);
                    if (!string.IsNullOrEmpty(reqeustMinHeightCustom))
                    {
                        reqeustMinHeight = reqeustMinHeightCustom;
                    }
                    string requstMaxHeightCustom = CRMSettings.Instance().GetString(CRMSettings.BILLBASEINFO_REQUSTALLSHOWHEIGT);
                    if (!string.IsNullOrEmpty(requstMaxHeightCustom))
                    {
                        requstMaxHeight = requstMaxHeightCustom;
                    }

                    StringBuilder sb = new StringBuilder();
                    // Style and script names are handed to WebBrowseStyleHelper.GetHtmlHead. The
                    // script block written next closes the head and opens the body.
                    List<string> styles = new List<string>() { "baseInfo" };
                    List<string> scripts = new List<string>() { "YuanmaTabControl", "ExpCommon", "BillsSignInfo" };
                    sb.Append(WebBrowseStyleHelper.GetHtmlHead(styles, scripts));

                    //设置初始化
                    sb.Append("<script>" +
                        " var reqeustMinHeight='" + reqeustMinHeight + "';" +
                        " var requstMaxHeight='" + requstMaxHeight + "'" +
                        " </script></head><body>");
                    string orgInfo = "";
                    if (billInfo.LHMaterielInfo != null)
                    {
                        // Only materiel entries marked isPrimaryNo "Y" count, and only the first
                        // one feeds the station, employee, customer and seller text.
                        List<LHMaterielInfo> LHMaterielInfoList = billInfo.LHMaterielInfo.Where(p => p.isPrimaryNo == "Y").ToList();//选择主单号
                        if (LHMaterielInfoList != null && LHMaterielInfoList.Count > 0)
                        {
                            orgInfo = "网点：" + EncodeHtmlText(LHMaterielInfoList[0].orgCode) + "-" + EncodeHtmlText(LHMaterielInfoList[0].orgName) + " 员工：" + EncodeHtmlText(LHMaterielInfoList[0].empCode) + "-" + EncodeHtmlText(LHMaterielInfoList[0].empName);
                            if (LHMaterielInfoList[0].customerCode != null)
                            {
                                orgInfo = orgInfo + " 客户代码:" + EncodeHtmlText(LHMaterielInfoList[0].customerCode) + "-" + EncodeHtmlText(LHMaterielInfoList[0].customerName);
                            }
                            // The seller part is added only when jobNo has exactly 18 characters
                            // and sellerId is non-empty.
                            if (jobNo.Length == 18 && !string.IsNullOrEmpty(LHMaterielInfoList[0].sellerId)) //不判断长度，会查出越区网点客户大客户客户代码用来跳转到主管之家等
                            {
                                orgInfo = orgInfo + "卖家编码：" + EncodeHtmlText(LHMaterielInfoList[0].sellerId) + "-" + EncodeHtmlText(LHMaterielInfoList[0].sellerName);
                            }
                        }
                    }
                    sb.Append("<table class=\"overall-situation\">" +
                        "<tbody><tr><th colspan=\"2\"><span class=\"k-jbq\" title=\"" + EncodeHtmlText(jobNo) + "\">-" + EncodeHtmlText(jobNo) + "-</span></th></tr>" +
                        "<tr><td colspan=\"2\" id=\"statusInfo\">" + orgInfo);

                    // The two buttons pass jobNo through EncodeScriptArgument inside single quotes
                    // to the page functions onClickFunc and onIssueFeedbackClick.
                    if (isNeedButton)
                    {
                        sb.Append("<tr> <td colspan=\"2\"  style=\"position:relative;text-align:center;height:48px\">" +
                            "<span class=\"k-n btn-jbq w-90 l-block tc\"  style=\"position:absolute;cursor:pointer;top:50%;left:0;width:88px;height:30px;margin-top:-15px\" " +
                            "onmouseover=\"this.className='k-n btn-jbq w-90 l-block tc btn-jgfx'\" onmouseout=\"this.className='k-n btn-jbq w-90 l-block tc'\" onclick=\"onClickFunc('" + EncodeScriptArgument(jobNo) + "')\">物流详情</span>" +
                            "<span class=\"k-n btn-jbq w-90 l-block tc\" style=\"position:absolute;cursor:pointer;top:50%;right:0px;width:88px;height:30px;margin-top:-15px;\" " +
                            "onmouseover=\"this.className='k-n btn-jbq w-90 l-block tc btn-bghf'\" onmouseout=\"this.className='k-n btn-jbq w-90 l-block tc'\" onclick=\"onIssueFeedbackClick('" + EncodeScriptArgument(jobNo) + "')\">问题反馈</span>" +
                            "</td></tr>");
                    }
                    sb.Append("</tbody></table>");

                    // The order matters. ExpWaybillDigestDisplay fills id and waybillNo, which
                    // WaybillTraceQuery then receives, and ProblemSearch sets the caller's
                    // userCodeList.
                    string id="";
                    string waybillNo="";
                    sb.Append(ExpWaybillDigestDisplay(billInfo, jobNo, out id, out waybillNo));
                    sb.Append(WaybillTraceQuery(billInfo, jobNo,id,waybillNo));
                    sb.Append(ProblemSearch(billInfo, jobNo, isNeedButton, out userCodeList));
                    sb.Append(ExpuzSearch(billInfo, jobNo));
                    sb.Append("</body></html>");
                    // A hidden js-jt-text container and the helper's closing markup are written
                    // after </body></html>.
                    sb.Append("<div class=\"js-jt-text\" style=\"position:absolute;width:720px;top:1px;margin-right:3px;display:none;height:100%;padding:5px;background:#fff\" ></div>" + WebBrowseStyleHelper.GetHtmlEnd());
                    // Setting DocumentText starts an asynchronous load. Nothing here waits for it,
                    // and a further call during the load is skipped by the IsBusy test above.
                    webBrowser1.DocumentText = sb.ToString();

                }
            }
            catch (Exception ex)
            {
                // Any exception is handed to CommonUI.HandleUIException, and userCodeList keeps
                // whatever value it had reached.
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }
        #endregion


        /// <summary>
        /// 获取联合图像
        /// </summary>
        /// <param name="opCode"></param>
        /// <param name="jobNo"></param>
        /// <param name="opStationCode"></param>
        /// <returns></returns>
        #region 获取联合图像

        public string GetImageString(string opCode, string jobNo, string opStationCode)
        {
            return "";
        }

        public string GetOSSImage(string jobNo, JgWaybillAllInfo waybillAllInfo, JgServiceTraceResponceInfo item)
        {
            // A URL is offered only when OpCode is non-empty and passes UtilityHelper.IsInt,
            // OpOrgCode is non-empty and ImgCount is positive. Otherwise the result is "".
            if (!string.IsNullOrEmpty(item.OpCode) && UtilityHelper.IsInt(item.OpCode) && !string.IsNullOrEmpty(item.OpOrgCode) && item.ImgCount > 0)
            {
                string url = @"../ExpImgInfo/ExpImgInfo.aspx?waybillNo=" + jobNo + "&" + item.OpCode + "&" + item.OpOrgCode + "&path=" + ShowIMBiz.FullPath("ImageLookUp") + "&from=issueImage";

                // Head, region-management and managed-area stations always get the URL. Other
                // stations get it only if the whole trace list has an entry with OpCode D, I, E,
                // SS, P or F. Failing that, some materiel entry must carry the fixed
                // branchSystemCode. For example, a branch user whose trace holds only other codes
                // and no such entry gets "".
                if (AuthManager.AuthUserInfo.StationType != StationType.HEAD && AuthManager.AuthUserInfo.StationType != StationType.REGION_MANAGE && AuthManager.AuthUserInfo.StationType != StationType.MANAGE_AREA)
                {

                    //运输、库存、问题件、到派签码
                    List<JgServiceTraceResponceInfo> exsList = waybillAllInfo.WaybillTraceQueryInfos.Where(p => p.OpCode == "D"
                     || p.OpCode == "I" || p.OpCode == "E" || p.OpCode == "SS" || p.OpCode == "P" || p.OpCode == "F").ToList();
                    if (exsList.Count <= 0)
                    {
                        if (waybillAllInfo.LHMaterielInfo != null && waybillAllInfo.LHMaterielInfo.Count > 0)
                        {
                            List<LHMaterielInfo> lhList = waybillAllInfo.LHMaterielInfo.Where(p => p.branchSystemCode == "9599999").ToList();//长途状态
                            if (lhList.Count > 0)
                            {
                                return url;
                            }
                        }
                        return "";
                    }
                }

                return url;

            }
            return "";
        }
        #endregion

        #region 显示Ｏｓｓ图片
        public void ShowOssImage(string waybillNo, ref FrmIssueImage showImageForm, System.Windows.Forms.Form owerForm)
        {
            try
            {
                // Any previous image window the caller still holds is closed first, so at most one
                // stays open per caller-held reference.
                if (showImageForm != null)
                {
                    if (!showImageForm.IsDisposed)
                    {
                        showImageForm.Close();
                    }
                }
                // The argument must split on '|' into exactly three parts: mail number, op code
                // and station code, as in "W1|D|S1". Any other count returns without a request or
                // an alert.
                string[] waybillInfo = waybillNo.Split('|');
                if (waybillInfo != null && waybillInfo.Count() == 3)
                {
                    JObject obj = new JObject();
                    obj["MailNo"] = waybillInfo[0];
                    obj["StationCode"] = waybillInfo[2];
                    obj["OpCode"] = waybillInfo[1];
                    obj["ReqType"] = "MobileTrans";
                    string serAddress = ServiceConfigs.GetServiceElement("YTORESTFultSERVICE/CRMService").ServiceAddress;
                    string reAddress = serAddress + "/QueryIssueOss";
                    var result = EncryptHttpHelper.OpenHttpRequest<OSSImageInfo, JObject>(reAddress, obj);
                    // Success here is compared with BaseConstants.HTTP_STATUS_OK. A null result, a
                    // failed status, null Data and an empty ImgUrls list all end in the same
                    // "无图片信息!" alert on the owner form.
                    if (result != null && result.status == BaseConstants.HTTP_STATUS_OK)
                    {
                        if (result.Data != null)
                        {
                            List<string> reStaticInfos = new List<string>();
                            if (result.Data.ImgUrls != null && result.Data.ImgUrls.Count > 0)
                            {
                                reStaticInfos = result.Data.ImgUrls;
                            }
                            if (reStaticInfos.Count > 0)
                            {
                                FrmIssueImage showIssueImage = new FrmIssueImage(reStaticInfos);
                                // The new form is written back through the ref parameter, so the
                                // caller's next call can close it. When no images come back, the
                                // caller keeps its old, now closed reference.
                                showImageForm = showIssueImage;//回传引用
                                showImageForm.Text = "图片展示";
                                showImageForm.BringToFront();
                                // Show opens the window modelessly, so this method returns while
                                // the window stays open.
                                showImageForm.Show();
                            }
                            else
                            {
                                CommonUI.ShowAlertSurcess(owerForm, "无图片信息!");
                            }
                        }
                        else
                        {
                            CommonUI.ShowAlertSurcess(owerForm, "无图片信息!");
                        }
                    }
                    else
                    {
                        CommonUI.ShowAlertSurcess(owerForm, "无图片信息!");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the split, the request or the form are routed to
                // CommonUI.HandleUIException instead of reaching the caller.
                CommonUI.HandleUIException(ex);
            }

        }
        #endregion
    }
}
