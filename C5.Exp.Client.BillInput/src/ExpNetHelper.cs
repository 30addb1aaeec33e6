/*
 * Sends waybill requests to the web API and unwraps the replies. Each method posts its argument
 * through BNetHttpHelper.OpenHttpRequest to baseURL plus a fixed route with encryption on, and
 * returns the inner Data only when the reply message is exactly SUCCESS; otherwise it returns
 * null. Exceptions are passed on to the caller. The base address and the encryption flag are
 * static state that the static constructor sets once, before the first call.
 */
using System;
using NORRAREL.Framework.Client.Net;
using C5.Common.Client;
using C5.Mdm.Service.Contract;
using System.Security.Cryptography;
using NORRAREL.Framework.Core;
using C5.CRM.Client.Service;
using C5.Exp.Service.Contract;


namespace C5.Exp.Client.BillInput
{
    public class ExpNetHelper
    {
        private static string baseURL;
        private static bool isUseEncryptOrNot;
        /// <summary>
        /// Runs once per process, before any request. The address is read once from the
        /// ExpCarWebApiURl system value, so a later change to that value is not picked up while the
        /// process runs.
        /// </summary>
        static ExpNetHelper()
        {
            baseURL = SystemData.GetStringValue("ExpCarWebApiURl");
            isUseEncryptOrNot = true;
        }
        //运单资料
        public static BasicDataResponse<WaybillInputInfo> LoadExpInfo(RequestFindWaybillNo waybillNo)
        {
            try
            {
                //reqeust
                BodyResponse<BasicDataResponse<WaybillInputInfo>> bodyResponse = BNetHttpHelper.OpenHttpRequest<BasicDataResponse<WaybillInputInfo>, RequestFindWaybillNo>(baseURL + "request/waybillInfo", waybillNo, isUseEncryptOrNot);
                // A SUCCESS message with null Data still returns null, so callers cannot tell an
                // empty reply from a failed one.
                if (bodyResponse.message == "SUCCESS" && bodyResponse.Data != null)
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return null;
        }
        //在线揽件入库
        public static BasicDataResponse<WaybillInputInfo> LoadTakingInfo(object takingParam)
        {
            try
            {
                // Posts the caller's parameter object unchanged and uses the same success rule as
                // LoadExpInfo.
                BodyResponse<BasicDataResponse<WaybillInputInfo>> bodyResponse = BNetHttpHelper.OpenHttpRequest<BasicDataResponse<WaybillInputInfo>, object>(baseURL + "Request/WaybillForInsideInfo", takingParam, isUseEncryptOrNot);
                if (bodyResponse.message == "SUCCESS" && bodyResponse.Data != null)
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            return null;
        }

        //提交资料
        public static BasicDataResponse<WaybillInputInfo> UpdateExpInfo(WaybillInputInfo waybillInputInfo)
        {
            try
            {
                BodyResponse<BasicDataResponse<WaybillInputInfo>> bodyResponse = BNetHttpHelper.OpenHttpRequest<BasicDataResponse<WaybillInputInfo>, WaybillInputInfo>(baseURL + "/Submit/UpdateExpInfo", waybillInputInfo, isUseEncryptOrNot);
                // Unlike the load methods, this returns Data whenever the message is SUCCESS, even
                // when Data is null. A null response object returns null.
                if (bodyResponse != null && bodyResponse.message == "SUCCESS")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            return null;
        }

        //保存资料
        public static BasicDataResponse<RequestWaybillInputInfo> InserExpInfo(RequestWaybillInputInfo waybillInputInfo)
        {
            try
            {

                // Insert and delete follow the update rule. They differ from it only in route and
                // in the request and reply types.
                BodyResponse<BasicDataResponse<RequestWaybillInputInfo>> bodyResponse = BNetHttpHelper.OpenHttpRequest<BasicDataResponse<RequestWaybillInputInfo>, RequestWaybillInputInfo>(baseURL + "/Submit/InsertExpInfo", waybillInputInfo, isUseEncryptOrNot);
                if (bodyResponse != null && bodyResponse.message == "SUCCESS")
                {
                    return bodyResponse.Data;
                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return null;
        }

        //删除资料
        public static BasicDataResponse<RequestWaybillInputInfo> DeleteExpInfo(RequestWaybillInputInfo waybillInputInfo)
        {
            try
            {

                BodyResponse<BasicDataResponse<RequestWaybillInputInfo>> bodyResponse = BNetHttpHelper.OpenHttpRequest<BasicDataResponse<RequestWaybillInputInfo>, RequestWaybillInputInfo>(baseURL + "/Submit/DeleteExpInfo", waybillInputInfo, isUseEncryptOrNot);
                if (bodyResponse != null && bodyResponse.message == "SUCCESS")
                {
                    return bodyResponse.Data;

                }
            }
            catch (Exception e)
            {

                throw e;
            }
            return null;
        }
    }
}
