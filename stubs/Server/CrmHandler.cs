// Stand-in back end for 018 (problem pieces, the waybill detail page, over-range reports, subscriptions) and the
// C5.CRM WCF contracts. The encrypted HTTP routes take and answer the EncryptHttpHelper envelope (3DES-CBC with the
// key of ServiceSettings.xml beside the exe, as NetHandler):
//   /crm/TORSADEX_*          problem pieces: type lists, add or update, query and page, details, phones, replies
//   /crm/SFWDBaseAddress_*   receiving station of waybills; /crm/getbyeno the station's service code
//   /crm/dt/information/new  a waybill's digest, trace, material, problems and difficult-piece report
//   /crm/app/im/sm/queryWaybillRoute  the trace of a waybill (status "0"); /crm/app/im/sm/queryGpsLatest the last
//                            position of a waybill's container (its "gps" list)
//   /crm/TORSADEX_QueryPhoneList  the full numbers of a problem piece; for a waybill marked "fullPhoneBySms" the look-up
//                            answers -2 and sends the user's SMS code (users.json, the one of sign-in), and
//                            /crm/TORSADEX_VerifySMS gives the numbers for that code
//   /crm/SQRCheck            the QR confirmation: the signed-in user's QR token gives a check token, which /crm/wayBillInImage
//                            (header synchronizedkey) asks for to give a waybill's signed-receipt image ("receiptImage")
//   /crm/overrange/*         over-range (difficult piece) reports, their descriptions and points (status "00")
//   /crm/v1/test/subscribe/* subscribing a waybill's track and revoking it (plain JSON)
//   WCF "InformationSearchService" (IInformationSearchService), "ComplaintConsultService" (IComplaintConsultService)
// Problem pieces, replies, reports, descriptions and subscriptions are kept in memory; waybills, issue types, reply
// types and points come from data/crm_data.json, station names from data/mdm_stations.json, users from data/users.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using C5.CRM.Service.Contract.IService;
using C5.CRM.Service.Contract.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    /// <summary>
    /// Serves the mapped routes from state held in this one object; Register must run first, since
    /// it sets the server and loads the data that every route reads. Each encrypted route goes
    /// through Envelope. Envelope decrypts the "secret" field of the request into a JSON body, or
    /// uses an empty object when the body is empty. It then runs the handler inside the gate lock,
    /// with the user looked up from the "empno" header. The handler's Answer is wrapped with
    /// status, message and time, and the result is encrypted back. The in-memory lists, tokens and
    /// id counter are shared by the routes, the image fallback, the subscription routes and both
    /// hosted WCF services, and all of these reach that state under the same gate lock.
    /// </summary>
    public class CrmHandler : IPartHandler
    {
        private static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };
        private readonly object gate = new object();
        private StandInServer server;
        private JObject data;
        private readonly List<JObject> problems = new List<JObject>();
        private readonly List<JObject> reports = new List<JObject>();
        private readonly List<JObject> descs = new List<JObject>();
        private readonly List<JObject> wanted = new List<JObject>();
        private readonly Dictionary<string, JObject> subscriptions = new Dictionary<string, JObject>();
        private readonly HashSet<string> smsSent = new HashSet<string>();
        private readonly Dictionary<string, string> checkTokens = new Dictionary<string, string>();
        private int nextId = 1;

        public void Register(StandInServer server)
        {
            this.server = server;
            string path = server.DataFile("crm_data.json");
            data = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
            descs.AddRange(Items("overRangeDescs"));

            Map("TORSADEX_QueryProblemTypeList", (body, user) => Ok(data["issueTypes"]));
            Map("TORSADEX_QueryCategoryByCompanyCode", (body, user) => Ok(new JObject { ["items"] = data["replyTypes"] }));
            Map("TORSADEX_QueryBackTemplateByType", (body, user) => Ok(new JObject
            {
                ["list"] = new JArray(Items("replyTemplates").Where(t => (string)t["key"] == (string)body["issueType"] || (string)t["useAll"] == "1"))
            }));
            Map("TORSADEX_QueryProblemKeyWord", (body, user) => Ok(new JObject { ["keyWordList"] = data["keywords"] }));
            Map("TORSADEX_AddorUpdateProblemPieces", AddOrUpdate);
            Map("TORSADEX_UpdateProblem", (body, user) => Update(body, null));
            Map("TORSADEX_CancelProblem", (body, user) => Update(body, "PD40"));
            Map("TORSADEX_QueryProblem", (body, user) => Query(body, false));
            Map("TORSADEX_QueryProblemPage", (body, user) => Query(body, true));
            Map("TORSADEX_QueryProblemPieceByPage", (body, user) => Query(body, true));
            Map("TORSADEX_QueryProblemDetails", (body, user) => WithProblem(body, p => Ok(p)));
            Map("TORSADEX_QueryProblemBackList", (body, user) => WithProblem(body, p => Ok(p["dealList"] ?? new JArray())));
            Map("TORSADEX_BackVisitHandlingPieces", Reply);
            Map("TORSADEX_QueryPhone", (body, user) => WithProblem(body, p => Ok(new JObject
            {
                ["Mobile"] = p["mobile"], ["Mobile2"] = p["mobile2"], ["Mobile3"] = p["mobile3"], ["Mobile4"] = p["mobile4"]
            })));
            Map("TORSADEX_QueryPhoneList", (body, user) => (bool?)Waybill((string)body["waybillNo"])?["fullPhoneBySms"] == true ? SendSms(user) : Phones(body, user));
            Map("TORSADEX_VerifySMS", VerifySms);
            Map("TORSADEX_QueryPhoneAndIdList", Phones);
            Map("TORSADEX_QueryTakerPhone", (body, user) => Ok(new JObject { ["Mobile"] = body["takerPhone"], ["MobileList"] = new JArray(body["takerPhone"]) }));
            Map("TORSADEX_QueryTimingPhoto", (body, user) => WithProblem(new JObject { ["id"] = body }, p => Ok(new JArray(((JArray)p["mediaList"]).Select(m => m["contentAddress"])))));
            Map("TORSADEX_FedupoultryReport", (body, user) => Keep(wanted, (JObject)body));
            Map("TORSADEX_addFake", (body, user) => Keep(wanted, (JObject)body));
            Map("TORSADEX_addBroken", (body, user) => Keep(wanted, (JObject)body));
            Map("TORSADEX_AnalysisParsing", (body, user) => Ok(ParseAddress((string)body["detailaddress"])));
            Map("SFWDGJ_IsHoliday", (body, user) => Ok(new JObject
            {
                ["data"] = new JObject { ["isHoliday"] = DateTime.Today.DayOfWeek == DayOfWeek.Saturday || DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 1 : 0 }
            }));
            Map("SFWDBaseAddress_Inquiry", ReceiveOrg);
            Map("SFWDBaseAddress_CenterInquiry", ReceiveOrg);
            Map("getbyeno", (body, user) => Ok(new JObject { ["kf_sitecode"] = data["serviceCodes"]?[(string)body["stationcode"] ?? ""] }));
            Map("dt/information/new", (body, user) => Ok(JObject.FromObject(WaybillAllInfo((string)body["waybillNo"]))));
            Map("app/im/sm/queryWaybillRoute", (body, user) => new Answer { Status = "0", Data = Route(body) });
            Map("app/im/sm/queryGpsLatest", (body, user) => new Answer { Status = "0", Data = new JObject { ["data"] = LastPosition((string)body["waybillNo"], (string)body["containerNo"]) } });
            Map("SQRCheck", QrCheck);
            server.Map("crm/wayBillInImage", req => Envelope(req, (body, user) => ReceiptImage(body, user, req.Header("synchronizedkey"))));

            MapOverRange("OverRangeReport", (body, user) => { Report(body, user); return Ok00(""); });
            MapOverRange("BatchOverRangeReport", BatchReport);
            MapOverRange("SearchExpuzInfo", (body, user) => Ok00(new JObject { ["ExpuzList"] = new JArray(FindReports(body)) }));
            MapOverRange("FindExpuzInfo", (body, user) => Ok00(FindReports(body).FirstOrDefault()));
            MapOverRange("DealExpuzInfo", Deal);
            MapOverRange("ModifyExpuzInfo", (body, user) => WithReport((string)body["Id"], r => { r.Merge(body); return Ok00(""); }));
            MapOverRange("GetInfoByWaybillNo", (body, user) => WaybillForReport((string)body["WayBillNo"]));
            MapOverRange("GetPointInfoByCode", (body, user) => WithReport((string)body["Id"], r => Ok00(r)));
            MapOverRange("GetAdjacentPointbyCode", (body, user) => Ok00(new JObject { ["pointOptions"] = new JArray(Points((string)body["orgCode"])) }));
            MapOverRange("WantedPieceReport", (body, user) => { Keep(wanted, body); return Ok00(""); });
            MapOverRange("FindOverrangeDesc", (body, user) => Ok00(new JObject { ["items"] = new JArray(FindDescs(body)), ["total"] = FindDescs(body).Count.ToString() }));
            MapOverRange("AddOverrangeDesc", (body, user) => { lock (gate) { body["Id"] = NewId("D"); descs.Add(body); } return Ok00(""); });
            MapOverRange("UpdateOverrangeDesc", (body, user) => WithDesc((string)body["Id"], d => { d.Merge(body); return Ok00(""); }));
            MapOverRange("DeleteOverrangeDesc", (body, user) => WithDesc((string)body["Id"], d => { descs.Remove(d); return Ok00(""); }));

            server.MapFallback(IssueImage);
            server.Map("crm/v1/test/subscribe/addOrbitSubscribe", Subscribe);
            server.Map("crm/v1/test/subscribe/revokeOrbitSubscribe", Revoke);
            server.Host(typeof(IInformationSearchService), new InformationSearchService(this), "InformationSearchService");
            server.Host(typeof(IComplaintConsultService), new ComplaintConsultService(this), "ComplaintConsultService");
        }

        #region envelope

        private sealed class Answer
        {
            public string Status = "200";
            public string Message = "success";
            public JToken Data;
        }

        private static Answer Ok(JToken value) { return new Answer { Data = value }; }

        private static Answer Ok00(JToken value) { return new Answer { Status = "00", Data = value }; }

        private static Answer Fail(string status, string message) { return new Answer { Status = status, Message = message }; }

        private void Map(string name, Func<JToken, JObject, Answer> handler)
        {
            server.Map("crm/" + name, req => Envelope(req, handler));
        }

        private void MapOverRange(string name, Func<JObject, JObject, Answer> handler)
        {
            server.Map("crm/overrange/" + name, req => Envelope(req, (body, user) => handler(body as JObject ?? new JObject(), user)));
        }

        private Response Envelope(Request req, Func<JToken, JObject, Answer> handler)
        {
            byte[] key = Convert.FromBase64String(DesKey());
            JToken body = new JObject();
            if (req.BodyBytes.Length > 0)
            {
                string secret = (string)JObject.Parse(req.Body)["secret"];
                body = JToken.Parse(Encoding.UTF8.GetString(Transform(TripleDesOf(key).CreateDecryptor(), Convert.FromBase64String(secret))));
            }
            Answer answer;
            lock (gate)
            {
                answer = handler(body, User(req.Header("empno")));
            }
            var envelope = new JObject
            {
                ["data"] = answer.Data,
                ["status"] = answer.Status,
                ["message"] = answer.Message,
                ["time"] = Now()
            };
            return Response.Text(Encrypt(envelope.ToString(Formatting.None)), "text/plain; charset=utf-8");
        }

        internal static string Encrypt(string text)
        {
            byte[] key = Convert.FromBase64String(DesKey());
            return Convert.ToBase64String(Transform(TripleDesOf(key).CreateEncryptor(), Encoding.UTF8.GetBytes(text)));
        }

        internal static string Decrypt(string secret)
        {
            byte[] key = Convert.FromBase64String(DesKey());
            return Encoding.UTF8.GetString(Transform(TripleDesOf(key).CreateDecryptor(), Convert.FromBase64String(secret)));
        }

        /// <summary>The key chosen as the client chooses it: ProduceDesKey when IsDebug is "produce", else DebugDesKey.</summary>
        private static string DesKey()
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml"));
            Func<string, string> setting = name =>
            {
                var node = doc.SelectSingleNode("//*[@serviceName='" + name + "']/@serviceAddress");
                return node == null ? null : node.Value;
            };
            return setting("IsDebug") == "produce" ? setting("ProduceDesKey") : setting("DebugDesKey");
        }

        private static TripleDES TripleDesOf(byte[] key)
        {
            var des = TripleDES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = key;
            des.IV = Iv;
            return des;
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] bytes)
        {
            using (transform)
            {
                return transform.TransformFinalBlock(bytes, 0, bytes.Length);
            }
        }

        #endregion

        #region data

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private string NewId(string prefix)
        {
            return prefix + (nextId++).ToString("D6");
        }

        private IEnumerable<JObject> Items(string name)
        {
            return (data[name] as JArray ?? new JArray()).OfType<JObject>();
        }

        private JObject Waybill(string waybillNo)
        {
            return Items("waybills").FirstOrDefault(w => (string)w["waybillNo"] == waybillNo);
        }

        /// <summary>The user of users.json with this login name, or of this work number (login.json), or an empty object.</summary>
        private JObject User(string loginName)
        {
            string path = server.DataFile("users.json"), logins = server.DataFile("login.json");
            JObject users = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
            JObject account = File.Exists(logins) ? (JObject.Parse(File.ReadAllText(logins))["accounts"] as JArray ?? new JArray()).OfType<JObject>()
                .FirstOrDefault(a => (string)a["workNumber"] == loginName) : null;
            if (account != null) loginName = (string)account["loginName"];
            return (users["users"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(u => (string)u["loginName"] == loginName) ?? new JObject();
        }

        private string StationName(string code)
        {
            if (string.IsNullOrEmpty(code)) return code;
            var station = server.Rows("mdm_stations.json").FirstOrDefault(s => (string)s["CODE"] == code);
            return station == null ? code : (string)station["NAME"];
        }

        #endregion

        #region problem pieces

        private static readonly string[] Required = { "waybillNo", "issueType", "issueSmallType", "recOrgCode", "issueDesc" };

        private Answer AddOrUpdate(JToken body, JObject user)
        {
            var report = new JObject();
            foreach (JObject piece in (body["problemPieceList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string waybillNo = (string)piece["waybillNo"] ?? "";
                string missing = Required.FirstOrDefault(f => string.IsNullOrEmpty((string)piece[f]));
                if (missing != null)
                {
                    report[waybillNo] = "缺少" + missing;
                    continue;
                }
                if (Waybill(waybillNo) == null)
                {
                    report[waybillNo] = "运单" + waybillNo + "不存在";
                    continue;
                }
                JObject existing = problems.FirstOrDefault(p => (string)p["id"] == (string)piece["id"]);
                if (existing != null)
                {
                    existing.Merge(piece);
                    continue;
                }
                piece["id"] = NewId("P");
                piece["status"] = "PD10";
                piece["statusName"] = "新增";
                if (string.IsNullOrEmpty((string)piece["orgCode"])) piece["orgCode"] = user["stationId"];
                if (string.IsNullOrEmpty((string)piece["createUserCode"])) piece["createUserCode"] = user["loginName"];
                if (string.IsNullOrEmpty((string)piece["createUserName"])) piece["createUserName"] = user["userName"];
                piece["orgName"] = StationName((string)piece["orgCode"]);
                piece["recOrgName"] = StationName((string)piece["recOrgCode"]);
                piece["lastDealOrgCode"] = piece["recOrgCode"];
                piece["createTime"] = piece["createTime"] ?? Now();
                piece["mediaList"] = new JArray((piece["files"] as JArray ?? new JArray()).Select((f, i) => new JObject
                {
                    ["id"] = piece["id"] + "-" + i, ["mediaId"] = piece["id"] + "-" + i, ["type"] = "image",
                    ["contentAddress"] = "crm/issueimage/" + piece["id"] + "/" + i
                }));
                piece["dealList"] = new JArray();
                problems.Add(piece);
            }
            // The client reads status -1 with an empty report as "reported"; a report names the pieces refused.
            return new Answer { Status = "-1", Message = report.Count == 0 ? "success" : "部分问题件未上报", Data = new JObject { ["items"] = report } };
        }

        private Answer Update(JToken body, string status)
        {
            return WithProblem(body, p =>
            {
                foreach (var field in new[] { "issueDesc", "mobile", "mobile2", "mobile3", "mobile4", "recOrgCode", "account" })
                {
                    if (body[field] != null && body[field].Type != JTokenType.Null) p[field] = body[field];
                }
                if (status != null)
                {
                    p["status"] = status;
                    p["statusName"] = "取消";
                }
                return Ok("");
            });
        }

        private Answer WithProblem(JToken body, Func<JObject, Answer> found)
        {
            string id = (string)body["id"];
            string waybillNo = (string)body["waybillNo"];
            JObject problem = problems.FirstOrDefault(p => (string)p["id"] == id && (string.IsNullOrEmpty(waybillNo) || (string)p["waybillNo"] == waybillNo));
            return problem == null ? Fail("404", "问题件" + id + "不存在") : found(problem);
        }

        private Answer Query(JToken body, bool paged)
        {
            Func<string, string> asked = name => (string)body[name];
            DateTime from, to;
            var list = problems.Where(p =>
                    (string.IsNullOrEmpty(asked("waybillNo")) || (string)p["waybillNo"] == asked("waybillNo"))
                    && (string.IsNullOrEmpty(asked("status")) || (string)p["status"] == asked("status"))
                    && (string.IsNullOrEmpty(asked("issueType")) || (string)p["issueType"] == asked("issueType"))
                    && (string.IsNullOrEmpty(asked("recOrgCode")) || (string)p["recOrgCode"] == asked("recOrgCode"))
                    && (string.IsNullOrEmpty(asked("orgCode")) || (string)p["orgCode"] == asked("orgCode"))
                    && (!DateTime.TryParse(asked("issueCreateTimeStart"), out from) || (DateTime)p["createTime"] >= from)
                    && (!DateTime.TryParse(asked("issueCreateTimeEnd"), out to) || (DateTime)p["createTime"] <= to))
                .ToList();
            int pageSize = paged ? Math.Max(1, (int?)body["pageSize"] ?? (int?)body["limit"] ?? 20) : Math.Max(1, list.Count);
            int pageNo = paged ? Math.Max(1, (int?)body["pageNo"] ?? 1) : 1;
            var page = new JArray(list.Skip((pageNo - 1) * pageSize).Take(pageSize));
            return Ok(new JObject
            {
                ["list"] = page,
                ["items"] = page,
                ["total"] = list.Count,
                ["pageNo"] = pageNo,
                ["limit"] = pageSize,
                ["morePage"] = pageNo * pageSize < list.Count
            });
        }

        private Answer Reply(JToken body, JObject user)
        {
            foreach (JObject reply in (body["list"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject problem = problems.FirstOrDefault(p => (string)p["id"] == (string)reply["issueId"]);
                if (problem == null) return Fail("404", "问题件" + reply["issueId"] + "不存在");
                ((JArray)problem["dealList"]).Add(new JObject
                {
                    ["id"] = NewId("R"),
                    ["issueId"] = problem["id"],
                    ["waybillNo"] = problem["waybillNo"],
                    ["dealStatus"] = reply["dealMethod"],
                    ["statusId"] = reply["statusId"],
                    ["dealContent"] = reply["dealContent"],
                    ["createOrgCode"] = reply["dealOrgCode"],
                    ["createOrgName"] = StationName((string)reply["dealOrgCode"]),
                    ["createUserCode"] = reply["empCode"],
                    ["createUserName"] = User((string)reply["empCode"])["userName"],
                    ["mobile"] = reply["mobile"],
                    ["account"] = reply["account"],
                    ["createTime"] = Now()
                });
                problem["status"] = "PD20";
                problem["statusName"] = "处理中";
                problem["lastDealOrgCode"] = reply["dealOrgCode"];
            }
            return Ok(new JObject { ["items"] = new JObject() });
        }

        private Answer Phones(JToken body, JObject user)
        {
            return Ok(new JObject { ["MobileList"] = new JArray(FullNumbers(body)), ["CopyMobileId"] = NewId("M"), ["Status"] = 0 });
        }

        /// <summary>The numbers of the problem piece asked for (those named in mobileList, or all), or those named.</summary>
        private List<string> FullNumbers(JToken body)
        {
            JObject problem = problems.FirstOrDefault(p => (string)p["id"] == (string)body["id"]);
            var asked = (body["mobileList"] as JArray ?? new JArray()).Select(m => (string)m).ToList();
            return problem == null
                ? asked
                : new[] { "mobile", "mobile2", "mobile3", "mobile4" }.Select(f => (string)problem[f]).Where(m => !string.IsNullOrEmpty(m) && (asked.Count == 0 || asked.Contains(m))).ToList();
        }

        /// <summary>Sends the user's SMS code (printed, as the sign-in's stand-in does): the look-up answers -2.</summary>
        private Answer SendSms(JObject user)
        {
            smsSent.Add((string)user["loginName"] ?? "");
            Console.WriteLine("SMS to " + user["mobile"] + ": 验证码 " + user["smsCode"]);
            return Ok(new JObject { ["Status"] = -2, ["msg"] = "限制用户开启获取完整手机号功能，验证码已发送至" + user["mobile"], ["mobile"] = user["mobile"] });
        }

        /// <summary>The full numbers for the SMS code that was sent to the user (good once), else 409001.</summary>
        private Answer VerifySms(JToken body, JObject user)
        {
            user = User((string)body["empCode"]);
            if (string.IsNullOrEmpty((string)user["smsCode"]) || (string)user["smsCode"] != (string)body["smsCode"] || !smsSent.Remove((string)user["loginName"]))
                return Fail("409001", "验证码错误");
            return Ok(new JObject { ["mobileList"] = new JArray(FullNumbers(body)) });
        }

        /// <summary>GET /crm/issueimage/{id}/{n}: the n-th image (base64 in "files") of a problem piece.</summary>
        private Response IssueImage(Request req)
        {
            var match = Regex.Match(req.Path, @"^/crm/issueimage/([^/]+)/(\d+)$");
            if (!match.Success) return null;
            lock (gate)
            {
                JObject problem = problems.FirstOrDefault(p => ((string)p["id"]).ToLowerInvariant() == match.Groups[1].Value);
                var files = problem == null ? null : problem["files"] as JArray;
                int n = int.Parse(match.Groups[2].Value);
                return files == null || n >= files.Count
                    ? Response.Text("no image", "text/plain", 404)
                    : Response.Bytes(Convert.FromBase64String((string)files[n]), "image/jpeg");
            }
        }

        private Answer Keep(List<JObject> list, JObject item)
        {
            item["id"] = NewId("W");
            list.Add(item);
            return Ok("");
        }

        /// <summary>The name, phone, province, city, county and the rest of an address text; the codes of the province, city
        /// and county are those of the rows of data/mdm_districts.json with these names (each under the one before, when found).</summary>
        private JObject ParseAddress(string text)
        {
            text = text ?? "";
            var phone = Regex.Match(text, @"1\d{10}");
            string rest = phone.Success ? text.Remove(phone.Index, phone.Length) : text;
            var parts = rest.Split(new[] { ' ', ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string name = parts.FirstOrDefault(p => Regex.IsMatch(p, @"^[\u4e00-\u9fa5]{2,4}$"));
            if (name != null) parts.Remove(name);
            string address = string.Concat(parts);
            var area = Regex.Match(address, @"^(?<p>[^省]+省)?(?<c>[^市]+市)?(?<t>[^区县]+[区县])?(?<d>.*)$");
            List<JObject> districts = server.Rows("mdm_districts.json");
            Func<string, string, string> code = (group, parent) => (string)districts.FirstOrDefault(d =>
                (string)d["Name"] == area.Groups[group].Value && (parent == null || (string)d["PCODE"] == parent))?["Code"];
            string provinceCode = code("p", null), cityCode = code("c", provinceCode), countyCode = code("t", cityCode);
            return new JObject
            {
                ["name"] = name, ["phone"] = phone.Success ? phone.Value : null,
                ["province"] = area.Groups["p"].Value, ["city"] = area.Groups["c"].Value, ["county"] = area.Groups["t"].Value,
                ["provinceCode"] = provinceCode, ["cityCode"] = cityCode, ["countyCode"] = countyCode,
                ["detail"] = area.Groups["d"].Value
            };
        }

        private Answer ReceiveOrg(JToken body, JObject user)
        {
            var stations = new JObject();
            foreach (string waybillNo in (body["waybillNoList"] as JArray ?? new JArray()).Select(w => (string)w))
            {
                JObject waybill = Waybill(waybillNo);
                if (waybill == null) continue;
                string code = (string)waybill["digest"]?["DesOrgCode"];
                stations[waybillNo] = new JObject
                {
                    ["receivedStationCode"] = code,
                    ["receivedStationName"] = StationName(code),
                    ["replacedStationCode"] = (bool?)body["isCentral"] == true ? waybill["materiel"]?["orgCode"] : null,
                    ["replacedStationName"] = (bool?)body["isCentral"] == true ? StationName((string)waybill["materiel"]?["orgCode"]) : null
                };
            }
            return Ok(new JObject { ["listreceivedStation"] = stations });
        }

        #endregion

        #region waybills

        /// <summary>The waybills named (separated by ';') with their digest, trace, material, problem pieces and report.</summary>
        internal JgWaybillAllInfo WaybillAllInfo(string waybillNos)
        {
            lock (gate)
            {
                var info = new JgWaybillAllInfo
                {
                    ExpWaybillDigestDisplayInfo = new List<JgExpWaybillDigestDisplayInfo>(),
                    WaybillTraceQueryInfos = new List<JgServiceTraceResponceInfo>(),
                    LHMaterielInfo = new List<LHMaterielInfo>(),
                    ExpIssueInfos = new List<JgExpIssueInfo>(),
                    ExpuzInfos = new List<JgExpuzInfo>(),
                    EffInfo = new List<EffectiveInfo>(),
                    ClearanceInfo = new List<ClearanceInfo>(),
                    isFindExpissueInfo = "1",
                    IsUseExpIssueService = "1",
                    isFindExpuzInfo = "0"
                };
                foreach (string waybillNo in (waybillNos ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    JObject waybill = Waybill(waybillNo);
                    if (waybill == null) continue;
                    info.ExpWaybillDigestDisplayInfo.Add(waybill["digest"].ToObject<JgExpWaybillDigestDisplayInfo>());
                    foreach (JObject trace in (waybill["traces"] as JArray ?? new JArray()).OfType<JObject>())
                    {
                        var item = trace.ToObject<JgServiceTraceResponceInfo>();
                        item.WaybillNo = waybillNo;
                        info.WaybillTraceQueryInfos.Add(item);
                    }
                    if (waybill["materiel"] != null)
                    {
                        var materiel = waybill["materiel"].ToObject<LHMaterielInfo>();
                        materiel.waybillno = waybillNo;
                        info.LHMaterielInfo.Add(materiel);
                    }
                    if (waybill["expuz"] != null)
                    {
                        var expuz = waybill["expuz"].ToObject<JgExpuzInfo>();
                        expuz.WaybillNo = waybillNo;
                        info.ExpuzInfos.Add(expuz);
                    }
                    info.EffInfo.Add(new EffectiveInfo { WaybillNo = waybillNo, Effective = (bool?)waybill["effective"] == true });
                    foreach (JObject problem in problems.Where(p => (string)p["waybillNo"] == waybillNo))
                    {
                        info.ExpIssueInfos.Add(IssueInfo(problem));
                    }
                }
                return info;
            }
        }

        private static JgExpIssueInfo IssueInfo(JObject p)
        {
            return new JgExpIssueInfo
            {
                Id = (string)p["id"], WaybillNo = (string)p["waybillNo"], IssueType = (string)p["issueType"],
                IssueTypeName = (string)p["issueTypeName"], IssueDesc = (string)p["issueDesc"], Status = (string)p["status"],
                StatusName = (string)p["statusName"], Mobile = (string)p["mobile"], Mobile2 = (string)p["mobile2"],
                Mobile3 = (string)p["mobile3"], Mobile4 = (string)p["mobile4"], Account = (string)p["account"],
                ReplyType = (string)p["problemReplyType"], RemainDealTime = (string)p["processTimeLimit"],
                CreateTime = (DateTime)p["createTime"], CreateUserCode = (string)p["createUserCode"],
                CreateUserName = (string)p["createUserName"], OrgCode = (string)p["orgCode"], OrgName = (string)p["orgName"],
                RecOrgCode = (string)p["recOrgCode"], RecOrgName = (string)p["recOrgName"], SourceOrgCode = (string)p["orgCode"],
                SourceOrgName = (string)p["orgName"], LastDealOrgCode = (string)p["lastDealOrgCode"],
                MediaList = ((JArray)p["mediaList"]).Select(m => new JgExpIssueMedia { ContentAddress = (string)m["contentAddress"] }).ToList(),
                DealList = ((JArray)p["dealList"]).OfType<JObject>().Select(d => new WaybillIssueDeal
                {
                    Id = (string)d["id"], IssueId = (string)d["issueId"], DealStatus = (string)d["dealStatus"],
                    DealContent = (string)d["dealContent"], CreateOrgCode = (string)d["createOrgCode"],
                    CreateOrgName = (string)d["createOrgName"], CreateUserCode = (string)d["createUserCode"],
                    CreateUserName = (string)d["createUserName"], Mobile = (string)d["mobile"], Account = (string)d["account"],
                    CreateTime = (DateTime)d["createTime"], DealPictureList = new List<string>()
                }).ToList()
            };
        }

        /// <summary>The latest of the waybill's positions (of the container asked for, if any), as JSON text, or null.</summary>
        private string LastPosition(string waybillNo, string containerNo)
        {
            JObject last = (Waybill(waybillNo)?["gps"] as JArray ?? new JArray()).OfType<JObject>()
                .Where(g => string.IsNullOrEmpty(containerNo) || (string)g["containerNo"] == containerNo)
                .OrderByDescending(g => (long)g["gpsTime"]).FirstOrDefault();
            return last == null ? null : last.ToString(Formatting.None);
        }

        /// <summary>The QR confirmation's check: the signed-in user's own QR token gives a check token for that user.</summary>
        private Answer QrCheck(JToken body, JObject user)
        {
            if (string.IsNullOrEmpty((string)user["qrToken"]) || (string)user["qrToken"] != (string)body["jzToken"])
                return Fail("1", "二维码校验失败");
            string token = Guid.NewGuid().ToString("N");
            checkTokens[token] = (string)user["loginName"];
            return new Answer { Status = "0", Data = new JObject { ["result"] = token } };
        }

        /// <summary>The waybill's signed-receipt image for a check token given to this user, else 2001.</summary>
        private Answer ReceiptImage(JToken body, JObject user, string token)
        {
            string owner;
            if (!checkTokens.TryGetValue(token ?? "", out owner) || owner != (string)user["loginName"])
                return Fail("2001", "token check invalid.");
            return new Answer { Status = "0", Data = new JObject { ["Image"] = Waybill((string)body["WayBillNo"])?["receiptImage"] ?? "" } };
        }

        private JObject Route(JToken body)
        {
            var list = new JArray();
            foreach (string waybillNo in (body["waybillNos"] as JArray ?? new JArray()).Select(w => (string)w))
            {
                JObject waybill = Waybill(waybillNo);
                if (waybill == null) continue;
                list.Add(new JObject
                {
                    ["waybillNo"] = waybillNo,
                    ["trackErrorDtos"] = new JArray((waybill["traces"] as JArray ?? new JArray()).OfType<JObject>().Select(t => new JObject
                    {
                        ["waybillNo"] = waybillNo, ["opTime"] = t["OpTime"], ["opCode"] = t["OpCode"], ["opName"] = t["OpName"],
                        ["opOrgCode"] = t["OpOrgCode"], ["opOrgName"] = t["OpOrgName"], ["previousOrgName"] = t["PreviousOrgName"],
                        ["nextOrgName"] = t["NextOrgName"], ["empName"] = t["EmpName"], ["ioType"] = t["IoType"],
                        ["containerNo"] = t["ContainerNo"], ["weight"] = t["Weight"]
                    }))
                });
            }
            return new JObject { ["resultCode"] = "0", ["trackErrorInfoList"] = list };
        }

        #endregion

        #region over-range reports

        private JObject Report(JObject body, JObject user)
        {
            var report = (JObject)body.DeepClone();
            report["Id"] = NewId("U");
            report["SourceOrgCode"] = report["orgCode"] ?? user["stationId"];
            report["SourceOrgName"] = StationName((string)report["SourceOrgCode"]);
            report["Reporter"] = user["userName"];
            report["CreateTime"] = Now();
            report["Status"] = "S10";
            report["StatusName"] = "未处理";
            report["UzDeal"] = new JArray();
            reports.Add(report);
            return report;
        }

        private Answer BatchReport(JObject body, JObject user)
        {
            var done = new JArray();
            var failed = new JArray();
            foreach (JObject item in (body["ExpuzList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string waybillNo = (string)item["WaybillNo"];
                if (Waybill(waybillNo) == null)
                    failed.Add(new JObject { ["WaybillNo"] = waybillNo, ["Reason"] = "运单" + waybillNo + "不存在" });
                else
                    done.Add((string)Report(item, user)["WaybillNo"]);
            }
            return Ok00(new JObject { ["SucList"] = done, ["FailList"] = failed });
        }

        private List<JObject> FindReports(JObject query)
        {
            Func<string, string> asked = name => (string)query[name];
            DateTime from, to;
            return reports.Where(r =>
                    (string.IsNullOrEmpty(asked("UzId")) || (string)r["Id"] == asked("UzId"))
                    && (string.IsNullOrEmpty(asked("WayBillNo")) || (string)r["WaybillNo"] == asked("WayBillNo"))
                    && (string.IsNullOrEmpty(asked("Status")) || (string)r["Status"] == asked("Status"))
                    && (string.IsNullOrEmpty(asked("VenderCode")) || (string)r["VenderCode"] == asked("VenderCode"))
                    && (string.IsNullOrEmpty(asked("SourceOrgCode")) || (string)r["SourceOrgCode"] == asked("SourceOrgCode"))
                    && (!DateTime.TryParse(asked("StartTime"), out from) || (DateTime)r["CreateTime"] >= from)
                    && (!DateTime.TryParse(asked("EndTime"), out to) || (DateTime)r["CreateTime"] <= to))
                .ToList();
        }

        private Answer WithReport(string id, Func<JObject, Answer> found)
        {
            JObject report = reports.FirstOrDefault(r => (string)r["Id"] == id);
            return report == null ? Fail("01", "超区上报" + id + "不存在") : found(report);
        }

        private Answer Deal(JObject body, JObject user)
        {
            return WithReport((string)body["Id"], r =>
            {
                r["Status"] = body["Status"];
                r["StatusName"] = (string)body["Status"] == "S30" ? "处理完成" : (string)body["Status"] == "S00" ? "取消" : "处理中";
                r["DestAmt"] = body["DestAmt"] ?? r["DestAmt"];
                ((JArray)r["UzDeal"]).Add(new JObject
                {
                    ["Id"] = NewId("UD"), ["DealContent"] = body["SourceContent"], ["StatusId"] = body["StatusId"],
                    ["CreateOrgCode"] = body["dealOrgCode"] ?? user["stationId"], ["CreateUserCode"] = user["loginName"],
                    ["CreateUserName"] = user["userName"], ["CreateTime"] = Now()
                });
                return Ok00("");
            });
        }

        private Answer WaybillForReport(string waybillNo)
        {
            JObject waybill = Waybill(waybillNo);
            if (waybill == null) return Fail("01", "运单" + waybillNo + "不存在");
            JToken digest = waybill["digest"];
            return Ok00(new JObject
            {
                ["DestWeight"] = digest["CollectWeight"], ["ProvName"] = digest["DesProvName"], ["CityName"] = digest["DesCityName"],
                ["TownName"] = digest["DesCountryName"], ["Address"] = digest["ReceiverDetailAddress"], ["Content"] = digest["ExpressContentName"],
                ["PointOptions"] = new JArray(Points((string)digest["DesOrgCode"]))
            });
        }

        private IEnumerable<JObject> Points(string stationCode)
        {
            return Items("points").Where(p => string.IsNullOrEmpty(stationCode) || (string)p["stationCode"] == stationCode)
                .Select(p => new JObject { ["Key"] = p["Key"], ["Value"] = p["Value"] });
        }

        private List<JObject> FindDescs(JObject query)
        {
            return descs.Where(d => (string.IsNullOrEmpty((string)query["UzPointId"]) || (string)d["UzPointId"] == (string)query["UzPointId"])
                                    && (string.IsNullOrEmpty((string)query["VenderCode"]) || (string)d["VenderCode"] == (string)query["VenderCode"])).ToList();
        }

        private Answer WithDesc(string id, Func<JObject, Answer> found)
        {
            JObject desc = descs.FirstOrDefault(d => (string)d["Id"] == id);
            return desc == null ? Fail("01", "描述" + id + "不存在") : found(desc);
        }

        #endregion

        #region subscriptions

        private Response Subscribe(Request req)
        {
            JObject body = JObject.Parse(req.Body.TrimStart((char)0xFEFF)); // the client writes UTF-8 with its byte order mark
            lock (gate)
            {
                foreach (string waybillNo in (body["waybillNoSet"] as JArray ?? new JArray()).Select(w => (string)w))
                {
                    subscriptions[waybillNo] = new JObject { ["waybillNo"] = waybillNo, ["remark"] = body["remark"], ["subscribeRule"] = body["subscribeRule"] };
                }
            }
            return Response.Text(new JObject { ["code"] = "200", ["message"] = "监控运单成功!" }.ToString(Formatting.None));
        }

        private Response Revoke(Request req)
        {
            JObject body = JObject.Parse(req.Body.TrimStart((char)0xFEFF)); // the client writes UTF-8 with its byte order mark
            bool removed = false;
            lock (gate)
            {
                foreach (JObject item in (body["data"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    removed |= subscriptions.Remove((string)item["waybillNo"]);
                }
            }
            return Response.Text(new JObject { ["code"] = removed ? "200" : "404", ["message"] = removed ? "取消监控运单成功!" : "运单未监控" }.ToString(Formatting.None));
        }

        /// <summary>The waybills subscribed now.</summary>
        internal List<string> Subscribed()
        {
            lock (gate) return subscriptions.Keys.ToList();
        }

        #endregion

        #region WCF services

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class InformationSearchService : IInformationSearchService
        {
            private readonly CrmHandler handler;

            public InformationSearchService(CrmHandler handler) { this.handler = handler; }

            public string GetInformationSearchV2(string encodedJson)
            {
                JObject asked = JObject.Parse(Decrypt(encodedJson));
                return Encrypt(JsonConvert.SerializeObject(handler.WaybillAllInfo((string)asked["waybillNo"])));
            }

            public string GetStationDataInfoByStation(string stationCode)
            {
                var station = handler.server.Rows("mdm_stations.json").FirstOrDefault(s => (string)s["CODE"] == stationCode);
                var infos = station == null ? null : new JArray(new JObject { ["QueryTel"] = station["TEL"] ?? station["PHONE"] ?? "" });
                return new JObject { ["StationDataInfos"] = infos }.ToString(Formatting.None);
            }
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class ComplaintConsultService : IComplaintConsultService
        {
            private readonly CrmHandler handler;

            public ComplaintConsultService(CrmHandler handler) { this.handler = handler; }

            public IList<ComplaintProblemInfo> FindHistoryTrajectory(string waybillNo)
            {
                lock (handler.gate)
                {
                    return handler.problems.Where(p => (string)p["waybillNo"] == waybillNo).Select(p => new ComplaintProblemInfo
                    {
                        Id = (string)p["id"],
                        BeComplaintStationCode = (string)p["recOrgCode"],
                        ComplaintStations = new List<ComplaintStationInfo>
                        {
                            new ComplaintStationInfo { Id = (string)p["id"] + "-1", ComplaintId = (string)p["id"], ComplaintStationCode = (string)p["orgCode"], LiablityStationCode = (string)p["recOrgCode"] }
                        }
                    }).ToList();
                }
            }
        }

        #endregion
    }
}
