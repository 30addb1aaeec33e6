// Stand-in back end for the waybill input (004 C5.Exp.Client.BillInput), answering from data/bill_*.json (ServerData):
//   courier web API (ExpCarWebApiURl = /expapi/, BNetHttpHelper envelope, BasicDataResponse with RetVal as
//   NORRAREL.Framework.Client.CoreDomain.RetVal):
//     request/waybillInfo          a waybill by number (SUCCESS, or WAYBILL_IN_ANOTHER_STATION when another station entered
//                                  it), or a station's waybills of the days in a range, one page (IsInput 1: entered waybills,
//                                  IsInput 0: pickups not yet entered)
//     Request/WaybillForInsideInfo the pickups (bill_takings.json) of a number at a station
//     Submit/InsertExpInfo         keeps a new waybill (bill_waybills.json); refused when another station entered it
//     Submit/UpdateExpInfo         replaces a waybill's data, or keeps the details of a picked-up one
//     Submit/DeleteExpInfo         removes a waybill that it keeps; refused when it keeps none of that number
//   international order system (ExpHosts_OutGongJin = /jingang/order): GET ?WaybillNo= an order of bill_foreign.json,
//     POST an order, kept by its OrderNo (created, or updated when it exists); {"Success","Message",...}
//   its sales products (FOREIGNSALENEWAPIURL = /jingang/products): GET {"Success","Code","ProductList"} of bill_products.json
//   WCF: IBillInputService (materials of bill_materials.json: number ranges issued to stations, active or not;
//     the stations' pay and collection rights of bill_stations.json), IJingangOrderService.GetIsPostGis (the station whose
//     area name the address contains, the one it names last (the most specific: a county after its city), from bill_stations.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using C5.CRM.Service.Contract.IService;
using C5.CRM.Service.Contract.Model;
using C5.Exp.Service.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RetVal = NORRAREL.Framework.Client.CoreDomain.RetVal;

namespace StandIn.Server
{
    /// <summary>
    /// Answers the courier web API routes, the order and product routes, and two hosted services
    /// from JSON rows read through server.Rows, and writes changed waybill and order lists back to
    /// their data files. Register must run first, because it sets server, which Rows and Save use,
    /// and fills apiRoutes, which both the mapped routes and the slash-collapsing fallback look up.
    /// The waybill and order handlers hold gate from their read to their save. Waybill numbers are
    /// compared ignoring case and stored upper-cased on insert and update, and a number held under
    /// another SourceOrgCode is refused with WAYBILL_IN_ANOTHER_STATION.
    /// </summary>
    public class BillInputHandler : IPartHandler
    {
        private const string Api = "/expapi/";
        private readonly object gate = new object();
        private readonly Dictionary<string, Func<Request, Response>> apiRoutes = new Dictionary<string, Func<Request, Response>>();
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            apiRoutes["request/waybillinfo"] = FindWaybills;
            apiRoutes["request/waybillforinsideinfo"] = FindTakings;
            apiRoutes["submit/insertexpinfo"] = InsertWaybill;
            apiRoutes["submit/updateexpinfo"] = UpdateWaybill;
            apiRoutes["submit/deleteexpinfo"] = DeleteWaybill;
            foreach (var route in apiRoutes)
                server.Map(Api + route.Key, route.Value);
            // The client joins some routes to the base address with a second slash (".../expapi//Submit/...").
            server.MapFallback(req =>
            {
                Func<Request, Response> handler;
                string path = req.Path.Replace("//", "/");
                return path.StartsWith(Api) && apiRoutes.TryGetValue(path.Substring(Api.Length), out handler) ? handler(req) : null;
            });
            server.Map("/jingang/order", ForeignOrder);
            server.Map("/jingang/products", req => Response.Text(new JObject
            {
                ["Success"] = "true", ["Code"] = "200", ["ProductList"] = new JArray(Rows("bill_products.json"))
            }.ToString(Formatting.None)));
            server.Host(typeof(IBillInputService), new BillInputService(this), "BillInputService");
            server.Host(typeof(IJingangOrderService), new JingangOrderService(this), "JingangOrderService");
        }

        internal List<JObject> Rows(string file)
        {
            return server.Rows(file);
        }

        private void Save(string file, List<JObject> rows)
        {
            File.WriteAllText(server.DataFile(file), new JArray(rows).ToString(Formatting.Indented));
        }

        private static Response Reply(Request req, RetVal retVal, string failMessage, IEnumerable<JObject> records)
        {
            var data = new JObject { ["RetVal"] = (int)retVal, ["FailMessage"] = failMessage };
            data["SyncRecords"] = records == null ? null : new JArray(records);
            return Envelope.Reply(req, "SUCCESS", "200", data);
        }

