using CCWin;
using CefSharp.WinForms;
using ERPToolsXp.BrowserEvent;
using System;
using System.Windows.Forms;

namespace ERPToolsXp.ErpForm
{
    public partial class IMForm : Skin_Color
    {
        public string url { set; get; }
        /// <summary>
        /// 加载浏览器
        /// </summary>
        public ChromiumWebBrowser brower;
        public IMForm()
        {
            InitializeComponent();
        }

        private void IMForm_Load(object sender, EventArgs e)
        {
            
            loadIMToken();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void loadIMToken()
        {
            if (url != null)
            {

                brower = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill };
                brower.MenuHandler = new MenuHandler();
                brower.LoadingStateChanged += OnBrowserLoadingStateChanged;
                brower.FrameLoadEnd += new EventHandler<CefSharp.FrameLoadEndEventArgs>(FrameEndFunc);
                brower.KeyboardHandler = new CEFKeyBoardHander();
                brower.CreateControl();

                this.panel1.Controls.Add(brower);
            }
        }

        private void FrameEndFunc(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            int listHeight = this.Height - 230 - 170;
            String script = "document.getElementsByClassName('cp-session-records-box')[0].style.height = '" + listHeight + "px'";
            brower.ExecuteScriptAsync(script);
        }

        private void OnBrowserLoadingStateChanged(object sender, CefSharp.LoadingStateChangedEventArgs args)
        {
        }

        public void reloadUrl(String url)
        {
            this.url = url;
            panel1.Controls.Clear();
            brower?.Dispose();
            // 加载 
            loadIMToken();

        }
    }
}
