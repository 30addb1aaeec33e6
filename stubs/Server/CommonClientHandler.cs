// Stand-in back end for 001 (C5.Common.Client): the system parameters and the server clock, from data/mdm_params.json.
//   SecurityService Interface/SysParamAction.ashx?method=GetSysParamList and FLNetService /trace/TraceSysParam/GetSysParams
//     (HttpHelper.SendJsonData, plain JSON): the station parameters {status, message, values: {data: [...]}}, those of
//     "stationParams" that name no station or the station posted (stationId), of every range (the client picks its user's range);
//     the trace service adds DzServerTime, the server's clock.
//   C5CServer api/SysParam/List (EncryptHttpHelper envelope): {message "OK", data {items: [{Key, Value}]}} from
//     "systemParams", with SysServiceTime, the server's clock.
//   ISystemManagerService (WCF "SystemManagerService"): GetServiceDateTime, the server's clock.
using System;
using System.IO;
using System.Linq;
using C5.Framework.Service.SystemManager;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class CommonClientHandler : IPartHandler
    {
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            server.Map("/Interface/SysParamAction.ashx", req => StationParams(req, false));
            server.Map("/trace/TraceSysParam/GetSysParams", req => StationParams(req, true));
            server.Map("/api/SysParam/List", SystemParams);
            server.Host(typeof(ISystemManagerService), new SystemManagerService(), "SystemManagerService");
        }

        private JObject Params()
        {
            string path = server.DataFile("mdm_params.json");
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private Response StationParams(Request req, bool withClock)
        {
            JObject asked = JObject.Parse(req.Body);
            string station = (string)asked["stationId"];
            var list = ((JArray)Params()["stationParams"] ?? new JArray()).Cast<JObject>()
                .Where(p => string.IsNullOrEmpty((string)p["stationId"]) || (string)p["stationId"] == station)
                .ToList();
            if (withClock)
                foreach (string range in new[] { "Pilot", "Produce" })
                    list.Add(new JObject { ["id"] = "DzServerTime", ["parKey"] = "DzServerTime", ["parValue"] = Now(), ["isUser"] = 1, ["userRange"] = range });
            return Response.Text(new JObject
            {
                ["status"] = 200,
                ["message"] = "OK",
                ["values"] = new JObject { ["data"] = new JArray(list) }
            }.ToString(Formatting.None));
        }

        private Response SystemParams(Request req)
        {
            var items = ((JArray)Params()["systemParams"] ?? new JArray()).Cast<JObject>().ToList();
            items.Add(new JObject { ["Key"] = "SysServiceTime", ["Value"] = Now() });
            return Envelope.Reply(req, "OK", "200", new JObject { ["items"] = new JArray(items), ["total"] = items.Count.ToString() });
        }
    }

    /// <summary>The server's clock over WCF.</summary>
    public class SystemManagerService : ISystemManagerService
    {
        public string GetServiceDateTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
