/*
 * Starts the app over three stored files and checks the main page's title, toolbar, and each row's
 * text, retry flag and status colour.
 */
using Host;
using Micro.Tau.Helpers;
using Micro.Tau.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Micro.Tau.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void TheMainPageShowsTheStoredFilesByTheirStatus()
        {
            // The expected rows map Status 1 to Done, 5 to Convert failed and 4 to Converting...;
            // a row shows OutputFileName when set, else FileName, without .pdf.
            Settings.FileList = "[{\"Id\":\"1\",\"FileName\":\"report.pdf\",\"OutputFileName\":\"report_locked.pdf\",\"Status\":1}," +
                "{\"Id\":\"2\",\"FileName\":\"scan.pdf\",\"Status\":5},{\"Id\":\"3\",\"FileName\":\"draft.pdf\",\"Status\":4}]";

            Start();

            WaitUntilLoaded();
            Assert.Equal("PDF Password", Screen.Top.Title);
            Assert.Equal(new[] { "Add", "Passwords", "Store" }, Screen.Top.ToolbarItems.Select(p => p.Text));
            Assert.Equal(new[] { "report_locked | Done", "scan | Convert failed", "draft | Converting..." }, Screen.Rows());
            var items = ((MainViewModel)Screen.Top.BindingContext).Items;
            // Retry is enabled only for the failed file.
            Assert.Equal(new[] { false, true, false }, items.Select(p => p.RetryEnabled));
            Assert.Equal(new[] { ColorEx.Primary, Color.Red, Color.Gray }, items.Select(p => p.StatusColor));
        }
    }
}
