/*
 * Fills the process-wide Config instance with the production service hosts and client credentials.
 * init runs at startup before any ApiConfig call; calling it again rewrites the same values.
 */
using ERPToolsXp.Entity;
using ERPToolsXp.Utils;

namespace ERPToolsXp
{
    class ServerConfig
    {
        private const string env = "pro";
        public static Config config = new Config();

        public static bool isLogin = false;

        public static bool isLogout = false;

        public static void init()
        {
            config.updateHost = "http://assets.vendor.example/erp_xp_app/update.json";
            /** erp插件 host */
            config.erpToolsHost = "https://b.vendor.example";

            

            /** 珀尔塞斯服务 host */
            config.polarisHost = "https://polaris.vendor.example";

            /** web的host */
            config.leagueHost = "https://b.vendor.example";

            config.pontusHost = "https://gj.vendor.example";

            config.soldariaHost = "https://www.vendor.example";

            config.socketHost = "wss://gj.vendor.example";

            /** im聊天的host */
            config.imHost = "https://im.vendor.example";

            /** 授权的clientId */
            config.clientId = "YOUR_CLIENT_ID";

            /** 加解锁 的Key*/
            config.client_secret_id = "YOUR_CLIENT_SECRET";

            /** 设置 ERPTOOLS_HOST 时所有服务都指向它 */
            string host = System.Environment.GetEnvironmentVariable("ERPTOOLS_HOST");
            // When ERPTOOLS_HOST is set to a value H, updateHost becomes H +
            // "/erp_xp_app/update.json" and the erp tools, polaris, league, pontus and IM hosts
            // all become H. soldariaHost and socketHost keep the values set above.
            if (!string.IsNullOrEmpty(host))
            {
                config.updateHost = host + "/erp_xp_app/update.json";
                config.erpToolsHost = config.polarisHost = config.leagueHost = config.pontusHost = config.imHost = host;
            }

            // env is the compile-time constant "pro", so ENV is the same whatever the environment
            // holds.
            config.ENV = env;
        }
    }
}
