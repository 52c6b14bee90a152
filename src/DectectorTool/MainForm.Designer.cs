namespace DectectorTool
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
private void InitializeComponent()
{
 this.components = new System.ComponentModel.Container();
 System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
 this.btnOpenSerial = new System.Windows.Forms.Button();
 this.btnCloseSerial = new System.Windows.Forms.Button();
 this.sp = new System.IO.Ports.SerialPort(this.components);
 this.btnSetBusID = new System.Windows.Forms.Button();
 this.cmbPanelType = new System.Windows.Forms.ComboBox();
 this.label3 = new System.Windows.Forms.Label();
 this.btnClearData = new System.Windows.Forms.Button();
 this.CheckStatusTimer = new System.Windows.Forms.Timer(this.components);
 this.RAMBufferTimer = new System.Windows.Forms.Timer(this.components);
 this.groupBox1 = new System.Windows.Forms.GroupBox();
 this.label14 = new System.Windows.Forms.Label();
 this.btnSetMaxLux = new System.Windows.Forms.Button();
 this.tbMaxLux = new System.Windows.Forms.TextBox();
 this.label13 = new System.Windows.Forms.Label();
 this.label11 = new System.Windows.Forms.Label();
 this.label9 = new System.Windows.Forms.Label();
 this.btnSetLux = new System.Windows.Forms.Button();
 this.label2 = new System.Windows.Forms.Label();
 this.cbEnableLux = new System.Windows.Forms.ComboBox();
 this.tbDelay = new System.Windows.Forms.TextBox();
 this.btnReset = new System.Windows.Forms.Button();
 this.btnSetDelay = new System.Windows.Forms.Button();
 this.btnSetSensitive = new System.Windows.Forms.Button();
 this.label10 = new System.Windows.Forms.Label();
 this.label8 = new System.Windows.Forms.Label();
 this.cbSensitive = new System.Windows.Forms.ComboBox();
 this.label1 = new System.Windows.Forms.Label();
 this.tbBusID2 = new System.Windows.Forms.TextBox();
 this.label7 = new System.Windows.Forms.Label();
 this.tbBusID1 = new System.Windows.Forms.TextBox();
 this.label4 = new System.Windows.Forms.Label();
 this.cmbCommunicationType = new System.Windows.Forms.ComboBox();
 this.txbIPPort = new System.Windows.Forms.TextBox();
 this.label5 = new System.Windows.Forms.Label();
 this.label6 = new System.Windows.Forms.Label();
 this.txbIP = new System.Windows.Forms.TextBox();
 this.btnNetworkConnect = new System.Windows.Forms.Button();
 this.btnNetworkDisconnect = new System.Windows.Forms.Button();
 this.menuStrip1 = new System.Windows.Forms.MenuStrip();
 this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.串口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.正常模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.调试模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 this.groupBox3 = new System.Windows.Forms.GroupBox();
 this.tbLog = new System.Windows.Forms.TextBox();
 this.tbBusID = new System.Windows.Forms.TextBox();
 this.label12 = new System.Windows.Forms.Label();
 this.groupBox2 = new System.Windows.Forms.GroupBox();
 this.btnGetStatus = new System.Windows.Forms.Button();
 this.label20 = new System.Windows.Forms.Label();
 this.label19 = new System.Windows.Forms.Label();
 this.label18 = new System.Windows.Forms.Label();
 this.label17 = new System.Windows.Forms.Label();
 this.label16 = new System.Windows.Forms.Label();
 this.label15 = new System.Windows.Forms.Label();
 this.tbReadMaxLux = new System.Windows.Forms.TextBox();
 this.tbReadEnableLux = new System.Windows.Forms.TextBox();
 this.tbReadDelay = new System.Windows.Forms.TextBox();
 this.tbReadSensitive = new System.Windows.Forms.TextBox();
 this.tbReadLux = new System.Windows.Forms.TextBox();
 this.tbReadTemperature = new System.Windows.Forms.TextBox();
 this.groupBox4 = new System.Windows.Forms.GroupBox();
 this.groupBox1.SuspendLayout();
 this.menuStrip1.SuspendLayout();
 this.groupBox3.SuspendLayout();
 this.groupBox2.SuspendLayout();
 this.groupBox4.SuspendLayout();
 this.SuspendLayout();
 // 
 // btnOpenSerial
 // 
 this.btnOpenSerial.Location = new System.Drawing.Point(300, 22);
 this.btnOpenSerial.Name = "btnOpenSerial";
 this.btnOpenSerial.Size = new System.Drawing.Size(79, 23);
 this.btnOpenSerial.TabIndex = 5;
 this.btnOpenSerial.Text = "打开串口";
 this.btnOpenSerial.UseVisualStyleBackColor = true;
 this.btnOpenSerial.Click += new System.EventHandler(this.btnOpen_Click);
 // 
 // btnCloseSerial
 // 
 this.btnCloseSerial.Location = new System.Drawing.Point(392, 22);
 this.btnCloseSerial.Name = "btnCloseSerial";
 this.btnCloseSerial.Size = new System.Drawing.Size(73, 23);
 this.btnCloseSerial.TabIndex = 6;
 this.btnCloseSerial.Text = "关闭串口";
 this.btnCloseSerial.UseVisualStyleBackColor = true;
 this.btnCloseSerial.Click += new System.EventHandler(this.btnClose_Click);
 // 
 // sp
 // 
 this.sp.ReadBufferSize = 1024;
 this.sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp_DataReceived);
 // 
 // btnSetBusID
 // 
 this.btnSetBusID.Location = new System.Drawing.Point(376, 19);
 this.btnSetBusID.Name = "btnSetBusID";
 this.btnSetBusID.Size = new System.Drawing.Size(114, 25);
 this.btnSetBusID.TabIndex = 9;
 this.btnSetBusID.Text = "修改总线ID";
 this.btnSetBusID.UseVisualStyleBackColor = true;
 this.btnSetBusID.Click += new System.EventHandler(this.btnSetBusID_Click);
 // 
 // cmbPanelType
 // 
 this.cmbPanelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbPanelType.FormattingEnabled = true;
 this.cmbPanelType.Items.AddRange(new object[] {
            "NV4550BX"});
 this.cmbPanelType.Location = new System.Drawing.Point(576, 53);
 this.cmbPanelType.Name = "cmbPanelType";
 this.cmbPanelType.Size = new System.Drawing.Size(103, 20);
 this.cmbPanelType.TabIndex = 11;
 // 
 // label3
 // 
 this.label3.AutoSize = true;
 this.label3.Location = new System.Drawing.Point(517, 57);
 this.label3.Name = "label3";
 this.label3.Size = new System.Drawing.Size(53, 12);
 this.label3.TabIndex = 15;
 this.label3.Text = "设备类型";
 // 
 // btnClearData
 // 
 this.btnClearData.Location = new System.Drawing.Point(873, 354);
 this.btnClearData.Name = "btnClearData";
 this.btnClearData.Size = new System.Drawing.Size(114, 25);
 this.btnClearData.TabIndex = 9;
 this.btnClearData.Text = "清空日志";
 this.btnClearData.UseVisualStyleBackColor = true;
 this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
 // 
 // CheckStatusTimer
 // 
 this.CheckStatusTimer.Interval = 120000;
 this.CheckStatusTimer.Tick += new System.EventHandler(this.CheckStatusTimer_Tick);
 // 
 // RAMBufferTimer
 // 
 this.RAMBufferTimer.Interval = 20;
 this.RAMBufferTimer.Tick += new System.EventHandler(this.RAMBufferTimer_Tick);
 // 
 // groupBox1
 // 
 this.groupBox1.Controls.Add(this.label14);
 this.groupBox1.Controls.Add(this.btnSetMaxLux);
 this.groupBox1.Controls.Add(this.tbMaxLux);
 this.groupBox1.Controls.Add(this.label13);
 this.groupBox1.Controls.Add(this.label11);
 this.groupBox1.Controls.Add(this.label9);
 this.groupBox1.Controls.Add(this.btnSetLux);
 this.groupBox1.Controls.Add(this.label2);
 this.groupBox1.Controls.Add(this.cbEnableLux);
 this.groupBox1.Controls.Add(this.tbDelay);
 this.groupBox1.Controls.Add(this.btnReset);
 this.groupBox1.Controls.Add(this.btnSetDelay);
 this.groupBox1.Controls.Add(this.btnSetSensitive);
 this.groupBox1.Controls.Add(this.label10);
 this.groupBox1.Controls.Add(this.label8);
 this.groupBox1.Controls.Add(this.cbSensitive);
 this.groupBox1.Controls.Add(this.label1);
 this.groupBox1.Controls.Add(this.tbBusID2);
 this.groupBox1.Controls.Add(this.label7);
 this.groupBox1.Controls.Add(this.tbBusID1);
 this.groupBox1.Controls.Add(this.btnSetBusID);
 this.groupBox1.Location = new System.Drawing.Point(497, 141);
 this.groupBox1.Name = "groupBox1";
 this.groupBox1.Size = new System.Drawing.Size(502, 207);
 this.groupBox1.TabIndex = 40;
 this.groupBox1.TabStop = false;
 this.groupBox1.Text = "写参数";
 // 
 // label14
 // 
 this.label14.Location = new System.Drawing.Point(148, 150);
 this.label14.Name = "label14";
 this.label14.Size = new System.Drawing.Size(168, 16);
 this.label14.TabIndex = 75;
 this.label14.Text = "范围0-2000 Lux";
 // 
 // btnSetMaxLux
 // 
 this.btnSetMaxLux.Location = new System.Drawing.Point(376, 142);
 this.btnSetMaxLux.Name = "btnSetMaxLux";
 this.btnSetMaxLux.Size = new System.Drawing.Size(114, 25);
 this.btnSetMaxLux.TabIndex = 74;
 this.btnSetMaxLux.Text = "设置光感";
 this.btnSetMaxLux.UseVisualStyleBackColor = true;
 this.btnSetMaxLux.Click += new System.EventHandler(this.btnSetMaxLux_Click);
 // 
 // tbMaxLux
 // 
 this.tbMaxLux.Location = new System.Drawing.Point(69, 145);
 this.tbMaxLux.Name = "tbMaxLux";
 this.tbMaxLux.Size = new System.Drawing.Size(73, 21);
 this.tbMaxLux.TabIndex = 73;
 // 
 // label13
 // 
 this.label13.AutoSize = true;
 this.label13.Location = new System.Drawing.Point(9, 148);
 this.label13.Name = "label13";
 this.label13.Size = new System.Drawing.Size(53, 12);
 this.label13.TabIndex = 72;
 this.label13.Text = "照度阈值";
 // 
 // label11
 // 
 this.label11.Location = new System.Drawing.Point(148, 88);
 this.label11.Name = "label11";
 this.label11.Size = new System.Drawing.Size(222, 16);
 this.label11.TabIndex = 71;
 this.label11.Text = "延时时间，单位秒，范围5-3600秒。";
 // 
 // label9
 // 
 this.label9.Location = new System.Drawing.Point(148, 51);
 this.label9.Name = "label9";
 this.label9.Size = new System.Drawing.Size(222, 29);
 this.label9.TabIndex = 70;
 this.label9.Text = "灵敏度，常开是1-4，灵敏度依次减小；常闭是5-8，灵敏度依次减小。";
 // 
 // btnSetLux
 // 
 this.btnSetLux.Location = new System.Drawing.Point(376, 111);
 this.btnSetLux.Name = "btnSetLux";
 this.btnSetLux.Size = new System.Drawing.Size(114, 25);
 this.btnSetLux.TabIndex = 69;
 this.btnSetLux.Text = "设置光感";
 this.btnSetLux.UseVisualStyleBackColor = true;
 this.btnSetLux.Click += new System.EventHandler(this.btnSetLux_Click);
 // 
 // label2
 // 
 this.label2.AutoSize = true;
 this.label2.Location = new System.Drawing.Point(33, 117);
 this.label2.Name = "label2";
 this.label2.Size = new System.Drawing.Size(29, 12);
 this.label2.TabIndex = 68;
 this.label2.Text = "光感";
 // 
 // cbEnableLux
 // 
 this.cbEnableLux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cbEnableLux.FormattingEnabled = true;
 this.cbEnableLux.Items.AddRange(new object[] {
            "禁用",
            "启用"});
 this.cbEnableLux.Location = new System.Drawing.Point(69, 113);
 this.cbEnableLux.Name = "cbEnableLux";
 this.cbEnableLux.Size = new System.Drawing.Size(73, 20);
 this.cbEnableLux.TabIndex = 67;
 // 
 // tbDelay
 // 
 this.tbDelay.Location = new System.Drawing.Point(69, 82);
 this.tbDelay.Name = "tbDelay";
 this.tbDelay.Size = new System.Drawing.Size(73, 21);
 this.tbDelay.TabIndex = 66;
 // 
 // btnReset
 // 
 this.btnReset.Location = new System.Drawing.Point(376, 173);
 this.btnReset.Name = "btnReset";
 this.btnReset.Size = new System.Drawing.Size(114, 25);
 this.btnReset.TabIndex = 65;
 this.btnReset.Text = "恢复出厂";
 this.btnReset.UseVisualStyleBackColor = true;
 this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
 // 
 // btnSetDelay
 // 
 this.btnSetDelay.Location = new System.Drawing.Point(376, 79);
 this.btnSetDelay.Name = "btnSetDelay";
 this.btnSetDelay.Size = new System.Drawing.Size(114, 25);
 this.btnSetDelay.TabIndex = 62;
 this.btnSetDelay.Text = "设置延时";
 this.btnSetDelay.UseVisualStyleBackColor = true;
 this.btnSetDelay.Click += new System.EventHandler(this.btnSetDelay_Click);
 // 
 // btnSetSensitive
 // 
 this.btnSetSensitive.Location = new System.Drawing.Point(376, 45);
 this.btnSetSensitive.Name = "btnSetSensitive";
 this.btnSetSensitive.Size = new System.Drawing.Size(114, 25);
 this.btnSetSensitive.TabIndex = 61;
 this.btnSetSensitive.Text = "设置灵敏度";
 this.btnSetSensitive.UseVisualStyleBackColor = true;
 this.btnSetSensitive.Click += new System.EventHandler(this.btnSetSensitive_Click);
 // 
 // label10
 // 
 this.label10.AutoSize = true;
 this.label10.Location = new System.Drawing.Point(33, 86);
 this.label10.Name = "label10";
 this.label10.Size = new System.Drawing.Size(29, 12);
 this.label10.TabIndex = 60;
 this.label10.Text = "延时";
 // 
 // label8
 // 
 this.label8.AutoSize = true;
 this.label8.Location = new System.Drawing.Point(21, 51);
 this.label8.Name = "label8";
 this.label8.Size = new System.Drawing.Size(41, 12);
 this.label8.TabIndex = 56;
 this.label8.Text = "灵敏度";
 // 
 // cbSensitive
 // 
 this.cbSensitive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cbSensitive.FormattingEnabled = true;
 this.cbSensitive.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
 this.cbSensitive.Location = new System.Drawing.Point(69, 48);
 this.cbSensitive.Name = "cbSensitive";
 this.cbSensitive.Size = new System.Drawing.Size(73, 20);
 this.cbSensitive.TabIndex = 55;
 // 
 // label1
 // 
 this.label1.AutoSize = true;
 this.label1.Location = new System.Drawing.Point(148, 25);
 this.label1.Name = "label1";
 this.label1.Size = new System.Drawing.Size(29, 12);
 this.label1.TabIndex = 53;
 this.label1.Text = "现ID";
 // 
 // tbBusID2
 // 
 this.tbBusID2.Location = new System.Drawing.Point(183, 21);
 this.tbBusID2.Name = "tbBusID2";
 this.tbBusID2.Size = new System.Drawing.Size(73, 21);
 this.tbBusID2.TabIndex = 52;
 // 
 // label7
 // 
 this.label7.AutoSize = true;
 this.label7.Location = new System.Drawing.Point(33, 26);
 this.label7.Name = "label7";
 this.label7.Size = new System.Drawing.Size(29, 12);
 this.label7.TabIndex = 51;
 this.label7.Text = "原ID";
 // 
 // tbBusID1
 // 
 this.tbBusID1.Location = new System.Drawing.Point(69, 21);
 this.tbBusID1.Name = "tbBusID1";
 this.tbBusID1.Size = new System.Drawing.Size(73, 21);
 this.tbBusID1.TabIndex = 51;
 // 
 // label4
 // 
 this.label4.AutoSize = true;
 this.label4.Location = new System.Drawing.Point(6, 25);
 this.label4.Name = "label4";
 this.label4.Size = new System.Drawing.Size(53, 12);
 this.label4.TabIndex = 41;
 this.label4.Text = "通讯方式";
 // 
 // cmbCommunicationType
 // 
 this.cmbCommunicationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
 this.cmbCommunicationType.FormattingEnabled = true;
 this.cmbCommunicationType.Items.AddRange(new object[] {
            "串口",
            "TCP客户端"});
 this.cmbCommunicationType.Location = new System.Drawing.Point(65, 22);
 this.cmbCommunicationType.Name = "cmbCommunicationType";
 this.cmbCommunicationType.Size = new System.Drawing.Size(103, 20);
 this.cmbCommunicationType.TabIndex = 42;
 this.cmbCommunicationType.SelectedIndexChanged += new System.EventHandler(this.cmbCommunicationType_SelectedIndexChanged);
 // 
 // txbIPPort
 // 
 this.txbIPPort.Location = new System.Drawing.Point(207, 58);
 this.txbIPPort.Name = "txbIPPort";
 this.txbIPPort.Size = new System.Drawing.Size(78, 21);
 this.txbIPPort.TabIndex = 43;
 this.txbIPPort.Text = "8886";
 // 
 // label5
 // 
 this.label5.AutoSize = true;
 this.label5.Location = new System.Drawing.Point(172, 61);
 this.label5.Name = "label5";
 this.label5.Size = new System.Drawing.Size(29, 12);
 this.label5.TabIndex = 44;
 this.label5.Text = "端口";
 // 
 // label6
 // 
 this.label6.AutoSize = true;
 this.label6.Location = new System.Drawing.Point(16, 61);
 this.label6.Name = "label6";
 this.label6.Size = new System.Drawing.Size(41, 12);
 this.label6.TabIndex = 45;
 this.label6.Text = "IP地址";
 // 
 // txbIP
 // 
 this.txbIP.Location = new System.Drawing.Point(63, 58);
 this.txbIP.Name = "txbIP";
 this.txbIP.Size = new System.Drawing.Size(103, 21);
 this.txbIP.TabIndex = 46;
 this.txbIP.Text = "127.0.0.1";
 // 
 // btnNetworkConnect
 // 
 this.btnNetworkConnect.Location = new System.Drawing.Point(300, 56);
 this.btnNetworkConnect.Name = "btnNetworkConnect";
 this.btnNetworkConnect.Size = new System.Drawing.Size(79, 23);
 this.btnNetworkConnect.TabIndex = 47;
 this.btnNetworkConnect.Text = "连接";
 this.btnNetworkConnect.UseVisualStyleBackColor = true;
 this.btnNetworkConnect.Click += new System.EventHandler(this.btnNetworkConnect_Click);
 // 
 // btnNetworkDisconnect
 // 
 this.btnNetworkDisconnect.Location = new System.Drawing.Point(394, 56);
 this.btnNetworkDisconnect.Name = "btnNetworkDisconnect";
 this.btnNetworkDisconnect.Size = new System.Drawing.Size(71, 23);
 this.btnNetworkDisconnect.TabIndex = 48;
 this.btnNetworkDisconnect.Text = "断开";
 this.btnNetworkDisconnect.UseVisualStyleBackColor = true;
 this.btnNetworkDisconnect.Click += new System.EventHandler(this.btnNetworkDisconnect_Click);
 // 
 // menuStrip1
 // 
 this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
 this.menuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
 this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
 this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.工具ToolStripMenuItem,
            this.关于ToolStripMenuItem});
 this.menuStrip1.Location = new System.Drawing.Point(0, 0);
 this.menuStrip1.Name = "menuStrip1";
 this.menuStrip1.Size = new System.Drawing.Size(1011, 28);
 this.menuStrip1.TabIndex = 49;
 this.menuStrip1.Text = "menuStrip1";
 // 
 // 工具ToolStripMenuItem
 // 
 this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.串口ToolStripMenuItem,
            this.模式ToolStripMenuItem});
 this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
 this.工具ToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
 this.工具ToolStripMenuItem.Text = "设置";
 // 
 // 串口ToolStripMenuItem
 // 
 this.串口ToolStripMenuItem.Name = "串口ToolStripMenuItem";
 this.串口ToolStripMenuItem.Size = new System.Drawing.Size(134, 24);
 this.串口ToolStripMenuItem.Text = "串口";
 this.串口ToolStripMenuItem.Click += new System.EventHandler(this.串口ToolStripMenuItem_Click);
 // 
 // 模式ToolStripMenuItem
 // 
 this.模式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.正常模式ToolStripMenuItem,
            this.调试模式ToolStripMenuItem});
 this.模式ToolStripMenuItem.Name = "模式ToolStripMenuItem";
 this.模式ToolStripMenuItem.Size = new System.Drawing.Size(134, 24);
 this.模式ToolStripMenuItem.Text = "调试模式";
 // 
 // 正常模式ToolStripMenuItem
 // 
 this.正常模式ToolStripMenuItem.Name = "正常模式ToolStripMenuItem";
 this.正常模式ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
 this.正常模式ToolStripMenuItem.Text = "关闭";
 this.正常模式ToolStripMenuItem.Click += new System.EventHandler(this.正常模式ToolStripMenuItem_Click);
 // 
 // 调试模式ToolStripMenuItem
 // 
 this.调试模式ToolStripMenuItem.Name = "调试模式ToolStripMenuItem";
 this.调试模式ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
 this.调试模式ToolStripMenuItem.Text = "打开";
 this.调试模式ToolStripMenuItem.Click += new System.EventHandler(this.调试模式ToolStripMenuItem_Click);
 // 
 // 关于ToolStripMenuItem
 // 
 this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
 this.关于ToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
 this.关于ToolStripMenuItem.Text = "关于";
 this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
 // 
 // groupBox3
 // 
 this.groupBox3.Controls.Add(this.tbLog);
 this.groupBox3.Location = new System.Drawing.Point(12, 385);
 this.groupBox3.Name = "groupBox3";
 this.groupBox3.Size = new System.Drawing.Size(987, 243);
 this.groupBox3.TabIndex = 50;
 this.groupBox3.TabStop = false;
 this.groupBox3.Text = "运行日志";
 // 
 // tbLog
 // 
 this.tbLog.Location = new System.Drawing.Point(6, 20);
 this.tbLog.Multiline = true;
 this.tbLog.Name = "tbLog";
 this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
 this.tbLog.Size = new System.Drawing.Size(975, 217);
 this.tbLog.TabIndex = 0;
 // 
 // tbBusID
 // 
 this.tbBusID.Location = new System.Drawing.Point(740, 53);
 this.tbBusID.Name = "tbBusID";
 this.tbBusID.Size = new System.Drawing.Size(103, 21);
 this.tbBusID.TabIndex = 52;
 // 
 // label12
 // 
 this.label12.AutoSize = true;
 this.label12.Location = new System.Drawing.Point(693, 57);
 this.label12.Name = "label12";
 this.label12.Size = new System.Drawing.Size(41, 12);
 this.label12.TabIndex = 67;
 this.label12.Text = "总线ID";
 // 
 // groupBox2
 // 
 this.groupBox2.Controls.Add(this.btnGetStatus);
 this.groupBox2.Controls.Add(this.label20);
 this.groupBox2.Controls.Add(this.label19);
 this.groupBox2.Controls.Add(this.label18);
 this.groupBox2.Controls.Add(this.label17);
 this.groupBox2.Controls.Add(this.label16);
 this.groupBox2.Controls.Add(this.label15);
 this.groupBox2.Controls.Add(this.tbReadMaxLux);
 this.groupBox2.Controls.Add(this.tbReadEnableLux);
 this.groupBox2.Controls.Add(this.tbReadDelay);
 this.groupBox2.Controls.Add(this.tbReadSensitive);
 this.groupBox2.Controls.Add(this.tbReadLux);
 this.groupBox2.Controls.Add(this.tbReadTemperature);
 this.groupBox2.Location = new System.Drawing.Point(12, 141);
 this.groupBox2.Name = "groupBox2";
 this.groupBox2.Size = new System.Drawing.Size(479, 207);
 this.groupBox2.TabIndex = 67;
 this.groupBox2.TabStop = false;
 this.groupBox2.Text = "读参数";
 // 
 // btnGetStatus
 // 
 this.btnGetStatus.Location = new System.Drawing.Point(318, 145);
 this.btnGetStatus.Name = "btnGetStatus";
 this.btnGetStatus.Size = new System.Drawing.Size(143, 28);
 this.btnGetStatus.TabIndex = 84;
 this.btnGetStatus.Text = "获取设备信息";
 this.btnGetStatus.UseVisualStyleBackColor = true;
 this.btnGetStatus.Click += new System.EventHandler(this.btnGetStatus_Click);
 // 
 // label20
 // 
 this.label20.AutoSize = true;
 this.label20.Location = new System.Drawing.Point(259, 69);
 this.label20.Name = "label20";
 this.label20.Size = new System.Drawing.Size(53, 12);
 this.label20.TabIndex = 83;
 this.label20.Text = "照度阈值";
 // 
 // label19
 // 
 this.label19.AutoSize = true;
 this.label19.Location = new System.Drawing.Point(259, 32);
 this.label19.Name = "label19";
 this.label19.Size = new System.Drawing.Size(53, 12);
 this.label19.TabIndex = 82;
 this.label19.Text = "光感状态";
 // 
 // label18
 // 
 this.label18.AutoSize = true;
 this.label18.Location = new System.Drawing.Point(16, 155);
 this.label18.Name = "label18";
 this.label18.Size = new System.Drawing.Size(53, 12);
 this.label18.TabIndex = 81;
 this.label18.Text = "输出延时";
 // 
 // label17
 // 
 this.label17.AutoSize = true;
 this.label17.Location = new System.Drawing.Point(28, 109);
 this.label17.Name = "label17";
 this.label17.Size = new System.Drawing.Size(41, 12);
 this.label17.TabIndex = 80;
 this.label17.Text = "灵敏度";
 // 
 // label16
 // 
 this.label16.AutoSize = true;
 this.label16.Location = new System.Drawing.Point(40, 68);
 this.label16.Name = "label16";
 this.label16.Size = new System.Drawing.Size(29, 12);
 this.label16.TabIndex = 79;
 this.label16.Text = "照度";
 // 
 // label15
 // 
 this.label15.AutoSize = true;
 this.label15.Location = new System.Drawing.Point(40, 32);
 this.label15.Name = "label15";
 this.label15.Size = new System.Drawing.Size(29, 12);
 this.label15.TabIndex = 49;
 this.label15.Text = "温度";
 // 
 // tbReadMaxLux
 // 
 this.tbReadMaxLux.Location = new System.Drawing.Point(318, 66);
 this.tbReadMaxLux.Name = "tbReadMaxLux";
 this.tbReadMaxLux.Size = new System.Drawing.Size(143, 21);
 this.tbReadMaxLux.TabIndex = 78;
 // 
 // tbReadEnableLux
 // 
 this.tbReadEnableLux.Location = new System.Drawing.Point(318, 28);
 this.tbReadEnableLux.Name = "tbReadEnableLux";
 this.tbReadEnableLux.Size = new System.Drawing.Size(143, 21);
 this.tbReadEnableLux.TabIndex = 77;
 // 
 // tbReadDelay
 // 
 this.tbReadDelay.Location = new System.Drawing.Point(75, 152);
 this.tbReadDelay.Name = "tbReadDelay";
 this.tbReadDelay.Size = new System.Drawing.Size(139, 21);
 this.tbReadDelay.TabIndex = 76;
 // 
 // tbReadSensitive
 // 
 this.tbReadSensitive.Location = new System.Drawing.Point(75, 106);
 this.tbReadSensitive.Name = "tbReadSensitive";
 this.tbReadSensitive.Size = new System.Drawing.Size(139, 21);
 this.tbReadSensitive.TabIndex = 75;
 // 
 // tbReadLux
 // 
 this.tbReadLux.Location = new System.Drawing.Point(75, 66);
 this.tbReadLux.Name = "tbReadLux";
 this.tbReadLux.Size = new System.Drawing.Size(139, 21);
 this.tbReadLux.TabIndex = 74;
 // 
 // tbReadTemperature
 // 
 this.tbReadTemperature.Location = new System.Drawing.Point(75, 27);
 this.tbReadTemperature.Name = "tbReadTemperature";
 this.tbReadTemperature.Size = new System.Drawing.Size(139, 21);
 this.tbReadTemperature.TabIndex = 73;
 // 
 // groupBox4
 // 
 this.groupBox4.Controls.Add(this.label4);
 this.groupBox4.Controls.Add(this.btnOpenSerial);
 this.groupBox4.Controls.Add(this.btnCloseSerial);
 this.groupBox4.Controls.Add(this.cmbCommunicationType);
 this.groupBox4.Controls.Add(this.txbIPPort);
 this.groupBox4.Controls.Add(this.label5);
 this.groupBox4.Controls.Add(this.btnNetworkDisconnect);
 this.groupBox4.Controls.Add(this.label6);
 this.groupBox4.Controls.Add(this.btnNetworkConnect);
 this.groupBox4.Controls.Add(this.txbIP);
 this.groupBox4.Location = new System.Drawing.Point(12, 37);
 this.groupBox4.Name = "groupBox4";
 this.groupBox4.Size = new System.Drawing.Size(479, 98);
 this.groupBox4.TabIndex = 73;
 this.groupBox4.TabStop = false;
 this.groupBox4.Text = "通信设置";
 // 
 // MainForm
 // 
 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
 this.ClientSize = new System.Drawing.Size(1011, 640);
 this.Controls.Add(this.groupBox4);
 this.Controls.Add(this.btnClearData);
 this.Controls.Add(this.groupBox2);
 this.Controls.Add(this.label12);
 this.Controls.Add(this.tbBusID);
 this.Controls.Add(this.groupBox3);
 this.Controls.Add(this.groupBox1);
 this.Controls.Add(this.label3);
 this.Controls.Add(this.cmbPanelType);
 this.Controls.Add(this.menuStrip1);
 this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
 this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
 this.MainMenuStrip = this.menuStrip1;
 this.MaximizeBox = false;
 this.Name = "MainForm";
 this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
 this.Text = "Contoso探测器配置工具";
 this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
 this.Load += new System.EventHandler(this.DectectorTool_Load);
 this.groupBox1.ResumeLayout(false);
 this.groupBox1.PerformLayout();
 this.menuStrip1.ResumeLayout(false);
 this.menuStrip1.PerformLayout();
 this.groupBox3.ResumeLayout(false);
 this.groupBox3.PerformLayout();
 this.groupBox2.ResumeLayout(false);
 this.groupBox2.PerformLayout();
 this.groupBox4.ResumeLayout(false);
 this.groupBox4.PerformLayout();
 this.ResumeLayout(false);
 this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCloseSerial;
        private System.IO.Ports.SerialPort sp;
        private System.Windows.Forms.Button btnSetBusID;
        private System.Windows.Forms.ComboBox cmbPanelType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClearData;
        private System.Windows.Forms.Timer CheckStatusTimer;
        private System.Windows.Forms.Timer RAMBufferTimer;
        public System.Windows.Forms.Button btnOpenSerial;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbCommunicationType;
        private System.Windows.Forms.TextBox txbIPPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbIP;
        private System.Windows.Forms.Button btnNetworkConnect;
        private System.Windows.Forms.Button btnNetworkDisconnect;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 串口ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbBusID1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbBusID2;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSetDelay;
        private System.Windows.Forms.Button btnSetSensitive;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSensitive;
        private System.Windows.Forms.TextBox tbDelay;
        private System.Windows.Forms.TextBox tbBusID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolStripMenuItem 模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 正常模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调试模式ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSetLux;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbEnableLux;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSetMaxLux;
        private System.Windows.Forms.TextBox tbMaxLux;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbReadTemperature;
        private System.Windows.Forms.TextBox tbReadMaxLux;
        private System.Windows.Forms.TextBox tbReadEnableLux;
        private System.Windows.Forms.TextBox tbReadDelay;
        private System.Windows.Forms.TextBox tbReadSensitive;
        private System.Windows.Forms.TextBox tbReadLux;
        private System.Windows.Forms.Button btnGetStatus;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
    }
}
