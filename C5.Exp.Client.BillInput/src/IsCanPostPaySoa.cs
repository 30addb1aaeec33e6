/*
 * Asks the bill input service whether a starting station supports platform payment and reports the
 * outcome through a ref message. Also provides an RSA helper that encrypts text with a public key.
 */
using System;
using System.Text;
using C5.Exp.Service.Contract;
using C5.CRM.Client.Service;
using System.Data;
using System.Security.Cryptography;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    ///网点是否支持平台支付
    /// </summary>
    public class IsCanPostPaySoa
    {
        /// <summary>
        /// 开始网点是否开启代网点代收 支持平台支付
        /// </summary>
        /// <returns></returns>
        public static string StartStationCanPostPay(string stationCode, ref string msg)
        {
            // Failures are logged and turned into an empty result with a failure message, so
            // callers must check msg rather than catch an exception.
            try
            {
                string res = ServiceInvoker.Invoke<IBillInputService, string>(service => service.GetIsPayAndCollectStatus(stationCode), "SERVICE_NAME");
                msg = "开始网点是否支持平台支付查询成功";
                return res;
            }
            catch (Exception ex)
            {

                Logger.Write(ex);
                msg = "开始网点是否支持平台支付查询失败";
                return "";
            }

        }

        #region RSA加密方式
        public static string RsaEncrypt(string publickey, string content)
        {
            // publickey must be a Base64 CSP key blob. Content is encrypted as UTF-8 bytes with
            // PKCS#1 v1.5 padding, so a 1024-bit key accepts at most 117 bytes and longer input
            // throws CryptographicException.
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
            {
                provider.ImportCspBlob(Convert.FromBase64String(publickey));
                return Convert.ToBase64String(provider.Encrypt(Encoding.UTF8.GetBytes(content), false));
            }
        }
        #endregion
    }
}