        private static string Text(JObject row, string name)
        {
            return (string)row[name] ?? "";
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The time of a waybill that a time range selects: its send time, else its creation time.</summary>
        private static DateTime? TimeOf(JObject row)
        {
            DateTime time;
            string text = !string.IsNullOrEmpty(Text(row, "SendTime")) ? Text(row, "SendTime") : Text(row, "CreateTime");
            return DateTime.TryParse(text, out time) ? time : (DateTime?)null;
        }

        private Response FindWaybills(Request req)
        {
            JObject asked = Envelope.Body(req);
            string number = Text(asked, "WaybillNo");
            string station = Text(asked, "OrgCode");
            lock (gate)
            {
                if (number != "")
                {
                    JObject found = Rows("bill_waybills.json").FirstOrDefault(w => Same(Text(w, "WaybillNo"), number));
                    if (found == null)
                        return Reply(req, RetVal.SUCCESS, null, null);
                    if (station != "" && !Same(Text(found, "SourceOrgCode"), station))
                        return Reply(req, RetVal.WAYBILL_IN_ANOTHER_STATION, "运单已在其他网点录入", null);
                    return Reply(req, RetVal.SUCCESS, null, new[] { found });
                }
                List<JObject> entered = Rows("bill_waybills.json");
                IEnumerable<JObject> rows = Text(asked, "IsInput") == "0"
                    ? Rows("bill_takings.json").Where(t => !entered.Any(w => Same(Text(w, "WaybillNo"), Text(t, "WaybillNo"))))
                    : entered;
                DateTime start, end;
                bool hasStart = DateTime.TryParse(Text(asked, "StartTime"), out start), hasEnd = DateTime.TryParse(Text(asked, "EndTime"), out end);
                var selected = rows
                    .Where(w => station == "" || Same(Text(w, "SourceOrgCode"), station))
                    .Where(w => !hasStart || TimeOf(w)?.Date >= start.Date)
                    .Where(w => !hasEnd || TimeOf(w)?.Date <= end.Date)
                    .Where(w => Text(asked, "EmpCode") == "" || Same(Text(w, "TakingEmpCode"), Text(asked, "EmpCode")))
                    .Where(w => Text(asked, "SendUserName") == "" || Text(w, "SenderName").Contains(Text(asked, "SendUserName")))
                    .Where(w => Text(asked, "SendUserPhone") == "" || Text(w, "SenderMobilePhone").Contains(Text(asked, "SendUserPhone")))
                    .OrderBy(w => TimeOf(w))
                    .ToList();
                int pageIndex = Math.Max(1, (int?)asked["PageIndex"] ?? 1), pageNum = (int?)asked["PageNum"] ?? 0;
                if (pageNum > 0)
                    selected = selected.Skip((pageIndex - 1) * pageNum).Take(pageNum).ToList();
                return Reply(req, RetVal.SUCCESS, null, selected.Count > 0 ? selected : null);
            }
        }

        private Response FindTakings(Request req)
        {
            JObject asked = Envelope.Body(req);
            lock (gate)
            {
                var found = Rows("bill_takings.json")
                    .Where(t => Same(Text(t, "WaybillNo"), Text(asked, "waybillNo")))
                    .Where(t => Text(asked, "orgCode") == "" || Same(Text(t, "SourceOrgCode"), Text(asked, "orgCode")))
                    .ToList();
                return Reply(req, RetVal.SUCCESS, null, found);
            }
        }

        private Response InsertWaybill(Request req)
        {
            JObject bill = Envelope.Body(req);
            string number = Text(bill, "WaybillNo").ToUpper();
            if (number == "")
                return Reply(req, RetVal.FAIL, "运单号不能为空", null);
            lock (gate)
            {
                List<JObject> waybills = Rows("bill_waybills.json");
                JObject found = waybills.FirstOrDefault(w => Same(Text(w, "WaybillNo"), number));
                if (found != null)
                    return Same(Text(found, "SourceOrgCode"), Text(bill, "SourceOrgCode"))
                        ? Reply(req, RetVal.FAIL, "运单【" + number + "】已录入", null)
                        : Reply(req, RetVal.WAYBILL_IN_ANOTHER_STATION, "运单已在其他网点录入", null);
                bill["WaybillNo"] = number;
                waybills.Add(bill);
                Save("bill_waybills.json", waybills);
                return Reply(req, RetVal.SUCCESS, null, new[] { bill });
            }
        }

        private Response UpdateWaybill(Request req)
        {
            JObject bill = Envelope.Body(req);
            string number = Text(bill, "WaybillNo").ToUpper();
            lock (gate)
            {
                List<JObject> waybills = Rows("bill_waybills.json");
                int index = waybills.FindIndex(w => Same(Text(w, "WaybillNo"), number));
                if (index < 0 && !Rows("bill_takings.json").Any(t => Same(Text(t, "WaybillNo"), number)))
                    return Reply(req, RetVal.FAIL, "运单不存在", null);
                if (index >= 0 && !Same(Text(waybills[index], "SourceOrgCode"), Text(bill, "SourceOrgCode")))
                    return Reply(req, RetVal.WAYBILL_IN_ANOTHER_STATION, "运单已在其他网点录入", null);
                bill["WaybillNo"] = number;
                if (index >= 0)
                    waybills[index] = bill;
                else
                    waybills.Add(bill);
                Save("bill_waybills.json", waybills);
                return Reply(req, RetVal.SUCCESS, null, new[] { bill });
            }
        }

        private Response DeleteWaybill(Request req)
        {
            string number = Text(Envelope.Body(req), "WaybillNo");
            lock (gate)
            {
                List<JObject> waybills = Rows("bill_waybills.json");
                if (waybills.RemoveAll(w => Same(Text(w, "WaybillNo"), number)) == 0)
                    return Reply(req, RetVal.FAIL, "运单不存在", null);
                Save("bill_waybills.json", waybills);
                return Reply(req, RetVal.SUCCESS, null, null);
            }
        }

        private Response ForeignOrder(Request req)
        {
            lock (gate)
            {
                List<JObject> orders = Rows("bill_foreign.json");
                if (req.Raw.HttpMethod == "GET")
                {
                    string number = req.Query("WaybillNo") ?? "";
                    JObject order = orders.FirstOrDefault(o => Same(Text(o, "OrderNo"), number) || Same(Text(o, "NORRARELWaybillNo"), number));
                    return Response.Text((order == null
                        ? new JObject { ["Success"] = "false", ["Code"] = "404", ["Message"] = "订单不存在：" + number }
                        : new JObject { ["Success"] = "true", ["Code"] = "200", ["OrderItem"] = order }).ToString(Formatting.None));
                }
                JObject posted = JObject.Parse(req.Body);
                string orderNo = Text(posted, "OrderNo");
                if (orderNo == "")
                    return Response.Text(new JObject { ["Success"] = "false", ["Code"] = "400", ["Message"] = "订单号不能为空" }.ToString(Formatting.None));
                orders.RemoveAll(o => Same(Text(o, "OrderNo"), orderNo));
                orders.Add(posted);
                Save("bill_foreign.json", orders);
                return Response.Text(new JObject
                {
                    ["Success"] = "true", ["Code"] = "200", ["OrderNo"] = orderNo, ["NorrarelWaybillNo"] = Text(posted, "NORRARELWaybillNo")
                }.ToString(Formatting.None));
            }
        }

        /// <summary>The material (number range issued to a station) that holds the number; active ones only when asked.</summary>
        internal string Material(string waybillNo, bool activeOnly)
        {
            if (string.IsNullOrEmpty(waybillNo))
                return "";
            JObject found = Rows("bill_materials.json").FirstOrDefault(m =>
                (!activeOnly || m.Value<bool>("Active"))
                && waybillNo.Length == Text(m, "StartNo").Length
                && string.CompareOrdinal(waybillNo.ToUpper(), Text(m, "StartNo")) >= 0
                && string.CompareOrdinal(waybillNo.ToUpper(), Text(m, "EndNo")) <= 0);
            if (found == null)
                return "";
            var info = new JObject();
            foreach (var name in new[] { "StartNo", "SubscribeOrgCode", "SubscribeOrgName", "OutwarehouseTime", "AllotOrgCode", "AllotOrgName", "AllotTime" })
                info[name] = found[name];
            return info.ToString(Formatting.None);
        }
    }

