/*
 * Turns a CRequest into an HTTP call and a CResult<T>. Get puts the data into the query string,
 * and Post writes it as a form or JSON body. Both then go through Send, which builds an
 * HttpWebRequest with the caller's cookies and, on request, client credential headers. Send parses
 * the JSON reply and attaches the cookie header gathered along the way. Every exception inside
 * Send becomes a failed result, so callers check success rather than catch.
 */
using ERPToolsXp.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ERPToolsXp.Utils
{
    class ApiHelper<T>
    {
        /// <summary>
        /// GET：data 拼到 url 的参数里
        /// </summary>
        public static CResult<T> Get(CRequest request)
        {
            String url = request.url;
            if (request.data != null && request.data.Count > 0)
            {
                url += (url.Contains("?") ? "&" : "?") + Encode(request.data);
            }
            return Send("GET", url, request, null);
        }

        /// <summary>
        /// POST：formFormat 时 data 为表单，否则为 json
        /// </summary>
        public static CResult<T> Post(CRequest request)
        {
            // Encode runs here, outside Send's try, so a form post needs non-null data; the JSON
            // branch serializes null data as "null".
            String body = request.formFormat ? Encode(request.data) : JsonConvert.SerializeObject(request.data);
            return Send("POST", request.url, request, body);
        }

        private static String Encode(Dictionary<string, Object> data)
        {
            // Keys and values are percent-encoded, and a null value becomes an empty string:
            // {mobile: "138", code: "12 3"} gives "mobile=138&code=12%203".
            return String.Join("&", data.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(Convert.ToString(p.Value))));
        }

        private static CResult<T> Send(String method, String url, CRequest request, String body)
        {
            try
            {
                Uri uri = new Uri(url);
                // 重定向过程中服务端设置的 cookie 都保存在这里
                CookieContainer cookies = new CookieContainer();
                if (!String.IsNullOrEmpty(request.cookie))
                {
                    // The cookie arrives as a header string like "a=1; b=2", while SetCookies
                    // splits on commas, hence the replacement.
                    cookies.SetCookies(uri, request.cookie.Replace(';', ','));
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
                req.Method = method;
                req.ContentType = request.contentType;
                req.CookieContainer = cookies;
                // When redirects are followed, cookies set by the intermediate responses also land
                // in the container and so in the returned cookie.
                req.AllowAutoRedirect = request.allowAutoRedirect;
                if (request.secret == 1)
                {
                    req.Headers["clientId"] = ServerConfig.config.clientId;
                    req.Headers["clientSecret"] = ServerConfig.config.client_secret_id;
                }
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    CResult<T> result = JsonConvert.DeserializeObject<CResult<T>>(reader.ReadToEnd());
                    // The header is built for the final address after any redirects, so it carries
                    // the sent cookies and the new ones that match that address.
                    result.cookie = cookies.GetCookieHeader(resp.ResponseUri);
                    return result;
                }
            }
            catch (Exception e)
            {
                // Connection errors, non-2xx statuses (GetResponse throws on them) and unparsable
                // or empty replies all end here, and only the exception message is kept.
                return new CResult<T> { success = false, errorMsg = e.Message };
            }
        }
    }
}
