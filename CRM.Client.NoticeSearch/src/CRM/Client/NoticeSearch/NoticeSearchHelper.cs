/*
 * Wraps the calls that the notice search screens make to one remote service, with one static
 * method per endpoint. Each method reads the service's base address from ServiceConfigs, adds a
 * fixed path, and sends the request through EncryptHttpHelper.OpenHttpRequest. It treats only a
 * status of exactly "200" as success. On any other status it shows the server's message, and on
 * any exception it passes the error to CommonUI.HandleUIException. Failure comes back as null, or
 * as false for the save, post and cancel methods, so the error has already been shown to the user
 * by the time the caller sees it.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;
using System.Runtime.CompilerServices;

namespace CRM.Client.NoticeSearch
{
    /// <summary>
    /// Has no fields, so the methods share no state and can be called in any order. Apart from the
    /// service configuration, the only outside state read is the login session that GetOrgInfo
    /// uses.
    /// </summary>
    public static class NoticeSearchHelper
    {
        /// <summary>
        /// 获取组织信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NoticeResp GetOrgInfo()
        {
            // Any exception raised here turns into a null result after HandleUIException has
            // reported it. This covers the configuration lookup, the session read and the HTTP
            // call.
            try
            {
                // The base address is looked up again on every call. The path is joined to it as
                // plain text.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/resource/node/getNewOrgListInfo";
                NoticeDisposeReqs request = new NoticeDisposeReqs();
                // The token is filled from the current login session. If AuthUserInfo is null,
                // reading its fields throws, and the catch below handles that.
                NoticeTokenInfo requestInfo = new NoticeTokenInfo();
                requestInfo.userCode = AuthManager.AuthUserInfo.LoginName;
                requestInfo.userName = AuthManager.AuthUserInfo.UserName;
                requestInfo.stationCode = AuthManager.AuthUserInfo.StationId;
                requestInfo.stationName = AuthManager.AuthUserInfo.StationName;
                // Only tokenInfo is set, so every other field of the request keeps its default
                // value.
                request.tokenInfo = requestInfo;
                // The first type argument is the payload type expected in the response's Data. The
                // second is the type of the request being sent.
                BodyResponse<NoticeResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeResp, NoticeDisposeReqs>(strServUrl, request);
                // Status is a string and is compared exactly. For example, "201", a null status or
                // " 200" all count as failure. A null response also counts as failure.
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        // The message box appears only when some response object came back. A null
                        // response returns null here without showing anything.
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // Data is passed back unchanged and may itself be null. The caller then can't
                    // tell that case from a failed call.
                    return objRespResult.Data;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            // No path reaches this line, because the branches above cover both outcomes of the
            // status check. The compiler still needs a return after the if/else-if chain.
            return null;
        }
        /// <summary>
        /// 获取附件地址
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAttachmentUrl(string file)
        {
            try
            {
                // Uses the same base address as every other method here, with the attachment path
                // added.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/file/getAttachmentUrl";
                NoticeAttachmentReqs request = new NoticeAttachmentReqs();
                // The caller's file value is forwarded unchanged, and null is not checked before
                // sending.
                request.file = file;
                BodyResponse<NoticeAttachmentResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeAttachmentResp, NoticeAttachmentReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // If a "200" response has a null Data, reading tfsKey throws. The catch then
                    // reports the error and returns null instead of showing a message box.
                    return objRespResult.Data.tfsKey;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetImageUrl(string file)
        {
            try
            { 
                // Sends the same request and response types as GetAttachmentUrl. The two methods
                // differ only in this path and in the field they read from Data.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/file/getImageUrl";
                NoticeAttachmentReqs request = new NoticeAttachmentReqs();
                request.file = file;
                BodyResponse<NoticeAttachmentResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeAttachmentResp, NoticeAttachmentReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // A null Data here also ends in the catch branch. A null imageUrl is returned
                    // as is.
                    return objRespResult.Data.imageUrl;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 通知搜索查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<NoticeSearchInfo> GetNoticeInfo(NoticeSearchReqs request)
        {
            try
            {
                // The caller builds the whole request. Nothing is added from the session, unlike
                // GetOrgInfo.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/list";
                BodyResponse<NoticeSearchResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeSearchResp, NoticeSearchReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // Returns the inner list, not the wrapper object. A missing list and a failed
                    // call both give null, while an empty list stays empty.
                    return objRespResult.Data.list;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 通知推送记录查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NoticeRecordResp GetNoticePushInfo(NoticeSearchReqs request)
        {
            try
            {
                // Takes the same request type as GetNoticeInfo, so one filled request can be sent
                // to either endpoint.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/getPushList";
                BodyResponse<NoticeRecordResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeRecordResp, NoticeSearchReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // The whole record response is returned, not just one field as in
                    // GetNoticeInfo.
                    return objRespResult.Data;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 通知变更查看
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NoticeDetailResp GetNoticeInfoView(NoticeDetailReqs request)
        {
            try
            {
                // Shares its request and response types with GetNoticeInfoDetail. The only
                // difference between the two methods is this path.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/getDetailBefore";
                BodyResponse<NoticeDetailResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeDetailResp, NoticeDetailReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // Data is returned unchanged, and a success with no data gives null.
                    return objRespResult.Data;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 查看通知
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NoticeDetailResp GetNoticeInfoDetail(NoticeDetailReqs request)
        {
            try
            {
                // Same shape as GetNoticeInfoView, but sent to the plain detail path.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/getDetail";
                BodyResponse<NoticeDetailResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeDetailResp, NoticeDetailReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    return objRespResult.Data;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 公告处理（作废）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NoticeCancel(NoticeDisposeReqs request)
        {
            try
            {
                // The result is reduced to a bool, and the response's Data is never read.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/cancel";
                BodyResponse<NoticeResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeResp, NoticeDisposeReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    // False covers both a null response and a non-"200" status. A message is shown
                    // only for the second.
                    return false;
                }
                else if (objRespResult.status == "200")
                {
                    // True means only that the status was "200". Nothing in the returned payload
                    // is checked.
                    return true;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                // Exceptions also return false, so a false result doesn't tell the caller whether
                // the server refused the request or the call failed locally.
                return false;
            }
            return false;
        }
        /// <summary>
        /// 公告处理（保存公告）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NoticeSave(NoticePostReqs request)
        {
            try
            {
                // Uses the same request type as NoticePost. The same filled request can therefore
                // be saved or posted, and only this path differs.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/save";
                BodyResponse<NoticeResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeResp, NoticePostReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return false;
                }
                else if (objRespResult.status == "200")
                {
                    // Success is decided by status alone, as in NoticeCancel.
                    return true;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 公告处理（发布公告）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NoticePost(NoticePostReqs request)
        {
            try
            {
                // Differs from NoticeSave only in this path. Error handling and the bool result
                // are the same.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/post";
                BodyResponse<NoticeResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeResp, NoticePostReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return false;
                }
                else if (objRespResult.status == "200")
                {
                    // The response payload is ignored, and any outcome other than a "200" status
                    // leads to false.
                    return true;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 我发布的通知查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NoticeSelfResp GetNoticeSelfInfo(NoticeSelfReqs request)
        {
            try
            {
                
                // Lists the caller's own notices. Unlike GetOrgInfo, it adds no session data, so
                // any user fields must already be in the request.
                string strServUrl = ServiceConfigs.GetServiceElement("TORSADEXService_4").ServiceAddress + "/cms/mylist";
                BodyResponse<NoticeSelfResp> objRespResult = EncryptHttpHelper.OpenHttpRequest<NoticeSelfResp, NoticeSelfReqs>(strServUrl, request);
                if (objRespResult == null || (objRespResult != null && objRespResult.status != "200"))
                {
                    if (objRespResult != null)
                    {
                        CommonUI.ShowNoticeMessageBox(objRespResult.message);
                    }
                    return null;
                }
                else if (objRespResult.status == "200")
                {
                    // Data is returned whole, and a null Data can't be told apart from a failed
                    // call.
                    return objRespResult.Data;
                }
            }
            catch (Exception exx)
            {
                CommonUI.HandleUIException(exx);
                return null;
            }
            return null;
        }
    }
}
