/*
 * Shows waybill query results in an embedded WebBrowser and acts as the script host for that page.
 * A notification supplies one or more waybill numbers. GetHtmlInfo normalizes and validates them
 * and fetches one combined JgWaybillAllInfo through WaybillNoBiz. BillBaseInfors then builds a
 * complete HTML document with one tabbed block per number. Because the form is COM-visible and set
 * as ObjectForScripting, page script calls its public methods for phones, images, chats, issue
 * forms and subscriptions. These callbacks depend on state left by the last render: the static
 * waybill cache, userCodeList, and CopyMobileId, which a telephone getter must set before a copy
 * method reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Text;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using C5.CRM.Service.Contract.Model;
using C5.CRM.Client.Service;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.Net;
using C5.Common.Client;
using C5.CRM.Client.Common;
using NORRAREL.SecurityCenter.Core;
using System.Linq;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// ComVisible is what lets WebBrowser.ObjectForScripting expose this form's public methods to
    /// page script as window.external.
    /// </summary>
    [View(@"/InformationSearch/FrmWaybillBaseInfo")]
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class FrmWaybillBaseInfo : FrmBase
    {
        List<string> listJobno = new List<string>();
        /// <summary>
        /// Raw waybill text from the last notification. It may hold several numbers separated by
        /// commas or semicolons, and it is normalized only inside GetHtmlInfo.
        /// </summary>
        string RcvJobNo = "";
        /// <summary>
        /// A single helper instance that both fetches and renders waybill data and answers the
        /// script callbacks that need lookups.
        /// </summary>
        WaybillNoBiz waybillNoBiz = new WaybillNoBiz();
        //鼠标右键复制的消息发送者(关闭window.clipboardData.setData() 后恢复原值)
        private string CopyMobileId = "";
        /// <summary>
        /// CSS class of the results container. fontSize is appended after it as a second class
        /// name; while it is empty it adds only a trailing space.
        /// </summary>
        string queryStyle = @"query-common-content";
        string fontSize = "";
        /// <summary>
        /// Filled as out values by ExpWaybillDigestDisplay for each waybill and passed straight
        /// into WaybillTraceQuery for the same number. After a render they therefore hold the last
        /// waybill's values.
        /// </summary>
        private string deliveryEmpName = string.Empty;
        private string deliveryEmpCode = string.Empty;
        /// <summary>
        /// Distinct user codes collected from the problem-item sections of the current render. The
        /// list is replaced at the start of each render and read by GetOnlineStatusAsync.
        /// </summary>
        List<string> userCodeList = new List<string>();
        /// <summary>
        /// Add-problem forms held in a string-keyed dictionary.
        /// IssueProccessBiz.ShowAddProblemForms fills it, and any form still alive is closed when
        /// this form closes.
        /// </summary>
        Dictionary<string, Form> frmAddProblemForms = new Dictionary<string, Form>();
        //快件缓存集合
        private static Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos = new Dictionary<string, JgWaybillAllInfo>();
        private FrmIssueImage showImageForm = null;
        /// <summary>
        /// Passed by ref to IssueProccessBiz so the helper can create or reuse the reply form; the
        /// closing handler then closes whatever instance ends up here.
        /// </summary>
        private ReplyIssueForm ReplyIssueForm = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webbrowser1;

        public FrmWaybillBaseInfo()
        {
            InitializeComponent();
            // Page script can reach the public methods only once this is set. BillBaseInfors sets
            // it again before each render.
            webbrowser1.ObjectForScripting = this;
        }

        /// <summary>
        /// 重写订阅方法
        /// </summary>
        /// <param name="jobNo"></param>
        public override void OnNotify(string jobNo)
        {
            // Stores the text and renders it; empty text leaves the current page unchanged.
            // Exceptions go to CommonUI instead of back to the notifier.
            try
            {
                RcvJobNo = jobNo;

                if (!string.IsNullOrEmpty(RcvJobNo))
                {
                    GetHtmlInfo();
                }

            }
            catch (Exception exp)
            {
                CommonUI.HandleUIException(exp);
            }
        }

        ///重写带参方法
        public override void OnNotify(object[] append, string msgtype)
        {
            try
            {
                Regex regAmpersand = new Regex(@"^[A-Za-z0-9]+$");
                // Cleared first so numbers from an earlier notification never mix into this batch.
                RcvJobNo = "";

                foreach (object item in append)
                {
                    // Each element's ToString is parsed as JSON into IssueHtmlInfo. Entries with
                    // an empty waybillNo are skipped and the rest are joined with commas, e.g.
                    // items carrying A123456789 and B123456789 give "A123456789,B123456789".
                    IssueHtmlInfo infoItem = DataConvert.JsonToType<IssueHtmlInfo>(item.ToString());
                    if (!string.IsNullOrEmpty(infoItem.waybillNo))
                    {
                        if (RcvJobNo == "")
                        {
                            RcvJobNo = infoItem.waybillNo;
                        }
                        else
                        {
                            RcvJobNo = RcvJobNo + "," + infoItem.waybillNo;
                        }
                    }
                }

                // When no item carried a waybill number, nothing is rendered.
                if (!string.IsNullOrEmpty(RcvJobNo))
                {
                    GetHtmlInfo();
                }
            }
            catch (Exception exp)
            {
                CommonUI.HandleUIException(exp);
            }
        }
        /// <summary>
        /// 获取html信息
        /// </summary>
        private void GetHtmlInfo()
        {
            // HideProgress runs in finally, so every exit ends with the progress indicator hidden:
            // the early returns, caught exceptions and the over-limit notice alike.
            try
            {
                if (!string.IsNullOrEmpty(RcvJobNo))
                {
                    string upperString = RcvJobNo.ToUpper();
                    // Input is upper-cased, ASCII commas become semicolons and full-width commas
                    // are deleted. For example, "sf123456789,sf987654321；" becomes
                    // "SF123456789;SF987654321;" after the full-width semicolon is also mapped
                    // below, while "A，B" collapses into "AB".
                    string justRcvJobNos = upperString.Replace(",", ";").Replace("，", "");

                    if (justRcvJobNos.Contains("；"))
                    {
                        justRcvJobNos = justRcvJobNos.Replace("；", ";");
                    }

                    // RemoveEmptyEntries drops blanks produced by doubled or trailing separators,
                    // so "A;;B;" yields two entries.
                    string[] rcvjobnos = justRcvJobNos.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> listRcvjobnos = new List<string>();
                    justRcvJobNos = "";
                    //验证快件单号格式
                    Regex regAmpersand = new Regex(@"^[A-Za-z0-9]+$");
                    // Validation is all-or-nothing. One entry that is not purely letters and
                    // digits, or whose length falls outside 9 to 18, ends the method with no query
                    // and no message. Duplicates are skipped, so justRcvJobNos holds each number
                    // once, semicolon-joined, in first-seen order.
                    foreach (string item in rcvjobnos)
                    {
                        if (!regAmpersand.IsMatch(item))
                        {
                            return;
                        }

                        if (item.Length > 18 || item.Length < 9)
                        {
                            return;
                        }

                        if (listRcvjobnos.Contains(item))
                        {
                            continue;
                        }

                        listRcvjobnos.Add(item);
                        if (listRcvjobnos.Count == 1)
                        {
                            justRcvJobNos += item;

                        }
                        else
                        {
                            justRcvJobNos = justRcvJobNos + ";" + item;
                        }
                    }

                    // The 50-entry limit counts rcvjobnos, the raw split list, so repeated numbers
                    // count toward it. Above the limit the user gets a notice and no query runs.
                    ShowProgress();
                    if (rcvjobnos != null && rcvjobnos.Length > 0)
                    {
                        // waybillNumbers keeps the raw split list, duplicates included, while the
                        // service call below receives the deduplicated justRcvJobNos.
                        string[] waybillNumbers = rcvjobnos;

                        //一次最多50票
                        if (rcvjobnos.Length <= 50)
                        {
                            // One service call returns a single JgWaybillAllInfo covering every
                            // requested number; BillBaseInfors then slices it per waybill.
                            JgWaybillAllInfo billInfo = waybillNoBiz.NewWaybillBaseInfo(string.IsNullOrWhiteSpace(justRcvJobNos) ? null : justRcvJobNos,false);
                            //多单号循环显示结果
                            BillBaseInfors(billInfo, waybillNumbers, webbrowser1);
                        }
                        else
                        {
                            this.HideProgress();
                            CommonUI.ShowNoticeMessageBox("一次最多查询50票!");
                        }
                    }
                    this.HideProgress();
                }
            }
            catch (Exception exp)
            {
                this.HideProgress();
                CommonUI.HandleUIException(exp);
            }
            finally
            {
                this.HideProgress();
            }
        }
        /// <summary>
        ///  发生快件信息
        /// </summary>
        /// <param name="billInfo"></param>
        /// <param name="waybillNumbers"></param>
        /// <param name="webBrowser1"></param>
        public void BillBaseInfors(JgWaybillAllInfo billInfo, string[] waybillNumbers, WebBrowser webBrowser1)
        {

            // A null result renders nothing and leaves the previous page in place. If the browser
            // is still busy, the call is also dropped without a retry.
            try
            {
                //如果查询快件的值为空，则直接退出。
                if (null == billInfo)
                {
                    return;
                }
                //加载快件跟踪内容
                if (!webBrowser1.IsBusy)
                {
                    #region //构造html有效代码
                    webBrowser1.ScriptErrorsSuppressed = true;
                    webBrowser1.Left = 0;
                    webBrowser1.Top = 0;
                    webBrowser1.BackColor = System.Drawing.Color.Gainsboro;

                    // The page is built as one string: the head with the swbilldetail script and
                    // three stylesheets, a fixed tips banner, one tab block per waybill, then the
                    // closing markup.
                    StringBuilder htmlText = new StringBuilder();
                    List<string> jsList = new List<string> { "swbilldetail" };

                    List<string> cssList = new List<string> { @"common", @"default", @"layer" };
                    htmlText.Append(WebBrowseStyleHelper.GetHtmlHead(jsList, cssList));

                    htmlText.Append(@"
<div class='body'>
<div class='main-tips'>
    <div class='icon-tips'></div>
    <span>查询栏输入单号后【回车】，查询时间约15秒，请耐心等待</span>
    <span>&nbsp;&nbsp;会员免费,非会员需登录www.courier-member.example维护查询IP&nbsp;&nbsp;</span>
    <!-- <a class='ip-white-handler' href='#' target='_blank'>白名单处理办法</a> -->
</div>
<div class='" + queryStyle + " " + fontSize + @"'>
");
                    #region 快件列表格
                    //全局缓存
                    JgWaybillAllInfos.Clear();
                    // The static cache is cleared and userCodeList replaced, so callbacks see only
                    // this render's waybills. Because the cache is static, every open instance of
                    // this form shares it.
                    userCodeList = new List<string>();
                    foreach (var wayNum in waybillNumbers)
                    {
                        var jobNo = wayNum;
                        // Every key maps to the same billInfo object, since one result covers the
                        // whole batch. Removing the key first keeps Add from throwing when a
                        // number repeats in waybillNumbers.
                        if (JgWaybillAllInfos.Keys.Contains(jobNo)) JgWaybillAllInfos.Remove(jobNo);
                        JgWaybillAllInfos.Add(jobNo, billInfo);
                        #region 获取单号其他信息
                        string otherInfo = "";
                        if (billInfo.LHMaterielInfo != null)
                        {
                            // LHMaterielInfo rows are matched to this waybill and only the first
                            // match is used. With no match, otherInfo stays empty.
                            List<LHMaterielInfo> LongsWayBillInfoList = billInfo.LHMaterielInfo.Where(l => l.waybillno == jobNo).ToList();
                            if (LongsWayBillInfoList != null && LongsWayBillInfoList.Count > 0)
                            {
                                // Hidden spans carry station, customer and seller data as
                                // attributes for the page script; AttrValue quotes and
                                // HTML-encodes each value.
                                otherInfo = "<span search-target='base-info' norrarel-data-stationCode=" + AttrValue(LongsWayBillInfoList[0].orgCode) +
                                    " norrarel-data-stationName=" + AttrValue(LongsWayBillInfoList[0].orgName) +
                                    " norrarel-data-stationManager=" + AttrValue(LongsWayBillInfoList[0].empCode) +
                                    " norrarel-data-stationName=" + AttrValue(LongsWayBillInfoList[0].empName) + "></span>";


                                // The customer span is added only when customerCode is non-null.
                                // The seller span is added only for 18-character numbers with a
                                // non-empty sellerId.
                                if (LongsWayBillInfoList[0].customerCode != null)
                                {
                                    otherInfo = otherInfo + "<span search-target='base-info' customerCode=" + AttrValue(LongsWayBillInfoList[0].customerCode) +
                                    " norrarel-data-stationName=" + AttrValue(LongsWayBillInfoList[0].customerName) + "></span>";
                                }

                                if (jobNo.Length == 18 && !string.IsNullOrEmpty(LongsWayBillInfoList[0].sellerId))
                                {
                                    otherInfo = otherInfo + "<span search-target = 'base-info' channelCode=" + AttrValue(LongsWayBillInfoList[0].sellerId) +
                                        " norrarel-data-stationName=" + AttrValue(LongsWayBillInfoList[0].sellerName) + "></span>";
                                }
                            }
                        }
                        #endregion

                        // jobNo is written into attributes unquoted. Numbers arriving through
                        // GetHtmlInfo contain only letters and digits, so each forms a single
                        // attribute token.
                        htmlText.Append("<span hidden='hidden' search-target='waybill-list-data' norrarel-data-wayBillCode=" + jobNo +
                   " norrarel-data-waybillNumber=" + jobNo +
                   " norrarel-data-backSign='0'></span>" + otherInfo ?? "");

                        // search-data repeats jobNo on the tab container, header and content so
                        // script can tie the tabs to their waybill. The eight header tabs are
                        // fixed markup.
                        htmlText.Append(@"<div class='norrarel-tabs' search-target='waybill' search-data=" + jobNo + @">
    <ul class='norrarel-tabshead' search-data=" + jobNo + @">
        <li class='norrarel-tabsindex active'>
            <h3> 查询项目 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 基本信息 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 派送摘要 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 网点信息 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 轨迹查询 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 问题件处理 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 贵重物品登记 </h3>
        </li>
        <li class='norrarel-tabsindex'>
            <h3> 多语言查询信息 </h3>
        </li> 
    </ul>
    <div class='norrarel-tabscontent' search-data=" + jobNo + @">");
                        // Sections follow in tab order: base-info placeholder, digest, trace,
                        // problems, valuables. The digest call must come before the trace call
                        // because it sets deliveryEmpName and deliveryEmpCode, which the trace
                        // uses.
                        htmlText.Append(@"
        <div class='tab-content base-info-data'></div>");
                        //添加快件摘要
                        htmlText.Append(waybillNoBiz.ExpWaybillDigestDisplay(billInfo, jobNo, out deliveryEmpName, out deliveryEmpCode));

                        //添加轨迹
                        htmlText.Append(waybillNoBiz.WaybillTraceQuery(billInfo, jobNo, deliveryEmpName, deliveryEmpCode));

                        //添加问题件
                        List<string> waybillUserCodes;
                        htmlText.Append(waybillNoBiz.ProblemSearch(billInfo, jobNo, out waybillUserCodes));
                        // Except keeps only codes not yet collected, so a user listed on several
                        // waybills appears once. A null list adds nothing.
                        if (waybillUserCodes != null) userCodeList.AddRange(waybillUserCodes.Except(userCodeList));

                        //添加贵重物品登记查询
                        htmlText.Append(waybillNoBiz.ExpuzSearch(billInfo, jobNo));

                        htmlText.Append("</div></div>"); //tab数据结束
                    }

                    // Closes the container and body divs opened before the loop, then appends the
                    // shared document end.
                    htmlText.Append(@"</div></div>" + WebBrowseStyleHelper.GetHtmlEnd()); //body结束
                    #endregion

                    webBrowser1.ObjectForScripting = this;
                    // Assigning DocumentText replaces the whole page and loads asynchronously. A
                    // render requested while that load is still running is skipped by the IsBusy
                    // check above.
                    webBrowser1.DocumentText = htmlText.ToString();
                    #endregion
                }
            }
            catch (Exception exp)
            {
                CommonUI.HandleUIException(exp);
            }
        }

        private static string AttrValue(string value)
        {
            // A null value becomes an empty quoted value; otherwise the value is encoded and
            // quoted, e.g. A&B gives 'A&amp;B'.
            return "'" + System.Net.WebUtility.HtmlEncode(value ?? string.Empty) + "'";
        }

        /// <summary>
        /// 生成验证码图片
        /// </summary>
        /// <returns>验证码图片</returns>
        public string CreateValidateGraphic(string validateCode)
        {
            return waybillNoBiz.CreateValidateGraphic(validateCode);
        }

        /// <summary>
        /// 订阅方法
        /// </summary>
        /// <param name="billNo"></param>
        public void WabillNoSub(string billNo)
        {
            SubscribeHelper.WabillNoSub(billNo);
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="billNo"></param>
        public void CancelWabillNoSub(string billNo)
        {
            // An empty number is ignored silently. Otherwise the result of
            // SubscribeHelper.CancelSubscribe decides between a success alert anchored to the
            // containing form and an error box.
            if (!string.IsNullOrEmpty(billNo))
            {
                if (SubscribeHelper.CancelSubscribe(billNo))
                {
                    CommonUI.ShowAlertSurcess(FindForm(), "快件单:" + billNo + ",取消订阅成功");
                }
                else
                {
                    CommonUI.ShowErrorMessageBox("快件单:" + billNo + ",取消订阅失败!");
                }
            }
        }

        /// <summary>
        /// 外呼电话，接案人和创建网点一样时显示电话图标html无法获取本地ip让窗口显示图标
        /// </summary>
        /// <returns></returns>
        public bool ShowTel(string creatOrg,string reciveOrg)
        {
            return waybillNoBiz.ShowTel(creatOrg, reciveOrg);
        }

        /// <summary>
        /// 反馈（隐藏表单）
        /// </summary>
        /// <param name="wayBillNo"></param>
        public void ShowSelectHeadless(string wayBillNo)
        {
            // The indexer throws KeyNotFoundException when wayBillNo is not in the current
            // render's cache, such as after the form closed or another render replaced the cache.
            waybillNoBiz.ShowHeadLess(wayBillNo, JgWaybillAllInfos[wayBillNo]);
        }

        /// <summary>
        /// 打开IM会话页面
        /// </summary>
        /// <param name="userCodes">人员编号列表</param>
        /// <param name="waybillNo">指定关联的运单号</param>
        public void ShowChatForm(string userCodes, string waybillNo)
        {
            // The waybill number is appended to the user codes as a query string, e.g. codes X
            // with waybill A123456789 give "X?WaybillNo=A123456789".
            FrmMainBase frmMain = (FrmMainBase)this.MdiParent;
            frmMain.CreateChatForm(userCodes + "?WaybillNo=" + waybillNo);
        }

        /// <summary>
        /// 复制电话内容
        /// </summary>
        /// <param name="id"></param>
        public bool CopyTelContent(string id)
        {
            // Both copy methods read CopyMobileId, which only GetAddProblemBatchTel and
            // GetIssueDealTel assign. Until one of them runs, it is the empty string it was
            // initialized with.
            return waybillNoBiz.CopyTelContent(id, CopyMobileId);
        }

        /// <summary>
        /// 复制文本内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool CopyOneTelContent(string id)
        {
            return waybillNoBiz.CopyOneTelContent(id, CopyMobileId);
        }

        /// <summary>
        /// 获取添加问题批量处理点电话
        /// </summary>
        /// <param name="mobileId"></param>
        /// <returns></returns>
        public string GetAddProblemBatchTel(string mobileId)
        {
            // Sets CopyMobileId through the out parameter as a side effect, replacing the value
            // from any earlier call.
            return waybillNoBiz.GetAddProblemBatchTel(mobileId, out CopyMobileId);
        }

        /// <summary>
        /// 获取问题件回复电话
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public string GetIssueDealTel(string mobile)
        {
            return waybillNoBiz.GetIssueDealTel(mobile, out CopyMobileId);
        }

        public void ShowImageForm(string id)
        {
            // The lookup goes through the shared waybill cache, so it works only for waybills in
            // the current render.
            waybillNoBiz.ShowImageForm(id, JgWaybillAllInfos, showImageForm);
        }

        /// <summary>
        /// 问题件处理流程
        /// </summary>
        /// <param name="id"></param>
        public void IssueProcessForm(string id)
        {
            IssueProccessBiz issueProccessBiz = new IssueProccessBiz();
            // Passes the working area of the screen showing this form for positioning.
            // ReplyIssueForm goes by ref so the helper can create the reply form and the closing
            // handler can close it later.
            System.Drawing.Rectangle serRect = Screen.GetWorkingArea(this);
            issueProccessBiz.IssueProcessForm(id, ref ReplyIssueForm, JgWaybillAllInfos, serRect);
        }

        /// <summary>
        /// 获取关闭按钮图片流
        /// </summary>
        /// <returns></returns>
        public string GetHtmlCloseBtn()
        {
            // Loads the bitmap named xx from the resources of the assembly containing FrmChatList
            // and returns ImgToBase64String's result to the page.
            string resPath = "NORRAREL.TORSADEX.Client.CommonBusiness.Properties.Resources";
            System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(resPath,
                typeof(FrmChatList).Assembly);

            System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)resMan.GetObject("xx");
            return waybillNoBiz.ImgToBase64String(bmp);
        }

        /// <summary>
        /// 获取IM可以联系的用户
        /// </summary>
        /// <returns></returns>
        public string GetOnlineStatusAsync()
        {
            // Without collected user codes, no lookup is made and the page receives an empty
            // string.
            if (userCodeList != null && userCodeList.Count > 0)
            {
                return waybillNoBiz.GetOnlineStatusAsync(userCodeList);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取电话icon按钮图片流
        /// </summary>
        /// <returns></returns>
        public string GetHtmlTelBtn()
        {
            return ShowIMBiz.FullPath("images/tel_btn_ok.gif");
        }

        /// <summary>
        /// 显示网点信息
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public string ShowStationMessage(string stationCode)
        {
            return WaybillDetailHtmlTag.OrgManagerInfo(stationCode);
        }

        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="Alert">提示语</param>
        public void ShowAlertMessage(string Alert)
        {
            CommonUI.ShowAlertSurcess(this, Alert);
        }
        /// <summary>
        /// 网点详细信息
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public string GetOrgDetailInfo(string stationCode)
        {
            return waybillNoBiz.GetOrgDetailInfo(stationCode);
        }


        /// <summary>
        /// 获取网点电话(可用于网点电话为空值的时候)
        /// </summary>
        /// <param name="workercode"></param>
        /// <returns></returns>
        public string GetWorkerTel(string workercode)
        {
            return waybillNoBiz.GetWorkerTel(workercode);
        }
        /// <summary>
        /// 调用语音拨打
        /// </summary>
        /// <param name="Tel"></param>
        public void GallWorkerTel(string Tel)
        {
            // Reuses the FrmOutCall instance: the number is written to both its text box and its
            // PhoneNum property before UcJustPhone starts the outgoing call.
            var objF = FrmOutCall.Instance();
            objF.StartPosition = FormStartPosition.CenterScreen;
            objF.txtCallNumber.Text = Tel;
            objF.PhoneNum = Tel;
            UcJustPhone.Instance().CallOutForAll();
        }
        /// <summary>
        /// 站内在线聊天
        /// </summary>
        /// <param name="stationCodes">网点编号</param>
        /// <param name="waybillNo"></param>
        public void ShowStationOnlineForm(string stationCodes, string waybillNo)
        {
            ShowIMBiz.ShowStationOnlineForm(stationCodes, waybillNo);
        }

        /// <summary>
        /// 获取电话显示
        /// </summary>
        /// <param name="id">问题反馈表单ID</param>
        /// <param name="waybillNo">快件单号</param>
        /// <param name="time">快件揽件时间戳</param>
        /// <returns></returns>
        public string GetTel(string id, string waybillNo, string time)
        {
            return waybillNoBiz.GetTel(id, waybillNo, time);
        }

        /// <summary>
        /// html复制到系统剪切板
        /// </summary>
        /// <param name="copyContent"></param>
        public void CopyContent(string copyContent)
        {
            // Clipboard.SetText throws on a null or empty string, so script must pass some text.
            Clipboard.SetText(copyContent);
        }

        /// <summary>
        /// 获取收件组织信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public string GetReceiveInfo(string Info)
        {
            return waybillNoBiz.GetReceiveInfo(Info);
        }

        /// <summary>
        /// 获取揽收网点信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public string GetGPSInfo(string Info)
        {
            return waybillNoBiz.GetGPSInfo(Info);
        }

        /// <summary>
        /// 获取创建网点信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public string GetExceptInfo(string Info)
        {
            return waybillNoBiz.GetExceptInfo(Info);
        }

        public void ShowAddProblemForms(string wabyillNo)
        {
            IssueProccessBiz problemBiz = new IssueProccessBiz();
            // Shares frmAddProblemForms with the helper, so forms opened here are tracked and
            // closed together with this form.
            problemBiz.ShowAddProblemForms(wabyillNo, JgWaybillAllInfos, frmAddProblemForms);
        }


        /// <summary>
        /// 超区申报表单
        /// </summary>
        /// <param name="wayBillNo"></param>
        public void ShowReportOverRange(string wayBillNo)
        {
            IssueProccessBiz problemBiz = new IssueProccessBiz();
            problemBiz.ShowReportOverRange(wayBillNo);
        }

        /// <summary>
        /// 获取IM关闭按钮流
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public string FullPath(string state)
        {
            return ShowIMBiz.FullPath(state);
        }

        /// <summary>
        /// 窗体关闭时清空快件缓存信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWaybillBaseInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Replaces the static cache rather than clearing it. This also empties it for every
            // other open instance, which reads the same static field. Each child window that is
            // still alive is then closed.
            JgWaybillAllInfos = new Dictionary<string, JgWaybillAllInfo>();
            if (showImageForm != null)
            {
                if (!showImageForm.IsDisposed)
                {
                    showImageForm.Close();
                }
            }

            if (frmAddProblemForms.Count > 0)
            {
                foreach (Form item in frmAddProblemForms.Values)
                {
                    if (!item.IsDisposed)
                    {
                        item.Close();
                    }
                }
            }

            if (ReplyIssueForm != null)
            {
                if (!ReplyIssueForm.IsDisposed)
                {
                    ReplyIssueForm.Close();
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base class then releases
            // everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the browser fills the client area and drag-and-drop onto it is off. The
        /// closing handler that resets the cache and closes child windows is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWaybillBaseInfo));
            this.webbrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webbrowser1
            // 
            this.webbrowser1.AllowWebBrowserDrop = false;
            this.webbrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webbrowser1.Location = new System.Drawing.Point(0, 0);
            this.webbrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbrowser1.Name = "webbrowser1";
            this.webbrowser1.Size = new System.Drawing.Size(666, 554);
            this.webbrowser1.TabIndex = 17;
            // 
            // FrmWaybillBaseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 554);
            this.Controls.Add(this.webbrowser1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWaybillBaseInfo";
            this.Text = "FrmWaybillBaseInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWaybillBaseInfo_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
