/*
 * UI tests that drive IMForm and WebForm directly. The first checks IMForm's initial address, its
 * height script, the F5 and menu handlers, and that reloadUrl swaps in a new browser. The second
 * clicks through WebForm's sign-in against the in-process server and opens the message window
 * twice. Parallel runs are disabled for the assembly because the tests share one server,
 * ServerConfig and Application.OpenForms.
 */
using CefSharp.WinForms;
using ERPToolsXp;
using ERPToolsXp.ErpForm;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ERPToolsESF.Tests
{
    public class FormTests
    {
        [Fact]
        public void IMFormLoadsItsUrlAndReloadsAnother()
        {
            using (IMForm form = new IMForm { url = "http://127.0.0.1:1/?token=a" })
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("http://127.0.0.1:1/?token=a", form.browser.Address);
                // The injected script sets the records box height to the form's height minus 400.
                Assert.Contains("'cp-session-records-box')[0].style.height = '" + (form.Height - 400) + "px'", form.browser.Scripts.Single());

                form.WindowState = FormWindowState.Normal;
                form.Height = 900;
                Assert.True(form.browser.KeyboardHandler.OnKeyEvent(form.browser, Keys.F5));
                // After resizing to 900 the script holds 900 - 400 = 500px, and F5 is reported as
                // handled.
                Assert.Contains("'500px'", form.browser.Scripts.Single());
                List<string> menu = new List<string> { "Reload" };
                form.browser.MenuHandler.OnBeforeContextMenu(form.browser, menu);
                Assert.Empty(menu);

                ChromiumWebBrowser old = form.browser;
                form.reloadUrl("http://127.0.0.1:1/?token=b");
                // reloadUrl must dispose the old browser and leave exactly one browser, the new
                // one, in the form's first control, also held in form.browser.
                Assert.True(old.IsDisposed);
                ChromiumWebBrowser shown = form.Controls[0].Controls.Cast<ChromiumWebBrowser>().Single();
                Assert.Equal("http://127.0.0.1:1/?token=b", shown.Address);
                Assert.Same(form.browser, shown);
            }
        }

        [Fact]
        public void WebFormSignsInThenOpensAndReloadsMessages()
        {
            Stub.Init();
            using (WebForm form = new WebForm())
            {
                form.Show();
                // Controls[1] is panel2, the button strip, because the designer adds panel1 first;
                // the controls in it are found by Name.
                Control.ControlCollection strip = form.Controls[1].Controls;
                strip["textBoxMobile"].Text = "13800000002";
                ((Button)strip["buttonSendCode"]).PerformClick();
                // Sending the code stored it in VendorServer.Program.Codes, and the test copies it
                // into the code box.
                strip["textBoxCode"].Text = VendorServer.Program.Codes["13800000002"];
                ((Button)strip["buttonLogin"]).PerformClick();
                // The server names each customer 客户 plus the mobile, and WebForm puts that name
                // into its title.
                Assert.Equal("ERP工具 - 客户13800000002", form.Text);

                ((Button)strip["buttonIM"]).PerformClick();
                IMForm messages = Application.OpenForms.OfType<IMForm>().Single();
                Assert.Matches("^" + ServerConfig.config.imHost + @"/\?token=\w{32}$", messages.browser.Address);
                string first = messages.browser.Address;
                ((Button)strip["buttonIM"]).PerformClick();
                Assert.Same(messages, Application.OpenForms.OfType<IMForm>().Single());
                // A second click reuses the same IMForm but fetches a fresh token, so the address
                // changes.
                Assert.NotEqual(first, messages.browser.Address);
                messages.Close();
            }
        }
    }
}
