/*
 * Reads and writes express waybill records for the input screen against two back ends: the
 * domestic service reached through ExpNetHelper, and a foreign service reached by posting or
 * getting JSON through ForeignHttpHelper at URLs read from system data in the constructor.
 * Domestic inserts first call CheckInput; if the server already holds the waybill, its Id and
 * surcharge items are merged into the entry and UpdateToService runs, otherwise
 * OnlineInsertWaybillInfo builds a fresh request. Both write paths share a DataCache entry keyed
 * by waybill number plus "1100", set after a successful write and blocking later writes while
 * present.
 */
using System;
using System.Collections.Generic;
using CommonModule = C5.Common.Client;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreDomain;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core; // 引用账户信息

using Microsoft.VisualBasic;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 运单录入数据访问
    /// </summary>
    public class BillInputDao
    {
        /// <summary>
        /// Endpoints for the foreign service's create, update and get calls; filled once by the
        /// constructor and used only by the foreign methods below.
        /// </summary>
        readonly string foreignJingangUrlCreate;
        readonly string foreignJingangUrlUpdate;
        readonly string foreignJingangUrlGet;
        /// <summary>
        /// Initializes a new instance of the <see cref="BillInputDao"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public BillInputDao()
        {
            // All three URLs come from the same system-data group under separate keys, so each
            // instance holds the values current when it was constructed.
            foreignJingangUrlCreate = CommonModule.SystemData.GetStringValue("ExpHosts_OutGongJin", "CreateUrl");
            foreignJingangUrlUpdate = CommonModule.SystemData.GetStringValue("ExpHosts_OutGongJin", "UpdateUrl");
            foreignJingangUrlGet = CommonModule.SystemData.GetStringValue("ExpHosts_OutGongJin", "GetUrl");
        }

        /// <summary>
        /// 简繁转换；Mono 上 VB 的转换不可用（依赖 Windows），此时原文照用
        /// </summary>
        private static string StrConv(string text, VbStrConv conversion, int localeId)
        {
            // Only PlatformNotSupportedException is absorbed; any other exception from the VB
            // conversion reaches the caller. Every caller in this class passes locale 0.
            try
            {
                return Strings.StrConv(text, conversion, localeId);
            }
            catch (PlatformNotSupportedException)
            {
                // Returning the input unchanged means payloads are sent, and replies parsed, with
                // their characters exactly as they were.
                return text;
            }
        }

        /// <summary>
        /// 检查运单是否重复录入
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="inputInfo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public int CheckInput(string waybillNo, ref WaybillInputInfo inputInfo)
        {
            // Returns 1 and replaces inputInfo with the server's first record only for SUCCESS
            // with records whose first AuxOpCode is non-empty, or RETRY with records. Every other
            // outcome, including a thrown exception from a null response or an empty record list,
            // returns 0 and leaves inputInfo as passed in. The insert methods treat 1 as "update
            // the server copy" and 0 as "insert".
            try
            {
                BasicDataResponse<WaybillInputInfo> response = ExpNetHelper.LoadExpInfo(new RequestFindWaybillNo
                {
                    WaybillNo = waybillNo,
                    OrgCode = AuthManager.AuthUserInfo.StationId
                });

                // A waybill entered at another station counts as not present here, so the insert
                // methods go on to a fresh insert attempt.
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_IN_ANOTHER_STATION)//运单已在其他网点录入
                {
                    return 0;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS &&
                        !string.IsNullOrEmpty(response.FailMessage) &&
                        !"路由请求返回空值".Equals(response.FailMessage)) //服务器端异常
                {
                    // A SUCCESS carrying any failure message other than the one excluded text is
                    // treated as a server fault; that excluded message falls through so the record
                    // checks below still run.
                    return 0;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords == null) //数据不存在
                {
                    return 0;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_NO_TEMPORARY_DATA_NOT_ALLOWED_TAKING)//运单在其它地方受理
                {
                    return 0;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords != null
                            && !string.IsNullOrEmpty(response.SyncRecords[0].AuxOpCode))//正常数据
                {
                    // Only the first record is used; a non-empty list whose first AuxOpCode is
                    // empty matches no branch and ends at the final return 0.
                    inputInfo = response.SyncRecords[0];
                    return 1;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.RETRY && response.SyncRecords != null)//数据非本站
                {
                    // RETRY needs only a non-null list, not a non-empty AuxOpCode.
                    inputInfo = response.SyncRecords[0];
                    return 1;
                }
            }
            catch 
            {
                // Any exception, network failure or indexing an empty list alike, is swallowed
                // without logging and reported as "not found".
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// 国际单独方法。新增运单
        /// </summary>
        /// <param name="inputInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertForignBillCheckAgain(WaybillInputInfo inputInfo, ref string msg)
        {
            // Consignee.Province and Consignee.City must be non-null, since Contains is called on
            // them directly, and there is no try block, so exceptions from mapping, the string
            // checks, posting or parsing reach the caller.
            var submitInfo = BillInputModelChange.GetForeignBillInfo(inputInfo);

            string Convertstatus = null;
            // Traditional-character conversion applies when the province contains 台湾 or 香港, or the
            // city contains 香港; the whole serialized JSON text goes through it, so every Chinese
            // value in the payload is sent in traditional form.
            if (submitInfo.Consignee.Province.Contains("台湾") || submitInfo.Consignee.Province.Contains("香港") || submitInfo.Consignee.City.Contains("香港"))
            {
                Convertstatus = JsonConvert.SerializeObject(submitInfo);//港台字转化
                Convertstatus = StrConv(Convertstatus, VbStrConv.TraditionalChinese, 0);
            }
            else
               Convertstatus = JsonConvert.SerializeObject(submitInfo);

            // Posts to the create endpoint. A null reply returns 0 without touching msg; otherwise
            // only a Success value of exactly "true" returns 1, and any other value copies the
            // service's Message into msg and returns 0.
            string result = ForeignHttpHelper.OpenPostRequest(foreignJingangUrlCreate, Convertstatus);
            if (result != null)
            {
                ForeignUrlRespone Foreturn = JsonConvert.DeserializeObject<ForeignUrlRespone>(result);
                if (Foreturn.Success == "true")
                    return 1;
                else
                    msg = Foreturn.Message;
            }
            return 0;
        }

        /// <summary>
        /// 国际单独方法。组合加收项（国际国内，加保价，贵金属）
        /// </summary>
        /// <param name="oldInputInfo"></param>
        /// <param name="newInputInfo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ExpIncrementServiceInfo> CreateIncrementServiceInfos(WaybillInputInfo oldInputInfo, WaybillInputInfo newInputInfo)
        {
            // Builds the surcharge list for updating an existing waybill: pay-on-arrive and
            // collect-money items come from the server copy only, while keep-price comes from the
            // new entry's GoodsValue when positive and otherwise from the server copy.
            List<ExpIncrementServiceInfo> resultlist = new List<ExpIncrementServiceInfo>();

            //oldInputInfo加收项
            var oldPayService = oldInputInfo.ExpIncrementServices?.Where(p => p.IncrementCode == IncrementConst.PAY_ON_ARRIVE).ToList();
            // The null-conditional operator makes each filtered list null when the server copy has
            // no surcharge list, and the ?.Count > 0 tests below are then false, so nothing is
            // carried over; oldInputInfo itself must not be null.
            var oldCollectionAmtService = oldInputInfo.ExpIncrementServices?.Where(p => p.IncrementCode == IncrementConst.COLLECT_MONEY).ToList();
            var oldKeepPriceService = oldInputInfo.ExpIncrementServices?.Where(p => p.IncrementCode == IncrementConst.KEEP_PRICE).ToList();

            if (oldPayService?.Count > 0)
            {
                // Only the first match of each code is kept, even if the server copy holds
                // several.
                resultlist.Add(oldPayService[0]);
            }

            if (oldCollectionAmtService?.Count > 0)
            {
                resultlist.Add(oldCollectionAmtService[0]);
            }

            // Example: server items [pay-on-arrive, keep-price] and new GoodsValue 800 give
            // [pay-on-arrive, new keep-price "800"]; with GoodsValue 0 the result is
            // [pay-on-arrive, server keep-price]. The new entry's own pay-on-arrive and collection
            // amounts are not read here.
            if (newInputInfo != null && newInputInfo.GoodsValue > 0)
            {
                // The new keep-price item gets a fresh Guid Id and writes the value with the
                // invariant culture, so 1234.5 becomes "1234.5" whatever the machine's decimal
                // separator.
                ExpIncrementServiceInfo keepPriceService = new ExpIncrementServiceInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    IncrementCode = IncrementConst.KEEP_PRICE,
                    Attribute1 = newInputInfo != null ? newInputInfo.GoodsValue.ToString(CultureInfo.InvariantCulture) : null,
                    Status = "1",
                };
                resultlist.Add(keepPriceService);
            }
            else
               if (oldKeepPriceService?.Count > 0)
            {
                resultlist.Add(oldKeepPriceService[0]);
            }

            // An empty result is possible; UpdateToService then rebuilds the list from the bill's
            // own amounts instead.
            return resultlist;
        }

        /// <summary>
        /// 新增运单
        /// </summary>
        /// <param name="inputInfo"></param>
        /// <param name="mssage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public int InsertBillCheckAgain(WaybillInputInfo inputInfo, ref string mssage)
        {
            // A fresh object gives CheckInput a target; it is read only when CheckInput returns 1
            // and has replaced it with the server record.
            WaybillInputInfo oldInputInfo = new WaybillInputInfo();
            if (CheckInput(inputInfo.WaybillNo, ref oldInputInfo) > 0)
            {
                // Taking the server's Id makes the update address the existing record rather than
                // create a second one.
                inputInfo.Id = oldInputInfo.Id;
                // 改为源服务器数据后进行更新
                inputInfo.ExpIncrementServices = CreateIncrementServiceInfos(oldInputInfo, inputInfo);
                string errortemp;
                // Here mssage is written only when the update fails, so on success it keeps
                // whatever the caller passed in.
                if (UpdateToService(inputInfo, out errortemp))
                {
                    return 1;
                }
                mssage = errortemp;
                return 0;
            }
            else
            {
                // Not found, entered elsewhere, or the check threw: fall back to a full insert,
                // which sets mssage only on failure.
                return OnlineInsertWaybillInfo(inputInfo, ref mssage);
            }
        }

        /// <summary>
        /// 新增运单
        /// </summary>
        /// <param name="inputInfo"></param>
        /// <param name="messsage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertBill(WaybillInputInfo inputInfo, ref string messsage)
        {
            // Same flow as InsertBillCheckAgain, except that messsage is handed to UpdateToService
            // as its out parameter, so it is overwritten on every update attempt and becomes null
            // after a successful update.
            WaybillInputInfo tempCheckInputInfo = new WaybillInputInfo();
            if (CheckInput(inputInfo.WaybillNo, ref tempCheckInputInfo) > 0)
            {
                inputInfo.Id = tempCheckInputInfo.Id;
                // 改为源服务器数据后进行更新
                inputInfo.ExpIncrementServices = CreateIncrementServiceInfos(tempCheckInputInfo, inputInfo);

                if (UpdateToService(inputInfo, out messsage))
                {
                    return 1;
                }
                return 0;
            }
            return OnlineInsertWaybillInfo(inputInfo, ref messsage);
        }

        /// <summary>
        /// 新增国际运单
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertForeignBill(WaybillInputInfo inputInfo, out string msg)
        {
                // Uses the same create endpoint as InsertForignBillCheckAgain but always sets msg:
                // empty on success, prefixed failure text on a service failure, and null when no
                // reply comes back.
                var submitInfo = BillInputModelChange.GetForeignBillInfo(inputInfo);
                string Convertstatus = null;
                // Here conversion applies when the city contains 台湾 or the province contains 香港 or
                // 台湾; city and province must be non-null.
                if (submitInfo.Consignee.City.Contains("台湾") || submitInfo.Consignee.Province.Contains("香港") || submitInfo.Consignee.Province.Contains("台湾"))
                {
                    Convertstatus = JsonConvert.SerializeObject(submitInfo);//港台字转化
                    Convertstatus = StrConv(Convertstatus, VbStrConv.TraditionalChinese, 0);
                }
                else
                    Convertstatus = JsonConvert.SerializeObject(submitInfo);
                //返回成功或失败
                string result = ForeignHttpHelper.OpenPostRequest(foreignJingangUrlCreate, Convertstatus);
                if (result != null)
                {
                    ForeignUrlRespone Foreturn = JsonConvert.DeserializeObject<ForeignUrlRespone>(result);
                    if (Foreturn.Success == "true")
                    {
                        msg = string.Empty;
                        return 1;
                    }
                    else
                    {
                        msg = "录入失败 " + Foreturn.Message;
                        return 0;
                    }
                }
                msg = null;
                return 0;
            
        }

        /// <summary>
        /// 取得单个Service的WaybillInputInfo(同步时请不要调用)，短时滞请使用
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        /// EXP快递接单处理，如果服务器没有这运单，或者运单在其它地方受理那么直接返回没有该运单。
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WaybillInputInfo GetServiceBillInfo(string waybillNo, string stationCode)
        {
            // Takes the station code explicitly instead of reading the logged-in station, and
            // needs no instance. It returns the first record for SUCCESS or RETRY with at least
            // one record and null for everything else, so null covers both a missing and a failed
            // lookup; exceptions are logged and also yield null.
            try
            {
                BasicDataResponse<WaybillInputInfo> response = ExpNetHelper.LoadExpInfo(new RequestFindWaybillNo
                {
                    WaybillNo = waybillNo,
                    OrgCode = stationCode
                });

                if (response == null)
                {
                    return null;
                }
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_IN_ANOTHER_STATION)
                {
                    return null;
                }
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords == null)
                {
                    return null;
                }
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_NO_TEMPORARY_DATA_NOT_ALLOWED_TAKING)
                {
                    return null;
                }
                // Unlike CheckInput, this path checks Count > 0 and ignores AuxOpCode and
                // FailMessage.
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords != null && response.SyncRecords.Count > 0)
                {
                    return response.SyncRecords[0];
                }
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.RETRY && response.SyncRecords != null && response.SyncRecords.Count > 0)
                {
                    return response.SyncRecords[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
            return null;
        }


        /// <summary>
        /// 取得单个Service的WaybillInputInfo(同步时请不要调用)
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <param name="updataWaybillNo"></param>
        /// <param name="errorMsg"></param>
        /// <param name="segmentflag"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaybillInputInfo GetServiceBillInfo(string wayBillNo, out WaybillInputInfo updataWaybillNo, out string errorMsg, bool segmentflag = false)
        {
            // Outputs are set first so every return path, the exception path included, leaves them
            // defined.
            updataWaybillNo = null;
            errorMsg = "";
            // Results: null with errorMsg set on failure; null with empty errorMsg when the
            // waybill is taken elsewhere; an empty WaybillInputInfo when the server has no record;
            // the first record on SUCCESS; and on RETRY the first record both returned and placed
            // in updataWaybillNo, the only case that fills it.
            try
            {
                
                    BasicDataResponse<WaybillInputInfo> response = ExpNetHelper.LoadExpInfo(new RequestFindWaybillNo
                    {
                        WaybillNo = wayBillNo,
                        OrgCode = AuthManager.AuthUserInfo.StationId
                    });
                    if (response == null)
                    {
                        errorMsg = "服务器或网络异常，请稍后再试";
                        return null;
                    }
                // FAIL returns the server's message unchanged; the checks then run in order, and a
                // code matching none of them ends at the final return null with errorMsg still
                // empty.
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.FAIL)
                {
                    errorMsg = response.FailMessage;
                    return null;
                }
                else 
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_IN_ANOTHER_STATION)    //运单已在其他网点录入
                    {
                        errorMsg = "运单已在其他网点录入";
                        return null;
                    }
                    //运单在其它地方受理
                    if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_NO_TEMPORARY_DATA_NOT_ALLOWED_TAKING)
                    {
                        return null;
                    }
                    // As in CheckInput, one specific message is excluded so a SUCCESS carrying it
                    // is handled by the record checks below.
                    if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && !string.IsNullOrEmpty(response.FailMessage) && !"路由请求返回空值".Equals(response.FailMessage)) //服务器端异常
                    {
                        errorMsg = response.FailMessage;
                        return null;
                    }
                    if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords == null)
                    {
                        // An empty object, not null, signals "no record on the server" while
                        // errorMsg stays empty.
                        return new WaybillInputInfo();
                    }

                    if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS && response.SyncRecords != null)
                    {
                        // An empty but non-null record list throws here and lands in the catch,
                        // which reports it as a query failure.
                        return response.SyncRecords[0];
                    }
                    if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.RETRY && response.SyncRecords != null)
                    {
                        updataWaybillNo = response.SyncRecords[0];
                        return response.SyncRecords[0];
                    }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the method then reaches the final return
                // null.
                errorMsg = "查询运单信息失败," + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 国际件搜索查询
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <param name="updataWaybillNo"></param>
        /// <param name="errorMsg"></param>
        /// <param name="segmentflag"></param>
        /// <param name="isDataFromIn"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaybillInputInfo GetForeignServiceBillInfo(string wayBillNo, out WaybillInputInfo updataWaybillNo, out string errorMsg, bool segmentflag, out bool isDataFromIn)
        {
            // isDataFromIn is set to false on every path, success and failure alike.
            updataWaybillNo = null;
            try
            {
                {
                    // GetForeignServiceBill sets errorMsg to empty only on success, so the empty
                    // check is the success test; on failure its message is kept and null is
                    // returned at the end.
                    WaybillInputInfo wayBillInfo = GetForeignServiceBill(wayBillNo, out errorMsg);
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        updataWaybillNo = wayBillInfo;
                        // The returned object and updataWaybillNo are the same instance, stamped
                        // with the same "1100" AuxOpCode that UpdateToService writes.
                        updataWaybillNo.AuxOpCode = "1100";
                        isDataFromIn = false;
                        return updataWaybillNo;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the foreign get or its parsing replaces errorMsg with a fixed
                // retry message.
                errorMsg = "国际系统获取数据出错，请重新输入";
                updataWaybillNo = null;
                isDataFromIn = false;
                return null;
            }

            isDataFromIn = false;
            return null;
        }

        /// <summary>
        ///国际件查询
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaybillInputInfo GetForeignServiceBill(string wayBillNo, out string errorMsg)
        {
            // The waybill number is concatenated into the query string as is, so it must already
            // be valid in a URL.
            string result = ForeignHttpHelper.OpenGetRequest(foreignJingangUrlGet, "?WaybillNo=" + wayBillNo);
            // The whole reply text is converted to simplified characters before parsing, the
            // counterpart of the traditional conversion on send; there is no try block, so
            // exceptions go to the caller.
            ForeignOrderItemInfo Foreturn = JsonConvert.DeserializeObject<ForeignOrderItemInfo>(StrConv(result, VbStrConv.SimplifiedChinese, 0));
            if (Foreturn.Success == "true")
            {
                WaybillInputInfo wayBillInfo = BillInputModelChange.GetChinaBillInfo(Foreturn.OrderItem);
                errorMsg = "";
                return wayBillInfo;
            }
            else
            {
                // Failure returns an empty object rather than null, with the service's message
                // prefixed in errorMsg.
                errorMsg = "查询运单失败，" + Foreturn.Message;
                return new WaybillInputInfo();
            }
        }

        /// <summary>
        /// 搜索运单信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public C5.Mdm.Service.Contract.BasicDataResponse<WaybillInputInfo> SelectServiceBills(RequestFindWaybillNo request, out string errorMsg)
        {
            // Wraps LoadExpInfo for caller-built requests: SUCCESS and the taken-elsewhere code
            // return the raw response with null errorMsg; RETRY also returns it after tagging the
            // first record's CpuId with a fixed string; another-station entry returns null with a
            // message; every other code throws so the catch builds one message with the code and
            // server text.
            try
            {
                BasicDataResponse<WaybillInputInfo> response = ExpNetHelper.LoadExpInfo(request);
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS)
                {
                    errorMsg = null;
                    return response;
                }
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_NO_TEMPORARY_DATA_NOT_ALLOWED_TAKING)
                {
                    errorMsg = null;
                    return response;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.RETRY) //运单在其它地方受理 RETRY
                {
                    // Requires at least one record on RETRY; a null or empty list throws into the
                    // catch and the caller gets null.
                    response.SyncRecords[0].CpuId = "AND_NORRAREL_C1_001";
                    errorMsg = null;
                    return response;
                }
                else if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.WAYBILL_IN_ANOTHER_STATION)    //运单已在其他网点录入
                {
                    errorMsg = "运单已在其他网点录入";
                    return null;
                }
                else
                {
                    // Example: RetVal 5 with message "x" ends as "查询运单信息失败,加载运单信息失败,5:x" once the
                    // catch adds its prefix.
                    throw new Exception("加载运单信息失败," + response.RetVal + ":" + response.FailMessage);
                }
            }
            catch (Exception ex)
            {
                errorMsg = "查询运单信息失败," + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 更新服务器
        /// </summary>
        /// <param name="billInfo"></param>
        /// <param name="errorMsg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public bool UpdateToService(WaybillInputInfo billInfo, out string errorMsg)
        {
            // Refuses the update while DataCache holds the "1100" key for this waybill; the key is
            // written after each successful update here and each successful insert in
            // OnlineInsertWaybillInfo, so a second write for the same number is blocked for as
            // long as the cache keeps the entry.
            if (!string.IsNullOrEmpty(DataCache.GetData<string>(billInfo.WaybillNo + "1100")))
            {
                errorMsg = string.Format("运单【{0}】正在修改", billInfo.WaybillNo);
                return false;
            }

            try
            {
                // The bill is changed in place: modifier fields, time and AuxOpCode are
                // overwritten before sending and stay changed even if the call fails.
                billInfo.ModifyUserCode = AuthManager.AuthUserInfo.LoginName;
                billInfo.ModifyUserName = AuthManager.AuthUserInfo.UserName;
                billInfo.ModifyTime = CoreTime.GetSystemTime;
                billInfo.ModifyOrgCode = AuthManager.AuthUserInfo.StationId;
                billInfo.AuxOpCode = "1100";
                #region 加收信息
                // An existing list, such as one from CreateIncrementServiceInfos, is kept as is
                // apart from modifier stamps and Status "1" on every item.
                if (billInfo.ExpIncrementServices != null && billInfo.ExpIncrementServices.Count > 0)
                {
                    foreach (ExpIncrementServiceInfo eisInfo in billInfo.ExpIncrementServices)
                    {
                        eisInfo.ModifyUserCode = AuthManager.AuthUserInfo.LoginName;
                        eisInfo.ModifyUserName = AuthManager.AuthUserInfo.UserName;
                        eisInfo.ModifyTime = CoreTime.GetSystemTime;
                        eisInfo.ModifyOrgCode = AuthManager.AuthUserInfo.StationId;
                        eisInfo.Status = "1";
                    }
                }
                else
                {
                    // With no list, one is rebuilt from the bill's own amounts: pay-on-arrive from
                    // ToTransAmt as IncrementAmt, collect-money and keep-price as text in
                    // Attribute1. Example: ToTransAmt 5, CollectionAmt 0, GoodsValue 200 give two
                    // items, pay-on-arrive 5 and keep-price "200".
                    List<ExpIncrementServiceInfo> expIncrementServices = new List<ExpIncrementServiceInfo>();
                    if (billInfo.ToTransAmt > 0)
                    {
                        ExpIncrementServiceInfo expInfo = new ExpIncrementServiceInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            IncrementCode = IncrementConst.PAY_ON_ARRIVE,
                            IncrementAmt = billInfo.ToTransAmt,
                            Status = "1"
                        };
                        expIncrementServices.Add(expInfo);
                    }
                    if (billInfo.CollectionAmt > 0)
                    {
                        ExpIncrementServiceInfo expInfo = new ExpIncrementServiceInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            IncrementCode = IncrementConst.COLLECT_MONEY,
                            Attribute1 = billInfo.CollectionAmt.ToString(),
                            Status = "1"
                        };
                        expIncrementServices.Add(expInfo);
                    }
                    if (billInfo.GoodsValue > 0)
                    {
                        ExpIncrementServiceInfo expInfo = new ExpIncrementServiceInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            IncrementCode = IncrementConst.KEEP_PRICE,
                            Attribute1 = billInfo.GoodsValue.ToString(),
                            Status = "1"
                        };
                        expIncrementServices.Add(expInfo);
                    }
                    billInfo.ExpIncrementServices = expIncrementServices;
                }
                #endregion

                // Exceptions from the call, including a null response being read, are caught and
                // reported with the full exception text.
                var response = ExpNetHelper.UpdateExpInfo(billInfo);

                //修改成功
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS)
                {
                    errorMsg = null;
                    DataCache.SetData(billInfo.WaybillNo + "1100", billInfo.WaybillNo);
                    return true;
                }
                //修改失败
                errorMsg = "修改运单【" + billInfo.WaybillNo + "】信息失败：" + response.FailMessage;
                return false;
            }
            catch (Exception e)
            {
                errorMsg = string.Format("更新运单失败，{0}", e);
                return false;
            }
        }

        /// <summary>
        /// 更新国际服务器运单
        /// </summary>
        /// <param name="billInfo"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateForeignToService(WaybillInputInfo billInfo, out string errorMsg)
        {
            // Same payload mapping and traditional-character rule as InsertForignBillCheckAgain,
            // but posted to the update endpoint and reported as bool; a null reply gives false
            // with an empty errorMsg.
            errorMsg = "";
            var submitInfo = BillInputModelChange.GetForeignBillInfo(billInfo);
            string Convertstatus = JsonConvert.SerializeObject(submitInfo);
            //港台字转化
            if (submitInfo.Consignee.Province.Contains("台湾") || submitInfo.Consignee.Province.Contains("香港") || submitInfo.Consignee.City.Contains("香港"))
            {
                Convertstatus = JsonConvert.SerializeObject(submitInfo);
                Convertstatus = StrConv(Convertstatus, VbStrConv.TraditionalChinese, 0);
            }
            else
                Convertstatus = JsonConvert.SerializeObject(submitInfo);
            //返回成功或失败
            string result = ForeignHttpHelper.OpenPostRequest(foreignJingangUrlUpdate, Convertstatus);
            if (result != null)
            {
                ForeignUrlRespone Foreturn = JsonConvert.DeserializeObject<ForeignUrlRespone>(result);
                if (Foreturn.Success == "true")
                {
                    return true;
                }
                else
                {
                    errorMsg = Foreturn.Message;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 从服务器删除运单
        /// </summary>
        /// <param name="billInfo"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteToService(WaybillInputInfo billInfo, out string errorMsg)
        {

            errorMsg = "";
            try
            {
                // The request carries only Id, WaybillNo and SourceOrgCode; no other field of
                // billInfo is sent.
                var response = ExpNetHelper.DeleteExpInfo(new RequestWaybillInputInfo
                {
                    Id = billInfo.Id,
                    WaybillNo = billInfo.WaybillNo,
                    SourceOrgCode = billInfo.SourceOrgCode
                });
                //删除成功
                if (response.RetVal == (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS)
                {
                    errorMsg = null;
                    return true;
                }
                //删除失败
                errorMsg = "删除运单【" + billInfo.WaybillNo + "】失败：" + response.FailMessage;
            }
            catch (Exception e)
            {
                // The returned message keeps only the exception message, while the log receives
                // the full exception text.
                errorMsg = string.Format("删除运单失败，{0}", e.Message);
                Logger.Write(String.Format("删除运单失败，{0}", e));
            }
            return false;
        }

        /// <summary>
        /// Clamps an insert request in place before sending: code fields longer than 50 and name or
        /// app fields longer than 255, as measured by StringGetLength.GetLength, are logged and
        /// blanked, and the listed numbers above 999999 are logged and set to 0. It never rejects
        /// the request. Example: PkgLength 1000000 is logged and sent as 0, while 999999 is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckValueIsToMast(RequestWaybillInputInfo info)
        {
            #region 非空串数据超长
            if (!string.IsNullOrEmpty(info.EffectiveTypeCode) && StringGetLength.GetLength(info.EffectiveTypeCode) > 50)
            {
                Logger.Write(info.WaybillNo + "EffectiveTypeCode 【" + info.EffectiveTypeCode + "】超长已设置为空");
                info.EffectiveTypeCode = "";
            }
            if (!string.IsNullOrEmpty(info.ExpressContentCode) && StringGetLength.GetLength(info.ExpressContentCode) > 50)
            {
                Logger.Write(info.WaybillNo + "ExpressContentCode 【" + info.ExpressContentCode + "】超长已设置为空");
                info.ExpressContentCode = "";
            }
            if (!string.IsNullOrEmpty(info.DesOrgCode) && StringGetLength.GetLength(info.DesOrgCode) > 50)
            {
                Logger.Write(info.WaybillNo + "DesOrgCode 【" + info.DesOrgCode + "】超长已设置为空");
                info.DesOrgCode = "";
            }
            if (!string.IsNullOrEmpty(info.PayType) && StringGetLength.GetLength(info.PayType) > 50)
            {
                Logger.Write(info.WaybillNo + "PayType 【" + info.PayType + "】超长已设置为空");
                info.PayType = "";
            }
            if (!string.IsNullOrEmpty(info.SenderCustomerCode) && StringGetLength.GetLength(info.SenderCustomerCode) > 50)
            {
                Logger.Write(info.WaybillNo + "SenderCustomerCode 【" + info.SenderCustomerCode + "】超长已设置为空");
                info.SenderCustomerCode = "";
            }
            #endregion
            #region 非空串数据超长
            if (!string.IsNullOrEmpty(info.SenderCustomerName) && StringGetLength.GetLength(info.SenderCustomerName) > 255)
            {
                Logger.Write(info.WaybillNo + "SenderCustomerName 【" + info.SenderCustomerName + "】超长已设置为空");
                info.SenderCustomerName = "";
            }
            if (!string.IsNullOrEmpty(info.SenderApp) && StringGetLength.GetLength(info.SenderApp) > 255)
            {
                Logger.Write(info.WaybillNo + "SenderApp 【" + info.SenderApp + "】超长已设置为空");
                info.SenderApp = "";
            }
            // ReceiverCustomerCode sits among the 255 checks but uses the 50 limit, like
            // SenderCustomerCode.
            if (!string.IsNullOrEmpty(info.ReceiverCustomerCode) && StringGetLength.GetLength(info.ReceiverCustomerCode) > 50)
            {
                Logger.Write(info.WaybillNo + "ReceiverCustomerCode 【" + info.ReceiverCustomerCode + "】超长已设置为空");
                info.ReceiverCustomerCode = "";
            }
            if (!string.IsNullOrEmpty(info.ReceiverName) && StringGetLength.GetLength(info.ReceiverName) > 255)
            {
                Logger.Write(info.WaybillNo + "ReceiverName 【" + info.ReceiverName + "】超长已设置为空");
                info.ReceiverName = "";
            }
            if (!string.IsNullOrEmpty(info.ReceiverApp) && StringGetLength.GetLength(info.ReceiverApp) > 255)
            {
                Logger.Write(info.WaybillNo + "ReceiverApp 【" + info.ReceiverApp + "】超长已设置为空");
                info.ReceiverApp = "";
            }
            #endregion
            #region 数字数据超长
            // Numeric limits compare strictly, so only values above 999999 are reset. Volume and
            // ToatalAmt are included, which is why this runs after the caller has derived them.
            if (info.PkgLength > 999999)
            {
                Logger.Write(info.WaybillNo + "PkgLength 【" + info.PkgLength + "】超长已设置为 0");
                info.PkgLength = 0;
            }
            if (info.PkgWidth > 999999)
            {
                Logger.Write(info.WaybillNo + "PkgWidth 【" + info.PkgWidth + "】超长已设置为 0");
                info.PkgWidth = 0;
            }
            if (info.PkgHeight > 999999)
            {
                Logger.Write(info.WaybillNo + "PkgHeight 【" + info.PkgHeight + "】超长已设置为 0");
                info.PkgHeight = 0;
            }
            if (info.InputWeight > 999999)
            {
                Logger.Write(info.WaybillNo + "InputWeight 【" + info.InputWeight + "】超长已设置为 0");
                info.InputWeight = 0;
            }
            if (info.ToatalAmt > 999999)
            {
                Logger.Write(info.WaybillNo + "ToatalAmt 【" + info.ToatalAmt + "】超长已设置为 0");
                info.ToatalAmt = 0;
            }
            if (info.TransAmt > 999999)
            {
                Logger.Write(info.WaybillNo + "TransAmt 【" + info.TransAmt + "】超长已设置为 0");
                info.TransAmt = 0;
            }
            if (info.Volume > 999999)
            {
                Logger.Write(info.WaybillNo + "Volume 【" + info.Volume + "】超长已设置为 0");
                info.Volume = 0;
            }
            #endregion
        }

        /// <summary>
        /// Builds a new request from the entry and inserts it; returns 1 only when the server
        /// answers SUCCESS, else 0 with message set. Shares the "1100" cache guard with
        /// UpdateToService and sets the key on success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int OnlineInsertWaybillInfo(WaybillInputInfo inputInfo, ref string message)
        {
            if (!string.IsNullOrEmpty(DataCache.GetData<string>(inputInfo.WaybillNo + "1100")))
            {
                message = string.Format("运单【{0}】正在修改", inputInfo.WaybillNo);
                return 0;
            }

            // Volume is recomputed from the three dimensions and rounded to two decimals through
            // text: 1.2 × 2 × 3.333 = 7.9992 becomes "8.00" and then 8. SendTime must be null,
            // giving DateTime.MinValue, or parseable as a date, since a parse failure throws
            // before the try below. Status "0", AuxOpCode "1100" and the Create/Modify stamps from
            // the logged-in user and system time replace any values the entry had.
            RequestWaybillInputInfo newInputInfo = new RequestWaybillInputInfo
            {
                Id = inputInfo.Id,
                WaybillNo = inputInfo.WaybillNo,
                ExpType = inputInfo.ExpType,
                OpCode = inputInfo.OpCode,
                EffectiveTypeCode = inputInfo.EffectiveTypeCode,
                ExpressContentCode = inputInfo.ExpressContentCode,
                AuxOpCode = "1100",
                SourceOrgCode = inputInfo.SourceOrgCode,
                DesOrgCode = inputInfo.DesOrgCode,
                GoodsNumber = inputInfo.GoodsNumber,
                InputWeight = Convert.ToDouble(inputInfo.InputWeight),
                Volume = Convert.ToDouble((inputInfo.PkgLength * inputInfo.PkgWidth * inputInfo.PkgHeight).ToString("0.00")),
                PkgLength = Convert.ToDouble(inputInfo.PkgLength),
                PkgWidth = Convert.ToDouble(inputInfo.PkgWidth),
                PkgHeight = Convert.ToDouble(inputInfo.PkgHeight),
                BillType = inputInfo.BillType,
                PayType = inputInfo.PayType,
                TransAmt = Convert.ToDouble(inputInfo.TransAmt),
                GoodsValue = Convert.ToDouble(inputInfo.GoodsValue),
                SendTime = UtilityHelper.FormatTime(Convert.ToDateTime(inputInfo.SendTime)),
                Goods = inputInfo.Goods,
                SmsFlag = inputInfo.SmsFlag,
                IpAddress = inputInfo.IpAddress,
                DeviceType = inputInfo.DeviceType,
                VersionNo = inputInfo.VersionNo,
                SenderMobilePhone = inputInfo.SenderMobilePhone,
                SenderCustomerCode = inputInfo.SenderCustomerCode,
                SenderCustomerName = inputInfo.SenderCustomerName,
                SenderName = inputInfo.SenderName,
                SenderTel = inputInfo.SenderTel,
                SenderApp = inputInfo.SenderApp,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                ModifyOrgCode = AuthManager.AuthUserInfo.StationId,
                ModifyUserCode = AuthManager.AuthUserInfo.LoginName,
                ModifyUserName = AuthManager.AuthUserInfo.UserName,
                ModifyTime = CoreTime.GetSystemTime,
                Status = 0.ToString(),
                Remark = inputInfo.Remark,
                TakingEmpCode = inputInfo.TakingEmpCode,
                TakingEmpName = inputInfo.TakingEmpName,
                ReceiverMobilePhone = inputInfo.ReceiverMobilePhone,
                ReceiverCustomerCode = inputInfo.ReceiverCustomerCode,
                ReceiverName = inputInfo.ReceiverName,
                ReceiverTel = inputInfo.ReceiverTel,
                ReceiverApp = inputInfo.ReceiverApp,
                UploadStatus = inputInfo.UploadStatus,
                IsGisSuccess = inputInfo.IsGisSuccess,
                ReceiverIdNo = "",
                ReceiverSignoff = ""
            };

            // An empty GIS flag is sent as "0" rather than empty.
            if (string.IsNullOrEmpty(newInputInfo.IsGisSuccess))
            {
                newInputInfo.IsGisSuccess = 0.ToString();
            }

            // Only non-empty free-text fields pass through ReplaceJson; empty ones are sent
            // unchanged.
            if (!string.IsNullOrEmpty(newInputInfo.SenderApp))
            {
                newInputInfo.SenderApp = UtilityHelper.ReplaceJson(newInputInfo.SenderApp);
            }
            if (!string.IsNullOrEmpty(newInputInfo.ReceiverApp))
            {
                newInputInfo.ReceiverApp = UtilityHelper.ReplaceJson(newInputInfo.ReceiverApp);
            }
            if (!string.IsNullOrEmpty(newInputInfo.Remark))
            {
                newInputInfo.Remark = UtilityHelper.ReplaceJson(newInputInfo.Remark);
            }

            // expIncrementAmt and goodsValue collect the surcharges that feed the total below;
            // collect-money becomes an item but is not added to the total.
            List<ExpIncrementServiceInfo> esiInfos = new List<ExpIncrementServiceInfo>();
            double expIncrementAmt = 0;
            double goodsValue = 0;

            if (inputInfo.ToTransAmt > 0)
            {
                // Items here carry Create* stamps, whereas UpdateToService stamps Modify* fields.
                ExpIncrementServiceInfo toPayOnArrive = new ExpIncrementServiceInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                    CreateUserName = AuthManager.AuthUserInfo.UserName,
                    CreateTime = CoreTime.GetSystemTime,
                    CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                    IncrementCode = IncrementConst.PAY_ON_ARRIVE,
                    IncrementAmt = inputInfo.ToTransAmt,
                    Status = "1"
                };
                expIncrementAmt = toPayOnArrive.IncrementAmt;
                esiInfos.Add(toPayOnArrive);
            }
            if (inputInfo.CollectionAmt > 0)
            {
                ExpIncrementServiceInfo collectionMoney = new ExpIncrementServiceInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                    CreateUserName = AuthManager.AuthUserInfo.UserName,
                    CreateTime = CoreTime.GetSystemTime,
                    CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                    IncrementCode = IncrementConst.COLLECT_MONEY,
                    Attribute1 = Convert.ToString(inputInfo.CollectionAmt, CultureInfo.InvariantCulture),
                    Status = "1"
                };
                esiInfos.Add(collectionMoney);
            }
            if (inputInfo.GoodsValue > 0)
            {
                ExpIncrementServiceInfo keepPrice = new ExpIncrementServiceInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                    CreateUserName = AuthManager.AuthUserInfo.UserName,
                    CreateTime = CoreTime.GetSystemTime,
                    CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                    IncrementCode = IncrementConst.KEEP_PRICE,
                    Attribute1 = inputInfo.GoodsValue.ToString(CultureInfo.InvariantCulture),
                    Status = "1"
                };
                goodsValue = Convert.ToDouble((inputInfo.GoodsValue));
                esiInfos.Add(keepPrice);
            }

            // Example: TransAmt 12, ToTransAmt 5, GoodsValue 100 and CollectionAmt 50 give
            // ToatalAmt 117, since the collected amount is left out.
            newInputInfo.ToatalAmt = inputInfo.TransAmt + expIncrementAmt + goodsValue;
            newInputInfo.ExpIncrementServices = esiInfos;
            newInputInfo.SenderProv = inputInfo.SenderProv;
            newInputInfo.SenderCity = inputInfo.SenderCity;
            newInputInfo.SenderTown = inputInfo.SenderTown;
            newInputInfo.ReceiverProv = inputInfo.ReceiverProv;
            newInputInfo.ReceiverCity = inputInfo.ReceiverCity;
            newInputInfo.ReceiverTown = inputInfo.ReceiverTown;
            // Runs after every field, the total included, has been set, so the clamps see the
            // final values.
            CheckValueIsToMast(newInputInfo);
            try
            {
                // Only SUCCESS maps to upload status "6"; RETRY maps to "8" and so counts as
                // failure here, returning the server's FailMessage.
                BasicDataResponse<RequestWaybillInputInfo> response = ExpNetHelper.InserExpInfo(newInputInfo);

                if (GetUploadStatus(response, newInputInfo).UploadStatus == 6 + "")
                {
                    // Sets the same cache key as UpdateToService, so further writes for this
                    // waybill are refused while the entry lasts.
                    DataCache.SetData(inputInfo.WaybillNo + "1100", inputInfo.WaybillNo);
                    return 1;
                }
                else
                {
                    message = response.FailMessage;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Network or serialization exceptions are reported with the full exception text,
                // not just its message.
                message = string.Format("录入失败，{0}", ex);
                return 0;
            }
        }

        /// <summary>
        /// Turns a server return code into an upload status string on a new object holding only the
        /// waybill number and server message; the request itself is not modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WaybillInputInfo GetUploadStatus(BasicDataResponse<RequestWaybillInputInfo> response, RequestWaybillInputInfo inputInfo)
        {
            WaybillInputInfo result = new WaybillInputInfo
            {
                UploadMsg = response.FailMessage,
                WaybillNo = inputInfo.WaybillNo
            };
            Logger.Write("批量录入返回码" + response.RetVal);
            switch (response.RetVal)
            {
                case (int)NORRAREL.Framework.Client.CoreDomain.RetVal.SUCCESS:
                    result.UploadStatus = 6 + "";
                    break;
                case (int)NORRAREL.Framework.Client.CoreDomain.RetVal.RETRY:
                    result.UploadStatus = 8 + "";
                    break;
                default://失败
                    // Example: a request already marked "3" that fails again becomes "5"; any
                    // other failing request becomes "3".
                    result.UploadStatus = (inputInfo.UploadStatus == 3 + "") ? 5 + "" : 3 + ""; //5只导入成功没有加载成功 ，3 导入失败
                    break;
            }
            return result;

        }

        /// <summary>
        /// 检查快递受理表中的该运单是否已录入
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="staionCodes"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExpWaybillTaking(string waybillNo, List<string> staionCodes)
        {
            // A null or empty station list returns false without any call. Stations are queried in
            // order and the first with any taking record returns true; an exception for one
            // station is logged and the loop moves on, so false means every station had no record
            // or failed.
            if (staionCodes != null && staionCodes.Count > 0)
            {
                foreach (var stationCode in staionCodes)
                {
                    try
                    {
                        // pageIndex and pageNum are passed as 0 here, while the single-station
                        // overloads leave them unassigned.
                        BasicDataResponse<WaybillInputInfo> result = ExpNetHelper.LoadTakingInfo(new ReqestWaybillTaking
                        {
                            waybillNo = waybillNo,
                            orgCode = stationCode,
                            pageIndex = 0,
                            pageNum = 0
                        });
                        if (result.SyncRecords != null && result.SyncRecords.Count > 0)
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(string.Format("检查运单【{0}】接单信息失败：{1}", waybillNo, ex));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检查快递受理表中的该运单是否已录入
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExpWaybillTaking(string waybillNo, string stationCode)
        {
            // Single-station variant: a failure is logged and reported as false, the same answer
            // as "no record".
            try
            {
                BasicDataResponse<WaybillInputInfo> result = ExpNetHelper.LoadTakingInfo(new ReqestWaybillTaking
                {
                    waybillNo = waybillNo,
                    orgCode = stationCode
                });
                if (result.SyncRecords != null && result.SyncRecords.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format("检查运单【{0}】接单信息失败：{1}", waybillNo, ex));
                return false;
            }
            return false;
        }

        /// <summary>
        /// 检查快递受理表中的该运单是否已录入
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExpWaybillTaking(string wayBillNo)
        {
            // Same check against the logged-in station.
            try
            {
                BasicDataResponse<WaybillInputInfo> result = ExpNetHelper.LoadTakingInfo(new ReqestWaybillTaking
                {
                    waybillNo = wayBillNo,
                    orgCode = AuthManager.AuthUserInfo.StationId
                });
                if (result.SyncRecords != null && result.SyncRecords.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format("检查运单【{0}】接单信息失败：{1}", wayBillNo, ex));
                return false;
            }
            return false;
        }
        /// <summary>
        /// 查询网点服务器接单送货时间
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetServerLanShouTime(string wayBillNo)
        {
            // Returns the SendTime text of the first taking record at the logged-in station, or
            // null when there is none or the call fails; failures are shown to the user through
            // ExceptionHelper with a network message rather than only logged.
            try
            {
                BasicDataResponse<WaybillInputInfo> result = ExpNetHelper.LoadTakingInfo(new ReqestWaybillTaking
                {
                    waybillNo = wayBillNo,
                    orgCode = AuthManager.AuthUserInfo.StationId
                });
                if (result.SyncRecords != null && result.SyncRecords.Count > 0)
                {
                    return result.SyncRecords[0].SendTime;
                }
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, "网络链接失败，请检查网络连接状况是否正常");
            }
            return null;
        }
    }
}
