// Stand-in for the update site that the updater (007) downloads from: DownloadFile.ashx answers a
// request that carries authKey with the path prefix of the served folder ("update/"), and a request
// for prefix + file with the file's bytes. The version manifest (named by UpdateConfigFileName in
// ServerData/update.ini) is built at request time from the files in ServerData/update: path, size,
// and MD5 in upper-case hex as the updater computes it. authKey must be the updater's
// Base64(MD5(time + AuthSalt)) for a time within five minutes of now.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace StandIn.Server
{
    public class UpdaterHandler : IPartHandler
    {
        private const string Prefix = "update/";

        public void Register(StandInServer server)
        {
            server.Map("DownloadFile.ashx", request => DownloadFile(server, request));
        }

        private static Response DownloadFile(StandInServer server, Request request)
        {
            string path = request.Query("path") ?? "";
            string authKey = request.Query("authKey");
            if (authKey != null)
            {
                return IsValidKey(authKey, Setting(server, "AuthSalt"))
                    ? Response.Text(Prefix, "text/plain; charset=utf-8")
                    : Response.Text("认证失败", "text/plain; charset=utf-8", 403);
            }
            string folder = Path.GetFullPath(server.DataFile("update"));
            Directory.CreateDirectory(folder);
            string name = path.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(Prefix.Length) : null;
            if (name != null && string.Equals(name, Setting(server, "UpdateConfigFileName"), StringComparison.OrdinalIgnoreCase))
            {
                return Response.Bytes(Manifest(folder, name), "text/xml; charset=utf-8");
            }
            string file = name == null ? null : Path.GetFullPath(Path.Combine(folder, name));
            if (file == null || !file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                return Response.Text("not found: " + path, "text/plain", 404);
            }
            return Response.Bytes(File.ReadAllBytes(file));
        }

        private static byte[] Manifest(string folder, string manifestName)
        {
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(f => new { Info = new FileInfo(f), Path = f.Substring(folder.Length + 1).Replace('\\', '/') })
                .Where(f => !string.Equals(f.Path, manifestName, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.Path, StringComparer.Ordinal)
                .ToList();
            var newest = files.Select(f => f.Info.LastWriteTime).DefaultIfEmpty(DateTime.MinValue).Max();
            var doc = new XDocument(new XElement("UpdateInfo",
                new XAttribute("version", newest.ToString("yyyyMMddHHmmss")),
                new XElement("files", files.Select(f => new XElement("file",
                    new XAttribute("ver", f.Info.LastWriteTime.ToString("yyyyMMddHHmmss")),
                    new XAttribute("path", f.Path),
                    new XAttribute("hashcode", Md5Hex(File.ReadAllBytes(f.Info.FullName))),
                    new XAttribute("size", f.Info.Length)))),
                new XElement("descriptions")));
            using (var ms = new MemoryStream())
            {
                doc.Save(ms);
                return ms.ToArray();
            }
        }

        private static string Md5Hex(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
            }
        }

        private static bool IsValidKey(string authKey, string salt)
        {
            DateTime now = DateTime.Now;
            using (var md5 = MD5.Create())
            {
                for (int s = -300; s <= 300; s++)
                {
                    string data = now.AddSeconds(s).ToString("yyyy-MM-dd HH:mm:ss") + salt;
                    if (Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(data))) == authKey)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>A value of the [setting] section of ServerData/update.ini ("" if absent).</summary>
        private static string Setting(StandInServer server, string key)
        {
            string file = server.DataFile("update.ini");
            return (File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                .Select(l => l.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && string.Equals(p[0].Trim(), key, StringComparison.OrdinalIgnoreCase))
                .Select(p => p[1].Trim())
                .FirstOrDefault() ?? "";
        }
    }
}
