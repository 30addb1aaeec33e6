// Stand-in for the security service's client: Security.ClientService.ScParamDetailClientService. It posts the
// request as JSON to <address>Get or <address>Save, the address being the appSetting "ScParamDetailService"
// (by default the stand-in server, http://127.0.0.1:8090/ScParamDetail/).
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Security.Model;

namespace Security.ClientService
{
    public class ScParamDetailClientService
    {
        private static string Address
        {
            get { return ConfigurationManager.AppSettings["ScParamDetailService"] ?? "http://127.0.0.1:8090/ScParamDetail/"; }
        }

        public ScParamDetailResp GetParamDetail(ScParamDetailReq req)
        {
            return Post("Get", req);
        }

        public ScParamDetailResp SaveParamDetail(ScParamDetailReq req)
        {
            return Post("Save", req);
        }

        private static ScParamDetailResp Post(string method, ScParamDetailReq req)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return JsonConvert.DeserializeObject<ScParamDetailResp>(client.UploadString(Address + method, JsonConvert.SerializeObject(req)));
            }
        }
    }
}
