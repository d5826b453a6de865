/*
 * Empties the context menu's item list before it is shown, so a right-click has no entries to
 * show.
 */
using CefSharp;
using System.Collections.Generic;

namespace ERPToolsXp.BrowserEvent
{
    /// <summary>
    /// 页面不弹出右键菜单
    /// </summary>
    public class MenuHandler : IContextMenuHandler
    {
        public void OnBeforeContextMenu(IWebBrowser browser, IList<string> model)
        {
            model.Clear();
        }
    }
}
