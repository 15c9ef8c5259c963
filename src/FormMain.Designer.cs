namespace DeviceFinder
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dG_LocalDevice = new System.Windows.Forms.DataGridView();
            this.Tab = new System.Windows.Forms.TabControl();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.lbmsgdev = new System.Windows.Forms.Label();
            this.btfilelog = new System.Windows.Forms.Button();
            this.btnDatasheet = new System.Windows.Forms.Button();
            this.StartupPage = new System.Windows.Forms.TabPage();
            this.Device = new System.Windows.Forms.TabPage();
            this.IP_Device = new System.Windows.Forms.TabPage();
            this.Backup = new System.Windows.Forms.TabPage();
            this.Upgrade_Device = new System.Windows.Forms.TabPage();
            this.IDE = new System.Windows.Forms.TabPage();
            this.CANBUS = new System.Windows.Forms.TabPage();
            this.PL600 = new System.Windows.Forms.TabPage();
            this.PL700 = new System.Windows.Forms.TabPage();
            this.LinuxNetworking = new System.Windows.Forms.TabPage();
            this.tabLinuxDevice = new System.Windows.Forms.TabPage();
            this.TimerRX12346 = new System.Windows.Forms.Timer(this.components);
            this.TimerPing = new System.Windows.Forms.Timer(this.components);
            this.timerUPG = new System.Windows.Forms.Timer(this.components);
            this.tmrJalvinexMode = new System.Windows.Forms.Timer(this.components);
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFreeRAM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStartup = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOSVER = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBMAC = new System.Windows.Forms.TextBox();
            this.btnJalvinexPortalWinCEActivation = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbIPD = new System.Windows.Forms.TextBox();
            this.gbdip = new System.Windows.Forms.GroupBox();
            this.cbdip2 = new System.Windows.Forms.CheckBox();
            this.cbdip3 = new System.Windows.Forms.CheckBox();
            this.gblanset = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbIPdev = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSubDev = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbGatDev = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDnsDev = new System.Windows.Forms.TextBox();
            this.cbdhcp = new System.Windows.Forms.CheckBox();
            this.btnWriteNetworkConfig = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tBBackup = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tBipb = new System.Windows.Forms.TextBox();
            this.cbdskrest = new System.Windows.Forms.CheckBox();
            this.cbbackrest = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cBoxDevice = new System.Windows.Forms.ComboBox();
            this.cbboot = new System.Windows.Forms.CheckBox();
            this.BtUpgradeDev = new System.Windows.Forms.Button();
            this.BtStopUPG = new System.Windows.Forms.Button();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.LbUpgrade = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textServiceControlIP = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbIPD_PL600 = new System.Windows.Forms.TextBox();
            this.txtAxelLicenseServerIp = new System.Windows.Forms.TextBox();
            this.btn_AxelLicenseActivation = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.tbIPD_PL700 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLinuxMac = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLinuxNetworkInterface = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLinuxIpAddress = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtLinuxSubNet = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtLinuxGateway = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtLinuxDNS = new System.Windows.Forms.TextBox();
            this.cbxLinuxDHCP_Enable = new System.Windows.Forms.CheckBox();
            this.cbxLinuxDip2Status = new System.Windows.Forms.CheckBox();
            this.cbxLinuxDip3Status = new System.Windows.Forms.CheckBox();
            this.btnLinux_WriteIpConfig = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtLinuxDeviceName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtLinuxOSVer = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtLinuxDeviceInfo = new System.Windows.Forms.TextBox();
            this.BtResetLinux = new System.Windows.Forms.Button();
            this.btnLicenceBackup = new System.Windows.Forms.Button();
            this.textSerialNumber = new System.Windows.Forms.TextBox();
            this.btnSerialNumberProgram = new System.Windows.Forms.Button();
            this.btnFinalize = new System.Windows.Forms.Button();
            this.btnJalvinexPortalLinuxActivation = new System.Windows.Forms.Button();
            this.btnDownloadRuntimeFromFTP = new System.Windows.Forms.Button();
            this.comboRuntimeList = new System.Windows.Forms.ComboBox();
            this.btnUpgradeRuntime = new System.Windows.Forms.Button();
            this.comboToolsList = new System.Windows.Forms.ComboBox();
            this.btnUpgradeTools = new System.Windows.Forms.Button();
            this.comboListUpgradeOs = new System.Windows.Forms.ComboBox();
            this.btnUpgradeOS = new System.Windows.Forms.Button();
            this.comboPackageList = new System.Windows.Forms.ComboBox();
            this.btnPackageDownload = new System.Windows.Forms.Button();
            this.lblUpgradeStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dG_LocalDevice)).BeginInit();
            this.Tab.SuspendLayout();
            this.StartupPage.SuspendLayout();
            this.Device.SuspendLayout();
            this.IP_Device.SuspendLayout();
            this.Backup.SuspendLayout();
            this.Upgrade_Device.SuspendLayout();
            this.IDE.SuspendLayout();
            this.CANBUS.SuspendLayout();
            this.PL600.SuspendLayout();
            this.PL700.SuspendLayout();
            this.LinuxNetworking.SuspendLayout();
            this.tabLinuxDevice.SuspendLayout();
            this.gbdip.SuspendLayout();
            this.gblanset.SuspendLayout();
            this.SuspendLayout();
            // 
            // dG_LocalDevice
            // 
            this.dG_LocalDevice.AllowUserToAddRows = false;
            this.dG_LocalDevice.AllowUserToDeleteRows = false;
            this.dG_LocalDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dG_LocalDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dG_LocalDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnIP,
            this.ColumnMAC,
            this.ColumnOS,
            this.ColumnRTC,
            this.ColumnFreeRAM});
            this.dG_LocalDevice.Location = new System.Drawing.Point(12, 12);
            this.dG_LocalDevice.MultiSelect = false;
            this.dG_LocalDevice.Name = "dG_LocalDevice";
            this.dG_LocalDevice.ReadOnly = true;
            this.dG_LocalDevice.RowHeadersVisible = false;
            this.dG_LocalDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dG_LocalDevice.Size = new System.Drawing.Size(600, 560);
            this.dG_LocalDevice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dG_LocalDevice_CellClick);
            this.dG_LocalDevice.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dG_LocalDevice_CellContentClick);
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 140;
            // 
            // ColumnIP
            // 
            this.ColumnIP.HeaderText = "IP";
            this.ColumnIP.Name = "ColumnIP";
            this.ColumnIP.ReadOnly = true;
            this.ColumnIP.Width = 100;
            // 
            // ColumnMAC
            // 
            this.ColumnMAC.HeaderText = "MAC";
            this.ColumnMAC.Name = "ColumnMAC";
            this.ColumnMAC.ReadOnly = true;
            this.ColumnMAC.Width = 110;
            // 
            // ColumnOS
            // 
            this.ColumnOS.HeaderText = "OS";
            this.ColumnOS.Name = "ColumnOS";
            this.ColumnOS.ReadOnly = true;
            this.ColumnOS.Width = 130;
            // 
            // ColumnRTC
            // 
            this.ColumnRTC.HeaderText = "RTC";
            this.ColumnRTC.Name = "ColumnRTC";
            this.ColumnRTC.ReadOnly = true;
            this.ColumnRTC.Width = 130;
            // 
            // ColumnFreeRAM
            // 
            this.ColumnFreeRAM.HeaderText = "Free RAM";
            this.ColumnFreeRAM.Name = "ColumnFreeRAM";
            this.ColumnFreeRAM.ReadOnly = true;
            this.ColumnFreeRAM.Width = 80;
            // 
            // Tab
            // 
            this.Tab.Controls.Add(this.StartupPage);
            this.Tab.Controls.Add(this.Device);
            this.Tab.Controls.Add(this.IP_Device);
            this.Tab.Controls.Add(this.Backup);
            this.Tab.Controls.Add(this.Upgrade_Device);
            this.Tab.Controls.Add(this.IDE);
            this.Tab.Controls.Add(this.CANBUS);
            this.Tab.Controls.Add(this.PL600);
            this.Tab.Controls.Add(this.PL700);
            this.Tab.Controls.Add(this.LinuxNetworking);
            this.Tab.Controls.Add(this.tabLinuxDevice);
            this.Tab.Location = new System.Drawing.Point(620, 12);
            this.Tab.Name = "Tab";
            this.Tab.SelectedIndex = 0;
            this.Tab.Size = new System.Drawing.Size(560, 560);
            this.Tab.Click += new System.EventHandler(this.Tab_Click);
            // 
            // StartupPage
            // 
            this.StartupPage.Controls.Add(this.lblStartup);
            this.StartupPage.Location = new System.Drawing.Point(4, 22);
            this.StartupPage.Name = "StartupPage";
            this.StartupPage.Padding = new System.Windows.Forms.Padding(3);
            this.StartupPage.Size = new System.Drawing.Size(552, 534);
            this.StartupPage.Text = "Start";
            this.StartupPage.UseVisualStyleBackColor = true;
            // 
            // lblStartup
            // 
            this.lblStartup.Location = new System.Drawing.Point(10, 12);
            this.lblStartup.Name = "lblStartup";
            this.lblStartup.Size = new System.Drawing.Size(500, 24);
            this.lblStartup.Text = "Select a device in the list.";
            // 
            // Device
            // 
            this.Device.Controls.Add(this.label1);
            this.Device.Controls.Add(this.tbDName);
            this.Device.Controls.Add(this.label2);
            this.Device.Controls.Add(this.tbOSVER);
            this.Device.Controls.Add(this.label3);
            this.Device.Controls.Add(this.tBMAC);
            this.Device.Controls.Add(this.btnJalvinexPortalWinCEActivation);
            this.Device.Location = new System.Drawing.Point(4, 22);
            this.Device.Name = "Device";
            this.Device.Padding = new System.Windows.Forms.Padding(3);
            this.Device.Size = new System.Drawing.Size(552, 534);
            this.Device.Text = "Device";
            this.Device.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Name";
            // 
            // tbDName
            // 
            this.tbDName.Location = new System.Drawing.Point(130, 12);
            this.tbDName.Name = "tbDName";
            this.tbDName.Size = new System.Drawing.Size(220, 24);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "OS version";
            // 
            // tbOSVER
            // 
            this.tbOSVER.Location = new System.Drawing.Point(130, 48);
            this.tbOSVER.Name = "tbOSVER";
            this.tbOSVER.Size = new System.Drawing.Size(220, 24);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "MAC";
            // 
            // tBMAC
            // 
            this.tBMAC.Location = new System.Drawing.Point(130, 84);
            this.tBMAC.Name = "tBMAC";
            this.tBMAC.Size = new System.Drawing.Size(220, 24);
            // 
            // btnJalvinexPortalWinCEActivation
            // 
            this.btnJalvinexPortalWinCEActivation.Location = new System.Drawing.Point(10, 120);
            this.btnJalvinexPortalWinCEActivation.Name = "btnJalvinexPortalWinCEActivation";
            this.btnJalvinexPortalWinCEActivation.Size = new System.Drawing.Size(190, 24);
            this.btnJalvinexPortalWinCEActivation.Text = "Portal activation";
            this.btnJalvinexPortalWinCEActivation.Visible = false;
            this.btnJalvinexPortalWinCEActivation.UseVisualStyleBackColor = true;
            // 
            // IP_Device
            // 
            this.IP_Device.Controls.Add(this.label4);
            this.IP_Device.Controls.Add(this.tbIPD);
            this.IP_Device.Controls.Add(this.gbdip);
            this.IP_Device.Controls.Add(this.gblanset);
            this.IP_Device.Location = new System.Drawing.Point(4, 22);
            this.IP_Device.Name = "IP_Device";
            this.IP_Device.Padding = new System.Windows.Forms.Padding(3);
            this.IP_Device.Size = new System.Drawing.Size(552, 534);
            this.IP_Device.Text = "IP Device";
            this.IP_Device.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "IP";
            // 
            // tbIPD
            // 
            this.tbIPD.Location = new System.Drawing.Point(130, 12);
            this.tbIPD.Name = "tbIPD";
            this.tbIPD.Size = new System.Drawing.Size(220, 24);
            // 
            // gbdip
            // 
            this.gbdip.Location = new System.Drawing.Point(10, 48);
            this.gbdip.Name = "gbdip";
            this.gbdip.Size = new System.Drawing.Size(480, 102);
            this.gbdip.Text = "DIP";
            this.gbdip.Controls.Add(this.cbdip2);
            this.gbdip.Controls.Add(this.cbdip3);
            // 
            // cbdip2
            // 
            this.cbdip2.Location = new System.Drawing.Point(10, 20);
            this.cbdip2.Name = "cbdip2";
            this.cbdip2.Size = new System.Drawing.Size(220, 24);
            this.cbdip2.Text = "DIP2_192.168.0.xx";
            // 
            // cbdip3
            // 
            this.cbdip3.Location = new System.Drawing.Point(10, 56);
            this.cbdip3.Name = "cbdip3";
            this.cbdip3.Size = new System.Drawing.Size(220, 24);
            this.cbdip3.Text = "DIP3";
            // 
            // gblanset
            // 
            this.gblanset.Location = new System.Drawing.Point(10, 156);
            this.gblanset.Name = "gblanset";
            this.gblanset.Size = new System.Drawing.Size(480, 246);
            this.gblanset.Text = "LAN settings";
            this.gblanset.Controls.Add(this.label5);
            this.gblanset.Controls.Add(this.tbIPdev);
            this.gblanset.Controls.Add(this.label6);
            this.gblanset.Controls.Add(this.tbSubDev);
            this.gblanset.Controls.Add(this.label7);
            this.gblanset.Controls.Add(this.tbGatDev);
            this.gblanset.Controls.Add(this.label8);
            this.gblanset.Controls.Add(this.tbDnsDev);
            this.gblanset.Controls.Add(this.cbdhcp);
            this.gblanset.Controls.Add(this.btnWriteNetworkConfig);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "IP";
            // 
            // tbIPdev
            // 
            this.tbIPdev.Location = new System.Drawing.Point(130, 20);
            this.tbIPdev.Name = "tbIPdev";
            this.tbIPdev.Size = new System.Drawing.Size(220, 24);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Subnet";
            // 
            // tbSubDev
            // 
            this.tbSubDev.Location = new System.Drawing.Point(130, 56);
            this.tbSubDev.Name = "tbSubDev";
            this.tbSubDev.Size = new System.Drawing.Size(220, 24);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Gateway";
            // 
            // tbGatDev
            // 
            this.tbGatDev.Location = new System.Drawing.Point(130, 92);
            this.tbGatDev.Name = "tbGatDev";
            this.tbGatDev.Size = new System.Drawing.Size(220, 24);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "DNS";
            // 
            // tbDnsDev
            // 
            this.tbDnsDev.Location = new System.Drawing.Point(130, 128);
            this.tbDnsDev.Name = "tbDnsDev";
            this.tbDnsDev.Size = new System.Drawing.Size(220, 24);
            // 
            // cbdhcp
            // 
            this.cbdhcp.Location = new System.Drawing.Point(10, 164);
            this.cbdhcp.Name = "cbdhcp";
            this.cbdhcp.Size = new System.Drawing.Size(220, 24);
            this.cbdhcp.Text = "DHCP";
            // 
            // btnWriteNetworkConfig
            // 
            this.btnWriteNetworkConfig.Location = new System.Drawing.Point(10, 200);
            this.btnWriteNetworkConfig.Name = "btnWriteNetworkConfig";
            this.btnWriteNetworkConfig.Size = new System.Drawing.Size(190, 24);
            this.btnWriteNetworkConfig.Text = "Write";
            this.btnWriteNetworkConfig.UseVisualStyleBackColor = true;
            this.btnWriteNetworkConfig.Click += new System.EventHandler(this.btnWriteNetworkConfig_Click);
            // 
            // Backup
            // 
            this.Backup.Controls.Add(this.label9);
            this.Backup.Controls.Add(this.tBBackup);
            this.Backup.Controls.Add(this.label10);
            this.Backup.Controls.Add(this.tBipb);
            this.Backup.Controls.Add(this.cbdskrest);
            this.Backup.Controls.Add(this.cbbackrest);
            this.Backup.Location = new System.Drawing.Point(4, 22);
            this.Backup.Name = "Backup";
            this.Backup.Padding = new System.Windows.Forms.Padding(3);
            this.Backup.Size = new System.Drawing.Size(552, 534);
            this.Backup.Text = "Backup";
            this.Backup.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "Device";
            // 
            // tBBackup
            // 
            this.tBBackup.Location = new System.Drawing.Point(130, 12);
            this.tBBackup.Name = "tBBackup";
            this.tBBackup.Size = new System.Drawing.Size(220, 24);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 20);
            this.label10.Text = "IP";
            // 
            // tBipb
            // 
            this.tBipb.Location = new System.Drawing.Point(130, 48);
            this.tBipb.Name = "tBipb";
            this.tBipb.Size = new System.Drawing.Size(220, 24);
            // 
            // cbdskrest
            // 
            this.cbdskrest.Location = new System.Drawing.Point(10, 84);
            this.cbdskrest.Name = "cbdskrest";
            this.cbdskrest.Size = new System.Drawing.Size(220, 24);
            this.cbdskrest.Text = "Restore disk";
            this.cbdskrest.CheckedChanged += new System.EventHandler(this.cbdskrest_CheckedChanged);
            // 
            // cbbackrest
            // 
            this.cbbackrest.Location = new System.Drawing.Point(10, 120);
            this.cbbackrest.Name = "cbbackrest";
            this.cbbackrest.Size = new System.Drawing.Size(220, 24);
            this.cbbackrest.Text = "Restore backup";
            this.cbbackrest.CheckedChanged += new System.EventHandler(this.cbbackrest_CheckedChanged);
            // 
            // Upgrade_Device
            // 
            this.Upgrade_Device.Controls.Add(this.label11);
            this.Upgrade_Device.Controls.Add(this.cBoxDevice);
            this.Upgrade_Device.Controls.Add(this.cbboot);
            this.Upgrade_Device.Controls.Add(this.BtUpgradeDev);
            this.Upgrade_Device.Controls.Add(this.BtStopUPG);
            this.Upgrade_Device.Controls.Add(this.progressBar2);
            this.Upgrade_Device.Controls.Add(this.LbUpgrade);
            this.Upgrade_Device.Location = new System.Drawing.Point(4, 22);
            this.Upgrade_Device.Name = "Upgrade_Device";
            this.Upgrade_Device.Padding = new System.Windows.Forms.Padding(3);
            this.Upgrade_Device.Size = new System.Drawing.Size(552, 534);
            this.Upgrade_Device.Text = "Upgrade";
            this.Upgrade_Device.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Text = "Device type";
            // 
            // cBoxDevice
            // 
            this.cBoxDevice.Location = new System.Drawing.Point(130, 12);
            this.cBoxDevice.Name = "cBoxDevice";
            this.cBoxDevice.Size = new System.Drawing.Size(220, 24);
            this.cBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDevice.Items.AddRange(new object[] {
            "TD410",
            "TD710",
            "TD810",
            "TD820",
            "TD830",
            "TD840"});
            this.cBoxDevice.SelectedIndexChanged += new System.EventHandler(this.cBoxDevice_SelectedIndexChanged);
            // 
            // cbboot
            // 
            this.cbboot.Location = new System.Drawing.Point(10, 48);
            this.cbboot.Name = "cbboot";
            this.cbboot.Size = new System.Drawing.Size(220, 24);
            this.cbboot.Text = "UPGRADE TO OSVER: ";
            // 
            // BtUpgradeDev
            // 
            this.BtUpgradeDev.Location = new System.Drawing.Point(10, 84);
            this.BtUpgradeDev.Name = "BtUpgradeDev";
            this.BtUpgradeDev.Size = new System.Drawing.Size(190, 24);
            this.BtUpgradeDev.Text = "Upgrade";
            this.BtUpgradeDev.UseVisualStyleBackColor = true;
            this.BtUpgradeDev.Click += new System.EventHandler(this.SendUpgrade_Click);
            // 
            // BtStopUPG
            // 
            this.BtStopUPG.Location = new System.Drawing.Point(210, 84);
            this.BtStopUPG.Name = "BtStopUPG";
            this.BtStopUPG.Size = new System.Drawing.Size(190, 24);
            this.BtStopUPG.Text = "Stop";
            this.BtStopUPG.Enabled = false;
            this.BtStopUPG.UseVisualStyleBackColor = true;
            this.BtStopUPG.Click += new System.EventHandler(this.BtStopUPG_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(10, 120);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(400, 24);
            // 
            // LbUpgrade
            // 
            this.LbUpgrade.Location = new System.Drawing.Point(10, 156);
            this.LbUpgrade.Name = "LbUpgrade";
            this.LbUpgrade.Size = new System.Drawing.Size(500, 48);
            // 
            // IDE
            // 
            this.IDE.Controls.Add(this.label12);
            this.IDE.Controls.Add(this.textServiceControlIP);
            this.IDE.Location = new System.Drawing.Point(4, 22);
            this.IDE.Name = "IDE";
            this.IDE.Padding = new System.Windows.Forms.Padding(3);
            this.IDE.Size = new System.Drawing.Size(552, 534);
            this.IDE.Text = "IDE";
            this.IDE.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "IP";
            // 
            // textServiceControlIP
            // 
            this.textServiceControlIP.Location = new System.Drawing.Point(130, 12);
            this.textServiceControlIP.Name = "textServiceControlIP";
            this.textServiceControlIP.Size = new System.Drawing.Size(220, 24);
            // 
            // CANBUS
            // 
            this.CANBUS.Location = new System.Drawing.Point(4, 22);
            this.CANBUS.Name = "CANBUS";
            this.CANBUS.Padding = new System.Windows.Forms.Padding(3);
            this.CANBUS.Size = new System.Drawing.Size(552, 534);
            this.CANBUS.Text = "CAN bus";
            this.CANBUS.UseVisualStyleBackColor = true;
            // 
            // PL600
            // 
            this.PL600.Controls.Add(this.label13);
            this.PL600.Controls.Add(this.tbIPD_PL600);
            this.PL600.Controls.Add(this.txtAxelLicenseServerIp);
            this.PL600.Controls.Add(this.btn_AxelLicenseActivation);
            this.PL600.Location = new System.Drawing.Point(4, 22);
            this.PL600.Name = "PL600";
            this.PL600.Padding = new System.Windows.Forms.Padding(3);
            this.PL600.Size = new System.Drawing.Size(552, 534);
            this.PL600.Text = "PL600";
            this.PL600.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.Text = "IP";
            // 
            // tbIPD_PL600
            // 
            this.tbIPD_PL600.Location = new System.Drawing.Point(130, 12);
            this.tbIPD_PL600.Name = "tbIPD_PL600";
            this.tbIPD_PL600.Size = new System.Drawing.Size(220, 24);
            // 
            // txtAxelLicenseServerIp
            // 
            this.txtAxelLicenseServerIp.Location = new System.Drawing.Point(10, 48);
            this.txtAxelLicenseServerIp.Name = "txtAxelLicenseServerIp";
            this.txtAxelLicenseServerIp.Size = new System.Drawing.Size(220, 24);
            this.txtAxelLicenseServerIp.Visible = false;
            // 
            // btn_AxelLicenseActivation
            // 
            this.btn_AxelLicenseActivation.Location = new System.Drawing.Point(240, 48);
            this.btn_AxelLicenseActivation.Name = "btn_AxelLicenseActivation";
            this.btn_AxelLicenseActivation.Size = new System.Drawing.Size(190, 24);
            this.btn_AxelLicenseActivation.Text = "Axel license activation";
            this.btn_AxelLicenseActivation.Visible = false;
            this.btn_AxelLicenseActivation.UseVisualStyleBackColor = true;
            this.btn_AxelLicenseActivation.Click += new System.EventHandler(this.btn_AxelLicenseActivation_Click);
            // 
            // PL700
            // 
            this.PL700.Controls.Add(this.label14);
            this.PL700.Controls.Add(this.tbIPD_PL700);
            this.PL700.Location = new System.Drawing.Point(4, 22);
            this.PL700.Name = "PL700";
            this.PL700.Padding = new System.Windows.Forms.Padding(3);
            this.PL700.Size = new System.Drawing.Size(552, 534);
            this.PL700.Text = "PL700";
            this.PL700.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 20);
            this.label14.Text = "IP";
            // 
            // tbIPD_PL700
            // 
            this.tbIPD_PL700.Location = new System.Drawing.Point(130, 12);
            this.tbIPD_PL700.Name = "tbIPD_PL700";
            this.tbIPD_PL700.Size = new System.Drawing.Size(220, 24);
            // 
            // LinuxNetworking
            // 
            this.LinuxNetworking.Controls.Add(this.label15);
            this.LinuxNetworking.Controls.Add(this.txtLinuxMac);
            this.LinuxNetworking.Controls.Add(this.label16);
            this.LinuxNetworking.Controls.Add(this.txtLinuxNetworkInterface);
            this.LinuxNetworking.Controls.Add(this.label17);
            this.LinuxNetworking.Controls.Add(this.txtLinuxIpAddress);
            this.LinuxNetworking.Controls.Add(this.label18);
            this.LinuxNetworking.Controls.Add(this.txtLinuxSubNet);
            this.LinuxNetworking.Controls.Add(this.label19);
            this.LinuxNetworking.Controls.Add(this.txtLinuxGateway);
            this.LinuxNetworking.Controls.Add(this.label20);
            this.LinuxNetworking.Controls.Add(this.txtLinuxDNS);
            this.LinuxNetworking.Controls.Add(this.cbxLinuxDHCP_Enable);
            this.LinuxNetworking.Controls.Add(this.cbxLinuxDip2Status);
            this.LinuxNetworking.Controls.Add(this.cbxLinuxDip3Status);
            this.LinuxNetworking.Controls.Add(this.btnLinux_WriteIpConfig);
            this.LinuxNetworking.Location = new System.Drawing.Point(4, 22);
            this.LinuxNetworking.Name = "LinuxNetworking";
            this.LinuxNetworking.Padding = new System.Windows.Forms.Padding(3);
            this.LinuxNetworking.Size = new System.Drawing.Size(552, 534);
            this.LinuxNetworking.Text = "Networking";
            this.LinuxNetworking.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 20);
            this.label15.Text = "MAC";
            // 
            // txtLinuxMac
            // 
            this.txtLinuxMac.Location = new System.Drawing.Point(130, 12);
            this.txtLinuxMac.Name = "txtLinuxMac";
            this.txtLinuxMac.Size = new System.Drawing.Size(220, 24);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 20);
            this.label16.Text = "Interface";
            // 
            // txtLinuxNetworkInterface
            // 
            this.txtLinuxNetworkInterface.Location = new System.Drawing.Point(130, 48);
            this.txtLinuxNetworkInterface.Name = "txtLinuxNetworkInterface";
            this.txtLinuxNetworkInterface.Size = new System.Drawing.Size(220, 24);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 87);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 20);
            this.label17.Text = "IP";
            // 
            // txtLinuxIpAddress
            // 
            this.txtLinuxIpAddress.Location = new System.Drawing.Point(130, 84);
            this.txtLinuxIpAddress.Name = "txtLinuxIpAddress";
            this.txtLinuxIpAddress.Size = new System.Drawing.Size(220, 24);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 123);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 20);
            this.label18.Text = "Subnet";
            // 
            // txtLinuxSubNet
            // 
            this.txtLinuxSubNet.Location = new System.Drawing.Point(130, 120);
            this.txtLinuxSubNet.Name = "txtLinuxSubNet";
            this.txtLinuxSubNet.Size = new System.Drawing.Size(220, 24);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 159);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 20);
            this.label19.Text = "Gateway";
            // 
            // txtLinuxGateway
            // 
            this.txtLinuxGateway.Location = new System.Drawing.Point(130, 156);
            this.txtLinuxGateway.Name = "txtLinuxGateway";
            this.txtLinuxGateway.Size = new System.Drawing.Size(220, 24);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 195);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 20);
            this.label20.Text = "DNS";
            // 
            // txtLinuxDNS
            // 
            this.txtLinuxDNS.Location = new System.Drawing.Point(130, 192);
            this.txtLinuxDNS.Name = "txtLinuxDNS";
            this.txtLinuxDNS.Size = new System.Drawing.Size(220, 24);
            // 
            // cbxLinuxDHCP_Enable
            // 
            this.cbxLinuxDHCP_Enable.Location = new System.Drawing.Point(10, 228);
            this.cbxLinuxDHCP_Enable.Name = "cbxLinuxDHCP_Enable";
            this.cbxLinuxDHCP_Enable.Size = new System.Drawing.Size(220, 24);
            this.cbxLinuxDHCP_Enable.Text = "DHCP";
            // 
            // cbxLinuxDip2Status
            // 
            this.cbxLinuxDip2Status.Location = new System.Drawing.Point(10, 264);
            this.cbxLinuxDip2Status.Name = "cbxLinuxDip2Status";
            this.cbxLinuxDip2Status.Size = new System.Drawing.Size(220, 24);
            this.cbxLinuxDip2Status.Text = "DIP2_192.168.0.xx";
            // 
            // cbxLinuxDip3Status
            // 
            this.cbxLinuxDip3Status.Location = new System.Drawing.Point(10, 300);
            this.cbxLinuxDip3Status.Name = "cbxLinuxDip3Status";
            this.cbxLinuxDip3Status.Size = new System.Drawing.Size(220, 24);
            this.cbxLinuxDip3Status.Text = "DIP3";
            // 
            // btnLinux_WriteIpConfig
            // 
            this.btnLinux_WriteIpConfig.Location = new System.Drawing.Point(10, 336);
            this.btnLinux_WriteIpConfig.Name = "btnLinux_WriteIpConfig";
            this.btnLinux_WriteIpConfig.Size = new System.Drawing.Size(190, 24);
            this.btnLinux_WriteIpConfig.Text = "Write";
            this.btnLinux_WriteIpConfig.UseVisualStyleBackColor = true;
            // 
            // tabLinuxDevice
            // 
            this.tabLinuxDevice.Controls.Add(this.label21);
            this.tabLinuxDevice.Controls.Add(this.txtLinuxDeviceName);
            this.tabLinuxDevice.Controls.Add(this.label22);
            this.tabLinuxDevice.Controls.Add(this.txtLinuxOSVer);
            this.tabLinuxDevice.Controls.Add(this.label23);
            this.tabLinuxDevice.Controls.Add(this.txtLinuxDeviceInfo);
            this.tabLinuxDevice.Controls.Add(this.BtResetLinux);
            this.tabLinuxDevice.Controls.Add(this.btnLicenceBackup);
            this.tabLinuxDevice.Controls.Add(this.textSerialNumber);
            this.tabLinuxDevice.Controls.Add(this.btnSerialNumberProgram);
            this.tabLinuxDevice.Controls.Add(this.btnFinalize);
            this.tabLinuxDevice.Controls.Add(this.btnJalvinexPortalLinuxActivation);
            this.tabLinuxDevice.Controls.Add(this.btnDownloadRuntimeFromFTP);
            this.tabLinuxDevice.Controls.Add(this.comboRuntimeList);
            this.tabLinuxDevice.Controls.Add(this.btnUpgradeRuntime);
            this.tabLinuxDevice.Controls.Add(this.comboToolsList);
            this.tabLinuxDevice.Controls.Add(this.btnUpgradeTools);
            this.tabLinuxDevice.Controls.Add(this.comboListUpgradeOs);
            this.tabLinuxDevice.Controls.Add(this.btnUpgradeOS);
            this.tabLinuxDevice.Controls.Add(this.comboPackageList);
            this.tabLinuxDevice.Controls.Add(this.btnPackageDownload);
            this.tabLinuxDevice.Controls.Add(this.lblUpgradeStatus);
            this.tabLinuxDevice.Location = new System.Drawing.Point(4, 22);
            this.tabLinuxDevice.Name = "tabLinuxDevice";
            this.tabLinuxDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabLinuxDevice.Size = new System.Drawing.Size(552, 534);
            this.tabLinuxDevice.Text = "Linux device";
            this.tabLinuxDevice.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 20);
            this.label21.Text = "Name";
            // 
            // txtLinuxDeviceName
            // 
            this.txtLinuxDeviceName.Location = new System.Drawing.Point(130, 12);
            this.txtLinuxDeviceName.Name = "txtLinuxDeviceName";
            this.txtLinuxDeviceName.Size = new System.Drawing.Size(220, 24);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 20);
            this.label22.Text = "OS version";
            // 
            // txtLinuxOSVer
            // 
            this.txtLinuxOSVer.Location = new System.Drawing.Point(130, 48);
            this.txtLinuxOSVer.Name = "txtLinuxOSVer";
            this.txtLinuxOSVer.Size = new System.Drawing.Size(220, 24);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 87);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 20);
            this.label23.Text = "Info";
            // 
            // txtLinuxDeviceInfo
            // 
            this.txtLinuxDeviceInfo.Location = new System.Drawing.Point(130, 84);
            this.txtLinuxDeviceInfo.Name = "txtLinuxDeviceInfo";
            this.txtLinuxDeviceInfo.Size = new System.Drawing.Size(220, 24);
            // 
            // BtResetLinux
            // 
            this.BtResetLinux.Location = new System.Drawing.Point(10, 120);
            this.BtResetLinux.Name = "BtResetLinux";
            this.BtResetLinux.Size = new System.Drawing.Size(190, 24);
            this.BtResetLinux.Text = "Reset";
            this.BtResetLinux.UseVisualStyleBackColor = true;
            this.BtResetLinux.Click += new System.EventHandler(this.BtResetLinux_Click);
            // 
            // btnLicenceBackup
            // 
            this.btnLicenceBackup.Location = new System.Drawing.Point(210, 120);
            this.btnLicenceBackup.Name = "btnLicenceBackup";
            this.btnLicenceBackup.Size = new System.Drawing.Size(190, 24);
            this.btnLicenceBackup.Text = "Licence backup";
            this.btnLicenceBackup.UseVisualStyleBackColor = true;
            this.btnLicenceBackup.Click += new System.EventHandler(this.btnLicenceBackup_Click);
            // 
            // textSerialNumber
            // 
            this.textSerialNumber.Location = new System.Drawing.Point(10, 156);
            this.textSerialNumber.Name = "textSerialNumber";
            this.textSerialNumber.Size = new System.Drawing.Size(220, 24);
            this.textSerialNumber.Visible = false;
            this.textSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSerialNumber_KeyPress);
            // 
            // btnSerialNumberProgram
            // 
            this.btnSerialNumberProgram.Location = new System.Drawing.Point(240, 156);
            this.btnSerialNumberProgram.Name = "btnSerialNumberProgram";
            this.btnSerialNumberProgram.Size = new System.Drawing.Size(190, 24);
            this.btnSerialNumberProgram.Text = "Program serial number";
            this.btnSerialNumberProgram.Visible = false;
            this.btnSerialNumberProgram.UseVisualStyleBackColor = true;
            this.btnSerialNumberProgram.Click += new System.EventHandler(this.btnSerialNumberProgram_Click);
            // 
            // btnFinalize
            // 
            this.btnFinalize.Location = new System.Drawing.Point(10, 192);
            this.btnFinalize.Name = "btnFinalize";
            this.btnFinalize.Size = new System.Drawing.Size(190, 24);
            this.btnFinalize.Text = "Finalize";
            this.btnFinalize.Visible = false;
            this.btnFinalize.UseVisualStyleBackColor = true;
            this.btnFinalize.Click += new System.EventHandler(this.btnFinalize_Click);
            // 
            // btnJalvinexPortalLinuxActivation
            // 
            this.btnJalvinexPortalLinuxActivation.Location = new System.Drawing.Point(210, 192);
            this.btnJalvinexPortalLinuxActivation.Name = "btnJalvinexPortalLinuxActivation";
            this.btnJalvinexPortalLinuxActivation.Size = new System.Drawing.Size(190, 24);
            this.btnJalvinexPortalLinuxActivation.Text = "Portal activation";
            this.btnJalvinexPortalLinuxActivation.Visible = false;
            this.btnJalvinexPortalLinuxActivation.UseVisualStyleBackColor = true;
            // 
            // btnDownloadRuntimeFromFTP
            // 
            this.btnDownloadRuntimeFromFTP.Location = new System.Drawing.Point(10, 228);
            this.btnDownloadRuntimeFromFTP.Name = "btnDownloadRuntimeFromFTP";
            this.btnDownloadRuntimeFromFTP.Size = new System.Drawing.Size(190, 24);
            this.btnDownloadRuntimeFromFTP.Text = "Update lists";
            this.btnDownloadRuntimeFromFTP.UseVisualStyleBackColor = true;
            this.btnDownloadRuntimeFromFTP.Click += new System.EventHandler(this.btnDownloadRuntimeFromFTP_Click);
            // 
            // comboRuntimeList
            // 
            this.comboRuntimeList.Location = new System.Drawing.Point(10, 264);
            this.comboRuntimeList.Name = "comboRuntimeList";
            this.comboRuntimeList.Size = new System.Drawing.Size(220, 24);
            this.comboRuntimeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnUpgradeRuntime
            // 
            this.btnUpgradeRuntime.Location = new System.Drawing.Point(240, 264);
            this.btnUpgradeRuntime.Name = "btnUpgradeRuntime";
            this.btnUpgradeRuntime.Size = new System.Drawing.Size(190, 24);
            this.btnUpgradeRuntime.Text = "Upgrade runtime";
            this.btnUpgradeRuntime.UseVisualStyleBackColor = true;
            this.btnUpgradeRuntime.Click += new System.EventHandler(this.btnUpgradeRuntime_Click);
            // 
            // comboToolsList
            // 
            this.comboToolsList.Location = new System.Drawing.Point(10, 300);
            this.comboToolsList.Name = "comboToolsList";
            this.comboToolsList.Size = new System.Drawing.Size(220, 24);
            this.comboToolsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnUpgradeTools
            // 
            this.btnUpgradeTools.Location = new System.Drawing.Point(240, 300);
            this.btnUpgradeTools.Name = "btnUpgradeTools";
            this.btnUpgradeTools.Size = new System.Drawing.Size(190, 24);
            this.btnUpgradeTools.Text = "Upgrade tools";
            this.btnUpgradeTools.UseVisualStyleBackColor = true;
            // 
            // comboListUpgradeOs
            // 
            this.comboListUpgradeOs.Location = new System.Drawing.Point(10, 336);
            this.comboListUpgradeOs.Name = "comboListUpgradeOs";
            this.comboListUpgradeOs.Size = new System.Drawing.Size(220, 24);
            this.comboListUpgradeOs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnUpgradeOS
            // 
            this.btnUpgradeOS.Location = new System.Drawing.Point(240, 336);
            this.btnUpgradeOS.Name = "btnUpgradeOS";
            this.btnUpgradeOS.Size = new System.Drawing.Size(190, 24);
            this.btnUpgradeOS.Text = "Upgrade OS";
            this.btnUpgradeOS.UseVisualStyleBackColor = true;
            // 
            // comboPackageList
            // 
            this.comboPackageList.Location = new System.Drawing.Point(10, 372);
            this.comboPackageList.Name = "comboPackageList";
            this.comboPackageList.Size = new System.Drawing.Size(220, 24);
            this.comboPackageList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPackageList.Visible = false;
            // 
            // btnPackageDownload
            // 
            this.btnPackageDownload.Location = new System.Drawing.Point(240, 372);
            this.btnPackageDownload.Name = "btnPackageDownload";
            this.btnPackageDownload.Size = new System.Drawing.Size(190, 24);
            this.btnPackageDownload.Text = "Download package";
            this.btnPackageDownload.Visible = false;
            this.btnPackageDownload.UseVisualStyleBackColor = true;
            this.btnPackageDownload.Click += new System.EventHandler(this.btnPackageDownload_Click);
            // 
            // lblUpgradeStatus
            // 
            this.lblUpgradeStatus.Location = new System.Drawing.Point(10, 408);
            this.lblUpgradeStatus.Name = "lblUpgradeStatus";
            this.lblUpgradeStatus.Size = new System.Drawing.Size(500, 48);
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(12, 584);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(150, 24);
            // 
            // lbmsgdev
            // 
            this.lbmsgdev.Location = new System.Drawing.Point(170, 584);
            this.lbmsgdev.Name = "lbmsgdev";
            this.lbmsgdev.Size = new System.Drawing.Size(600, 24);
            // 
            // btfilelog
            // 
            this.btfilelog.Location = new System.Drawing.Point(790, 582);
            this.btfilelog.Name = "btfilelog";
            this.btfilelog.Size = new System.Drawing.Size(190, 28);
            this.btfilelog.Text = "Log folder";
            this.btfilelog.UseVisualStyleBackColor = true;
            this.btfilelog.Click += new System.EventHandler(this.btfilelog_Click);
            // 
            // btnDatasheet
            // 
            this.btnDatasheet.Location = new System.Drawing.Point(990, 582);
            this.btnDatasheet.Name = "btnDatasheet";
            this.btnDatasheet.Size = new System.Drawing.Size(190, 28);
            this.btnDatasheet.Text = "Datasheet";
            this.btnDatasheet.UseVisualStyleBackColor = true;
            this.btnDatasheet.Click += new System.EventHandler(this.btnDatasheet_Click);
            // 
            // TimerRX12346
            // 
            this.TimerRX12346.Enabled = true;
            this.TimerRX12346.Interval = 100;
            this.TimerRX12346.Tick += new System.EventHandler(this.TimerRX12346_Tick);
            // 
            // TimerPing
            // 
            this.TimerPing.Enabled = true;
            this.TimerPing.Interval = 1000;
            this.TimerPing.Tick += new System.EventHandler(this.TimerPing_Tick);
            // 
            // timerUPG
            // 
            this.timerUPG.Interval = 1000;
            this.timerUPG.Tick += new System.EventHandler(this.timerUPG_Tick);
            // 
            // tmrJalvinexMode
            // 
            this.tmrJalvinexMode.Enabled = true;
            this.tmrJalvinexMode.Interval = 4000;
            this.tmrJalvinexMode.Tick += new System.EventHandler(this.tmrJalvinexMode_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 620);
            this.Controls.Add(this.btnDatasheet);
            this.Controls.Add(this.btfilelog);
            this.Controls.Add(this.lbmsgdev);
            this.Controls.Add(this.tbIP);
            this.Controls.Add(this.Tab);
            this.Controls.Add(this.dG_LocalDevice);
            this.Name = "FormMain";
            this.Text = "DeviceFinder";
            ((System.ComponentModel.ISupportInitialize)(this.dG_LocalDevice)).EndInit();
            this.Tab.ResumeLayout(false);
            this.StartupPage.ResumeLayout(false);
            this.Device.ResumeLayout(false);
            this.IP_Device.ResumeLayout(false);
            this.Backup.ResumeLayout(false);
            this.Upgrade_Device.ResumeLayout(false);
            this.IDE.ResumeLayout(false);
            this.CANBUS.ResumeLayout(false);
            this.PL600.ResumeLayout(false);
            this.PL700.ResumeLayout(false);
            this.LinuxNetworking.ResumeLayout(false);
            this.tabLinuxDevice.ResumeLayout(false);
            this.gbdip.ResumeLayout(false);
            this.gblanset.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dG_LocalDevice;
        private System.Windows.Forms.TabControl Tab;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label lbmsgdev;
        private System.Windows.Forms.Button btfilelog;
        private System.Windows.Forms.Button btnDatasheet;
        private System.Windows.Forms.TabPage StartupPage;
        private System.Windows.Forms.TabPage Device;
        private System.Windows.Forms.TabPage IP_Device;
        private System.Windows.Forms.TabPage Backup;
        private System.Windows.Forms.TabPage Upgrade_Device;
        private System.Windows.Forms.TabPage IDE;
        private System.Windows.Forms.TabPage CANBUS;
        private System.Windows.Forms.TabPage PL600;
        private System.Windows.Forms.TabPage PL700;
        private System.Windows.Forms.TabPage LinuxNetworking;
        private System.Windows.Forms.TabPage tabLinuxDevice;
        private System.Windows.Forms.Timer TimerRX12346;
        private System.Windows.Forms.Timer TimerPing;
        private System.Windows.Forms.Timer timerUPG;
        private System.Windows.Forms.Timer tmrJalvinexMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFreeRAM;
        private System.Windows.Forms.Label lblStartup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbOSVER;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBMAC;
        private System.Windows.Forms.Button btnJalvinexPortalWinCEActivation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbIPD;
        private System.Windows.Forms.GroupBox gbdip;
        private System.Windows.Forms.CheckBox cbdip2;
        private System.Windows.Forms.CheckBox cbdip3;
        private System.Windows.Forms.GroupBox gblanset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbIPdev;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbSubDev;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbGatDev;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDnsDev;
        private System.Windows.Forms.CheckBox cbdhcp;
        private System.Windows.Forms.Button btnWriteNetworkConfig;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tBBackup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tBipb;
        private System.Windows.Forms.CheckBox cbdskrest;
        private System.Windows.Forms.CheckBox cbbackrest;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cBoxDevice;
        private System.Windows.Forms.CheckBox cbboot;
        private System.Windows.Forms.Button BtUpgradeDev;
        private System.Windows.Forms.Button BtStopUPG;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label LbUpgrade;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textServiceControlIP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbIPD_PL600;
        private System.Windows.Forms.TextBox txtAxelLicenseServerIp;
        private System.Windows.Forms.Button btn_AxelLicenseActivation;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbIPD_PL700;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtLinuxMac;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtLinuxNetworkInterface;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtLinuxIpAddress;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtLinuxSubNet;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtLinuxGateway;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtLinuxDNS;
        private System.Windows.Forms.CheckBox cbxLinuxDHCP_Enable;
        private System.Windows.Forms.CheckBox cbxLinuxDip2Status;
        private System.Windows.Forms.CheckBox cbxLinuxDip3Status;
        private System.Windows.Forms.Button btnLinux_WriteIpConfig;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtLinuxDeviceName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtLinuxOSVer;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtLinuxDeviceInfo;
        private System.Windows.Forms.Button BtResetLinux;
        private System.Windows.Forms.Button btnLicenceBackup;
        private System.Windows.Forms.TextBox textSerialNumber;
        private System.Windows.Forms.Button btnSerialNumberProgram;
        private System.Windows.Forms.Button btnFinalize;
        private System.Windows.Forms.Button btnJalvinexPortalLinuxActivation;
        private System.Windows.Forms.Button btnDownloadRuntimeFromFTP;
        private System.Windows.Forms.ComboBox comboRuntimeList;
        private System.Windows.Forms.Button btnUpgradeRuntime;
        private System.Windows.Forms.ComboBox comboToolsList;
        private System.Windows.Forms.Button btnUpgradeTools;
        private System.Windows.Forms.ComboBox comboListUpgradeOs;
        private System.Windows.Forms.Button btnUpgradeOS;
        private System.Windows.Forms.ComboBox comboPackageList;
        private System.Windows.Forms.Button btnPackageDownload;
        private System.Windows.Forms.Label lblUpgradeStatus;
    }
}
