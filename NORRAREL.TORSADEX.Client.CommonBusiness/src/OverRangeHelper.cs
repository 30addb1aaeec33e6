/*
 * Wraps each remote operation of the over-range service in one blocking call. Most methods share
 * one pattern: look up the service base address in ServiceConfigs by the contract name, append an
 * endpoint path, write the logged-in user's login name and a source type of PC into the object
 * passed in, and post it through EncryptHttpHelper.OpenHttpRequest. A response whose status is
 * "00" counts as success and yields its Data, a part of Data, or true. Any other status shows the
 * server message in a notice box and yields null or false, and exceptions go to
 * CommonUI.HandleUIException instead of the caller. ReportOverRange and ModifyExpuzInfo depart
 * from this pattern, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    using System;
    using System.Collections.Generic;
    using NORRAREL.SecurityCenter.Core;
    using NORRAREL.Framework.Client.Net;
    using NORRAREL.Framework.Client.CoreManager;

    /// <summary>
    /// 投件箱帮助类
    /// </summary>
    public class OverRangeHelper
    {
        /// <summary>
        /// 通过单号获取面单
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaybillSearchResponseInfo GetInfoByWaybillNo(QueryRequestInfo request)
        {
            // Everything from the address lookup to reading Data sits inside the try. A failure in
            // the lookup, a null request or a missing logged-in user therefore ends in the catch,
            // not in the caller.
            try
            {
                // The base address is looked up again on each call; this class caches nothing, so
                // the lookup cost is paid per request.
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // The endpoint name is appended after a slash, so a ServiceAddress that already
                // ends in a slash would give a double slash in the URL.
                string Url = WebServiceUri + "/GetInfoByWaybillNo";
                // The caller's object is changed in place. Any EmpCode or SourceType the caller
                // set is overwritten, and the new values stay on the object after the call
                // returns.
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                // The first type argument is the type of Data in the returned BodyResponse; the
                // second is the type of the payload that is sent.
                BodyResponse<WaybillSearchResponseInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<WaybillSearchResponseInfo, QueryRequestInfo>(Url, request);
                // A null response and any status other than 00 both count as failure here.
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    // Only a non-null response has a message to show. A null response returns null
                    // without any notice, so from the return value alone a caller cannot tell it
                    // apart from a server refusal.
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    // Data is handed back exactly as the response carries it, so a success with no
                    // Data still returns null.
                    return bodyResponse.Data;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported to the user here, so the caller only sees null and
                // must treat it as "no result".
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SuperAreaInfo GetPointInfoByCode(SuperAreaInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/GetPointInfoByCode";
                // The argument only gains EmpCode and SourceType. The SuperAreaInfo that is
                // returned comes from the response's Data, not from the argument.
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                BodyResponse<SuperAreaInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<SuperAreaInfo, SuperAreaInfo>(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 根据ID得到描述信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SuperTempletInfo GetDescById()
        {
            return null;
        }

        /// <summary>
        /// 超范围上报
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReportOverRange(OverRangeReportInfo info)
        {
            // message holds the value returned on success. The failure branch and the catch
            // replace it with text, and callers read the returned string to detect failure.
            string message = "";
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/OverRangeReport";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC"; 
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, OverRangeReportInfo>(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    // In a failed report the message reaches the user twice: once through the
                    // notice box and once through the returned text the caller receives.
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    // With a null response there is no message, so the result is just the prefix
                    // 上报失败: with nothing after it.
                    return "上报失败:" + (bodyResponse != null ? bodyResponse.message : "");
                }
                if (bodyResponse.status == "00")
                {
                    return message;
                }
            }
            catch (Exception ex)
            {
                // Exceptions skip HandleUIException in this method. Their text is returned as is,
                // without the 上报失败: prefix, so the caller must show it.
                message = ex.Message;
                return message;
            }
            return message;
        }

        /// <summary>
        /// 批量超范围上报
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchReportResponseInfo BatchReportOverRange(BatchReportRequestInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/BatchOverRangeReport";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                // The whole batch is judged by the one status in the response. Any non-00 status
                // returns null for the entire request.
                BodyResponse<BatchReportResponseInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<BatchReportResponseInfo, BatchReportRequestInfo >(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 根据兜底网点编码查询兜底网点列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<PointInfo> FindOverrangePoint(QueryRequestInfo request)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // The method name and the endpoint differ. This method calls
                // GetAdjacentPointbyCode.
                string Url = WebServiceUri + "/GetAdjacentPointbyCode";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                // Data here is a PointResponseInfo wrapper, and the method returns only its
                // pointOptions list.
                BodyResponse<PointResponseInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<PointResponseInfo, QueryRequestInfo>(Url, request);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    // If a successful response has null Data, reading pointOptions throws a
                    // NullReferenceException. The catch reports it and the method returns null.
                    return bodyResponse.Data.pointOptions;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 包裹征集
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReportWantedPiece(WantedPieceInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/WantedPieceReport";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                // Only the status of the response is used; the string Data that comes back is
                // ignored.
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string,WantedPieceInfo>(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox("运单号为"+ info.WaybillNo + bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 查询运单描述信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SuperTempletInfo> FindOverrangeDesc(OverRangeDescRequestInfo request)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/FindOverrangeDesc";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                // Limit is forced to Int32.MaxValue and PageNo to 1, overriding whatever the
                // caller set. The server is thus asked for every matching description in a single
                // page, and the caller's paging values are lost.
                request.Limit = Int32.MaxValue;
                request.PageNo = 1;
                BodyResponse<OverRangeDescResponseInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<OverRangeDescResponseInfo, OverRangeDescRequestInfo>(Url, request);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    // The items list is read from Data. A success with null Data throws here and
                    // goes through the catch, which returns null.
                    return bodyResponse.Data.items;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 再派，征集运单描述信息新建
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddOverRangeDesc(SuperTempletInfo request)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // Add, update and delete all send a SuperTempletInfo and return true only on
                // status 00. Among the three, only the endpoint path differs.
                string Url = WebServiceUri + "/AddOverrangeDesc";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, SuperTempletInfo>(Url, request);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 再派，征集运单描述信息修改
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateOverRangeDesc(SuperTempletInfo request)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // The same SuperTempletInfo is posted, now to the update endpoint. The server
                // decides which record changes from fields this method does not set.
                string Url = WebServiceUri + "/UpdateOverrangeDesc";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, SuperTempletInfo>(Url, request);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 再派，征集运单描述信息删除
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteOverRangeDesc(SuperTempletInfo request)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // A refused delete shows the server message and returns false, just as add and
                // update do.
                string Url = WebServiceUri + "/DeleteOverrangeDesc";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                request.SourceType = "PC";
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, SuperTempletInfo>(Url, request);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 搜索疑难件信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchExpuzResponseInfo SearchExpuzInfo(QueryRequestInfo query)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/SearchExpuzInfo";
                query.EmpCode = AuthManager.AuthUserInfo.LoginName;
                query.SourceType = "PC";
                // The query's EmpCode and SourceType are overwritten, so the same QueryRequestInfo
                // can be reused for FindExpuzInfo afterwards with the same stamped values.
                BodyResponse<SearchExpuzResponseInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<SearchExpuzResponseInfo, QueryRequestInfo>(Url, query);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 搜索疑难件信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SuperAreaInfo FindExpuzInfo(QueryRequestInfo query)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/FindExpuzInfo";
                query.EmpCode = AuthManager.AuthUserInfo.LoginName;
                query.SourceType = "PC";
                // This method takes the same query type as SearchExpuzInfo but calls a different
                // endpoint, and it returns a SuperAreaInfo instead of a SearchExpuzResponseInfo.
                BodyResponse<SuperAreaInfo> bodyResponse = EncryptHttpHelper.OpenHttpRequest<SuperAreaInfo, QueryRequestInfo>(Url, query);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return null;
                }
                if (bodyResponse.status == "00")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 疑难件处理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DealExpuzInfo(OverRangeDealRequestInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/DealExpuzInfo";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                // Handling a difficult piece returns only true or false. The string Data of the
                // response is discarded.
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, OverRangeDealRequestInfo>(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 21--再派消息(2017-03-13)添加
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChangeExpuzInfo(SuperAreaInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                // This posts to the same /ModifyExpuzInfo endpoint as ModifyExpuzInfo below. This
                // version reduces the outcome to a bool and shows the server message itself.
                string Url = WebServiceUri + "/ModifyExpuzInfo";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, SuperAreaInfo>(Url, info);
                if (bodyResponse == null || (bodyResponse != null && bodyResponse.status != "00"))
                {
                    if (bodyResponse != null)
                        CommonUI.ShowNoticeMessageBox(bodyResponse.message);
                    return false;
                }
                if (bodyResponse.status == "00")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 修改疑难件信息
        ///  2017-11-24
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BodyResponse<string> ModifyExpuzInfo(SuperAreaInfo info)
        {
            try
            {
                string WebServiceUri = ServiceConfigs.GetServiceElement("NORRAREL.TORSADEX.Service.Contract.OverRange.IOverRangeService").ServiceAddress;
                string Url = WebServiceUri + "/ModifyExpuzInfo";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "PC";
                // The raw response is returned with no status check and no notice box. The caller
                // must test status for 00 and show message itself, and null means either no
                // response or an exception already reported by HandleUIException.
                BodyResponse<string> bodyResponse = EncryptHttpHelper.OpenHttpRequest<string, SuperAreaInfo>(Url, info);
                return bodyResponse;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
    }
}
