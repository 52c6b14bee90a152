using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace DectectorTool.Tests
{
    /// <summary>The jobs that need no device: start, the link's choice, serial settings, log, about.</summary>
    public class MainFormTests
    {
        [Fact]
        public void Start_opens_the_window_on_the_tcp_link()
        {
            using (App app = new App())
            {
                Assert.NotNull(app.Ui(() => app.Form.Icon));
                Assert.Equal("TCP客户端", app.Text("cmbCommunicationType"));
                Assert.Equal("NV4550BX", app.Text("cmbPanelType"));
                Assert.True(app.Enabled("btnNetworkConnect"));
                Assert.False(app.Enabled("btnNetworkDisconnect"));
                Assert.False(app.Enabled("btnOpenSerial"));
                Assert.False(app.Enabled("btnCloseSerial"));
            }
        }

        [Fact]
        public void Choosing_the_serial_link_enables_its_buttons()
        {
            using (App app = new App())
            {
                app.Set("cmbCommunicationType", "串口");

                Assert.True(app.Enabled("btnOpenSerial"));
                Assert.False(app.Enabled("btnNetworkConnect"));
                Assert.False(app.Enabled("txbIP"));
            }
        }

        [Fact]
        public void Serial_settings_reach_the_port_and_an_empty_port_name_is_refused()
        {
            using (App app = new App())
            {
                Form dialog = app.Open(() => app.Menu("设置", "串口"));
                app.Set("cmbPortName", "", dialog);
                Assert.Equal("请选择串口号", app.Message(() => app.Click("btnOK", dialog)));
                Assert.True(app.Ui(() => dialog.Visible));

                app.Set("cmbPortName", "/dev/ttyUSB7", dialog);
                app.Set("cmbBaudRate", "19200", dialog);
                app.Set("cmbDataBits", "7", dialog);
                app.Set("cmbStopBits", "2", dialog);
                app.Click("btnOK", dialog);

                app.Finished(dialog);
                Assert.Equal(new[] { "/dev/ttyUSB7", "19200", "7", "2" },
                    new[] { MainForm.strPortName, MainForm.strBaudRate, MainForm.strDataBits, MainForm.strStopBits });
                SerialPort port = app.Ui(() => app.Port);
                Assert.Equal("/dev/ttyUSB7", port.PortName);
                Assert.Equal(19200, port.BaudRate);
                Assert.Equal(7, port.DataBits);
                Assert.Equal(StopBits.Two, port.StopBits);
            }
        }

        [Fact]
        public void Clear_empties_the_log()
        {
            using (App app = new App())
            {
                app.Menu("设置", "调试模式", "打开");
                Assert.NotEqual("", app.Log);

                app.Click("btnClearData");

                Assert.Equal("", app.Log);
            }
        }

        [Fact]
        public void About_names_the_tool_and_closes()
        {
            using (App app = new App())
            {
                Form about = app.Open(() => app.Menu("关于"));
                Assert.Equal("关于", app.Ui(() => about.Text));
                Assert.Equal("Contoso探测器配置工具", app.Text("lblName", about));
                Assert.Equal("版本 1.0.0.0", app.Text("lblVersion", about));

                app.Click("btnOK", about);

                app.Finished(about);
                Assert.False(app.Ui(() => about.Visible));
            }
        }
    }
}
