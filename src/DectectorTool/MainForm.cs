/*
 * Configures and reads detectors by sending fixed 11-byte command frames over either a serial port
 * or a TCP client socket, with the detector's bus ID in byte 3 and any value in bytes 7-8.
 * Incoming bytes arrive on worker threads, from the serial DataReceived handler or the socket
 * receive callback, and are appended under a lock to the shared RAMBuffer. A 20 ms UI-thread timer
 * takes the same lock, cuts at most one recognised packet from the front of the buffer and passes
 * it to ExecuteData, which fills the log and the read-back text boxes. The serial port must be
 * opened or the socket connected before commands can be sent, and that open/connect step is also
 * what starts the parsing timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DectectorTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// When true, every frame sent or received is also written to the log as hex; only the two
        /// debug menu items change it.
        /// </summary>
        private bool debug; // 调试模式
        public static int baudRate = 0;
        public static int portName = 0;

        /// <summary>
        /// Read by the serial settings menu handler, which parses them into sp; each numeric one
        /// must hold an integer string or that handler throws.
        /// </summary>
        public static string strPortName = "";
        public static string strBaudRate = "";
        public static string strDataBits = "";
        public static string strStopBits = "";

        /// <summary>
        /// Overwritten on each connect attempt with the resolved IPv4 text, which is later passed
        /// to IPAddress.Parse.
        /// </summary>
        public static string strIP = "127.0.0.1";  //IP地址
        /// <summary>
        /// Set from the port text box only after it passes the 0-65535 check in
        /// btnNetworkConnect_Click.
        /// </summary>
        public static int IPPort = 10000;    //IP端口
        private bool bReadEVOStatus;

        /// <summary>
        /// Latest packet cut from RAMBuffer by ReadRAMBufferFirstDataPacket; TranslateData hands it
        /// straight to ExecuteData.
        /// </summary>
        private byte[] packet;
        /// <summary>
        /// Count of valid bytes at the front of RAMBuffer; positions from this index on are kept at
        /// zero by MoveRAMBuffer, which CheckRAMBuffer relies on.
        /// </summary>
        private int RAMBufferLength;
        private int requestConnectCounter;
        private bool bStart;
        /// <summary>
        /// Reassembly buffer shared by the receive threads and the UI timer, and also the lock
        /// object for both; anything beyond its 1024 bytes is dropped on append.
        /// </summary>
        private byte[] RAMBuffer = new byte[1024];
        private byte[] cmdPCToPanel = new byte[37];
        /// <summary>
        /// Created anew on every connect click and null before the first one, so each user checks
        /// for null before reading Connected.
        /// </summary>
        private Socket clientSocket;
        /// <summary>
        /// Fixed target of every BeginReceive; ReceivedComplete copies out of it before re-arming
        /// the next receive, which reuses it.
        /// </summary>
        private byte[] SocketBuffer = new byte[1024];
        public List<CheckBox> cbArray = new List<CheckBox>();

        public MainForm()
        {
            InitializeComponent();
        }
        #region 窗体初始化

        private void DectectorTool_Load(object sender, EventArgs e)
        {

            // Setting SelectedIndex to 1 below raises cmbCommunicationType_SelectedIndexChanged,
            // which enables the network controls, so the form starts in TCP client mode with only
            // Connect usable.
            btnNetworkDisconnect.Enabled = false;
            btnOpenSerial.Enabled = false;        //初始状态时串口打开和关闭按钮均失能
            btnCloseSerial.Enabled = false;

            cmbCommunicationType.SelectedIndex = 1;
            cmbPanelType.SelectedIndex = 0;

            if (sp.IsOpen)
            {
                string strRecieve1 = sp.ReadExisting(); //先清空缓存
                WriteLog("strRecieve1:" + strRecieve1);
            }

            sp.DataReceived += sp_DataReceived;
        }
        #endregion

        #region 串口
        /// <summary>
        /// 串口数据接收，存入缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // This handler runs on a thread-pool thread raised by SerialPort, so the button reset
            // in the failure path is posted to the UI thread with BeginInvoke.
            if (!CheckSerialPortOpen())
            {
                MessageBox.Show("串口连接错误！");
                BeginInvoke(new MethodInvoker(Initialize));
                return;
            }

            Control.CheckForIllegalCrossThreadCalls = false;
            // The 200 ms wait lets more bytes of a frame arrive so one read usually holds a whole
            // 11-byte frame; BytesToRead is sampled only after the wait.
            Thread.Sleep(200);//延时处理
            int n = sp.BytesToRead;//数据长度
            byte[] buf = new byte[n];
            sp.Read(buf, 0, n);

            if ((n > 0) && debug)
            {
                WriteLog("收到:" + ToHexString(buf));
            }

            if (bStart && (n == 11))
            {
                bStart = false;
                sp.Write(buf, 0, 11);
                requestConnectCounter = 0;
            }

            // Bytes are not parsed here; RAMBufferTimer_Tick parses them later on the UI thread,
            // which is why ExecuteData can set text boxes directly.
            AppendBufToRAMBuffer(buf, n);
        }

        /// <summary>
        /// Copies up to length bytes of buf after the valid data in RAMBuffer, clamped to the free
        /// space: with 1020 bytes held and 11 arriving, only 4 are kept and the other 7 are lost.
        /// </summary>
        private void AppendBufToRAMBuffer(byte[] buf, int length)
        {
            lock (RAMBuffer)    //接收线程与RAMBufferTimer共用缓存
            {
                int start = RAMBufferLength;
                int count = Math.Min(Math.Min(length, buf.Length), RAMBuffer.Length - start);
                // Nothing is stored when the buffer is already full or length is zero or negative.
                if (count <= 0)
                {
                    return;
                }
                for (int i = 0; i < count; i++)
                {
                    RAMBuffer[start + i] = buf[i];
                }
                RAMBufferLength = start + count;
            }
        }

        /// <summary>
        /// Called only from RAMBufferTimer_Tick while it holds the RAMBuffer lock; each call
        /// removes at most one packet or one byte from the front, so a backlog of several frames
        /// takes several 20 ms ticks.
        /// </summary>
        private void TranslateData()
        {
            int length = 0;

            if (cmbPanelType.SelectedIndex == 0)
            {
                length = 11;
            }

            // An 11-byte frame is recognised by its first byte and its two trailing bytes at
            // indexes 9 and 10.
            if (RAMBuffer[0] == 0x55 && RAMBuffer[9] == 0xa5 && RAMBuffer[10] == 0xb6)   //网关PC间指令
            {
                length = 11;
                // If fewer bytes than a full frame are held, everything held is discarded instead
                // of waiting for the rest.
                if (RAMBufferLength < length)
                {
                    MoveRAMBuffer(RAMBufferLength);
                    return;
                }
                ReadRAMBufferFirstDataPacket(length);
            }
            else if (RAMBuffer[0] == 0x0d && RAMBuffer[1] == 0x0a && RAMBuffer[2] == 0x2b && RAMBuffer[3] == 0x4f)   //网关返回sn号
            {
                length = 18;
                if (RAMBufferLength < length)
                {
                    MoveRAMBuffer(RAMBufferLength);
                    return;
                }
                ReadRAMBufferFirstDataPacket(length);
            }
            else
            {
                // Any other leading byte is dropped one at a time until a byte that can start a
                // frame reaches the front; for example, two junk bytes before a frame are removed
                // on two ticks and the frame is parsed on the third.
                MoveRAMBuffer(1);
                return;
            }

            // The packet was copied out first because this shift overwrites the front of
            // RAMBuffer.
            MoveRAMBuffer(length);

            ExecuteData(packet, length);
        }

        /// <summary>
        /// Copies the first length bytes into a new packet array; callers have already checked that
        /// RAMBufferLength covers length.
        /// </summary>
        private void ReadRAMBufferFirstDataPacket(int length)
        {
            packet = new byte[length];
            for (int i = 0; i < length; i++)
            {
                packet[i] = RAMBuffer[i];
            }
        }

        /// <summary>
        /// Drops length bytes from the front by shifting the rest down and zeroing the vacated
        /// tail: with 15 bytes held and length 11, bytes 11-14 move to 0-3, positions 4-14 become
        /// zero and RAMBufferLength becomes 4. A length larger than RAMBufferLength leaves the
        /// buffer unchanged.
        /// </summary>
        private void MoveRAMBuffer(int length)
        {
            if (RAMBufferLength >= length)
            {
                int i = 0;
                for (; i < RAMBufferLength - length; i++)
                {
                    RAMBuffer[i] = RAMBuffer[i + length];
                }

                for (i = RAMBufferLength - length; i < RAMBufferLength; i++)
                {
                    RAMBuffer[i] = 0;
                }

                RAMBufferLength -= length;
            }
        }

        /// <summary>
        /// Detects pending data by scanning all 1024 bytes for a nonzero value rather than reading
        /// RAMBufferLength, which works because MoveRAMBuffer zeroes freed bytes; pending bytes
        /// that are all zero are not seen until a nonzero byte arrives.
        /// </summary>
        private bool CheckRAMBuffer()
        {
            bool flag = false;
            for (int i = 0; i < RAMBuffer.Length; i++)
            {
                if (RAMBuffer[i] > 0x00)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="length"></param>
        private void ExecuteData(Byte[] buffer, int length)
        {
            // Byte 3 of every reply carries the detector's bus ID, the same position the send
            // handlers fill, shown in decimal, so 0x0A prints as 10.
            string busID = buffer[3].ToString();

            if(debug)
            { 
                 WriteLog("数据包:" + ToHexString(buffer));
            }

            // Replies are decoded only for the first device type in the list; branches are tested
            // in order, and the lux, temperature and event branches do not look at byte 1, so any
            // frame with byte 5 zero and one of their codes in byte 6 is taken by them.
            if (cmbPanelType.SelectedIndex == 0)
            {
                if (buffer[0] == 0x0d && buffer[1] == 0x0a && buffer[2] == 0x2b && buffer[3] == 0x4f)    //网关返回sn号
                {
                    // Turns the 18-byte packet into ASCII text and keeps the ten characters from
                    // offset 6, trimmed of spaces.
                    string strSN = Encoding.ASCII.GetString(buffer, 0, 18).Substring(6, 10).Trim();
                    WriteLog("网关的SN号为:" + strSN);
                }
                else if (buffer[5] == 0x00 && buffer[6] == 0x14)
                {
                    // Bytes 7 and 8 form a big-endian value, e.g. 0x01 0xF4 gives 256 + 244 = 500
                    // lux; 0x14 in byte 6 is the code GetLux sends.
                    int lux = (buffer[7] << 8) + buffer[8];
                    WriteLog("探测器ID:" + busID + ", 照度:" + lux.ToString() + " lux");
                    tbReadLux.Text = lux.ToString() + " lux";
                }
                else if (buffer[5] == 0x00 && buffer[6] == 0x16)
                {
                    // Big-endian hundredths of a degree rounded to two places, e.g. 0x09 0xC4
                    // gives 2500 / 100.0 = 25 ℃; heartbeat replies land here too, because the
                    // heartbeat sends the same 0x16 code.
                    double temperature = Math.Round((buffer[7] * 256 + buffer[8]) / 100.0, 2);
                    WriteLog("探测器ID:" + busID + ", 温度:" + temperature.ToString() + " ℃");
                    tbReadTemperature.Text = temperature.ToString() + " ℃";
                }
                else if (buffer[5] == 0x00 && buffer[6] == 0x11)
                {
                    // Only byte 8 is read: 0x01 logs the on event and any other value the off
                    // event.
                    if (buffer[8] == 0x01)
                    {
                        WriteLog("探测器ID:" + busID + ", 场景事件: 开灯");
                    }
                    else
                    {
                        WriteLog("探测器ID:" + busID + ", 场景事件: 关灯");
                    }
                 }
                 else if (buffer[5] == 0x00 && buffer[6] == 0x12)
                 {
                     if (buffer[8] == 0x01)
                     {
                         WriteLog("探测器ID:" + busID + ", PIR事件: 有人");
                     }
                     else
                     {
                         WriteLog("探测器ID:" + busID + ", PIR事件: 无人");
                     }
                 }
                 else if (buffer[5] == 0x00 && buffer[6] == 0x13)
                 {
                     // Values 1 and 2 are named; every other value, zero included, is logged as no
                     // person.
                     int action = buffer[8];

                     if (action == 0x01)
                         WriteLog("探测器ID:" + busID + ", 动作幅度事件: 运动");
                     else if (action == 0x02)
                         WriteLog("探测器ID:" + busID + ", 动作幅度事件: 静止");
                     else
                         WriteLog("探测器ID:" + busID + ", 动作幅度事件: 无人");
                 }
                 else if (buffer[1] == 0xac && buffer[5] == 0x00 && buffer[6] == 0x01 && buffer[7] == 0xfe && buffer[8] == 0xef)
                 {
                     // Byte 3 of this reply is logged as the ID now in use; it is not compared
                     // with what btnSetBusID_Click sent.
                     WriteLog("收到:探测器ID已被设置为 " + buffer[3].ToString());
                 }
                 else if (buffer[1] == 0xac && buffer[5] == 0x00 && buffer[6] == 0x67)
                 {
                     // Same big-endian layout that btnSetDelay_Click writes, e.g. 0x01 0x2C gives
                     // 300 seconds.
                     int delay = buffer[7]*256 + buffer[8];
                     WriteLog("收到:探测器（ID=" + buffer[3].ToString() + "） 延时为 " + delay.ToString() + " 秒");
                     tbReadDelay.Text = delay.ToString() + " 秒";
                 }
                 else if (buffer[1] == 0xac && buffer[5] == 0x00 && buffer[6] == 0x68)
                 {
                     // Big-endian as well, e.g. 0x07 0xD0 gives 7 * 256 + 208 = 2000 Lux.
                     int maxLux = buffer[7] * 256 + buffer[8];
                     WriteLog("收到:探测器（ID=" + buffer[3].ToString() + "） 照度阈值为 " + maxLux.ToString() + " Lux");
                     tbReadMaxLux.Text = maxLux.ToString() + " Lux";
                 }
                 else if (buffer[1] == 0xac && buffer[5] == 0x00 && buffer[6] == 0x70)
                 {
                     // Only byte 8 is used, matching the single byte btnSetSensitive_Click writes.
                     int sensitive = buffer[8];
                     WriteLog("收到:探测器（ID=" + buffer[3].ToString() + "） 灵敏度为 " + sensitive.ToString());
                     tbReadSensitive.Text = sensitive.ToString();
                 }
                 else if (buffer[1] == 0xac && buffer[5] == 0x00 && buffer[6] == 0x6b)
                 {
                     string enableLux = "";
                     // Uses the same 1 = enabled, 2 = disabled mapping as btnSetLux_Click; any
                     // other value leaves the displayed text empty.
                     int iEnableLux = buffer[8];
                     if (iEnableLux == 0x01)
                     {
                         enableLux = "启用";
                     }
                     else if (iEnableLux == 0x02)
                     {
                         enableLux = "禁用";
                     }

                     WriteLog("收到:探测器（ID=" + buffer[3].ToString() + "） 光感被设置为 " + enableLux);
                     tbReadEnableLux.Text = enableLux;
                 }
                 else if (buffer[1] == 0xac && buffer[7] == 0x5a && buffer[8] == 0xa5)
                 {
                     WriteLog("收到:探测器（ID=" + buffer[3].ToString() + "） 已被恢复出厂设置");
                 }
             }     
         }

         /// <summary>
         /// 打开串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens with whatever settings 串口ToolStripMenuItem_Click last put on sp; on
                // failure the exception message is shown and the buttons keep their states.
                sp.Open();
                btnOpenSerial.Enabled = false;
                btnCloseSerial.Enabled = true;
                // Starts the 20 ms drain of RAMBuffer; without it received bytes are stored but
                // never parsed.
                RAMBufferTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开串口失败，检查串口设置！" + ex.Message);
            }
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            sp.Close();
            // Initialize disables both serial buttons, then Open is re-enabled so the port can be
            // opened again.
            Initialize();
            btnOpenSerial.Enabled = true;
        }
        
        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToHexString(byte[] bytes)
        {
            // Each byte becomes two uppercase hex digits plus a space, e.g. {0x55, 0xCA} gives "55
            // CA " with a trailing space; null gives an empty string.
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2") + " ");
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            sp.Close();
        }

        
        /// <summary>
        /// 心跳数据包，在连接后每2分钟发送一次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckStatusTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 120000 ms while enabled; btnNetworkConnect_Click starts it and
            // btnNetworkDisconnect_Click stops it. An empty or invalid bus ID raises a message box
            // on every tick until it is corrected.
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入探测器原ID");
                return;
            }

            int iTextValue;
            bool isNumberic = int.TryParse(tbBusID.Text, out iTextValue);
            if ((isNumberic == false) || (iTextValue < 0) || (iTextValue > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            // The heartbeat is the temperature query frame with the bus ID at index 3, so each
            // reply also refreshes the temperature box through ExecuteData.
            byte[] sendData = { 0x55, 0xca, 0x08, 0xff, 0x03, 0x00, 0x16, 0x00, 0x00, 0xa5, 0xb6 };
            sendData[3] = (byte)iTextValue;

            // Only the network path sends; with serial selected the tick does nothing after
            // validation.
            if (cmbCommunicationType.SelectedIndex == 1) //网络
            {
                if ((clientSocket != null) && clientSocket.Connected)
                {
                    clientSocket.Send(sendData, sendData.Length, SocketFlags.None);
                    if (debug)
                    {
                        WriteLog("发送:" + ToHexString(sendData));
                    }
                    WriteLog("发送:心跳数据包");
                }
                else
                {
                    WriteLog("发送心跳失败，网关模块未连接或者已断开！");
                    // The buttons are reset so the user can reconnect after the link has dropped.
                    btnNetworkConnect.Enabled = true;
                    btnNetworkDisconnect.Enabled = false;
                }
            }
        }

        private void RAMBufferTimer_Tick(object sender, EventArgs e)
        {
            // Taking the same lock as AppendBufToRAMBuffer stops a receive thread from appending
            // while TranslateData shifts the buffer.
            lock (RAMBuffer)
            {
                if (CheckRAMBuffer())
                {
                    TranslateData();
                }
            }
        }

        private bool CheckSerialPortOpen()
        {
            if (sp.IsOpen)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Puts both serial buttons in the disabled state; used after closing the port and from
        /// sp_DataReceived when the port is found closed.
        /// </summary>
        private void Initialize()
        {
            btnCloseSerial.Enabled = false;
            btnOpenSerial.Enabled = false;
        }

        #endregion

        #region 网口
        private void cmbCommunicationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enabled states of the buttons are the only record of an open link: Open disabled
            // with Close enabled means the serial port is open, and the same pattern on the
            // network buttons means a socket is connected.
            if (!btnOpenSerial.Enabled && btnCloseSerial.Enabled)
            {
                MessageBox.Show("请先关闭串口");
                return;
            }
            if (!btnNetworkConnect.Enabled && btnNetworkDisconnect.Enabled)
            {
                MessageBox.Show("请先关闭网口");
                return;
            }

            // Serial mode enables only Open; network mode enables the address fields and Connect.
            if (cmbCommunicationType.SelectedIndex == 0)    //串口
            {
                txbIP.Enabled = false;
                txbIPPort.Enabled = false;
                btnNetworkConnect.Enabled = false;
                btnNetworkDisconnect.Enabled = false;
                btnOpenSerial.Enabled = true;
                btnCloseSerial.Enabled = false;
            }
            else   //网络
            {
                txbIP.Enabled = true;
                txbIPPort.Enabled = true;
                btnNetworkConnect.Enabled = true;
                btnNetworkDisconnect.Enabled = false;
                btnOpenSerial.Enabled = false;
                btnCloseSerial.Enabled = false;
            }
        }

        /// <summary>
        /// A literal address is returned in normalised form; otherwise DNS is queried and the first
        /// IPv4 address is returned. Any failure, including a name with no IPv4 address (Array.Find
        /// then yields null), returns the sentinel text that btnNetworkConnect_Click compares
        /// against.
        /// </summary>
        public static string Hostname2ip(string hostname)
        {
            try
            {
                IPAddress ip;
                if (IPAddress.TryParse(hostname, out ip))
                {
                    return ip.ToString();
                }
                else
                {
                    return Array.Find(Dns.GetHostEntry(hostname).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork).ToString();    //套接字为IPv4
                }
            }
            catch (Exception)
            {
                return "IP地址错误";
            }
        }

        private void btnNetworkConnect_Click(object sender, EventArgs e)
        {

            CheckStatusTimer.Enabled = true;

            Control.CheckForIllegalCrossThreadCalls = false;
            Thread.Sleep(200);//延时处理

            if (txbIP.Text == "")
            {
                MessageBox.Show("请填写IP地址");
                return;
            }
            if (txbIPPort.Text == "")
            {
                MessageBox.Show("请填写端口");
                return;
            }

            strIP = Hostname2ip(txbIP.Text);
            if (strIP == "IP地址错误")
            {
                MessageBox.Show(strIP);
                return;
            }
            int iPort;
            bool isNumberic = int.TryParse(txbIPPort.Text, out iPort);
            // IPEndPoint.MinPort and MaxPort are 0 and 65535, the range named in the message.
            if ((isNumberic == false) || (iPort < IPEndPoint.MinPort) || (iPort > IPEndPoint.MaxPort))
            {
                MessageBox.Show("端口必须是0到65535之间的数字");
                return;
            }
            IPPort = iPort;

            // A new socket is made on every attempt; the previous one is not reused.
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(strIP), IPPort);
            try
            {
                // The connect completes asynchronously in ConnectComplete, so this method returns
                // before the link is up, and the buttons are updated there.
                clientSocket.BeginConnect(ep, new AsyncCallback(ConnectComplete), clientSocket);
                // The parse timer is started now so replies are handled as soon as the receive
                // loop begins.
                RAMBufferTimer.Enabled = true;
            }
            catch (SocketException excp)
            {
                MessageBox.Show("连接TCP服务端失败，请检查IP地址和端口是否正确！");
                MessageBox.Show(excp.ToString());
            }
        }

        public void ConnectComplete(IAsyncResult ar)
        {
            // The callback arrives on a thread-pool thread; it re-posts itself to the UI thread so
            // the buttons and log can be touched directly.
            if (InvokeRequired)    //在界面线程上处理
            {
                BeginInvoke(new AsyncCallback(ConnectComplete), ar);
                return;
            }
            if (clientSocket.Connected)
            {
                try
                {
                    WriteLog("连接TCP服务端成功");
                    // Starts the receive loop; each completion in ReceivedComplete arms the next
                    // receive with the same buffer.
                    clientSocket.BeginReceive(SocketBuffer, 0, SocketBuffer.Length, SocketFlags.None, new AsyncCallback(ReceivedComplete), clientSocket);
                }
                catch (Exception excp)
                {
                    MessageBox.Show(excp.ToString());
                    return;
                }

                btnNetworkConnect.Enabled = false;
                btnNetworkDisconnect.Enabled = true;
            }
            else
            {
                MessageBox.Show("连接TCP服务端失败");
                btnNetworkConnect.Enabled = true;
                btnNetworkDisconnect.Enabled = false;
            }
        }

        public void ReceivedComplete(IAsyncResult ar)
        {
            try
            {
                if (clientSocket.Connected)
                {
                    // EndReceive gives the number of bytes placed in SocketBuffer by this receive.
                    int receiveLength = clientSocket.EndReceive(ar);    //接收长度
                    if (receiveLength == 0)    //网关已断开连接
                    {
                        // A zero count means the remote side closed; the disconnect handler then
                        // runs on the UI thread, and only if the socket still reports connected.
                        BeginInvoke(new Action(() =>
                        {
                            if (clientSocket.Connected)
                            {
                                WriteLog("网关模块已断开");
                                btnNetworkDisconnect_Click(this, EventArgs.Empty);
                            }
                        }));
                        return;
                    }
                    // Copied out first because the BeginReceive below reuses SocketBuffer for the
                    // next data.
                    byte[] buf = new byte[receiveLength];
                    for (int i = 0; i < receiveLength; i++)
                    {
                        buf[i] = SocketBuffer[i];
                    }

                    Control.CheckForIllegalCrossThreadCalls = false;
                    Thread.Sleep(200);//延时处理

                    if (debug)
                        WriteLog("收到:" + ToHexString(buf));

                    AppendBufToRAMBuffer(buf, receiveLength);
                    // Re-arming is the last step; if any earlier step throws, the loop stops and
                    // nothing more is received on this socket.
                    clientSocket.BeginReceive(SocketBuffer, 0, SocketBuffer.Length, SocketFlags.None, new AsyncCallback(ReceivedComplete), clientSocket);

                }
            }
            catch (Exception excp)
            {
                if (clientSocket.Connected)    //断开时中止的接收不提示
                {
                    MessageBox.Show(excp.ToString());
                }
            }
        }

        private void btnNetworkDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping the heartbeat first keeps CheckStatusTimer_Tick from sending on a
                // socket being closed.
                CheckStatusTimer.Enabled = false;
                if (clientSocket != null && clientSocket.Connected == true)
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();

                    // The buttons change only when a connected socket was closed; if it was
                    // already down they keep their states.
                    btnNetworkConnect.Enabled = true;
                    btnNetworkDisconnect.Enabled = false;
                }
            }
            catch (SocketException ex)
            {
                MessageBox.Show(ex.ToString());
                btnNetworkConnect.Enabled = true;
                btnNetworkDisconnect.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetStatus_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入探测器原ID");
                return;
            }

            int iTextValue;
            bool isNumberic = int.TryParse(tbBusID.Text, out iTextValue);
            if ((isNumberic == false) || (iTextValue < 0) || (iTextValue > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            // With serial selected the port must be open, and with network selected the socket
            // must be connected; any other selection falls through unchecked.
            if ((cmbCommunicationType.SelectedIndex == 0) && (sp.IsOpen == false)) //串口
            {
                MessageBox.Show("请先打开串口");
                return;
            }
            else if (cmbCommunicationType.SelectedIndex == 1)  //网口
            {
                if ((clientSocket == null) || (clientSocket.Connected == false))
                {
                    MessageBox.Show("请先连接网关模块");
                    return;
                }
            }

            // Six queries are sent one second apart on the UI thread, so the form is unresponsive
            // for about five seconds; replies collect in RAMBuffer meanwhile and are parsed by the
            // timer after this handler returns.
            GetDelay(iTextValue);
            Thread.Sleep(1000);
            GetLux(iTextValue);
            Thread.Sleep(1000);
            GetTemperature(iTextValue);
            Thread.Sleep(1000);
            GetLuxStatus(iTextValue);
            Thread.Sleep(1000);
            GetMaxLux(iTextValue);
            Thread.Sleep(1000);
            GetSensitive(iTextValue);
            
            
        }
        private void GetTemperature(int busID)
        {
            // Every Get method follows this pattern: copy a fixed 11-byte read frame, put the bus
            // ID (already checked to be 0-255, so the byte cast keeps it) in index 3, send it, and
            // log only if SendCommand reports success. The code in index 6 selects the ExecuteData
            // branch that decodes the reply.
            byte[] GetTemperature = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x16, 0x00, 0x00, 0xa5, 0xb6 };
            GetTemperature[3] = (byte)busID;
            if (SendCommand(GetTemperature))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetTemperature));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）的温度");
            }
        }
        private void GetLux(int busID)
        {
            // Its reply is decoded by the 0x14 branch of ExecuteData and shown in tbReadLux.
            byte[] GetLux = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x14, 0x00, 0x00, 0xa5, 0xb6 };
            GetLux[3] = (byte)busID;
            if (SendCommand(GetLux))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetLux));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）的照度");
            }
        }
        private void GetLuxStatus(int busID)
        {
            // Its reply is decoded by the 0x6b branch, which accepts it only when byte 1 is 0xac.
            byte[] GetStatus = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x6b, 0x00, 0x00, 0xa5, 0xb6 };
            GetStatus[3] = (byte)busID;
            if (SendCommand(GetStatus))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetStatus));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）光感是否启用");
            }
        }

        private void GetSensitive(int busID)
        {
            byte[] GetSensitive = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x70, 0x00, 0x00, 0xa5, 0xb6 };
            GetSensitive[3] = (byte)busID;
            if (SendCommand(GetSensitive))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetSensitive));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）的灵敏度");
            }
        }

        private void GetDelay(int busID)
        {
            byte[] GetDelay = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x67, 0x00, 0x00, 0xa5, 0xb6 };
            GetDelay[3] = (byte)busID;
            if (SendCommand(GetDelay))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetDelay));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）的延时");
            }
        }
        private void GetMaxLux(int busID)
        {
            byte[] GetMaxLux = { 0x55, 0xca, 0x08, 0x00, 0x03, 0x00, 0x68, 0x00, 0x00, 0xa5, 0xb6 };
            GetMaxLux[3] = (byte)busID;
            if (SendCommand(GetMaxLux))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(GetMaxLux));
                }
                WriteLog("发送:获取探测器（ID=" + busID.ToString() + "）的照度阈值");
            }
        }

        /// <summary>
        /// 根据通信方式发送AC指令
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private bool SendCommand(byte[] command)
        {
            // Selection 0 writes to the serial port and selection 1 sends on the socket; for any
            // other selection nothing is sent and false is returned.
            bool result = false;
            if (cmbCommunicationType.SelectedIndex == 0)    //串口
            {
                if (sp.IsOpen)
                {
                    sp.Write(command, 0, command.Length);
                    result = true;
                }
                else
                {
                    WriteLog("请先打开串口");
                }

            }
            if (cmbCommunicationType.SelectedIndex == 1)    //网络
            {
                if ((clientSocket != null) && clientSocket.Connected)
                {
                    clientSocket.Send(command, command.Length, SocketFlags.None);
                    result = true;
                }
                else
                {
                    WriteLog("请先连接网关模块");
                    // A missing link resets the network buttons so Connect can be pressed again.
                    btnNetworkConnect.Enabled = true;
                    btnNetworkDisconnect.Enabled = false;
                }

            }

            return result;
        }

        private void btnSetBusID_Click(object sender, EventArgs e)
        {
            // Reads tbBusID1 and tbBusID2, not the shared tbBusID used by every other command.
            if (string.IsNullOrEmpty(tbBusID1.Text))
            {
                MessageBox.Show("请输入探测器原ID");
                return;
            }

            int iTextValue;
            bool isNumberic = int.TryParse(tbBusID1.Text, out iTextValue);
            if ((isNumberic == false) || (iTextValue < 0) || (iTextValue > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            if (string.IsNullOrEmpty(tbBusID2.Text))
            {
                MessageBox.Show("请输入探测器现ID");
                return;
            }

            int new_iTextValue;
            isNumberic = int.TryParse(tbBusID2.Text, out new_iTextValue);
            if ((isNumberic == false) || (new_iTextValue < 0) || (new_iTextValue > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            // The current ID goes in index 3, as for every command, and the new ID in index 8;
            // changing 10 to 20 sets bytes 3 and 8 to 0x0A and 0x14.
            byte[] SetBusID = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0x01, 0x00, 0x01, 0xa5, 0xb6 };
            SetBusID[3] = (byte)iTextValue;
            SetBusID[8] = (byte)new_iTextValue;
            if (SendCommand(SetBusID))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(SetBusID));
                }
                WriteLog("发送:修改探测器的ID：" + iTextValue.ToString() + " → " + new_iTextValue.ToString());
            }
        }
        /// <summary>
        /// 设置灵敏度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSensitive_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbSensitive.Text))
            {
                MessageBox.Show("请选择探测器灵敏度");
                return;
            }
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入总线ID");
                return;
            }
            int iTextValue;
            bool isNumberic = int.TryParse(tbBusID.Text, out iTextValue);
            if ((isNumberic == false) || (iTextValue < 0) || (iTextValue > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }
            byte[] setSensitive = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0x70, 0x00, 0x08, 0xa5, 0xb6 };
            setSensitive[3] = (byte)iTextValue;
            // The list holds "1" to "8" in order, so index + 1 is the level shown; index 4 sends
            // 5.
            setSensitive[8] = (byte)(cbSensitive.SelectedIndex + 1);
            if (SendCommand(setSensitive))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(setSensitive));
                }
                WriteLog("发送:将探测器（ID=" + iTextValue.ToString() + "）灵敏度设置为 " + cbSensitive.Text);
            }
        }

        private void btnSetDelay_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDelay.Text))
            {
                MessageBox.Show("请输入延迟时间，范围0-3600秒");
                return;
            }

            int iTextValue;
            bool isNumberic = int.TryParse(tbDelay.Text, out iTextValue);
            // The accepted range 5-3600 always fits in the two bytes written below.
            if ((isNumberic == false) || (iTextValue < 5) || (iTextValue > 3600))
            {
                MessageBox.Show("延时必须是5到3600之间的数字");
                return;
            }
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入总线ID");
                return;
            }
            int busID;
            isNumberic = int.TryParse(tbBusID.Text, out busID);
            if ((isNumberic == false) || (busID < 0) || (busID > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            byte[] setDelay = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0x67, 0x00, 0x08, 0xa5, 0xb6 };
            setDelay[3] = (byte)busID;
            // The value is split big-endian: 300 gives 300 / 256 = 1 and 300 % 256 = 44, so bytes
            // 7-8 are 0x01 0x2C, which ExecuteData turns back into 300.
            setDelay[7] = (byte)(iTextValue / 256);
            setDelay[8] = (byte)(iTextValue % 256);
            if (SendCommand(setDelay))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(setDelay));
                }
                WriteLog("发送:将探测器（ID=" + busID.ToString() + "）延时设置为 " + tbDelay.Text);
            }
        }

        private void btnSetLux_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入总线ID");
                return;
            }
            int busID;
            bool isNumberic = int.TryParse(tbBusID.Text, out busID);
            if ((isNumberic == false) || (busID < 0) || (busID > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            if (string.IsNullOrEmpty(cbEnableLux.Text))
            {
                MessageBox.Show("请选择光照选项（禁用/启用）");
                return;
            }
            int iEnableLux = 0;
            // 启用 maps to 1 and 禁用 to 2, the same codes ExecuteData reads back; the list offers
            // only these two entries.
            if (cbEnableLux.Text == "启用")
            {
                iEnableLux = 1;
            }
            else if (cbEnableLux.Text == "禁用")
            {
                iEnableLux = 2;
            }

            byte[] setLux = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0x6b, 0x00, 0x01, 0xa5, 0xb6 };
            setLux[3] = (byte)busID;
            setLux[8] = (byte)iEnableLux;

            if (SendCommand(setLux))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(setLux));
                }
                WriteLog("发送:将探测器（ID=" + busID.ToString() + "）光感" + cbEnableLux.Text);
            }
        }

        private void btnSetMaxLux_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入探测器原ID");
                return;
            }

            int busID;
            bool isNumberic = int.TryParse(tbBusID.Text, out busID);
            if ((isNumberic == false) || (busID < 0) || (busID > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            if (string.IsNullOrEmpty(tbMaxLux.Text))
            {
                MessageBox.Show("请输入照度阈值，范围 0-2000 Lux");
                return;
            }
            int iMaxLuxValue;
            isNumberic = int.TryParse(tbMaxLux.Text, out iMaxLuxValue);
            if ((isNumberic == false) || (iMaxLuxValue < 1) || (iMaxLuxValue > 2000))
            {
                MessageBox.Show("必须是1到2000之间的数字");
                return;
            }

            byte[] setMaxLux = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0x68, 0x00, 0x08, 0xa5, 0xb6 };
            setMaxLux[3] = (byte)busID;
            // Split like the delay: 2000 gives 7 and 208, so bytes 7-8 are 0x07 0xD0.
            setMaxLux[7] = (byte)(iMaxLuxValue / 256);
            setMaxLux[8] = (byte)(iMaxLuxValue % 256);
            if (SendCommand(setMaxLux))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(setMaxLux));
                }
                WriteLog("发送:将探测器（ID=" + busID.ToString() + "）照度阈值设置为 " + tbMaxLux.Text);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbBusID.Text))
            {
                MessageBox.Show("请输入总线ID");
                return;
            }
            int busID;
            bool isNumberic = int.TryParse(tbBusID.Text, out busID);
            if ((isNumberic == false) || (busID < 0) || (busID > 255))
            {
                MessageBox.Show("探测器ID必须是0到255之间的数字");
                return;
            }

            // Bytes 7 and 8 hold a fixed pair instead of a value; the reply is recognised in
            // ExecuteData by byte 7 = 0x5A and byte 8 = 0xA5.
            byte[] restore = { 0x55, 0xca, 0x08, 0x00, 0x06, 0x00, 0xaa, 0xa5, 0x5a, 0xa5, 0xb6 };
            restore[3] = (byte)busID;
            if (SendCommand(restore))
            {
                if (debug)
                {
                    WriteLog("发送:" + ToHexString(restore));
                }
                WriteLog("发送:将探测器（ID=" + busID.ToString() + "） 恢复出厂默认");
            }
        }

        private void WriteLog(string str)
        {
            // Each entry gets a local timestamp in year-month-day hour:minute:second form and a
            // trailing CRLF so entries stay on separate lines.
            string message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + str + "\r\n";
            if (tbLog.InvokeRequired)    //接收线程的日志交给界面线程
            {
                // BeginInvoke queues the append without waiting, so the serial or socket thread
                // does not block on the UI thread.
                tbLog.BeginInvoke(new Action<string>(tbLog.AppendText), message);
                return;
            }
            tbLog.AppendText(message);
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            tbLog.Clear();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void 串口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The port is reconfigured from the static str fields only when the dialog closes with
            // OK; a non-numeric value there makes Int32.Parse throw.
            SerialSetting frm = new SerialSetting();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                sp.PortName = strPortName;
                sp.BaudRate = Int32.Parse(strBaudRate);
                sp.DataBits = Int32.Parse(strDataBits);
                // The stop-bits text is cast to the StopBits enum by number, so "1" gives
                // StopBits.One and "2" gives StopBits.Two.
                sp.StopBits = (StopBits)Int32.Parse(strStopBits);
                sp.ReadTimeout = 50;
            }
        }

        private void 调试模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning debug on adds hex dumps of every sent and received frame to the log.
            debug = true;
            WriteLog("调试模式已打开");
        }

        private void 正常模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debug = false;
            WriteLog("调试模式已关闭");
        }
    }
}
