// Stand-in back end, part 012 (NORRAREL.Framework.Client.Net): an echo of the encrypted HTTP envelope
// that EncryptHttpHelper (and BNetHttpHelper) post. POST /net/echo takes {"secret": 3DES-CBC(json)} with the
// nonce, curTime, checkSum and digest headers, checks the digest against the decrypted JSON, and answers the
// envelope {"data": <that JSON>, "status": "200", "message": "success", "time": ...}, encrypted the same way.
// The 3DES key is the one the client reads: IsDebug/DebugDesKey/ProduceDesKey in ServiceSettings.xml beside the exe.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class NetHandler : IPartHandler
    {
        private static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

        public void Register(StandInServer server)
        {
            server.Map("net/echo", Echo);
        }

        private static Response Echo(Request request)
        {
            foreach (var header in new[] { "nonce", "curTime", "checkSum" })
            {
                if (string.IsNullOrEmpty(request.Header(header)))
                    return Response.Text("missing header " + header, "text/plain", 400);
            }
            byte[] key = Convert.FromBase64String(DesKey());
            JToken data = null;
            if (request.BodyBytes.Length > 0)
            {
                string secret = (string)JObject.Parse(request.Body)["secret"];
                string json = Encoding.UTF8.GetString(Transform(TripleDesOf(key).CreateDecryptor(), Convert.FromBase64String(secret)));
                if (request.Header("digest") != Md5Hex(json))
                    return Response.Text("digest does not match the content", "text/plain", 400);
                data = JToken.Parse(json);
            }
            var envelope = new JObject
            {
                ["data"] = data,
                ["status"] = "200",
                ["message"] = "success",
                ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            byte[] plain = Encoding.UTF8.GetBytes(envelope.ToString(Newtonsoft.Json.Formatting.None));
            return Response.Text(Convert.ToBase64String(Transform(TripleDesOf(key).CreateEncryptor(), plain)), "text/plain; charset=utf-8");
        }

        /// <summary>The key chosen as the client chooses it: ProduceDesKey when IsDebug is "produce", else DebugDesKey.</summary>
        private static string DesKey()
        {
            var doc = new XmlDocument();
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

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static string Md5Hex(string text)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
            }
        }
    }
}
