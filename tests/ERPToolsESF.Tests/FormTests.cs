using CefSharp.WinForms;
using ERPToolsXp.ErpForm;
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
                Assert.Equal("http://127.0.0.1:1/?token=a", form.brower.Address);
                Assert.Contains("'cp-session-records-box')[0].style.height = '" + (form.Height - 400) + "px'", form.brower.Scripts.Single());

                form.reloadUrl("http://127.0.0.1:1/?token=b");
                ChromiumWebBrowser shown = form.Controls[0].Controls.Cast<ChromiumWebBrowser>().Single();
                Assert.Equal("http://127.0.0.1:1/?token=b", shown.Address);
                Assert.Same(form.brower, shown);
            }
        }
    }
}
