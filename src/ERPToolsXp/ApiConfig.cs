/*
 * Builds the HTTP calls the client makes to its back-end services. Each static method joins a host
 * from the shared ServerConfig.config with a fixed path. It wraps that with the caller's
 * parameters in a CRequest, hands it to ApiHelper<T>.Get or Post, and returns the resulting
 * CResult<T> unchanged. ServerConfig.init must have run first; before that every host is an empty
 * string and the URLs come out relative. T is the type the caller expects in the response's data
 * field.
 */
using ERPToolsXp.Entity;
using ERPToolsXp.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace ERPToolsXp
{
     class ApiConfig<T>
    {
        public static CResult<T> authorizeForErp(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            // Form-encoded POST: param is sent as the body, while the response type, scope, client
            // id and a redirect back to the league host's oauth path travel in the query string.
            url.Append(ServerConfig.config.polarisHost + "/authorizeForErp?response_type=code&scope=web&redirect_uri="+ServerConfig.config.leagueHost+"/league/oauth&client_id="+ServerConfig.config.clientId);

            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/x-www-form-urlencoded", data = param, formFormat = true });
        }

        public static CResult<T> authorizeSession(Dictionary<string, Object> param, String cookie)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.polarisHost + "/authorize?response_type=code&scope=web&redirect_uri=" + ServerConfig.config.leagueHost + "/league/oauth&client_id=" + ServerConfig.config.clientId);

            // Same authorize query as authorizeForErp, but sent as a GET carrying the caller's
            // cookie, with automatic redirects allowed and jsonFormat switched off.
            return ApiHelper<T>.Get(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = false, cookie= cookie,allowAutoRedirect=true});
        }
        /**
        * 发送验证码
        * @param params
        * @param t
        * @param <T>
        * @return
        */
        public static CResult<T> sendCode(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            // The indexer throws KeyNotFoundException when param has no mobile entry. The number
            // goes only into the query string, and an empty dictionary is sent as data.
            url.Append(ServerConfig.config.polarisHost + "/rs/sendCode?mobile=" + param["mobile"]);
            return ApiHelper<T>.Get(new CRequest { url = url.ToString(), contentType = "application/json", data = new Dictionary<string, object>(), formFormat = true });
        }

        /**
       * 获取客户基本信息
       * @param params
       * @param t
       * @param <T>
       * @return
       */

        public static CResult<T> getCustomerInfo(String cookie)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.leagueHost + "/league/getCustomerInfo");

            // No data is set, so the request carries only the URL and the session cookie;
            // jsonFormat is already true by default in CRequest.
            return ApiHelper<T>.Get(new CRequest { url = url.ToString(), contentType = "application/json", jsonFormat = true, cookie = cookie });
        }


        /**
         * 获取IM Token
         * @param params
         * @param t
         * @param <T>
         * @return
         */

        public static CResult<T> getToken(String cookie)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.leagueHost + "/demand/get_im_token");

            // Same shape as getCustomerInfo, aimed at the demand path on the league host.
            return ApiHelper<T>.Get(new CRequest { url = url.ToString(), contentType = "application/json", jsonFormat = true,cookie= cookie});
        }

        /**
         * 同款erp系统列表
         * @param params
         * @param t
         * @param <T>
         * @return
         */
        public static CResult<T> getErpList(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/list");

            // All pontus calls are JSON POSTs of param with secret set to 1; the league and
            // polaris requests in this class leave secret at its default of 0.
            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> goodsLocalSync(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/goods/local/sync");

            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }
        public static CResult<T> getScript(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/getScript");

            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> authorizeGetStep(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/authorize/getStep");

            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> saveAuthorize(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/authorize/authorize");
            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> saveSchema(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/schema/save");
            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> authorizeUpdateStatus(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/authorize/update/status");
            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }

        public static CResult<T> saveSynchCycle(Dictionary<string, Object> param)
        {
            StringBuilder url = new StringBuilder();
            // As in the other pontus calls, param is forwarded as it is; its keys are not checked
            // here.
            url.Append(ServerConfig.config.pontusHost + "/pontus/erp/account/saveSynchCycle");
            return ApiHelper<T>.Post(new CRequest { url = url.ToString(), contentType = "application/json", data = param, jsonFormat = true, secret = 1 });
        }
    }
}
