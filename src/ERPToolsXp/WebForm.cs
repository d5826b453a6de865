using CCWin;
using CefSharp.WinForms;
using ERPToolsXp.BrowserEvent;
using System;
using System.Windows.Forms;

namespace ERPToolsXp
{
    public partial class WebForm : Skin_Color
    {
        /// <summary>
        /// 加载浏览器
        /// </summary>
        public ChromiumWebBrowser brower;

        public WebForm()
        {
            InitializeComponent();
        }

        private void WebForm_Load(object sender, EventArgs e)
        {
            brower = new ChromiumWebBrowser(ServerConfig.config.erpToolsHost) { Dock = DockStyle.Fill };
            brower.MenuHandler = new MenuHandler();
            brower.KeyboardHandler = new CEFKeyBoardHander();
            this.panel1.Controls.Add(brower);
        }
    }
}
