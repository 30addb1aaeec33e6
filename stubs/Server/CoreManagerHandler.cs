// Stand-in back end for 008 (NORRAREL.Framework.Client.CoreManager), the main window's own services, in the
// EncryptHttpHelper envelope (Envelope):
//   MenuCountURL v1/crmMenuCount/PcHit         a menu opened (its three levels): kept; answers that menu's hits so far
//   MenuCountURL v1/crmMenuCount/PcHitUseTime  how long a menu was used: kept; answers that menu's use records so far
//   HistoryMenu  v1/commonMenuConfig/addSerachHistoryConfig  a menu opened from the search box: kept; answers the
//                                              names the user (header empno) searched, the latest first
// What they are sent is kept in main_window.json of the data folder, each record with the user and the time.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class CoreManagerHandler : IPartHandler
    {
        private readonly object gate = new object();
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            server.Map("v1/crmMenuCount/PcHit", req => Keep(req, "menuHits", "thiMenuId", false));
            server.Map("v1/crmMenuCount/PcHitUseTime", req => Keep(req, "menuUseTimes", "menuCode", false));
            server.Map("v1/commonMenuConfig/addSerachHistoryConfig", req => Keep(req, "searchHistory", "empno", true));
        }

        /// <summary>Adds the posted record to the list; answers the count of the records that share its key, or
        /// (names) their names, the latest first.</summary>
        private Response Keep(Request req, string list, string key, bool names)
        {
            JObject record = Envelope.Body(req);
            record["empno"] = req.Header("empno");
            record["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lock (gate)
            {
                string path = server.DataFile("main_window.json");
                JObject kept = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
                JArray records = (JArray)kept[list] ?? (JArray)(kept[list] = new JArray());
                records.Add(record);
                File.WriteAllText(path, kept.ToString(Formatting.Indented));
                var same = records.Where(r => (string)r[key] == (string)record[key]).ToList();
                return Envelope.Reply(req, "OK", "0", names ? new JArray(same.Select(r => r["name"]).Reverse()) : (JToken)same.Count);
            }
        }
    }
}
