/*
 * Opens the IM chat window and queries the IM-related HTTP services for a station.
 * ShowStationOnlineForm and GetBranchStationCode share the same organization lookup. When the
 * station code's org type is a department or sub-department, the parent organization's code
 * becomes the branch code; otherwise the branch code stays empty. The two-argument
 * ShowStationOnlineForm keeps one non-modal window in the static ChatList field and reuses it
 * until it is disposed, while the overload that takes a window shows a modal dialog.
 * GetOnlineStatus and getAutoGroupUser post through EncryptHttpHelper to the host configured as
 * WAYBILLDISTRIBUTE and return null on failure.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using C5.Common;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public static class ShowIMBiz
    {
        /// <summary>
        /// Window shared by the two-argument ShowStationOnlineForm; it is null until the first call
        /// and is replaced whenever the form has been disposed, for example after the user closes
        /// it.
        /// </summary>
        private static FrmChatList ChatList;

        public static string FullPath(string state)
        {
            Assembly directoryObj = Assembly.GetExecutingAssembly(); // 获取当前执行的程序集
            // Keeps everything up to and including the last backslash of the assembly path, e.g.
            // C:\App\Biz.dll gives C:\App\, so the result becomes C:\App\Resource\chat-list.html;
            // with no backslash LastIndexOf returns -1 and the directory part is empty.
            var directory = directoryObj.Location.Substring(0, directoryObj.Location.LastIndexOf("\\", StringComparison.Ordinal) + 1);
            // A state matching none of the four exact, case-sensitive keys returns this empty
            // string.
            string path = string.Empty;
            if (state == "ChatListWindow")
            {
                path = directory + @"Resource\chat-list.html";
            }
            if (state == "DetailWindow")
            {
                path = directory + @"Resource\chat-info.html";
            }
            if (state == "BSSendOrgPage")
            {
                path = directory + @"Resource\BSSendOrgPage.html";
            }
            if (state == "FinanceOrgPage")
            {
                path = directory + @"Resource\FinanceOrgPage.html";
            }
            return path;

        }


        /// <summary>
        /// 加载加载即时通信窗体
        /// </summary>
        /// <param name="stationCodes"></param>
        /// <param name="waybillNo"></param>
        public static void ShowStationOnlineForm(string stationCodes, string waybillNo)
        {

            //获取部门编码
            string branchStationCode = "";
            // The type is upper-cased before comparing, so a lowercase stored type still matches;
            // for any other type the branch code stays "" and the window receives an empty branch
            // code.
            var drv = OrgDataService.FindAllOrgByCode(stationCodes);
            if (drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.SUB_DEPARTMENT || drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.DEPARTMENT)//当前网点编码属性为分部或部门则获取父级
            {
                var orgId = OrgDataService.FindParentOrgIdByCode(stationCodes);
                var parentOrg = OrgDataService.FindOrgById(orgId);
                branchStationCode = parentOrg[OrgTable.FIELD_ORGCODE] as string;
            }
            if (ChatList == null)
            {
                // Both a first call (null field) and a disposed form lead to a new window; Show
                // returns at once, so this method does not wait for the user.
                ChatList = new FrmChatList(stationCodes, branchStationCode, waybillNo);
                ChatList.Show();
            }
            else
            {
                if (ChatList.IsDisposed)
                {
                    ChatList = new FrmChatList(stationCodes, branchStationCode, waybillNo);
                    ChatList.Show();
                }
                else
                {
                    // A live window is updated in place with the new codes and brought forward
                    // instead of opening a second one.
                    ChatList.Refresh(stationCodes, branchStationCode, waybillNo);
                    ChatList.Focus();
                }
            }
        }

        public static string GetBranchStationCode(string stationCodes, string waybillNo)
        {
            try
            {
                //获取部门编码
                string branchStationCode = "";
                // Same parent lookup as ShowStationOnlineForm, but any exception is logged and
                // turned into "", so a failed lookup and a station that is not a department both
                // give "".
                var drv = OrgDataService.FindAllOrgByCode(stationCodes);
                if (drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.SUB_DEPARTMENT || drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.DEPARTMENT)//当前网点编码属性为分部或部门则获取父级
                {
                    var orgId = OrgDataService.FindParentOrgIdByCode(stationCodes);
                    var parentOrg = OrgDataService.FindOrgById(orgId);
                    branchStationCode = parentOrg[OrgTable.FIELD_ORGCODE] as string;
                }
                return branchStationCode;
            }
            catch (System.Exception ex)
            {
                Logger.Write("获取部门编码:" + ex);
                return "";
            }

        }


        /// <summary>
        /// 调用IM服务消息接口查询网点在线人数
        /// </summary>
        /// <param name="userCodeList"></param>
        public static List<OnlineStatus> GetOnlineStatus(List<string> userCodeList)
        {
            try
            {
                string address = @"/api/v1/EmailMessChat/OnLineState";
                string host = ServiceConfigs.GetServiceElement("WAYBILLDISTRIBUTE").ServiceAddress;//获取指定的机构代码服务配置（包含服务地址）
                string url = host + address;//根据获取的address构建访问地址
                HttpOnlineStatusReqsInfo map = new HttpOnlineStatusReqsInfo();
                map.UserCodes = new List<string>();
                // Copies the codes into a fresh request list; a null userCodeList throws here and
                // the catch returns null.
                for (int i = 0; i < userCodeList.Count; i++)
                {
                    map.UserCodes.Add(userCodeList[i]);
                }
                var responseData = EncryptHttpHelper.OpenHttpRequest<HttpOnlineStatusRespInfo, HttpOnlineStatusReqsInfo>(url, map);
                // Success means status exactly "1" with non-null Data and OnlineStates; any other
                // reply, including a null response, returns null just as an exception does.
                if (responseData != null && responseData.status != null && responseData.status == "1" && responseData.Data != null && responseData.Data.OnlineStates != null)
                {
                    return responseData.Data.OnlineStates;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                Exception serviceException = new Exception("调用IM服务消息接口在线人数服务异常", ex);
                Logger.Write("调用IM服务消息接口在线人数服务异常" + serviceException);
                return null;
            }
        }

        /// <summary>
        /// model
        /// </summary>
        /// <param name="stationCodes"></param>
        /// <param name="waybillNo"></param>
        public static void ShowStationOnlineForm(string stationCodes, string waybillNo, FrmChatList ChatList)
        {

            //获取部门编码
            string branchStationCode = "";
            var drv = OrgDataService.FindAllOrgByCode(stationCodes);
            if (drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.SUB_DEPARTMENT || drv[OrgTable.FIELD_ORGTYPE].ToString().ToUpper() == StationType.DEPARTMENT)//当前网点编码属性为分部或部门则获取父级
            {
                var orgId = OrgDataService.FindParentOrgIdByCode(stationCodes);
                var parentOrg = OrgDataService.FindOrgById(orgId);
                branchStationCode = parentOrg[OrgTable.FIELD_ORGCODE] as string;
            }
            // ChatList here is the parameter, which hides the static field; this overload neither
            // reads nor sets the field, so a window created here belongs to this call only.
            if (ChatList == null)
            {
                ChatList = new FrmChatList(stationCodes, branchStationCode, waybillNo);
                // ShowDialog blocks until the user closes the form, unlike Show in the other
                // overload.
                ChatList.ShowDialog();
            }
            else
            {
                if (ChatList.IsDisposed)
                {
                    ChatList = new FrmChatList(stationCodes, branchStationCode, waybillNo);
                    ChatList.ShowDialog();
                }
                else
                {
                    ChatList.Refresh(stationCodes, branchStationCode, waybillNo);
                    ChatList.Focus();
                }
            }
        }


        public static List<string> getAutoGroupUser(string waybillNo, string type)
        {
            try
            {
                // A request is sent only for a non-empty waybill number and one of these four
                // exact type names; anything else returns null with no network call.
                if (string.IsNullOrEmpty(waybillNo) || (type != "CourierID" && type != "CollectDispatchedID" && type != "DispatchedID" && type != "CounterBillSiteID"))
                {
                    return null;
                }
                string host = ServiceConfigs.GetServiceElement("WAYBILLDISTRIBUTE").ServiceAddress;//获取指定的机构代码服务配置（包含服务地址）
                #region 判断是否收派件状态
                string url = host + "/api/v1/EmailMessChat/AutoGroup";//根据获取的address构建访问地址
                GetGroupUserRequest requestInfo = new GetGroupUserRequest();
                requestInfo.waybillNo = waybillNo;
                requestInfo.type = type;
                BodyResponse<GetGroupUserResponse> responseData = EncryptHttpHelper.OpenHttpRequest<GetGroupUserResponse, GetGroupUserRequest>(url, requestInfo);
                // A reply whose status is not "1" shows the server's message in a notice box
                // before returning null; a null reply returns null without a message.
                if (responseData == null || (responseData != null && responseData.status != "1"))
                {
                    if (responseData != null)
                        CommonUI.ShowNoticeMessageBox(responseData.message);
                    return null;
                }
                else if (responseData.status == "1")
                {
                    // Data is not checked here; if it is null the exception is caught, logged and
                    // null is returned.
                    return responseData.Data.userlist;
                }
                #endregion
                return null;
            }
            catch (System.Exception ex)
            {
                Logger.Write("获取自动建群用户异常:" + ex);
                return null;
            }
        }

        public static object[] AutoGroupOrgUser(string waybillNo, string type)
        {
            try
            {
                List<string> waybillNoList = new List<string>();
                waybillNoList.Add("DW759450824");
                waybillNoList.Add("DW759455978");
                waybillNoList.Add("DW759453138");


                Dictionary<string, string> orgCodeList = new Dictionary<string, string>();
                orgCodeList.Add("W6", "示例快递-待处理");
                orgCodeList.Add("W7", "示例快递-下月处理");
                // The result is positional: index 0 holds a List<string> of waybill numbers and
                // index 1 a Dictionary from org code to display name, so callers cast by index.
                return new object[] { waybillNoList, orgCodeList };
            }
            catch (System.Exception ex)
            {
                return null;
            }
          
        }
    }
}
