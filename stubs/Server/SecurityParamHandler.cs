// Stand-in for the security service's station parameter endpoints that stubs/Security's ScParamDetailClientService
// calls (016's system settings): /ScParamDetail/Save keeps a station's booking days in data/scparams.json (ServerData),
// /ScParamDetail/Get returns those of the station asked for (null when none was saved).
using System.IO;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class SecurityParamHandler : IPartHandler
    {
        private readonly object sync = new object();

        public void Register(StandInServer server)
        {
            string file = server.DataFile("scparams.json");
            server.Map("/ScParamDetail/Get", req => Answer(detail => Load(file)[detail.Value<string>("Station_code") ?? ""], req));
            server.Map("/ScParamDetail/Save", req => Answer(detail =>
            {
                JObject stations = Load(file);
                stations[detail.Value<string>("Station_code") ?? ""] = detail;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, stations.ToString());
                return null;
            }, req));
        }

        private Response Answer(System.Func<JObject, JToken> handle, Request req)
        {
            lock (sync)
            {
                JToken detail = handle((JObject)JObject.Parse(req.Body)["ParamDetail"]);
                return Response.Text(new JObject { ["RespCode"] = "1", ["ScParamDetails"] = detail }.ToString());
            }
        }

        private static JObject Load(string file)
        {
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
        }
    }
}
