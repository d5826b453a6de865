/*
 * Main window. On load it embeds a Chromium browser showing the tools host, with no context menu
 * and F5 reloading, and starts a background update check. The top strip drives sign-in: sendCode,
 * then authorizeForErp, then authorizeSession with the first reply's cookie, then getCustomerInfo
 * with the session's cookie. Only after all of these succeed does it keep the cookie and set the
 * shared ServerConfig.isLogin flag. The message button needs that flag. It gets a token with the
 * kept cookie and opens a single IMForm or reloads the one already open.
 */
using CCWin;
using CefSharp.WinForms;
using ErpUpdate;
using ERPToolsXp.BrowserEvent;
using ERPToolsXp.Entity;
using ERPToolsXp.ErpForm;
using ERPToolsXp.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ERPToolsXp
{
    public partial class WebForm : Skin_Color
    {
        /// <summary>
        /// 加载浏览器
        /// </summary>
        public ChromiumWebBrowser browser;

        /// <summary>
        /// 登录后的 cookie
        /// </summary>
        private String cookie;

        /// <summary>
        /// One message window is kept; it is rebuilt only when none exists yet or the user has
        /// closed it, which disposes it.
        /// </summary>
        private IMForm imForm;

        public WebForm()
        {
            InitializeComponent();
        }

        private void WebForm_Load(object sender, EventArgs e)
        {
            browser = new ChromiumWebBrowser(ServerConfig.config.erpToolsHost) { Dock = DockStyle.Fill };
            browser.MenuHandler = new MenuHandler();
            browser.KeyboardHandler = new CEFKeyBoardHander();
            this.panel1.Controls.Add(browser);

            // The check runs off the UI thread so a slow or unreachable update host does not
            // freeze the window; as a background thread it does not keep the process alive.
            new Thread(checkUpdate) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 检查更新，有新版本时弹出下载
        /// </summary>
        private void checkUpdate()
        {
            try
            {
                String json = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(ServerConfig.config.updateHost);
                Dictionary<string, String> update = JsonConvert.DeserializeObject<Dictionary<string, String>>(json);
                // Any difference counts, not just a newer version: "2.0.9" against "2.1.0" also
                // prompts. A reply without "version" throws and is logged below.
                if (update["version"] != ServerConfig.config.VERSION)
                {
                    // Invoke moves the dialog onto the UI thread, since this method runs on the
                    // worker thread; ShowDialog(this) makes it modal over the main window.
                    this.Invoke(new CONSTANTDEFINE.SetUISomeInfo(() => new UpdateForm { update = update }.ShowDialog(this)));
                }
            }
            catch (Exception ex)
            {
                CommonUtils.Writelog("检查更新失败：" + ex);
            }
        }

        private void buttonSendCode_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected here; any other text, spaces included, is left for the
            // server to judge.
            if (textBoxMobile.Text == "")
            {
                MessageBox.Show("请输入手机号");
                return;
            }
            CResult<Object> result = ApiConfig<Object>.sendCode(new Dictionary<string, Object> { { "mobile", textBoxMobile.Text } });
            if (!result.success)
            {
                MessageBox.Show(result.errorMsg);
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            CResult<Object> result = ApiConfig<Object>.authorizeForErp(new Dictionary<string, Object> { { "mobile", textBoxMobile.Text }, { "code", textBoxCode.Text } });
            if (result.success)
            {
                // The second step gets the cookie from the first; result is overwritten, so a
                // failure in either step is reported by the check below.
                result = ApiConfig<Object>.authorizeSession(new Dictionary<string, Object>(), result.cookie);
            }
            if (!result.success)
            {
                MessageBox.Show(result.errorMsg);
                return;
            }
            CResult<Dictionary<string, Object>> customer = ApiConfig<Dictionary<string, Object>>.getCustomerInfo(result.cookie);
            if (!customer.success)
            {
                MessageBox.Show(customer.errorMsg);
                return;
            }
            // Reaching here means all three calls succeeded; a failed later attempt leaves an
            // earlier cookie and login flag untouched.
            cookie = result.cookie;
            ServerConfig.isLogin = true;
            // With the test server this gives e.g. "ERP工具 - 客户13800000002".
            this.Text = "ERP工具 - " + customer.data["name"];
        }

        private void buttonIM_Click(object sender, EventArgs e)
        {
            if (!ServerConfig.isLogin)
            {
                MessageBox.Show("请先登录");
                return;
            }
            // A new token is requested on every click, so reopening or reloading always uses a
            // fresh one.
            CResult<String> token = ApiConfig<String>.getToken(cookie);
            if (!token.success)
            {
                MessageBox.Show(token.errorMsg);
                return;
            }
            String url = ServerConfig.config.imHost + "/?token=" + token.data;
            if (imForm == null || imForm.IsDisposed)
            {
                imForm = new IMForm { url = url };
                imForm.Show();
            }
            else
            {
                // An open window keeps its place and only switches to the new address.
                imForm.reloadUrl(url);
            }
        }
    }
}
