/*
 * Holds the service hosts, client credentials and tuning values shared by the client; a single
 * instance lives in ServerConfig.config. The host fields start empty and are filled by
 * ServerConfig.init, so reading them earlier yields empty strings.
 */
using ERPToolsXp.Utils;
using System;

namespace ERPToolsXp
{
    class Config
    {
        /** 升级检查的URL */
        public String updateHost = "";

        /** erp插件的host */
        public String erpToolsHost = "";


        public String polarisHost = "";

        /** web的host */
        public String leagueHost = "";

        /** 珀尔修斯后台地址 */
        public String pontusHost = "";

        /** 云修的host */
        public String soldariaHost = "";

        public String socketHost = "";

        /** im聊天的host */
        public String imHost = "";

        /** 授权的clientId */
        public String clientId = "";

        /** 加解锁 的Key*/
        public String client_secret_id = "";
        

        // 导出分类 表头 code码

        public String ossDomain = "https://oss.vendor.example";

        /**
        * 表头
         */
        public int EXCEL_MODE_ERP_CODE = 400001;
        public int SYNC_GOODS_MAX_RECORD = 100;

        /// <summary>
        /// Written as 15 * 1000, which evaluates to 15000.
        /// </summary>
        public int WEBSOKET_HEART_ROLL = 15 * 1000;

        public String ENV = "";

        public String VERSION = "2.1.0";

        public bool isXP = true;

    }
}
