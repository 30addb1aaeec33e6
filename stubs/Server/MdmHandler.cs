// Stand-in back end for the master data (006 C5.Mdm.Service.Contract, 015 C5.Mdm.Client.Service, 005): the routes and
// WCF services that 015 calls, answering from data/mdm_*.json (ServerData), read again at each request:
//   mdm_stations.json   organisations (mdm_service_url /api/v1/organization/..., KDmgtPlat /downloadInfo/... for the
//                       concentrated areas: the stations marked "CENTRAL" with the stations whose CENTER_CODE is theirs)
//   mdm_districts.json  provinces, cities, counties (MdmClientUrl DistrictQuery/...)
//   mdm_basic.json      dictionary, effective types, scan rules
//   mdm_employees.json  employees (javaBaseURL /info/..., IMdmStationCodeAllUserService), a worker's phone (/emp/info/getWorkerTel)
//   mdm_customers.json  customers with their contacts, addresses and recipients; MdmPublishService.svc pages them by
//                       version (VersionNo greater than the one asked for, in version order), and IMdmCustomerService,
//                       /c5open/queryClientByPhone find them by phone, address or id.
// Envelopes: EncryptHttpHelper/BNetHttpHelper post {"secret": base64 3DES-CBC(json)} and read back the same encryption
// of {"data","status","message","time"}; HttpUtils.doPost posts the same body and reads the reply as plain JSON (it sends
// a Timestamp header instead of curTime); HttpHelper.SendJsonData posts and reads plain JSON. Lists of rows travel as
// DataTable JSON, gzip-compressed and base64-encoded in data.result where the client decompresses them (GZipUtil).
// The 3DES key is the client's: IsDebug/ProduceDesKey/DebugDesKey of ServiceSettings.xml beside the exe.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;

namespace StandIn.Server
{
    public class MdmHandler : IPartHandler
    {
        /// <summary>Customers in one page of MdmPublishService.svc/GetCustomerInfos.</summary>
        public const int CustomerPageSize = 2;

        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            // organisations
            server.Map("/mdm/api/v1/organization/queryFullmdm", req => Envelope.Reply(req, "OK", "200", Result(Stations(req), !string.IsNullOrEmpty(req.Header("Timestamp")))));
            server.Map("/mdm/api/v1/organization/mdm/queryOneOrFullByPinYin", req => Envelope.Reply(req, "OK", "200", Result(StationsLike(req), false)));
            server.Map("/mdm/api/v1/organization/queryFullByCenterCode", req => Envelope.Reply(req, "OK", "200",
                new JObject { ["items"] = new JArray(Rows("mdm_stations.json").Where(s => s.Value<bool>("CENTRAL") || (string)s["CODE"] == (string)Envelope.Body(req)["centerCode"])) }));
            server.Map("/mdm/api/v1/barcodecommonrule/mdm/queryAll", req => Envelope.Reply(req, "OK", "200", Result(Basic("scanRules"), true)));
            foreach (var route in new[] { "findCentralStationByCurNetwork", "findCentralStationCodes", "findCentralStationCodesAo", "findCentralStationCodesOrder", "findCentralStationCodesNew" })
                server.Map("/kdmgt/downloadInfo/" + route, req => Envelope.Reply(req, "success", "200", new JObject { ["stations"] = ConcentratedAreas() }));
            // districts, dictionary, effective types
            server.Map("/mdmclient/DistrictQuery/QueryAllDistrict", req => Envelope.Reply(req, "通讯成功", "200", Result(Rows("mdm_districts.json"), true)));
            server.Map("/mdmclient/DistrictQuery/QueryAllProvince", req => Envelope.Reply(req, "通讯成功", "200", Result(Rows("mdm_districts.json").Where(d => (string)d["Type"] == "1"), true)));
            server.Map("/mdmclient/DictQuery/QueryAllDict", req => Envelope.Reply(req, "通讯成功", "200", Result(Basic("dicts"), true)));
            server.Map("/mdmclient/EffectiveType/QueryAll", req => Envelope.Reply(req, "通讯成功", "200", Result(Basic("effectiveTypes"), true)));
            // employees
            server.Map("/emp/info/getEmployees", req => Envelope.Reply(req, "success", "200", Result(EmployeesLike(req), Envelope.Body(req)["codeOrName"] == null)));
            server.Map("/emp/info/getEmployeesGroup", req => Envelope.Reply(req, "success", "200",
                Result(Rows("mdm_employees.json").Where(e => (string)e["OrgCode"] == (string)Envelope.Body(req)["stationCode"]), true)));
            server.Map("/emp/info/getWorkerTel", req => Envelope.Reply(req, "success", "0", new JObject
                { ["Telnum"] = Rows("mdm_employees.json").FirstOrDefault(e => (string)e["JobNumber"] == (string)Envelope.Body(req)["Usercode"])?["Mobile"] ?? "" }));
            // customers
            server.Map("/MdmPublishService.svc/GetAllServiceVersion", AllServiceVersion);
            server.Map("/MdmPublishService.svc/GetCustomerInfos", CustomerPage);
            server.Map("/c5open/queryClientByPhone", req => SenderByPhone(req));
            server.Host(typeof(IMdmCustomerService), new MdmCustomerService(this), "MdmCustomerService");
            server.Host(typeof(IMdmStationCodeAllUserService), new MdmStationCodeAllUserService(this), "MdmStationCodeAllUserService");
        }

