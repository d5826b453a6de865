/*
 * Shows a page in an embedded Chromium browser inside a skinned window. The url property must be
 * set before the form loads. Load then builds the browser into panel1, and after each frame
 * finishes loading, the page's session list is sized to the window height. reloadUrl swaps in a
 * fresh browser.
 */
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
        public ChromiumWebBrowser browser;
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
            // With no url, the panel is left empty and no browser is created.
            if (url != null)
            {

                browser = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill };
                browser.MenuHandler = new MenuHandler();
                browser.LoadingStateChanged += OnBrowserLoadingStateChanged;
                browser.FrameLoadEnd += new EventHandler<CefSharp.FrameLoadEndEventArgs>(FrameEndFunc);
                browser.KeyboardHandler = new CEFKeyBoardHander();
                browser.CreateControl();

                this.panel1.Controls.Add(browser);
            }
        }

        private void FrameEndFunc(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            // Leaves 400 pixels for the rest of the page; a form 1000 pixels tall gives a 600px
            // list.
            int listHeight = this.Height - 230 - 170;
            String script = "document.getElementsByClassName('cp-session-records-box')[0].style.height = '" + listHeight + "px'";
            browser.ExecuteScriptAsync(script);
        }

        private void OnBrowserLoadingStateChanged(object sender, CefSharp.LoadingStateChangedEventArgs args)
        {
        }

        public void reloadUrl(String url)
        {
            this.url = url;
            // The old browser is removed and disposed before loadIMToken builds its replacement.
            // The null check covers a form whose first load had no url.
            panel1.Controls.Clear();
            browser?.Dispose();
            // 加载 
            loadIMToken();

        }
    }
}
