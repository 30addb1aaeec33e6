/*
 * Logs the client into the auth service and keeps the shared AuthManager state (ticket, user info
 * and menus) in step with the server. Authenticate and ChangeUser each post a request through
 * LHHttpHelper. On status 200 with a non-null user, both hand the result to InitUserAndMenus, the
 * one place that overwrites the ticket, user info, server clock and menus together. The login mode
 * in LoginAuthInfo.AuthInfo.msgOrQRcode picks both the endpoint in LoginAdress and the request
 * fields in InitRequestInfo, so the two must branch alike. ReloadMenus, getRole and getRoleAllOld
 * read AuthManager.AuthUserInfo, so they depend on a completed login.
 */
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Win32;
using Newtonsoft.Json;

 
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 安全认证用户信息
    /// 原来是PserverService，现在名称改为auth，为兼容从ws.errors.xml中获取，所以不再增加新的名称
    /// </summary>
    public class LHLoginTool
    {
        /// <summary>
        /// Failures are reported only through onStop, and the method then returns before touching
        /// the ticket, user or menus. onStop is not called on success, and exceptions from the HTTP
        /// call are not caught here.
        /// </summary>
        public static void Authenticate(Action<string> onStop)
        {
           
            //初始化应用系统名称
            AuthManager.SystemName = SystemNameType.Client;

            //请求地址
            string serviceUrl = LoginAdress();
            ResultMap deliverData = LHHttpHelper.SendJsonData(serviceUrl, InitRequestInfo());

            // Any non-200 status passes the server's message to onStop unchanged.
            if (deliverData.status != 200)
            {
                onStop(deliverData.message);
                return;
            }

            CAuthUserInfo authUser = deliverData.GetDefaultData<CAuthUserInfo>();

            if (authUser == null)
            {
                onStop("登录失败，不是有效的登录名");
                return;
            }

            //如果扫码登录的用户和之前的用户不一致，不能正常登录；同一个用户可登录系统，区分不同岗位处理
            if (!String.IsNullOrEmpty(AuthManager.AuthTicket))
            {
                // A non-empty ticket means a session already exists, so the new login is accepted
                // only for the same UserCode, compared with case-sensitive Equals. If the
                // comparison itself throws, for instance when no user info is stored, the error is
                // only logged and the login goes on.
                try
                {
                    if (!AuthManager.AuthUserInfo.UserCode.Equals(authUser.userCode))
                    {
                        onStop("请您用当前登录帐号进行扫码登录！");
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("Authenticate获取老账户异常:" + e.Message);
                }
            }

            // This is reached only after every check has passed, and it replaces the whole
            // session.
            InitUserAndMenus(authUser);
        }

        /// <summary>
        /// An endpoint path is appended to the configured auth base address, so that address must
        /// already end with a separator. Mode "0" gives getAuth. Mode "1" gives MesLogin when the
        /// IsDebug element's address is "produce", otherwise getAuth. Mode "2" gives QRLogin. Any
        /// other value returns the base address unchanged.
        /// </summary>
        private static string LoginAdress()
        {
            string authAddress = ServiceConfigs.GetServiceElement("auth").ServiceAddress;

            if (LoginAuthInfo.AuthInfo.msgOrQRcode == "0")
            {
                authAddress += "AuthLogin/getAuth";
                return authAddress;
            }
            else if (LoginAuthInfo.AuthInfo.msgOrQRcode == "1")
            {
                var IsDebug =  ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;

                if(IsDebug=="produce")
                {
                    authAddress += "AuthLogin/MesLogin";
                }
                else
                {
                    authAddress += "AuthLogin/getAuth";
                }
                return authAddress;
            }
            else
            {
                if (LoginAuthInfo.AuthInfo.msgOrQRcode == "2")
                {
                     authAddress += "AuthLogin/QRLogin";
                }
                return authAddress;
            }
        }

        /// <summary>
        /// 切换账户
        /// </summary>
        public static bool ChangeUser(string fromUserCodeEncrypt,string toUserCodeEncrypt)
        {
            // The result is true only when the server answers 200 with a user; the switched
            // account then replaces the session through InitUserAndMenus. A non-200 status or a
            // null user returns false without touching the session. Exceptions are shown through
            // CommonUI and also return false.
            try
            {
                string authAddress = ServiceConfigs.GetServiceElement("auth").ServiceAddress;

                authAddress += "Arhat/AuthMenu/switchAccount";
                ChangeUserInfo changeUserInfo = new ChangeUserInfo();
                changeUserInfo.fromUserCodeEncrypt = fromUserCodeEncrypt;
                changeUserInfo.toUserCodeEncrypt = toUserCodeEncrypt;
                //切换身份指令：1为点击切换，2为退出当前岗位
                changeUserInfo.switchStatus = 1;

                ResultMap deliverData = LHHttpHelper.SendJsonData(authAddress, changeUserInfo);
                if (deliverData.status == 200)
                {
                    CAuthUserInfo authUser = deliverData.GetDefaultData<CAuthUserInfo>();
                    if (authUser == null)
                    {
                        return false;
                    }

                    InitUserAndMenus(authUser);
 
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
        }

        /// <summary>
        /// 刷新菜单
        /// </summary>
        public static void ReloadMenus()
        {
            try
            {
                // The request carries the current station, user and an application id that depends
                // on whether the running system is the C5 system.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("stationType", AuthManager.AuthUserInfo.StationType);
                dic.Add("stationId", AuthManager.AuthUserInfo.StationId);
                dic.Add("userCode", AuthManager.AuthUserInfo.UserCode);
                dic.Add("applicationId", ChooseSystem.C5System == ChooseSystem.SystemName ? "YOUR_C5_APPLICATION_ID" : "YOUR_APPLICATION_ID");

                string serviceUrl = ServiceConfigs.GetServiceElement("auth").ServiceAddress+ "Arhat/AuthMenu/getMenus";
                ResultMap deliverData = LHHttpHelper.SendJsonData(serviceUrl, dic);
                if (deliverData.status == 200)
                {
                    List<CAuthMenuInfo> menuList = deliverData.GetDefaultData<List<CAuthMenuInfo>>();
                    List<AuthMenuInfo> newMenus = new List<AuthMenuInfo>();
                    // Menus are replaced only when the response holds at least one entry. A null
                    // or empty list, a non-200 status or an exception keeps the previous
                    // AuthManager.AuthMenus.
                    if (menuList?.Count > 0)
                    {
                        foreach (CAuthMenuInfo item in menuList)
                        {
                            AuthMenuInfo menuInfo = new AuthMenuInfo();
                            menuInfo.Id = item.menuId;
                            menuInfo.ParentId = item.parentId;
                            menuInfo.Addition = item.addition;
                            menuInfo.BigIcon = item.icon2;
                            menuInfo.SmallIcon = item.icon1;
                            menuInfo.Extend01 = item.extend01;
                            menuInfo.Extend02 = item.extend02;
                            menuInfo.Just_head = item.justHead;
                            // Flag fields map "Y" to true and anything else, including null, to
                            // false, the same mapping InitUserAndMenus uses.
                            menuInfo.Leaf = item.leaf == "Y" ? true : false;
                            menuInfo.Name = item.menuName;
                            menuInfo.Url = item.url;
                            menuInfo.Visable = item.visable == "Y" ? true : false;
                            menuInfo.Tag = item.tag;
                            menuInfo.Publish = item.publish == "Y" ? true : false;
                            menuInfo.OpenModel = item.openModel;
                            newMenus.Add(menuInfo);
                        }

                        AuthManager.AuthMenus = newMenus;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("刷新菜单失败：" + ex);
            }
        }

        /// <summary>
        /// 初始化请求参数
        /// </summary>
        /// <returns></returns>
        private static CAuthUserInfo InitRequestInfo()
        {
            // Client identification common to every mode is filled first. Credentials are then
            // chosen by msgOrQRcode along the same branches as LoginAdress, so the body matches
            // the endpoint it is posted to.
            CAuthUserInfo userCode = new CAuthUserInfo();
            userCode.systemName = ChooseSystem.SystemName;

            //客户端信息
            userCode.macAddress = ComputerHelper.GetNetCardMac() + ComputerHelper.GetFirstHardDisks();
            userCode.ipIn = ComputerHelper.GetNetCardIP();
            userCode.ipOut = "";
            userCode.machineCode = GetDotNetVersion();
            userCode.pcName = Dns.GetHostName();
            userCode.versionNo = GetVersionHelper.GetVersionNo();

            //扫码登录
            //0：为旧用户信息登录；1为新登录的用户信息；2为扫码登录的信息
            if (LoginAuthInfo.AuthInfo.msgOrQRcode=="0")
            {
                userCode.userCode = LoginAuthInfo.AuthInfo.userCode;
                // The password field is the UTF-8 MD5 of the value held in mobilePhone, not of a
                // typed password.
                userCode.password = SecurityHelper.EncryptMd5Utf8(LoginAuthInfo.AuthInfo.mobilePhone);

                return userCode;
            }
            //获取短信验证码登录
            else if(LoginAuthInfo.AuthInfo.msgOrQRcode == "1")
            {
                var IsDebug = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;
                // In "produce" mode the user code, mobile number and SMS code are sent. In any
                // other setting, mode "1" falls back to the same MD5 credential as mode "0".
                if (IsDebug == "produce")
                {
                    userCode.userCode = LoginAuthInfo.AuthInfo.userCode;
                    userCode.mobile = LoginAuthInfo.AuthInfo.mobilePhone;
                    userCode.smsCode = LoginAuthInfo.AuthInfo.verificationCode;
                }
                else
                {
                    userCode.userCode = LoginAuthInfo.AuthInfo.userCode;
                    userCode.password = SecurityHelper.EncryptMd5Utf8(LoginAuthInfo.AuthInfo.mobilePhone);
                }

               


                return userCode;
            }
            else
            {
                // Mode "2" sends the state and token from the QR flow as user code and password.
                // Any other mode sends only the client information.
                if (LoginAuthInfo.AuthInfo.msgOrQRcode == "2")
                {
                    userCode.userCode = LoginAuthInfo.AuthInfo.state;
                    userCode.password = LoginAuthInfo.AuthInfo.token;
                }
                return userCode;
            }
            
        }

        /// <summary>
        /// Looks at subkeys of the NDP key whose names start with "v" and returns the greatest
        /// Version value by ordinal string comparison, starting from "0". A v-key with its own
        /// Version skips its subkeys; one without has each subkey's Version checked instead.
        /// Example: "3.5.30729" under v3.5 and "4.8.1" under v4\Full give "4.8.1", since '4' &gt;
        /// '3'. Any exception, including a missing NDP key, yields an empty string.
        /// </summary>
        private static string GetDotNetVersion()
        {
            try
            {
                string value = "0";
                using (RegistryKey baseKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
                using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
                {
                    foreach (string valueName in key.GetSubKeyNames())
                    {
                        if (valueName.StartsWith("v"))
                        {
                            using (RegistryKey mainKey = key.OpenSubKey(valueName))
                            {
                                string valueVersion = (string)mainKey.GetValue("Version", "");
                                if (string.CompareOrdinal(valueVersion, value) > 0)
                                    value = valueVersion;
                                if (valueVersion != "")
                                    continue;
                                foreach (string subValueName in mainKey.GetSubKeyNames())
                                {
                                    using (RegistryKey subKey = mainKey.OpenSubKey(subValueName))
                                    {
                                        valueVersion = (string)subKey.GetValue("Version", "");
                                        if (string.CompareOrdinal(valueVersion, value) > 0)
                                            value = valueVersion;
                                    }
                                }
                            }
                        }
                    }
                }
                return value;
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static void InitUserAndMenus(CAuthUserInfo authUser)
        {
            // The session is overwritten in a fixed order: ticket, server clock, user info, then
            // menus. StationCode is filled from stationId, and PilotCode is true only when
            // pilotCode equals userCode. The multi-org list is stored as JSON in Extend09.
            AuthManager.AuthTicket = authUser.authTicket;
            AuthUserInfo authUserInfo = new AuthUserInfo();
            authUserInfo.UserId = authUser.userId;
            authUserInfo.LoginName = authUser.userCode;
            authUserInfo.UserCode = authUser.userCode;
            authUserInfo.StationId = authUser.stationId;
            authUserInfo.StationCode = authUser.stationId;
            authUserInfo.StationLevel = authUser.stationLevel;
            authUserInfo.StationName = authUser.stationName;
            authUserInfo.StationType = authUser.stationType;
            authUserInfo.PilotCode = authUser.pilotCode == authUser.userCode;
            authUserInfo.UserName = authUser.userName;
            authUserInfo.Extend10 = authUser.onceLoginUrl;
            authUserInfo.Extend09 = DataConvert.TypeToJson(authUser.userMutilOrgs);
            //系统时间
            if (authUser.serverTime == default(DateTime))
                CoreTime.Start(DateTime.Now);
            else
                CoreTime.Start(authUser.serverTime);
            AuthManager.AuthUserInfo = authUserInfo;
            //菜单信息
            List<AuthMenuInfo> authMenus = new List<AuthMenuInfo>();
            List<CAuthMenuInfo> menus = authUser.authMenuInfo;
            // The menu list comes straight from the login response and replaces the previous menus
            // even when it is empty.
            foreach (CAuthMenuInfo item in menus)
            {
                AuthMenuInfo menuInfo = new AuthMenuInfo();
                menuInfo.Id = item.menuId;
                menuInfo.ParentId = item.parentId;
                menuInfo.Addition = item.addition;
                menuInfo.BigIcon = item.icon2;
                menuInfo.SmallIcon = item.icon1;
                menuInfo.Extend01 = item.extend01;
                menuInfo.Extend02 = item.extend02;
                menuInfo.Just_head = item.justHead;
                menuInfo.Leaf = item.leaf == "Y" ? true : false;
                menuInfo.Name = item.menuName;
                menuInfo.Url = item.url;
                menuInfo.Visable = item.visable == "Y" ? true : false;
                menuInfo.Tag = item.tag;
                menuInfo.Publish = item.publish == "Y" ? true : false;
                menuInfo.OpenModel = item.openModel;
                authMenus.Add(menuInfo);
            }
            AuthManager.AuthMenus = authMenus;
        }

        /// <summary>
        /// true 是配置角色
        /// </summary>
        /// <returns></returns>
        public static bool getRole()
        {
            try
            {
                // The result is true only when the role query returns 200 with a non-empty list.
                // Errors are logged and give false.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("stationType", AuthManager.AuthUserInfo.StationType);
                dic.Add("stationId", AuthManager.AuthUserInfo.StationId);
                dic.Add("userCode", AuthManager.AuthUserInfo.UserCode);
                dic.Add("applicationId", ChooseSystem.C5System == ChooseSystem.SystemName ? "YOUR_C5_APPLICATION_ID" : "YOUR_APPLICATION_ID");

                string serviceUrl = ServiceConfigs.GetServiceElement("ArhatService2").ServiceAddress + "workbench/getRole";
                ResultMap deliverData = LHHttpHelper.SendJsonData(serviceUrl, dic);
                if (deliverData.status == 200)
                {
                    List<RoleInfo> roleList = deliverData.GetDefaultData<List<RoleInfo>>();
                    if (roleList != null && roleList.Count > 0)
                    {
                       return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取角色出错：" + ex);
            }
            return false;
        }


        /// <summary>
        /// 用于工作台角色
        /// </summary>
        /// <returns></returns>
        public static bool getRoleAll()
        {
            try
            {
                // The body is a fresh AuthUserInfo whose only set field is StationType, holding
                // the system name rather than the logged-in user's data.
                var authUserInfo = new AuthUserInfo();
                authUserInfo.StationType = ChooseSystem.SystemName;               
                string serviceUrl = ServiceConfigs.GetServiceElement("ArhatService2").ServiceAddress + "workbench/getComplaintWorkbench";
                ResultMap deliverData = LHHttpHelper.SendJsonData(serviceUrl, authUserInfo);
                if (deliverData.status == 200)
                {
                    // The "data" entry of values is converted to WorkbenchInfo by a JSON round
                    // trip. A missing key or a different shape throws, which is logged and gives
                    // false.
                    var result = DataConvert.JsonToType<WorkbenchInfo>(DataConvert.TypeToJson(((Dictionary<string, object>)deliverData.values)["data"]));
                    return result.open;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取角色出错：" + ex);
            }
            return false;
        }

        public static List<RoleInfo> getRoleAllOld()
        {
            // On 200 this returns the parsed list, which can itself be null. Any other status or
            // an exception returns null, so callers must check for null.
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("stationType", AuthManager.AuthUserInfo.StationType);
                dic.Add("stationId", AuthManager.AuthUserInfo.StationId);
                dic.Add("userCode", AuthManager.AuthUserInfo.UserCode);
                dic.Add("applicationId", ChooseSystem.C5System == ChooseSystem.SystemName ? "YOUR_C5_APPLICATION_ID" : "YOUR_APPLICATION_ID");

                string serviceUrl = ServiceConfigs.GetServiceElement("ArhatService2").ServiceAddress + "workbench/getRoleAll";
                ResultMap deliverData = LHHttpHelper.SendJsonData(serviceUrl, dic);
                if (deliverData.status == 200)
                {
                    return deliverData.GetDefaultData<List<RoleInfo>>();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取角色出错：" + ex);
            }
            return null;
        }
    }
}
