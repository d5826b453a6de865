/*
 * Reloads the page when F5 is pressed and reports the key as handled; any other key returns false,
 * leaving it unhandled.
 */
using CefSharp;
using System.Windows.Forms;

namespace ERPToolsXp.BrowserEvent
{
    /// <summary>
    /// F5 刷新页面
    /// </summary>
    public class CEFKeyBoardHander : IKeyboardHandler
    {
        public bool OnKeyEvent(IWebBrowser browser, Keys key)
        {
            if (key != Keys.F5) return false;
            browser.Reload();
            return true;
        }
    }
}
