/*
 * Fetches a waybill's combined data from the server and turns it, or its problem records, into
 * HTML page strings, and also runs an SMS verification exchange. Waybill data arrives in one of
 * two ways: through the CRM service, with the JSON request DES-encoded and the reply DES-decoded,
 * or through EncryptHttpHelper requests to the IJY_SERVICE address. Of the latter, the two
 * NewWaybillBaseInfo overloads show a non-success message and return null, while
 * NewWaybillBaseInfoVerify hands back the raw response. The page builders wrap section markup from
 * ProblemSearch, ExpWaybillDigestDisplay and ExpuzSearch in a shared head, a body carrying
 * queryStyle, and a form. SendVerifyMsg requests a code and yields the receiving phone number,
 * ShowVerifyForm passes that number to FrmVerificationNew, and CheckVerifyMsg submits the entered
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using C5.Common.Client;
using C5.CRM.Client.Common;
using C5.CRM.Service;
using C5.Mdm.Client.Service;
using System.Windows.Forms;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using C5.CRM.Service.Contract.IService;
using NORRAREL.Framework.Client.CoreManager;
using C5.CRM.Client.Service;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using NORRAREL.Framework.Core;
using C5.CRM.Service.Contract.Model;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using Newtonsoft.Json.Linq;
using C5.Common;
using Aspose.Cells;
using Workbook = Aspose.Cells.Workbook;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class WaybillNoBiz
    {
        #region 私有字段

        /// <summary>
        /// Markup placed right after the opening body tag of every generated page. The constructor
        /// sets it from the resource, then replaces it with the cached WebStyleCache setting when
        /// that setting is non-empty.
        /// </summary>
        private string queryStyle;
        //私有字段
        Dictionary<string, string> stationList;
        /// <summary>
        /// Read only by ShowTel through its STATION_CODE column. The constructor does not set it,
        /// so it must be assigned before ShowTel runs or the loop throws on a null table.
        /// </summary>
        private DataTable DownStations;
        /// <summary>
        /// 分公司编码
        /// </summary>
        private string BranchStationCode;

        /// <summary>
        /// EMP和mobile组成的KV字段，便于快速处理拉取到的手机号
        /// </summary>
        public Dictionary<string, List<string>> dictMobileList { get; set; }

        /// <summary>
        /// Fixed at construction from whether ConcentratAreaCache.StationCentralDistrictIssue holds
        /// any value; later changes to the cache are not seen by this instance.
        /// </summary>
        private bool IsConcentArea;

        private string EmpUserMobile { get; set; }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public WaybillNoBiz()
        {
            queryStyle = ResourceHelper.Instance().FindResourceByKey("StationInformationStyle").ResValue;
            stationList = new Dictionary<string, string>();
            IsConcentArea = false;

            // An empty or missing cached setting keeps the resource style, so the resource value
            // acts as the default.
            var westylePath = BaseRegularSettings.Instance().GetString(Common.WebStyleCache);
            if (!string.IsNullOrEmpty(westylePath))
            {
                queryStyle = westylePath;
            }

            dictMobileList = new Dictionary<string, System.Collections.Generic.List<string>>();

            // Cast enumerates every value in the cache and would throw InvalidCastException if one
            // is not a NetworkInfo; the Count only tests for emptiness.
            if (ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList().Count > 0)
            {
                IsConcentArea = true;
            }
            else
            {
                IsConcentArea = false;
            }
        }
        /// <summary>
        /// 是否显示电话字段
        /// </summary>
        /// <param name="creatOrg"></param>
        /// <param name="reciveOrg"></param>
        /// <returns></returns>
        public bool ShowTel(string creatOrg, string reciveOrg)
        {
            // Returns true at the first row whose STATION_CODE equals either argument, and false
            // when no row matches or the table is empty. Because of "as string", a DBNull code
            // becomes null, so such a row matches only when an argument is null; for example,
            // creatOrg null against a row with no code gives true.
            foreach (DataRow item in DownStations.Rows)
            {
                String stationcode = item["STATION_CODE"] as string;
                if (stationcode == creatOrg || stationcode == reciveOrg)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// 获得问题件处理头部
        /// </summary>
        /// <returns></returns>
        public string GetProblemHead()
        {
            // A fixed value with nothing taken from the caller.
            string url = "R,problemHead,S";
            return url;
        }

        /// <summary>
        /// 获取问题件信息
        /// </summary>
        /// <param name="waybillAllInfo">EIf.FormMan提供多表接口返回</param>
        /// <returns></returns>
        public string GetProblemInfo(JgWaybillAllInfo waybillAllInfo)
        {
            // Emptied at the start of every problem page build, so entries added before this call
            // are gone by the time ProblemSearch runs.
            dictMobileList.Clear();
            StringBuilder info = new StringBuilder();
            List<string> js = new List<string> { "problemSearch.js" };
            info.Append(WebBrowseStyleHelper.GetHtmlHead(js));
            // The body disables the right-click menu and calls init() on load and keyDown() on
            // each key press; queryStyle precedes the form that holds the section markup.
            info.Append(@"<body onload=""init()"" oncontextmenu=""return false""  onkeydown=""keyDown()"">" + queryStyle + "<form >");
            info.Append(ProblemSearch(waybillAllInfo));
            info.Append("</form>" + WebBrowseStyleHelper.GetHtmlEnd());
            return info.ToString();
        }

        /// <summary>
        /// 通过单号在服务器查询运单基本信息
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="IsDisplay">是否是在详情界面调接口</param>
        /// <returns></returns>
        public JgWaybillAllInfo WaybillBaseInfo(string waybillNo,bool IsDisplay)
        {
                     
                // The request always uses selectLevel 3; IsDisplay only picks which operType
                // constant is sent.
                var json = new
                {               
                    waybillNo = waybillNo,
                    selectLevel = 3,
                    operType = IsDisplay?Common.OpertypeSearchPopupHw:Common.OpertypeSearchPopupLw
                };
                // The JSON text is DES-encoded before the CRM call, and the reply is DES-decoded
                // below before any parsing. Exceptions from either step or from the service are
                // not caught here.
                string encodedJson = DesHelper.DesEncode(JObject.FromObject(json).ToString());
                string retstr = ServiceInvoker.Invoke<IInformationSearchService, string>(
                        s => s.GetInformationSearchV2(encodedJson),
                        ModuleName.CRM);
            retstr = DesHelper.DesDecode(retstr);
            // Removes each REGULG_WEIGH_ element's opening tag and its content, lazily and across
            // line breaks, up to the next closing REGULG_WEIGH_ name, before the JSON is
            // deserialized. The closing tag's final '>' is not part of the match.
            retstr = Regex.Replace(retstr, @"\<REGULG_WEIGH_\w+\>((\n|\r|.)*?)\</REGULG_WEIGH_\w+", "");
            JgWaybillAllInfo waybillAllInfos = JsonConvert.DeserializeObject<JgWaybillAllInfo>(retstr);
            
            return waybillAllInfos;
        }

        /// <summary>
        /// 通过单号在服务器查询运单基本信息
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="IsDisplay">是否是在详情界面调用</param>
        /// <returns></returns>
        public BodyResponse<JgWaybillAllInfo> NewWaybillBaseInfoVerify(string waybillNo, bool IsDisplay)
        {
            // Any exception is logged and gives null. Otherwise the response comes back unchecked,
            // so the caller must test status itself, unlike NewWaybillBaseInfo, which shows the
            // server message.
            try
            {
                
                var json = new
                {
                    waybillNo = waybillNo,
                    selectLevel = 3,
                    operType = IsDisplay ? Common.OpertypeSearchPopupHw : Common.OpertypeSearchPopupLw
                };

                //采用junk校验的请求
                string server = ServiceConfigs.GetServiceElement(Method.IJY_SERVICE).ServiceAddress;
                // This is the same endpoint that both NewWaybillBaseInfo overloads call.
                string uriInformationSearchV2 = server + Method.DT_INFORMATION_NEW;
                BodyResponse<JgWaybillAllInfo> result =
                    EncryptHttpHelper.OpenHttpRequest<JgWaybillAllInfo, JObject>(uriInformationSearchV2, JObject.FromObject(json));
                return result;
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过单号在服务器查询运单基本信息
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="IsDisplay">是否是在详情界面调用</param>
        /// <returns></returns>
        public JgWaybillAllInfo NewWaybillBaseInfo(string waybillNo, bool IsDisplay)
        {

            var json = new
            {
                waybillNo = waybillNo,
                selectLevel = 3,
                operType = IsDisplay ? Common.OpertypeSearchPopupHw : Common.OpertypeSearchPopupLw
            };

            //采用junk校验的请求
            string server = ServiceConfigs.GetServiceElement(Method.IJY_SERVICE).ServiceAddress;
            string uriInformationSearchV2 = server + Method.DT_INFORMATION_NEW;
            BodyResponse<JgWaybillAllInfo> result =
                EncryptHttpHelper.OpenHttpRequest<JgWaybillAllInfo, JObject>(uriInformationSearchV2, JObject.FromObject(json));
            // There are three outcomes: no response gives null silently, a non-success status
            // shows result.message and gives null, and success gives result.Data. Exceptions from
            // the request propagate, unlike in NewWaybillBaseInfoVerify.
            if (result == null)
            {
                return null;
            }
            else if (result != null && result.status != Common.REQUESTSUCCESS)
            {
                CommonUI.ShowNoticeMessageBox(result.message);
                return null;
            }
            //验证通过
            if (result.status == Common.REQUESTSUCCESS)
            {
                return result.Data;
            }
            return null;
        }

        /// <summary>
        /// 发送验证短信，打开验证界面
        /// </summary>
        public void ShowVerifyForm() {
            // Every exception, including one thrown while the dialog is open, is swallowed. When
            // the server answers with a non-success status, SendVerifyMsg has already shown its
            // message, so the fixed error box here is a second message.
            try
            {
                string tel = "";
                if (!SendVerifyMsg(out tel))
                {
                    CommonUI.ShowMessageBox("拉取电子免验收订单确认信息错误");
                }
                else
                {
                    // The phone number returned by SendVerifyMsg is handed to the modal
                    // verification form.
                    FrmVerificationNew fr = new FrmVerificationNew(tel);
                    fr.ShowDialog();
                }
            }
            catch(Exception)
            {
            }
            
        }

        /// <summary>
        /// 发送短信验证码
        /// </summary>
        /// <param name="tel">接收验证短信的手机号</param>
        /// <returns></returns>
        public bool SendVerifyMsg(out string tel)
        {
            try
            {
                // tel is set before anything else because an out parameter must be assigned on
                // every path, including the catch block.
                tel = "";
                var json = new
                {
                    type = 0
                };
                //采用junk校验的请求
                string server = ServiceConfigs.GetServiceElement(Method.IJY_SERVICE).ServiceAddress;
                string uriInformationSearchV2 = server + Method.DT_V1_SENDVERIFY;
                BodyResponse<HttpVerifyResp> result =
                    EncryptHttpHelper.OpenHttpRequest<HttpVerifyResp, JObject>(uriInformationSearchV2, JObject.FromObject(json));
                if (result == null || (result != null && result.status != Common.REQUESTSUCCESS))
                {
                    if (result != null)
                        CommonUI.ShowNoticeMessageBox(result.message);
                    tel = "";
                    return false;
                }
                //验证通过
                if (result.status == Common.REQUESTSUCCESS)
                {
                    // If a success response carries no Data, this line throws, and the catch turns
                    // that into an empty tel and false.
                    tel = result.Data.receiverTel;
                    return true;
                }
                return false;
            }
            catch(Exception)
            {
                tel = "";
                return false;
            }
        }

        /// <summary>
        /// 提交短信确认消息
        /// </summary>
        /// <param name="code">验证码</param>
        /// <returns></returns>
        public bool CheckVerifyMsg(string code)
        {
            try
            {
               
                // type 0 matches the value sent by SendVerifyMsg. Only status is read from the
                // response; its Data is ignored.
                var json = new
                {
                    type = 0,
                    code = code
                };
                //采用junk校验的请求
                string server = ServiceConfigs.GetServiceElement(Method.IJY_SERVICE).ServiceAddress;
                string uriInformationSearchV2 = server + Method.DT_V1_CHECKVERIFY;
                BodyResponse<JgWaybillAllInfo> result =
                    EncryptHttpHelper.OpenHttpRequest<JgWaybillAllInfo, JObject>(uriInformationSearchV2, JObject.FromObject(json));
                if (result == null || (result != null && result.status != Common.REQUESTSUCCESS))
                {
                    if (result != null)
                        CommonUI.ShowNoticeMessageBox(result.message);
                    return false;
                }
                //验证通过
                if (result.status == Common.REQUESTSUCCESS)
                {
                    return true;
                }
                return false;
            }
            catch(Exception)
            {
                // Network or parsing failures return false without any message, unlike a
                // non-success status, which shows the server text.
                return false;
            }
        }

        /// <summary>
        /// 通过单号在服务器查询运单基本信息，重载指定查询级别
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="IsDisplay">是否是在详情界面调接口</param>
        /// <param name="selectLevel">指定查询级别</param>
        /// <returns></returns>
        public JgWaybillAllInfo NewWaybillBaseInfo(string waybillNo, bool IsDisplay, int selectLevel)
        {
            // Same flow as the two-argument overload, which is this call with selectLevel 3. The
            // caller's level is sent as given, with no range check.
            var json = new
            {
                waybillNo = waybillNo,
                selectLevel = selectLevel,
                operType = IsDisplay ? Common.OpertypeSearchPopupHw : Common.OpertypeSearchPopupLw
            };

            //采用junk校验的请求
            string server = ServiceConfigs.GetServiceElement(Method.IJY_SERVICE).ServiceAddress;
            string uriInformationSearchV2 = server + Method.DT_INFORMATION_NEW;
            BodyResponse<JgWaybillAllInfo> result =
                EncryptHttpHelper.OpenHttpRequest<JgWaybillAllInfo, JObject>(uriInformationSearchV2, JObject.FromObject(json));
            if (result == null || (result != null && result.status != Common.REQUESTSUCCESS))
            {
                if (result != null)
                    CommonUI.ShowNoticeMessageBox(result.message);
                return null;
            }
            //验证通过
            if (result.status == Common.REQUESTSUCCESS)
            {
                return result.Data;
            }
            return null;
        }

        /// <summary>
        /// 判断运单是否生效
        /// </summary>
        /// <param name="waybillNo">运单编码</param>
        /// <returns></returns>
        public string IsEffective(JgWaybillAllInfo waybillAllInfo, string waybillNo)
        {
            try
            {

                // Find takes the first entry with a matching WaybillNo. A null waybillAllInfo
                // throws inside the try and ends as a logged exception and "".
                if (waybillAllInfo.EffInfo != null && waybillAllInfo.EffInfo.Count > 0)
                {
                    EffectiveInfo effectiveInfo = waybillAllInfo.EffInfo.Find(p => p.WaybillNo == waybillNo);
                    if (effectiveInfo != null && effectiveInfo.Effective)
                    {
                        // The label uses full-width parentheses so it sits directly after the
                        // number in the page header.
                        return "（生效）";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return "";
            }
            return "";
        }

        /// <summary>
        /// Same pattern as IsEffective, applied to ClearanceInfo and isClearan: the label is
        /// returned only for a matching entry whose flag is set, and "" otherwise or on any
        /// exception.
        /// </summary>
        public string GetClearanFlag(JgWaybillAllInfo waybillAllInfo, string waybillNo)
        {
            try
            {

                if (waybillAllInfo.ClearanceInfo != null && waybillAllInfo.ClearanceInfo.Count > 0)
                {
                    ClearanceInfo clearanceInfo = waybillAllInfo.ClearanceInfo.Find(p => p.WaybillNo == waybillNo);
                    if (clearanceInfo != null && clearanceInfo.isClearan)
                    {
                        return "（清关）";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return "";
            }
            return "";
        }

        /// <summary>
        /// 获取运单附加信息
        /// </summary>
        /// <param name="waybillAllInfo"></param>
        /// <param name="isAddProblem"></param>
        /// <returns></returns>
        public string GetWaybillBaseInfo(JgWaybillAllInfo waybillAllInfo, bool isAddProblem) 
        {
            StringBuilder info = new StringBuilder();
            List<string> js = new List<string> { "problemSearch.js" };
            List<string> css = new List<string> { "basestyle.css", "newstyle.css", "htmlstyle.css" };
            // This page adds three stylesheets to the head; GetProblemInfo passes the script only.
            info.Append(WebBrowseStyleHelper.GetHtmlHead(js, css));
            info.Append(@"<body onload=""init()"" oncontextmenu=""return false""  onkeydown=""keyDown()"">" + queryStyle + "<form >");
            // The number shown comes from the first non-empty of three sources: the first digest
            // entry, then the first trace entry, then the first materiel entry. For example, an
            // empty digest list and a trace list of [{WaybillNo:"X"}] give "X". A digest entry
            // with an empty number also falls through, and a null waybillAllInfo leaves "".
            string tempWaybill = "";
            if (waybillAllInfo?.ExpWaybillDigestDisplayInfo != null &&
                waybillAllInfo.ExpWaybillDigestDisplayInfo.Count > 0)
            {
                tempWaybill = waybillAllInfo.ExpWaybillDigestDisplayInfo[0].WaybillNo;
            }
            if (string.IsNullOrEmpty(tempWaybill) && waybillAllInfo?.WaybillTraceQueryInfos != null && waybillAllInfo.WaybillTraceQueryInfos.Count > 0)
            {
                tempWaybill = waybillAllInfo.WaybillTraceQueryInfos[0].WaybillNo;
            }
            if (string.IsNullOrEmpty(tempWaybill) && waybillAllInfo?.LHMaterielInfo != null && waybillAllInfo.LHMaterielInfo.Count > 0)
            {
                tempWaybill = waybillAllInfo.LHMaterielInfo[0].waybillno;
            }

            // The header shows the number in the h1 and then again with the effective and
            // clearance labels. Each label is empty when it does not apply, including when
            // waybillAllInfo is null, because both helpers catch that case.
            info.Append(@" <div class=""section0""> <div class=""row0"">
                     <h1>运单号:" + tempWaybill
                                  +
                                  @"</h1>
                """ + tempWaybill + @""""
                                  + @""""""+ IsEffective(waybillAllInfo, tempWaybill)+ GetClearanFlag(waybillAllInfo, tempWaybill) +@""""  +@" </div> </div>" );
            info.Append(ExpWaybillDigestDisplay(waybillAllInfo));
            // The problem section sits between the digest and the ExpuzSearch section, and only
            // when isAddProblem is true.
            if (isAddProblem)
            {
                info.Append(ProblemSearch(waybillAllInfo));
            }
            info.Append(ExpuzSearch(waybillAllInfo, tempWaybill));
            info.Append("</form>" + WebBrowseStyleHelper.GetHtmlEnd());
            return info.ToString();
          
        }
    }
}