    /// <summary>IBillInputService over bill_materials.json and bill_stations.json.</summary>
    public class BillInputService : IBillInputService
    {
        private readonly BillInputHandler handler;

        public BillInputService(BillInputHandler handler)
        {
            this.handler = handler;
        }

        public string GetActiveMaterialJsonStr(string waybillNo)
        {
            return handler.Material(waybillNo, true);
        }

        public string GetMaterialByWaybillNo(string waybillNo)
        {
            return handler.Material(waybillNo, false);
        }

        public string GetIsPayAndCollectStatus(string stationCode)
        {
            JObject station = handler.Rows("bill_stations.json").FirstOrDefault(s => (string)s["StationCode"] == stationCode);
            return station == null ? "" : new JObject { ["CanPostPay"] = station["CanPostPay"], ["CanCollection"] = station["CanCollection"] }.ToString(Formatting.None);
        }
    }

    /// <summary>IJingangOrderService: the station that serves an address, by the area names of bill_stations.json.</summary>
    public class JingangOrderService : IJingangOrderService
    {
        private readonly BillInputHandler handler;

        public JingangOrderService(BillInputHandler handler)
        {
            this.handler = handler;
        }

        public AcceptStationInfo GetIsPostGis(string url, string key)
        {
            int query = url.IndexOf('?');
            string address = query < 0 ? "" : HttpUtility.ParseQueryString(url.Substring(query + 1))["address"] ?? "";
            var match = handler.Rows("bill_stations.json")
                .SelectMany(s => (s["Areas"] ?? new JArray()).Select(a => new { Station = (string)s["StationCode"], Area = (string)a }))
                .Where(a => !string.IsNullOrEmpty(a.Area) && address.Contains(a.Area))
                .OrderByDescending(a => address.LastIndexOf(a.Area, StringComparison.Ordinal))
                .FirstOrDefault();
            return new AcceptStationInfo { Extend3 = match == null ? null : match.Station };
        }
    }
}
