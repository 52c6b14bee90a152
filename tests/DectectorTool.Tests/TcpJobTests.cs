/*
 * Drives the main form end to end against a local Gateway object listening on TCP, and checks the
 * frames the gateway records, the log lines, the message boxes and the text boxes the form shows
 * back. Most tests start with Connect and dispose both objects through using blocks. Request
 * frames are matched as hex text: fixed leading bytes 55 CA 08, bus ID 07, then 03 for a read or
 * 06 for a write, the register, a two-byte value and the trailing A5 B6.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DectectorTool.Tests
{
    /// <summary>The jobs that talk to detectors, through the gateway stand-in over TCP.</summary>
    public class TcpJobTests
    {
        /// <summary>
        /// Points the form at the gateway's port with bus ID 7, which is why every expected frame
        /// below carries 07. It waits for the connected log line, so callers never click before the
        /// socket is up.
        /// </summary>
        private static App Connect(Gateway gateway)
        {
            App app = new App();
            app.Set("txbIPPort", gateway.Port.ToString());
            app.Set("tbBusID", "7");
            app.Click("btnNetworkConnect");
            app.WaitLog("连接TCP服务端成功");
            return app;
        }

        [Fact]
        public void Tcp_link_connects_reads_the_gateway_sn_and_disconnects()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                app.WaitLog("网关的SN号为:NV45500001");
                // Polled with App.Wait rather than checked once, so the test does not depend on
                // when the button flips relative to the log line.
                Assert.True(App.Wait(() => app.Enabled("btnNetworkDisconnect")));
                Assert.False(app.Enabled("btnNetworkConnect"));
                Assert.False(app.ChangedOffThread);
                // Switching the communication type while the network link is open is refused with
                // a message instead of being applied.
                Assert.Equal("请先关闭网口", app.Message(() => app.Set("cmbCommunicationType", "串口")));

                app.Click("btnNetworkDisconnect");

                Assert.True(app.Enabled("btnNetworkConnect"));
                Assert.False(app.Enabled("btnNetworkDisconnect"));
            }
        }

        [Fact]
        public void A_link_that_the_gateway_closes_is_logged_and_can_be_made_again()
        {
            // Not in a using block, because the test disposes the gateway mid-test to make it
            // close the link from its side.
            Gateway gateway = new Gateway();
            using (App app = Connect(gateway))
            {
                app.WaitLog("网关的SN号为");
                gateway.Dispose();

                app.WaitLog("网关模块已断开");
                Assert.True(app.Enabled("btnNetworkConnect"));
                Assert.False(app.Enabled("btnNetworkDisconnect"));
                Assert.False(app.ChangedOffThread);
            }
        }

        [Fact]
        public void Reading_parameters_fills_the_six_boxes()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                app.Click("btnGetStatus");

                // WaitFor runs through the registers in this order, and each one is read with a
                // zero value field.
                foreach (string reg in new[] { "67", "14", "16", "6B", "68", "70" })
                    gateway.WaitFor("recv 55 CA 08 07 03 00 " + reg + " 00 00 A5 B6");
                app.WaitLog("灵敏度为 4");
                Assert.Equal("30 秒", app.Text("tbReadDelay"));
                Assert.Equal("120 lux", app.Text("tbReadLux"));
                Assert.Equal("25 ℃", app.Text("tbReadTemperature"));
                Assert.Equal("启用", app.Text("tbReadEnableLux"));
                Assert.Equal("300 Lux", app.Text("tbReadMaxLux"));
                Assert.Equal("4", app.Text("tbReadSensitive"));
            }
        }

        /// <summary>
        /// The frame column is the register then a big-endian two-byte value: delay 600 = 0x0258
        /// gives 67 02 58, max lux 1500 = 0x05DC gives 68 05 DC, and bus ID 9 gives 01 00 09. A
        /// null box means there is no read-back box to compare.
        /// </summary>
        [Theory]
        [InlineData("tbBusID2", "9", "btnSetBusID", "01 00 09", "探测器ID已被设置为 9", null, null)]
        [InlineData("cbSensitive", "6", "btnSetSensitive", "70 00 06", "灵敏度为 6", "tbReadSensitive", "6")]
        [InlineData("tbDelay", "600", "btnSetDelay", "67 02 58", "延时为 600 秒", "tbReadDelay", "600 秒")]
        [InlineData("cbEnableLux", "禁用", "btnSetLux", "6B 00 02", "光感被设置为 禁用", "tbReadEnableLux", "禁用")]
        [InlineData("tbMaxLux", "1500", "btnSetMaxLux", "68 05 DC", "照度阈值为 1500 Lux", "tbReadMaxLux", "1500 Lux")]
        public void A_write_goes_out_and_its_reply_is_shown(string input, string value, string button, string frame, string logged, string box, string shown)
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                // The write targets the detector named in tbBusID1, so 7 keeps the frame's ID byte
                // at 07.
                app.Set("tbBusID1", "7");
                app.Set(input, value);

                app.Click(button);

                gateway.WaitFor("recv 55 CA 08 07 06 00 " + frame + " A5 B6");
                app.WaitLog(logged);
                if (box != null)
                    Assert.Equal(shown, app.Text(box));
            }
        }

        [Fact]
        public void Factory_reset_brings_back_the_defaults()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                app.Set("tbDelay", "600");
                app.Click("btnSetDelay");
                app.WaitLog("延时为 600 秒");

                app.Click("btnReset");

                // Reset is a write to register AA with the value A5 5A.
                gateway.WaitFor("recv 55 CA 08 07 06 00 AA A5 5A A5 B6");
                app.WaitLog("（ID=7） 已被恢复出厂设置");
                // Reading back after the reset must show the 30 second delay again, not the 600
                // written just before.
                app.Click("btnGetStatus");
                app.WaitLog("延时为 30 秒");
                app.WaitLog("灵敏度为 4");
            }
        }

        [Fact]
        public void Unasked_reports_are_logged_in_their_own_words()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                // Reports are the detector ID, an event code and a value. Code 16 carries
                // hundredths of a degree, so 2150 is shown as 21.5 ℃, and the temperature box is
                // updated too.
                gateway.Report("7 11 1");
                app.WaitLog("探测器ID:7, 场景事件: 开灯");
                gateway.Report("7 12 0");
                app.WaitLog("探测器ID:7, PIR事件: 无人");
                gateway.Report("7 13 2");
                app.WaitLog("探测器ID:7, 动作幅度事件: 静止");
                gateway.Report("7 14 345");
                app.WaitLog("探测器ID:7, 照度:345 lux");
                gateway.Report("7 16 2150");
                app.WaitLog("探测器ID:7, 温度:21.5 ℃");
                Assert.Equal("21.5 ℃", app.Text("tbReadTemperature"));
            }
        }

        [Fact]
        public void Heartbeat_reads_the_temperature_and_logs_a_link_that_is_down()
        {
            using (Gateway gateway = new Gateway())
            using (App app = new App())
            {
                // The heartbeat timer is private, so it is reached by reflection. The interval is
                // set through app.Ui, on the form's thread, so that a beat falls inside the wait.
                Timer heartbeat = (Timer)typeof(MainForm).GetField("CheckStatusTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);
                app.Ui(() => heartbeat.Interval = 1000);
                app.Set("tbBusID", "7");
                // Nothing listens on port 1, so the connect fails, the connect button stays
                // enabled and the next heartbeat logs the link as down.
                app.Set("txbIPPort", "1");
                Assert.Equal("连接TCP服务端失败", app.Message(() => app.Click("btnNetworkConnect")));
                app.WaitLog("发送心跳失败，网关模块未连接或者已断开！");
                Assert.True(app.Enabled("btnNetworkConnect"));

                app.Set("txbIPPort", gateway.Port.ToString());
                app.Click("btnNetworkConnect");

                app.WaitLog("发送:心跳数据包");
                // The heartbeat is the same temperature read, register 16, that appears in the
                // read-all test.
                gateway.WaitFor("recv 55 CA 08 07 03 00 16 00 00 A5 B6");
                app.WaitLog("温度:25 ℃");
            }
        }

        [Fact]
        public void Debug_mode_dumps_what_is_sent_and_received()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                app.Set("tbDelay", "600");
                app.Menu("设置", "调试模式", "打开");
                app.WaitLog("调试模式已打开");
                app.Click("btnSetDelay");
                app.WaitLog("发送:55 CA 08 07 06 00 67 02 58 A5 B6");
                // The reply echoes the request with 55 AC in place of 55 CA.
                app.WaitLog("收到:55 AC 08 07 06 00 67 02 58 A5 B6");
                Assert.False(app.ChangedOffThread);

                app.Menu("设置", "调试模式", "关闭");
                app.WaitLog("调试模式已关闭");
                // Clearing the log first means DoesNotContain only checks output written after
                // debug mode was closed.
                app.Click("btnClearData");
                app.Click("btnSetDelay");
                app.WaitLog("延时为 600 秒");
                Assert.DoesNotContain("55 CA", app.Log);
            }
        }

        [Fact]
        public void Empty_or_out_of_range_entries_are_refused_and_nothing_is_sent()
        {
            using (Gateway gateway = new Gateway())
            using (App app = Connect(gateway))
            {
                app.Set("tbBusID", "");
                Assert.Equal("请输入探测器原ID", app.Message(() => app.Click("btnGetStatus")));
                app.Set("tbBusID", "256");
                Assert.Equal("探测器ID必须是0到255之间的数字", app.Message(() => app.Click("btnGetStatus")));
                app.Set("tbBusID", "7");
                app.Set("tbDelay", "4");
                Assert.Equal("延时必须是5到3600之间的数字", app.Message(() => app.Click("btnSetDelay")));
                app.Set("tbMaxLux", "2001");
                Assert.Equal("必须是1到2000之间的数字", app.Message(() => app.Click("btnSetMaxLux")));
                // None of the four refused clicks reached the gateway.
                Assert.False(gateway.Saw("recv"));
            }
        }

        [Fact]
        public void An_empty_ip_or_a_bad_port_is_refused()
        {
            // No gateway is needed, since each entry is refused before any connect attempt.
            using (App app = new App())
            {
                app.Set("txbIPPort", "port");
                Assert.Equal("端口必须是0到65535之间的数字", app.Message(() => app.Click("btnNetworkConnect")));
                app.Set("txbIPPort", "65536");
                Assert.Equal("端口必须是0到65535之间的数字", app.Message(() => app.Click("btnNetworkConnect")));
                app.Set("txbIPPort", "");
                Assert.Equal("请填写端口", app.Message(() => app.Click("btnNetworkConnect")));
                // With both fields empty the IP message wins, so the IP is checked before the
                // port.
                app.Set("txbIP", "");
                Assert.Equal("请填写IP地址", app.Message(() => app.Click("btnNetworkConnect")));
                Assert.True(app.Enabled("btnNetworkConnect"));
            }
        }
    }
}
