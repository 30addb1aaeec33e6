/*
 * Keeps a local, encrypted copy of a successful online login so the user can sign in later without
 * reaching the server. WriteLocalData takes a snapshot of the session held in AuthManager and keys
 * it by a ShaUtil hash of the user name, password and salt. InnerWriteLocalData then stores it as
 * XML, passed through DesUtil.DesEncode, in one file under the application base directory.
 * LoginByOffline reads that file back through GetLocalData, which rejects a missing, empty,
 * unreadable or expired record. It then compares the hash of the typed credentials with the stored
 * one and, on a match, copies the saved session back into AuthManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 线下登录类
    /// </summary>
    public class OfflineAuthUserService
    {
        /// <summary>
        /// 将线上登录信息写到本地
        /// </summary>
        /// <param name="userName">登录名</param>
        /// <param name="pwd">密码</param>
        public static OfflineResult<string> WriteLocalData(string userName, string pwd)
        {
            // The result starts as a success and the checks below only downgrade it with SetFail,
            // so IsOK at the end shows whether any step failed.
            var result = OfflineResult<string>.CreateSuccessResult("");
            try
            {
                if (string.IsNullOrEmpty(userName))
                {
                    result.SetFail("用户名为空");
                }
                else if (string.IsNullOrEmpty(pwd))
                {
                    result.SetFail("密码为空");
                }

                if (!result.IsOK)
                {
                    // This early return skips the logging at the end, so empty-input failures are
                    // not written to the offline log.
                    return result;
                }

                #region 将密码置空

                // Password is blanked on the object that goes into the record, so the serialized
                // file holds an empty password and the credentials survive only as the hash in
                // OfflineId.
                AuthUserInfo authUserInfo = AuthManager.AuthUserInfo;
                if (authUserInfo != null)
                {
                    authUserInfo.Password = "";
                }

                #endregion

                // ExpireTime is now plus 4320 minutes (three days), after which GetLocalData
                // refuses the record. The header-switch dictionary is flattened into name/value
                // pairs because XmlSerializer cannot write dictionaries.
                InnerWriteLocalData(new OfflineDataInfo
                {
                    OfflineId = OfflineAuthUserService.GetHash(userName, pwd),
                    OpTime = DateTime.Now,
                    ExpireTime = DateTime.Now.AddMinutes(OfflineConst.ExpireMinutes),
                    IsOnLineLogin = false,
                    AuthMenus = (AuthManager.AuthMenus == null) ? new List<AuthMenuInfo>() : AuthManager.AuthMenus.ToList<AuthMenuInfo>(),
                    AuthTicket = AuthManager.AuthTicket,
                    AuthUserInfo = authUserInfo,
                    DownloadFlag = false,
                    KVList = OfflineFileUtil.MakeDictToKvList(AuthManager.HeadSwitchDictionary),
                    PadTicket = AuthManager.PadTicket,
                    Msg = AuthManager.Msg
                });
            }
            catch (Exception ex)
            {
                // Any exception from hashing, serialization or the file write becomes the failure
                // message, including its stack text.
                result.SetFail(ex.ToString());
            }

            if (!result.IsOK)
            {
                OfflineLogger.WriteLog(result.Message);
            }

            return result;
        }

        /// <summary>
        /// 读取本地登录记录
        /// </summary>
        /// <returns></returns>
        public static OfflineResult<OfflineDataInfo> GetLocalData()
        {
            OfflineDataInfo localData = null;
            var result = OfflineResult<OfflineDataInfo>.CreateSuccessResult(null);
            var filePath = OfflineAuthUserService.GetFilePath();
            try
            {
                if (!File.Exists(filePath))
                {
                    OfflineLogger.WriteLog("【离线数据】本地离线数据文件不存在");
                    result.SetFail("本地离线数据文件不存在");
                    return result;
                }

                string context = File.ReadAllText(filePath, System.Text.Encoding.UTF8);
                // A blank file, and one that fails to decode or parse, is deleted so that a later
                // WriteLocalData writes a fresh one; a missing file is only reported.
                if (string.IsNullOrWhiteSpace(context))
                {
                    OfflineFileUtil.SafeDeleteFile(filePath);
                    result.SetFail("本地离线数据文件内容为空");
                    return result;
                }
                // The text is DES-decoded and then XML-deserialized; malformed content usually
                // throws here and goes to the catch below, which also deletes the file.
                localData = OfflineXmlUtil.Deserialize<OfflineDataInfo>(
                    DesUtil.DesDecode(context));
                if (localData == null)
                {
                    OfflineFileUtil.SafeDeleteFile(filePath);
                    result.SetFail("本地离线数据文件解析失败");
                    return result;
                }

                //超过有效期，则提示重新在线登录
                if (localData.ExpireTime <= DateTime.Now)
                {
                    result.SetFail("本地离线数据已经过期，请重新在线登录");
                }
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(ex.ToString());
                OfflineFileUtil.SafeDeleteFile(filePath);
                result.SetFail("本地离线数据文件解析失败");
                return result;
            }
            finally
            {
                // Runs on every exit path, including the early returns.
                OfflineLogger.WriteLog(string.Format("【离线数据】返回结果：{0}",
                      Newtonsoft.Json.JsonConvert.SerializeObject(result)));
            }
            // ReturnObject is set only after the finally block, so the logged JSON always shows a
            // null payload; an expired record still reaches this line and comes back with IsOK
            // false.
            result.ReturnObject = localData;
            return result;
        }

        /// <summary>
        /// 离线数据的登录处理
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        public static OfflineResult<string> LoginByOffline(string userName, string pwd)
        {
            var result = OfflineResult<string>.CreateSuccessResult("");
            try
            {
                if (string.IsNullOrEmpty(userName))
                {
                    result.SetFail("用户名为空");
                }
                else if (string.IsNullOrEmpty(pwd))
                {
                    result.SetFail("密码为空");
                }

                if (!result.IsOK)
                {
                    return result;
                }
                // GetLocalData has already logged and cleaned up bad files; its message, including
                // the expiry notice, is passed on unchanged.
                OfflineResult<OfflineDataInfo> offlineData = OfflineAuthUserService.GetLocalData();
                if (!offlineData.IsOK)
                {
                    result.SetFail(offlineData.Message);
                    return result;
                }

                OfflineDataInfo data = offlineData.ReturnObject;
                // The typed credentials are hashed exactly as at save time, so a wrong name or a
                // wrong password both land here.
                if (string.Compare(OfflineAuthUserService.GetHash(userName, pwd), data.OfflineId) != 0)
                {
                    result.SetFail("密码错误，请输入金刚密码或6位数字密码。");
                    // Code is set after SetFail because SetFail resets it to -1; 400 sets a wrong
                    // password apart from the other failures.
                    result.Code = OfflineConst.LoginErrCode;
                    OfflineLogger.WriteLog("线下登录：密码错误，请输入金刚密码或6位数字密码。");
                    return result;
                }

                // The saved session replaces the live one in AuthManager, and Msg gets a fixed
                // offline notice instead of the saved message.
                AuthManager.IsOnLineLogin = false;
                AuthManager.AuthMenus = data.AuthMenus;
                AuthManager.AuthMenus = data.AuthMenus;
                AuthManager.AuthTicket = data.AuthTicket;
                AuthManager.AuthUserInfo = data.AuthUserInfo;
                AuthManager.DownloadFlag = data.DownloadFlag;
                AuthManager.HeadSwitchDictionary = OfflineFileUtil.MakeListToDict(data.KVList);
                AuthManager.PadTicket = data.PadTicket;
                AuthManager.Msg = @"登录成功！当前网络状况不佳，请稍后退出重新登录";
                result.SetSuccess(OfflineConst.OfflineLoginSuccess);
                return result;
            }
            catch (Exception ex)
            {
                result.SetFail("登录发生异常，请稍后重试");
                OfflineLogger.WriteLog(string.Format("线下登录异常：{0}", ex));
            }
            return result;
        }

        /// <summary>
        /// Overwrites the single offline file; exceptions go up to WriteLocalData's catch.
        /// </summary>
        private static void InnerWriteLocalData(OfflineDataInfo data)
        {
            if (data == null)
            {
                return;
            }
            string filePath = OfflineAuthUserService.GetFilePath();
            string context = DesUtil.DesEncode(OfflineXmlUtil.Serialize(data));
            File.WriteAllText(filePath, context, System.Text.Encoding.UTF8);
        }

        private static string GetFilePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, OfflineConst.SavedFileName);
        }

        /// <summary>
        /// For user bob and password 123456, the hashed text is bob123456_ followed by the
        /// configured salt, so changing the salt makes every saved record fail to match.
        /// </summary>
        private static string GetHash(string userName, string pwd)
        {
            return ShaUtil.ComputeHash(
                string.Format("{0}{1}_{2}", userName, pwd, OfflineConst.Salt));
        }
    }
}