        internal List<JObject> Rows(string file)
        {
            return server.Rows(file);
        }

        private IEnumerable<JObject> Basic(string name)
        {
            string path = server.DataFile("mdm_basic.json");
            return File.Exists(path) ? ((JArray)JObject.Parse(File.ReadAllText(path))[name]).Cast<JObject>() : Enumerable.Empty<JObject>();
        }

        /// <summary>{"result": the rows as DataTable JSON}, gzip-compressed and base64-encoded when the client decompresses it.</summary>
        private static JObject Result(IEnumerable<JObject> rows, bool compressed)
        {
            string json = new JArray(rows).ToString(Formatting.None);
            return new JObject { ["result"] = compressed ? Gzip(json) : json };
        }

        private static string Gzip(string text)
        {
            using (var ms = new MemoryStream())
            {
                using (var gzip = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private static bool Contains(JToken value, string part)
        {
            return value != null && value.Type != JTokenType.Null && ((string)value).IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The organisations, or the one whose code is asked for.</summary>
        private IEnumerable<JObject> Stations(Request req)
        {
            string code = (string)Envelope.Body(req)["code"];
            return Rows("mdm_stations.json").Where(s => string.IsNullOrEmpty(code) || (string)s["CODE"] == code);
        }

        private IEnumerable<JObject> StationsLike(Request req)
        {
            JObject body = Envelope.Body(req);
            string keyword = (string)body["keyword"] ?? "";
            int size = (int?)body["pageSize"] ?? 10;
            return Rows("mdm_stations.json").Where(s => Contains(s["CODE"], keyword) || Contains(s["NAME"], keyword) || Contains(s["SIMPLIFY_NAME"], keyword)).Take(size);
        }

        /// <summary>The concentrated areas: the central stations, their member stations as a JSON string.</summary>
        private JArray ConcentratedAreas()
        {
            var stations = Rows("mdm_stations.json");
            return new JArray(stations.Where(s => s.Value<bool>("CENTRAL")).Select(s => new JObject
            {
                ["Id"] = s["ID"],
                ["Code"] = s["CODE"],
                ["Name"] = s["NAME"],
                ["Permissions"] = s["PERMISSIONS"] ?? "",
                ["SubDempartments"] = new JArray(stations.Where(m => (string)m["CENTER_CODE"] == (string)s["CODE"] && (string)m["CODE"] != (string)s["CODE"])
                    .Select(m => new JObject { ["Code"] = m["CODE"], ["Name"] = m["NAME"] })).ToString(Formatting.None)
            }));
        }

        private IEnumerable<JObject> EmployeesLike(Request req)
        {
            JObject body = Envelope.Body(req);
            string key = (string)body["codeOrName"];
            int size = (int?)body["pageSize"] ?? int.MaxValue;
            return Rows("mdm_employees.json").Where(e => key == null || Contains(e["JobNumber"], key) || Contains(e["ShowName"], key)).Take(size);
        }

        /// <summary>Each version record asked for, with the newest customer version that the server holds.</summary>
        private Response AllServiceVersion(Request req)
        {
            long newest = Rows("mdm_customers.json").Select(c => (long?)c["VersionNo"] ?? 0).DefaultIfEmpty(0).Max();
            var records = ((JArray)JObject.Parse(req.Body)["VersionRecords"] ?? new JArray()).Cast<JObject>()
                .Select(r => new JObject { ["StationCode"] = r["StationCode"], ["BasicDataType"] = r["BasicDataType"], ["BelongModule"] = r["BelongModule"], ["Version"] = newest });
            return Response.Text(new JObject { ["VersionRecords"] = new JArray(records) }.ToString(Formatting.None));
        }

        /// <summary>The customers newer than the version asked for (all for a negative one), a page at a time.</summary>
        private Response CustomerPage(Request req)
        {
            long version = (long?)JObject.Parse(req.Body)["Version"] ?? -1;
            var newer = Rows("mdm_customers.json").Where(c => version < 0 || ((long?)c["VersionNo"] ?? 0) > version)
                .OrderBy(c => (long?)c["VersionNo"] ?? 0).ToList();
            var page = newer.Take(CustomerPageSize).ToList();
            return Response.Text(new JObject
            {
                ["RetVal"] = 1,
                ["HavaNextPage"] = newer.Count > page.Count ? 1 : 0,
                ["SyncRecords"] = new JArray(page)
            }.ToString(Formatting.None));
        }

        /// <summary>The customers one of whose contacts or recipients has the phone.</summary>
        internal IEnumerable<JObject> CustomersByPhone(string phone)
        {
            return Rows("mdm_customers.json").Where(c => !string.IsNullOrEmpty(phone) &&
                ((c["CustomerContacts"] as JArray ?? new JArray()).Any(t => Contains(t["Phone"], phone) || Contains(t["Mobilephone"], phone))
                 || (c["RecipientInfos"] as JArray ?? new JArray()).Any(t => Contains(t["Phone"], phone) || Contains(t["Mobilephone"], phone))));
        }

        internal static JObject FirstAddress(JObject customer)
        {
            return (customer["CustomerAddresses"] as JArray)?.FirstOrDefault() as JObject ?? new JObject();
        }

        internal string DistrictName(JToken code)
        {
            return (string)Rows("mdm_districts.json").FirstOrDefault(d => (string)d["Code"] == (string)code)?["Name"];
        }

        private Response SenderByPhone(Request req)
        {
            string phone = (string)Envelope.Body(req)["Phone"];
            JObject customer = CustomersByPhone(phone).FirstOrDefault();
            if (customer == null)
                return Envelope.Reply(req, "未找到寄件人", "0001", null);
            var addresses = (customer["CustomerAddresses"] as JArray ?? new JArray()).Cast<JObject>().Select(a => new JObject
            {
                ["Address"] = a["Address"],
                ["ProvCode"] = a["ProvinceId"],
                ["ProvName"] = DistrictName(a["ProvinceId"]),
                ["CityCode"] = a["CityId"],
                ["CityName"] = DistrictName(a["CityId"]),
                ["CountyCode"] = a["CountId"],
                ["CountyName"] = DistrictName(a["CountId"])
            });
            return Envelope.Reply(req, "success", "0000", new JObject
            {
                ["Name"] = customer["Name"],
                ["Phone"] = phone,
                ["OrderInfoAddressResponseList"] = new JArray(addresses)
            });
        }
    }

    /// <summary>IMdmCustomerService over the customers of mdm_customers.json.</summary>
    public class MdmCustomerService : IMdmCustomerService
    {
        private readonly MdmHandler handler;

        public MdmCustomerService(MdmHandler handler)
        {
            this.handler = handler;
        }

        public List<SolrCustomerInfo> FindCustomerInfosByPhone(string phone)
        {
            return handler.CustomersByPhone(phone).Select(ToSolr).ToList();
        }

        public List<SolrCustomerInfo> FindCustomerInfosByAddress(string address)
        {
            return handler.Rows("mdm_customers.json").Where(c => !string.IsNullOrEmpty(address) &&
                ((string)MdmHandler.FirstAddress(c)["Address"] ?? "").Contains(address)).Select(ToSolr).ToList();
        }

        public List<SolrCustomerInfo> FindCustomerInfosById(int id)
        {
            return handler.Rows("mdm_customers.json").Where(c => (string)c["Id"] == id.ToString()).Select(ToSolr).ToList();
        }

        private SolrCustomerInfo ToSolr(JObject c)
        {
            JObject address = MdmHandler.FirstAddress(c);
            JObject contact = (c["CustomerContacts"] as JArray)?.FirstOrDefault() as JObject ?? new JObject();
            int id;
            int.TryParse((string)c["Id"], out id);
            return new SolrCustomerInfo
            {
                Id = id,
                CustomerId = id,
                CustomerUnitCode = (string)c["Code"],
                CustomerUnitName = (string)c["Name"],
                CustomerName = (string)contact["Name"] ?? (string)c["Name"],
                CustomerType = (string)c["Type"],
                CustomerMobile = (string)contact["Mobilephone"],
                CustomerPhone = (string)contact["Phone"],
                CustomerProvId = (string)address["ProvinceId"],
                CustomerProvName = handler.DistrictName(address["ProvinceId"]),
                CustomerCityId = (string)address["CityId"],
                CustomerCityName = handler.DistrictName(address["CityId"]),
                CustomerCountyId = (string)address["CountId"],
                CustomerCountyName = handler.DistrictName(address["CountId"]),
                CustomerAddress = (string)address["Address"],
                ReceiveOrgCode = (string)c["ManageOrgCode"]
            };
        }
    }

    /// <summary>IMdmStationCodeAllUserService over the employees of mdm_employees.json.</summary>
    public class MdmStationCodeAllUserService : IMdmStationCodeAllUserService
    {
        private readonly MdmHandler handler;

        public MdmStationCodeAllUserService(MdmHandler handler)
        {
            this.handler = handler;
        }

        public DataTable FindAllUserStationCode(string stationCode)
        {
            return Table(handler.Rows("mdm_employees.json").Where(e => (string)e["OrgCode"] == stationCode));
        }

        public DataTable FindUserNameStationCode(string userCode)
        {
            return Table(handler.Rows("mdm_employees.json").Where(e => (string)e["JobNumber"] == userCode));
        }

        /// <summary>The station's users as the client reads them: code, username, autocode, isvalid, FStationCode.</summary>
        private static DataTable Table(IEnumerable<JObject> employees)
        {
            var table = new DataTable("Users");
            foreach (var column in new[] { "code", "username", "autocode", "FStationCode" }) table.Columns.Add(column);
            table.Columns.Add("isvalid", typeof(int));
            foreach (var e in employees)
                table.Rows.Add((string)e["JobNumber"], (string)e["ShowName"], (string)e["JobNumber"], (string)e["OrgCode"], 1);
            return table;
        }
    }

    /// <summary>The encrypted envelope of EncryptHttpHelper/BNetHttpHelper, and the plain reply of HttpUtils.doPost.</summary>
    internal static class Envelope
    {
        private static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>The JSON the client posted: decrypted from {"secret"}, or as sent; an empty object when none.</summary>
        public static JObject Body(Request req)
        {
            if (req.BodyBytes.Length == 0) return new JObject();
            JObject body = JObject.Parse(req.Body);
            string secret = (string)body["secret"];
            return secret == null ? body : JObject.Parse(Des(false, secret));
        }

        /// <summary>{"data","status","message","time"}, encrypted unless the client reads plain JSON (HttpUtils.doPost).</summary>
        public static Response Reply(Request req, string message, string status, JToken data)
        {
            string json = new JObject
            {
                ["data"] = data,
                ["status"] = status,
                ["message"] = message,
                ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            }.ToString(Formatting.None);
            bool plain = !string.IsNullOrEmpty(req.Header("Timestamp"));
            return Response.Text(plain ? json : Des(true, json), plain ? "application/json; charset=utf-8" : "text/plain; charset=utf-8");
        }

        private static string Des(bool encrypt, string text)
        {
            var des = TripleDES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = Convert.FromBase64String(Key());
            des.IV = Iv;
            byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
            using (var transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
            {
                byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }

        private static string Key()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml"));
            Func<string, string> setting = name => doc.SelectSingleNode("//*[@serviceName='" + name + "']/@serviceAddress")?.Value;
            return setting("IsDebug") == "produce" ? setting("ProduceDesKey") : setting("DebugDesKey");
        }
    }
}
