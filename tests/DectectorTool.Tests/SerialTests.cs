using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DectectorTool.Tests
{
    /// <summary>
    /// The serial link on a pty that socat joins to the gateway stand-in. Mono opens a pty only
    /// with stubs/ptyshim.so preloaded, and never raises DataReceived: the test raises it.
    /// </summary>
    public class SerialTests
    {
        private static void ChoosePort(App app, string name)
        {
            app.Set("cmbCommunicationType", "串口");
            Form dialog = app.Open(() => app.Menu("设置", "串口"));
            app.Set("cmbPortName", name, dialog);
            app.Click("btnOK", dialog);
            app.Finished(dialog);
        }

        [Fact]
        public void Serial_link_sends_on_the_port_and_parses_what_it_reads()
        {
            using (Gateway gateway = new Gateway())
            {
                string pty = Path.Combine(Path.GetTempPath(), "dectector-pty-" + gateway.Port);
                using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + pty + " tcp:127.0.0.1:" + gateway.Port))
                using (App app = new App())
                {
                    Assert.True(App.Wait(() => File.Exists(pty)));
                    ChoosePort(app, pty);
                    app.Click("btnOpenSerial");
                    Assert.True(app.Enabled("btnCloseSerial"));

                    app.Set("tbBusID", "7");
                    app.Set("tbDelay", "600");
                    app.Click("btnSetDelay");
                    gateway.WaitFor("recv 55 CA 08 07 06 00 67 02 58 A5 B6");
                    gateway.WaitFor("send 55 AC 08 07 06 00 67 02 58 A5 B6");
                    app.Form.sp_DataReceived(app.Port, null);

                    app.WaitLog("延时为 600 秒");
                    Assert.Equal("600 秒", app.Text("tbReadDelay"));
                    app.Click("btnCloseSerial");
                    Assert.False(app.Ui(() => app.Port.IsOpen));
                    Assert.True(app.Enabled("btnOpenSerial"));
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void Opening_a_missing_port_is_refused()
        {
            using (App app = new App())
            {
                ChoosePort(app, "/dev/ttyDectectorMissing");

                Assert.StartsWith("打开串口失败，检查串口设置！", app.Message(() => app.Click("btnOpenSerial")));
                Assert.True(app.Enabled("btnOpenSerial"));
            }
        }
    }
}
