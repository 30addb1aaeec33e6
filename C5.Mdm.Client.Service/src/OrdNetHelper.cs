/*
 * Calls two phone-number lookups on an external HTTP service through EncryptHttpHelper and returns
 * the payload of the response. Both methods build their URL from the same base address, which is
 * read from ServiceConfigs once when the class is first used. Both treat status "0000" as success,
 * show the service's message to the user for any other status, and report exceptions through
 * CommonUI. In every failure case they return null.
 */
using System;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service
{
    public class OrdNetHelper
    {
         #region 外网接口预约下单
        /// <summary>
        /// 外网接口预约下单 寄件人查询
        /// </summary>
        private static String hostC5OpenIp = ServiceConfigs.GetServiceElement("hostC5IOpenIP").ServiceAddress;

        public static POrderInfoResponse GetSenderInfoByPhone(PhoneRequest phoneRequest)
        {
            try
            {
                BodyResponse<POrderInfoResponse> res = EncryptHttpHelper.OpenHttpRequest<POrderInfoResponse, PhoneRequest>(hostC5OpenIp + "queryClientByPhone", phoneRequest);

                // A null response returns null without showing anything; any status other than
                // "0000" also shows res.message before returning null.
                if (res == null || res.status != "0000")
                {
                    if (res != null)
                    {
                        CommonUI.ShowNoticeMessageBox(res.message);
                    }

                    return null;
                }
                else if (res.status == "0000")//正常返回
                {
                    return res.Data;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including transport errors from the request, are shown through
                // CommonUI and turned into null, so callers only need a null check.
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        /// <summary>
        /// 预约下单提供外网接口
        /// </summary>
        /// <returns></returns>
        public static PWayBillNoResponse GetCustomerInfoByPhone(PhoneRequest phoneRequest)
        {
            try
            {
                // Same success and failure handling as GetSenderInfoByPhone, against a different
                // endpoint and with a different payload type.
                BodyResponse<PWayBillNoResponse> res = EncryptHttpHelper.OpenHttpRequest<PWayBillNoResponse, PhoneRequest>(hostC5OpenIp + "queryClientInfoByPhone", phoneRequest);

                if (res == null || res.status != "0000")
                {
                    if (res != null)
                    {
                        CommonUI.ShowNoticeMessageBox(res.message);
                    }

                    return null;
                }
                else if (res.status == "0000")//正常返回
                {
                    return res.Data;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        #endregion 
    }
}
