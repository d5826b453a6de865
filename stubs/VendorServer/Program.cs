// Stand-in for the platform's servers (polaris sign-in, league, pontus and the update host),
// which can't be reached here: an HttpListener on 127.0.0.1 that prints each request and
// answers JSON in CResult's shape, its state in memory. Sign-in is a plain stand-in: the text
// message with the code is printed, not sent.
// Usage: VendorServer.exe [PORT] [--update VERSION FILE]
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace VendorServer
{
    public class Program
    {
        /// <summary>The code last sent to each mobile.</summary>
        public static readonly Dictionary<string, string> Codes = new Dictionary<string, string>();
        static readonly Dictionary<string, string> signIns = new Dictionary<string, string>();
        static readonly Dictionary<string, string> oneTimeCodes = new Dictionary<string, string>();
        static readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        static readonly Dictionary<string, JObject> stored = new Dictionary<string, JObject>();
        static readonly Dictionary<string, JArray> goods = new Dictionary<string, JArray>();
        static readonly JArray catalogue = JArray.Parse(
            "[{erpId:'1',name:'库存ERP',script:'syncStock()'},{erpId:'2',name:'财务ERP',script:'syncBills()'},{erpId:'3',name:'零售ERP',script:'syncOrders()'}]");
        static readonly Random random = new Random();
        static string version = "2.1.0", updateFile;

        public static void Main(string[] args)
        {
            int port;
            int update = Array.IndexOf(args, "--update");
            if (update >= 0)
            {
                version = args[update + 1];
                updateFile = Path.GetFullPath(args[update + 2]);
            }
            Start(args.Length > 0 && int.TryParse(args[0], out port) ? port : 8080);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("VendorServer on http://127.0.0.1:" + port);
            new Thread(() => { while (true) Handle(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        static void Handle(HttpListenerContext ctx)
        {
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " " + body);
            object answer;
            try
            {
                JObject data = body.StartsWith("{") ? JObject.Parse(body) : new JObject();
                foreach (var fields in new[] { ctx.Request.QueryString, HttpUtility.ParseQueryString(body.StartsWith("{") ? "" : body) })
                    foreach (string key in fields.AllKeys.Where(k => k != null)) data[key] = fields[key];
                answer = Answer(ctx, data);
            }
            catch (Exception e)
            {
                answer = Fail(e.Message);
            }
            if (answer != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            ctx.Response.Close();
        }

        static object Answer(HttpListenerContext ctx, JObject data)
        {
            string path = ctx.Request.Url.AbsolutePath, mobile = (string)data["mobile"], code = (string)data["code"], erpId = (string)data["erpId"];
            if (path.StartsWith("/pontus/") && (string.IsNullOrEmpty(ctx.Request.Headers["clientId"]) || string.IsNullOrEmpty(ctx.Request.Headers["clientSecret"])))
                return Fail("missing client credentials");
            switch (path)
            {
                case "/rs/sendCode":
                    if (string.IsNullOrEmpty(mobile)) return Fail("mobile is empty");
                    Codes[mobile] = random.Next(1000000).ToString("D6");
                    Console.WriteLine("SMS to " + mobile + ": your code is " + Codes[mobile]);
                    return Ok(null);
                case "/authorizeForErp":
                    if (mobile == null || !Codes.ContainsKey(mobile) || Codes[mobile] != code) return Fail("wrong code");
                    Codes.Remove(mobile);
                    string signIn = Guid.NewGuid().ToString("N");
                    signIns[signIn] = mobile;
                    ctx.Response.AppendCookie(new Cookie("polaris", signIn, "/"));
                    return Ok(null);
                case "/authorize":
                    string signedIn = Lookup(signIns, ctx.Request.Cookies["polaris"]);
                    if (signedIn == null) return Fail("not signed in");
                    string once = Guid.NewGuid().ToString("N");
                    oneTimeCodes[once] = signedIn;
                    ctx.Response.Redirect((string)data["redirect_uri"] + "?code=" + once);
                    return null;
                case "/league/oauth":
                    if (code == null || !oneTimeCodes.ContainsKey(code)) return Fail("invalid code");
                    string session = Guid.NewGuid().ToString("N");
                    sessions[session] = oneTimeCodes[code];
                    oneTimeCodes.Remove(code);
                    ctx.Response.AppendCookie(new Cookie("league", session, "/"));
                    return Ok(null);
                case "/league/getCustomerInfo":
                case "/demand/get_im_token":
                    string customer = Lookup(sessions, ctx.Request.Cookies["league"]);
                    if (customer == null) return Fail("not signed in");
                    if (path == "/demand/get_im_token") return Ok(Guid.NewGuid().ToString("N"));
                    return Ok(new { mobile = customer, name = "客户" + customer });
                case "/pontus/erp/list":
                    return Ok(catalogue.Where(e => ((string)e["name"]).Contains((string)data["name"] ?? "")));
                case "/pontus/erp/getScript":
                    JToken erp = catalogue.FirstOrDefault(e => (string)e["erpId"] == erpId);
                    return erp == null ? Fail("no erp " + erpId) : Ok(erp["script"]);
                case "/pontus/erp/authorize/authorize":
                case "/pontus/erp/schema/save":
                case "/pontus/erp/authorize/update/status":
                case "/pontus/erp/account/saveSynchCycle":
                    if (!stored.ContainsKey(erpId)) stored[erpId] = new JObject();
                    stored[erpId].Merge(data);
                    return Ok(null);
                case "/pontus/erp/authorize/getStep":
                    return stored.ContainsKey(erpId) ? Ok(stored[erpId]) : Fail("nothing stored for erp " + erpId);
                case "/pontus/erp/goods/local/sync":
                    if (!goods.ContainsKey(erpId)) goods[erpId] = new JArray();
                    foreach (JToken item in data["goodsList"] ?? new JArray()) goods[erpId].Add(item);
                    return Ok(goods[erpId].Count);
                case "/erp_xp_app/update.json":
                    return new { version, downloadUrl = updateFile == null ? "" : "http://" + ctx.Request.Url.Authority + "/erp_xp_app/" + Path.GetFileName(updateFile) };
            }
            if (updateFile != null && path == "/erp_xp_app/" + Path.GetFileName(updateFile))
            {
                byte[] file = File.ReadAllBytes(updateFile);
                ctx.Response.ContentLength64 = file.Length;
                ctx.Response.OutputStream.Write(file, 0, file.Length);
                return null;
            }
            ctx.Response.StatusCode = 404;
            return Fail("not found");
        }

        static string Lookup(Dictionary<string, string> map, Cookie cookie)
        {
            string value;
            return cookie != null && map.TryGetValue(cookie.Value, out value) ? value : null;
        }

        static object Ok(object data)
        {
            return new { success = true, data, errorMsg = "" };
        }

        static object Fail(string errorMsg)
        {
            return new { success = false, errorMsg };
        }
    }
}
