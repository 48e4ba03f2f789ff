/*
 * Opens FrmMain1 directly, with no download, and checks that it starts on the summary panel with
 * the tim_UsbComm timer already enabled and no message box raised.
 */
using System.Windows.Forms;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_window_opens_on_the_summary_with_the_usb_timer_running()
        {
            Child.Run(() =>
            {
                var main = Ui.Get(() => { var f = new FrmMain1(); f.Show(); return f; });
                Assert.True(Ui.Get(() => Ui.F<Panel>(main, "pnl_Parameter").Visible));
                Assert.True(Ui.Get(() => Ui.F<Timer>(main, "tim_UsbComm").Enabled));
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
