// Stand-in for CefSharp.WinForms: Chromium can't run here, so ChromiumWebBrowser is a plain
// Control that shows its address and the scripts run on it. It raises LoadingStateChanged and
// FrameLoadEnd once it is created and again on Reload, and hands right-clicks and key presses
// to its MenuHandler and KeyboardHandler.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp
{
    public interface IWebBrowser
    {
        string Address { get; }
        void Reload();
    }

    public interface IContextMenuHandler
    {
        // model holds the items of the menu about to open; what is left in it is shown
        void OnBeforeContextMenu(IWebBrowser browser, IList<string> model);
    }

    public interface IKeyboardHandler
    {
        // true when the key was handled
        bool OnKeyEvent(IWebBrowser browser, Keys key);
    }

    public class LoadingStateChangedEventArgs : EventArgs { }

    public class FrameLoadEndEventArgs : EventArgs { }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private bool loaded;

        public ChromiumWebBrowser(string address)
        {
            Address = address;
            BackColor = Color.White;
            ResizeRedraw = true;
        }

        public string Address { get; private set; }
        public List<string> Scripts { get; } = new List<string>();
        public IContextMenuHandler MenuHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void ExecuteScriptAsync(string script)
        {
            Scripts.Add(script);
            Invalidate();
        }

        public void Reload()
        {
            Scripts.Clear();
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs());
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs());
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!loaded)
            {
                loaded = true;
                Reload();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right) return;
            List<string> model = new List<string> { "Reload" };
            MenuHandler?.OnBeforeContextMenu(this, model);
            if (model.Count == 0) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (string item in model) menu.Items.Add(item, null, (s, a) => Reload());
            menu.Show(this, e.Location);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyboardHandler != null) e.Handled = KeyboardHandler.OnKeyEvent(this, e.KeyCode);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Address + "\n" + String.Join("\n", Scripts), Font, Brushes.Black, ClientRectangle);
        }
    }
}
