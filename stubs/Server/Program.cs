// Stand-in back end of the courier client, for running and testing here: one console program on
// 127.0.0.1 with an HttpListener for the REST endpoints and WCF ServiceHosts (BasicHttpBinding) for
// the WCF contracts. Each part's endpoints live in a handler file of their own (an IPartHandler),
// found by reflection at start. Data files sit in the data folder (ServerData beside the exe).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    /// <summary>One part's endpoints: registers its routes and WCF services on the server.</summary>
    public interface IPartHandler
    {
        void Register(StandInServer server);
    }

    public class Request
    {
        public HttpListenerRequest Raw;
        public string Path;          // lower case, without query
        public byte[] BodyBytes;
        public string Body { get { return Encoding.UTF8.GetString(BodyBytes); } }
        public string Query(string name) { return Raw.QueryString[name]; }
        public string Header(string name) { return Raw.Headers[name]; }
    }

    public class Response
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Response Text(string text, string contentType = "application/json; charset=utf-8", int status = 200)
        {
            return new Response { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text ?? "") };
        }

        public static Response Bytes(byte[] body, string contentType = "application/octet-stream")
        {
            return new Response { ContentType = contentType, Body = body };
        }
    }

    public sealed class StandInServer : IDisposable
    {
        public const int DefaultHttpPort = 8090;
        public const int DefaultWcfPort = 8091;

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<Request, Response>> _routes = new Dictionary<string, Func<Request, Response>>();
        private readonly List<Func<Request, Response>> _fallbacks = new List<Func<Request, Response>>();
        private readonly List<ServiceHost> _hosts = new List<ServiceHost>();

        public int HttpPort { get; private set; }
        public int WcfPort { get; private set; }
        public string DataDir { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + HttpPort + "/"; } }
        public string WcfBaseUrl { get { return "http://127.0.0.1:" + WcfPort + "/"; } }

        public StandInServer(int httpPort = DefaultHttpPort, int wcfPort = DefaultWcfPort, string dataDir = null)
        {
            HttpPort = httpPort;
            WcfPort = wcfPort;
            DataDir = dataDir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData");
        }

        /// <summary>Answers requests to this path (case-insensitive, without query string).</summary>
        public void Map(string path, Func<Request, Response> handler)
        {
            _routes["/" + path.Trim('/').ToLowerInvariant()] = handler;
        }

        /// <summary>Asked, in order, for a path that no Map names; returns null to pass.</summary>
        public void MapFallback(Func<Request, Response> handler)
        {
            _fallbacks.Add(handler);
        }

        /// <summary>Hosts a WCF service at http://127.0.0.1:WcfPort/name with BasicHttpBinding.</summary>
        public void Host(Type contract, object singleton, string name)
        {
            var host = new ServiceHost(singleton, new Uri(WcfBaseUrl + name));
            var behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            behavior.InstanceContextMode = InstanceContextMode.Single;
            behavior.IncludeExceptionDetailInFaults = true;
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            host.AddServiceEndpoint(contract, binding, "");
            _hosts.Add(host);
        }

        public string DataFile(string name)
        {
            return Path.Combine(DataDir, name);
        }

        /// <summary>The rows of a data file that holds an array of objects; none when the file is missing.</summary>
        public List<JObject> Rows(string file)
        {
            string path = DataFile(file);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)).Cast<JObject>().ToList() : new List<JObject>();
        }

        public void Start()
        {
            // Mono adds pool threads slowly and each WCF host keeps some waiting: without spare ones the first
            // requests wait many seconds for a thread. Mono's pool takes a new minimum only when it next adjusts
            // its size, after work items complete: hence the short items after it.
            int workers, ports;
            ThreadPool.GetMinThreads(out workers, out ports);
            ThreadPool.SetMinThreads(Math.Max(workers, 128), Math.Max(ports, 128));
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (workers < 128 && clock.ElapsedMilliseconds < 250)
            {
                using (var done = new CountdownEvent(32))
                {
                    for (int i = 0; i < 32; i++) ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(1); done.Signal(); });
                    done.Wait(1000);
                }
            }
            foreach (var type in typeof(StandInServer).Assembly.GetTypes()
                         .Where(t => typeof(IPartHandler).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                         .OrderBy(t => t.FullName))
            {
                ((IPartHandler)Activator.CreateInstance(type)).Register(this);
            }
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            foreach (var host in _hosts) host.Open();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            Response response;
            try
            {
                var request = new Request { Raw = context.Request, Path = context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant() };
                using (var ms = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(ms);
                    request.BodyBytes = ms.ToArray();
                }
                Func<Request, Response> handler;
                response = _routes.TryGetValue(request.Path, out handler)
                    ? handler(request)
                    : _fallbacks.Select(f => f(request)).FirstOrDefault(r => r != null)
                      ?? Response.Text("not found: " + request.Path, "text/plain", 404);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response = Response.Text(ex.Message, "text/plain", 500);
            }
            try
            {
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = response.ContentType;
                foreach (var h in response.Headers) context.Response.Headers[h.Key] = h.Value;
                context.Response.ContentLength64 = response.Body.Length;
                context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        public void Dispose()
        {
            foreach (var host in _hosts)
            {
                try { host.Close(); } catch { host.Abort(); }
            }
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new StandInServer(dataDir: args.Length > 0 ? args[0] : null);
            server.Start();
            Console.WriteLine("stand-in server on " + server.BaseUrl + " (WCF on " + server.WcfBaseUrl + "), data in " + server.DataDir);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
