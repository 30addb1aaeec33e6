// Stand-in back end for 019 (CRM.Client.NoticeSearch): the CMS notice endpoint that NoticeSearchHelper.GetNoticeInfoView
// posts to, POST cms/getDetailBefore in the encrypted envelope of EncryptHttpHelper ({"noticeId"} in, the notice out),
// answered from the notices of data/notices.json; an unknown id is refused with the envelope's status 404. The notices'
// attachments are served by GET cms/attachment?id=, and their fileUrl points there.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class NoticeHandler : IPartHandler
    {
        public void Register(StandInServer server)
        {
            server.Map("cms/getDetailBefore", req => Detail(server, req));
            server.Map("cms/attachment", req => Attachment(server, req));
        }

        private static JArray Notices(StandInServer server)
        {
            string path = server.DataFile("notices.json");
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        private static Response Detail(StandInServer server, Request req)
        {
            JObject body = Envelope.Body(req);
            long id = body.Value<long?>("noticeId") ?? 0;
            JObject notice = Notices(server).Children<JObject>().FirstOrDefault(n => n.Value<long>("id") == id);
            if (notice == null)
                return Envelope.Reply(req, "没有找到该通知", "404", null);
            var files = new JArray();
            foreach (JObject file in notice["attachments"] ?? new JArray())
            {
                files.Add(new JObject
                {
                    ["fileId"] = file["id"],
                    ["fileName"] = file["name"],
                    ["fileTfsKey"] = file["id"],
                    ["fileUrl"] = server.BaseUrl + "cms/attachment?id=" + Uri.EscapeDataString((string)file["id"])
                });
            }
            JObject detail = (JObject)notice.DeepClone();
            detail.Remove("attachments");
            detail["FileInf"] = files;
            detail["strFileInf"] = new JArray(files.Select(f => f["fileName"]));
            return Envelope.Reply(req, "success", "200", detail);
        }

        private static Response Attachment(StandInServer server, Request req)
        {
            string id = req.Query("id");
            JObject file = Notices(server).SelectMany(n => n["attachments"] ?? new JArray()).OfType<JObject>().FirstOrDefault(f => (string)f["id"] == id);
            if (file == null)
                return Response.Text("no attachment " + id, "text/plain", 404);
            var response = Response.Bytes(Encoding.UTF8.GetBytes((string)file["content"]), "text/plain; charset=utf-8");
            response.Headers["Content-Disposition"] = "attachment; filename=" + Uri.EscapeDataString((string)file["name"]);
            return response;
        }
    }
}
