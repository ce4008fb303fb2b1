// Stand-in of the game's leaderboard and bonus servers (not the real ones): HTTP on 127.0.0.1.
// Pages, routed by path whatever the host was (the engine stand-in keeps the path):
//   /insert.php   name, score, imei, rank  -> "-1" name taken by another device, else the all-time rank board
//   /query.php    type 0..3, imei, index   -> "place,name,level,kills,date,level;...;myplace;"
//   /share.php    imei                     -> "0" first share of the day, "1" after
//   /register.php imei                     -> "count,time"
//   /bonus.php    imei, type 0 claim/1 ask -> "count,time"
// Fields come as a POST form (urlencoded or multipart) or as GET query fields. Each request is logged
// as one line. Bad or missing fields answer 400, other paths 404.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        readonly HttpListener listener;
        readonly Store store;
        readonly object gate = new object();
        readonly Task loop;
        int stopped;

        /// <summary>The port listened on (the one asked for, or a free one if 0 was asked).</summary>
        public int Port { get; }
        /// <summary>"http://127.0.0.1:PORT", the value for GAME_SERVER_URL.</summary>
        public string Url => "http://127.0.0.1:" + Port;
        /// <summary>The server's clock (local time): tests may set it to move days, weeks and months.</summary>
        public Func<DateTime> Clock { get; set; } = () => DateTime.Now;
        /// <summary>Where the one-line request logs go (standard output by default; null for none).</summary>
        public TextWriter Log { get; set; } = Console.Out;
        /// <summary>The data behind the answers (read it under no request, e.g. after a test's requests).</summary>
        public Store Store => store;

        Server(HttpListener listener, int port, Store store)
        {
            this.listener = listener;
            this.store = store;
            Port = port;
            loop = Task.Run(AcceptLoop);
        }

        /// <summary>Starts listening on 127.0.0.1:port (0 picks a free port). With a data file the data
        /// is read from it at start and written to it after each change; without one it stays in memory.</summary>
        public static Server Start(int port, string dataFile = null)
        {
            var store = new Store(dataFile);
            for (int attempt = 0; ; attempt++)
            {
                int p = port != 0 ? port : FreePort();
                var l = new HttpListener();
                l.Prefixes.Add("http://127.0.0.1:" + p + "/");
                try
                {
                    l.Start();
                    return new Server(l, p, store);
                }
                catch (HttpListenerException) when (port == 0 && attempt < 10)
                {
                    l.Close();
                }
            }
        }

        static int FreePort()
        {
            var t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int p = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return p;
        }

        public void Stop()
        {
            if (Interlocked.Exchange(ref stopped, 1) == 1) return;
            try { listener.Stop(); } catch (Exception) { }
            try { listener.Close(); } catch (Exception) { }
            try { loop.Wait(2000); } catch (Exception) { }
        }

        public void Dispose() => Stop();

        async Task AcceptLoop()
        {
            while (Volatile.Read(ref stopped) == 0)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            NameValueCollection fields = new NameValueCollection();
            int status;
            string body;
            try
            {
                if (req.HttpMethod != "GET" && req.HttpMethod != "POST")
                {
                    status = 405; body = "error: use GET or POST";
                }
                else
                {
                    fields.Add(HttpUtility.ParseQueryString(req.Url.Query));
                    if (req.HttpMethod == "POST" && req.HasEntityBody)
                    {
                        string text;
                        using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                            text = reader.ReadToEnd();
                        fields.Add(ParseForm(text, req.ContentType));
                    }
                    (status, body) = Handle(path, fields);
                }
            }
            catch (Exception e)
            {
                status = 500; body = "error: " + e.Message;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
            WriteLog(req.HttpMethod + " " + path + " " + Describe(fields) + " -> " + status + " " + body);
        }

        /// <summary>Form fields of a POST body: urlencoded (what WWWForm sends) or multipart/form-data.</summary>
        public static NameValueCollection ParseForm(string body, string contentType)
        {
            const string marker = "boundary=";
            int b = contentType == null ? -1 : contentType.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            if (b < 0 || !contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                return HttpUtility.ParseQueryString(body);
            string boundary = contentType.Substring(b + marker.Length).Split(';')[0].Trim().Trim('"');
            var result = new NameValueCollection();
            foreach (string part in body.Split("--" + boundary))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0) continue;
                string head = part.Substring(0, split);
                int n = head.IndexOf("name=", StringComparison.OrdinalIgnoreCase);
                if (n < 0) continue;
                string name = head.Substring(n + 5).Split(';', '\r', '\n')[0].Trim().Trim('"');
                string value = part.Substring(split + 4);
                if (value.EndsWith("\r\n", StringComparison.Ordinal)) value = value.Substring(0, value.Length - 2);
                result.Add(name, value);
            }
            return result;
        }

        /// <summary>The answer to one request (status and text), without HTTP: path such as "/query.php".</summary>
        public (int Status, string Body) Handle(string path, NameValueCollection fields)
        {
            string page = path ?? "";
            int slash = page.LastIndexOf('/');
            if (slash >= 0) page = page.Substring(slash + 1);
            page = page.ToLowerInvariant();
            DateTime now = Clock();
            string imei = Clean(fields["imei"]);
            lock (gate)
            {
                switch (page)
                {
                    case "insert.php":
                    {
                        string name = Store.CleanName(fields["name"]);
                        if (name.Length == 0) return Bad("name");
                        if (imei == null) return Bad("imei");
                        if (!Int(fields["score"], out int score)) return Bad("score");
                        if (!Int(fields["rank"], out int level)) return Bad("rank");
                        return (200, store.Insert(name, score, imei, level, now));
                    }
                    case "query.php":
                    {
                        if (!Int(fields["type"], out int type) || type < 0 || type > 3) return Bad("type (0..3)");
                        if (!Int(fields["index"], out int index) || index < 0 || index > 1) return Bad("index (0 or 1)");
                        return (200, store.Query(type, imei, index, now));
                    }
                    case "share.php":
                        if (imei == null) return Bad("imei");
                        return (200, store.Share(imei, now));
                    case "register.php":
                        if (imei == null) return Bad("imei");
                        return (200, store.Register(imei, now));
                    case "bonus.php":
                    {
                        if (imei == null) return Bad("imei");
                        int type = 1;
                        if (fields["type"] != null && (!Int(fields["type"], out type) || type < 0 || type > 1))
                            return Bad("type (0 claim, 1 ask)");
                        return (200, store.Bonus(imei, type, now));
                    }
                    default:
                        return (404, "error: no page " + path);
                }
            }
        }

        static (int, string) Bad(string field) => (400, "error: missing or bad field " + field);

        static string Clean(string s)
        {
            s = s?.Trim();
            return string.IsNullOrEmpty(s) ? null : s;
        }

        static bool Int(string s, out int value) =>
            int.TryParse(s?.Trim(), System.Globalization.NumberStyles.AllowLeadingSign,
                System.Globalization.CultureInfo.InvariantCulture, out value);

        static string Describe(NameValueCollection fields)
        {
            var sb = new StringBuilder();
            foreach (string key in fields.AllKeys)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(key).Append('=').Append(fields[key]);
            }
            return sb.Length == 0 ? "-" : sb.ToString();
        }

        void WriteLog(string line)
        {
            TextWriter log = Log;
            if (log == null) return;
            line = line.Replace("\r", "\\r").Replace("\n", "\\n");
            if (line.Length > 600) line = line.Substring(0, 600) + "...(" + line.Length + " chars)";
            lock (log) log.WriteLine("[game-server] " + line);
        }
    }
}
