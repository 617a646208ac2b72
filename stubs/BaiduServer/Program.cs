// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the ad platform's sign-in (SignIn.cs), its console back end (ConsoleApi.cs),
// its developer API (DevApi.cs), its search result page (ResultPage.cs), and the program maker's
// account/licence service, which always refuses (Licence.cs). Everything listens on 127.0.0.1.
//
// Start:  mono BaiduServer.exe <port> [dataFile] [workFile]
//   dataFile  JSON data to load (default: BaiduData.json beside the exe); it is never written.
//   workFile  working copy, rewritten after each change (default: <temp>/BaiduServer-<port>.json).
//             To go on from earlier changes, pass a working copy as dataFile.
// In-process (tests): var s = new StubServer(0, null); s.Start(); ... s.Port ... s.Stop();
//   port 0 takes a free port. Sessions live in memory only: Stop and a new Start (on the same
//   object: data kept) drop them all.
//
// Paths: /passport/* sign-in, /console/* console (session cookie), /api/<Service>/<method>
// developer API (name + API token), /s result page (session cookie), /licence/* licence service.
namespace BaiduServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Newtonsoft.Json.Linq;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int nPort;
            if (args.Length < 1 || !int.TryParse(args[0], out nPort))
            {
                Console.Error.WriteLine("usage: BaiduServer.exe <port> [dataFile] [workFile]");
                return 2;
            }
            StubServer server = new StubServer(nPort, args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null);
            server.Start();
            Console.WriteLine("BaiduServer listening on http://127.0.0.1:" + server.Port + "/ (working copy " + server.WorkFile + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// The listener and the routing to the areas.
    /// </summary>
    public class StubServer
    {
        private HttpListener m_listener;
        private Thread m_thread;
        private SignIn m_signIn;
        private ConsoleApi m_console;
        private DevApi m_devApi;
        private ResultPage m_resultPage;

        public int Port { get; private set; }
        public string WorkFile { get; private set; }
        public Store Store { get; private set; }

        public StubServer(int nPort, string strDataFile, string strWorkFile = null)
        {
            if (nPort == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = nPort;
            if (string.IsNullOrEmpty(strDataFile))
            {
                strDataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaiduData.json");
            }
            WorkFile = strWorkFile ?? Path.Combine(Path.GetTempPath(), "BaiduServer-" + nPort + ".json");
            Store = Store.Load(strDataFile, WorkFile);
        }

        public void Start()
        {
            m_signIn = new SignIn(Store);
            m_console = new ConsoleApi(Store, m_signIn);
            m_devApi = new DevApi(Store);
            m_resultPage = new ResultPage(Store, m_signIn);
            m_listener = new HttpListener();
            m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            m_listener.Start();
            m_thread = new Thread(Listen) { IsBackground = true, Name = "BaiduServer" };
            m_thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
            m_thread.Join(2000);
        }

        private void Listen()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(o => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            string strPath = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (strPath.StartsWith("/passport/"))
                {
                    m_signIn.Handle(ctx, strPath.Substring(10));
                }
                else if (strPath.StartsWith("/console/"))
                {
                    m_console.Handle(ctx, strPath.Substring(9));
                }
                else if (strPath.StartsWith("/api/"))
                {
                    m_devApi.Handle(ctx, strPath.Substring(5));
                }
                else if (strPath == "/s")
                {
                    m_resultPage.Handle(ctx);
                }
                else if (strPath.StartsWith("/licence/"))
                {
                    Licence.Handle(ctx);
                }
                else
                {
                    Http.Json(ctx, 404, Http.Status("404", "no such path"));
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Http.Json(ctx, 500, Http.Status("500", ex.Message));
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Reading requests and writing answers.
    /// </summary>
    public static class Http
    {
        public static JObject Status(string strStatus, string strErrorCode)
        {
            return new JObject { ["status"] = strStatus, ["errorCode"] = strErrorCode };
        }

        public static JObject ReadJson(HttpListenerContext ctx)
        {
            string strBody;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                strBody = reader.ReadToEnd();
            }
            return string.IsNullOrWhiteSpace(strBody) ? new JObject() : JObject.Parse(strBody);
        }

        public static string Query(HttpListenerContext ctx, string strName)
        {
            foreach (string strPair in ctx.Request.Url.Query.TrimStart('?').Split('&'))
            {
                int n = strPair.IndexOf('=');
                if (n > 0 && strPair.Substring(0, n) == strName)
                {
                    return Uri.UnescapeDataString(strPair.Substring(n + 1).Replace('+', ' '));
                }
            }
            return "";
        }

        public static string Cookie(HttpListenerContext ctx, string strName)
        {
            string strHeader = ctx.Request.Headers["Cookie"] ?? "";
            foreach (string strPart in strHeader.Split(';'))
            {
                string[] kv = strPart.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0] == strName)
                {
                    return kv[1];
                }
            }
            return null;
        }

        /// <summary>
        /// Ids given as a JSON array of numbers or number strings; null when the field is absent.
        /// </summary>
        public static List<long> Ids(JObject req, string strName)
        {
            JArray arr = req[strName] as JArray;
            return arr == null ? null : arr.Select(t => long.Parse(t.ToString())).ToList();
        }

        public static void Json(HttpListenerContext ctx, int nCode, JToken body, string strSetCookie = null)
        {
            if (strSetCookie != null)
            {
                ctx.Response.Headers.Add("Set-Cookie", strSetCookie);
            }
            Write(ctx, nCode, "application/json; charset=utf-8", body.ToString(Newtonsoft.Json.Formatting.None));
        }

        public static void Write(HttpListenerContext ctx, int nCode, string strType, string strBody)
        {
            byte[] data = Encoding.UTF8.GetBytes(strBody);
            ctx.Response.StatusCode = nCode;
            ctx.Response.ContentType = strType;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
