namespace DeviceFinder
{
    partial class FrmWlanConfig
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        System.Windows.Forms.Button btnWlanWriteConfig;
        System.Windows.Forms.Label lblSSID;
        System.Windows.Forms.Label lblAddress;
        System.Windows.Forms.TextBox txtAddress;
        System.Windows.Forms.TextBox txtNetMask;
        System.Windows.Forms.TextBox txtSSID;
        System.Windows.Forms.Label lblNetMask;
        System.Windows.Forms.Label lblPassword;
        System.Windows.Forms.TextBox txtPassword;
        System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWlanInterfaceName;
        private System.Windows.Forms.GroupBox grpNetworkMode;
        private System.Windows.Forms.RadioButton radioNetworkMode_Client;
        private System.Windows.Forms.RadioButton radioNetworkMode_AP;
        private System.Windows.Forms.TextBox txtBroadcast;
        private System.Windows.Forms.Label lblBroadcast;
        private System.Windows.Forms.CheckBox chbDhcpEnable;
        private System.Windows.Forms.Label lblDHCStart;
        private System.Windows.Forms.TextBox txtDHCPRangeStart;
        private System.Windows.Forms.Label lblDHCStop;
        private System.Windows.Forms.TextBox txtDHCPRangeStop;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            btnWlanWriteConfig = new System.Windows.Forms.Button();
            lblSSID = new System.Windows.Forms.Label();
            lblAddress = new System.Windows.Forms.Label();
            txtAddress = new System.Windows.Forms.TextBox();
            txtNetMask = new System.Windows.Forms.TextBox();
            txtSSID = new System.Windows.Forms.TextBox();
            lblNetMask = new System.Windows.Forms.Label();
            lblPassword = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            btnCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            txtWlanInterfaceName = new System.Windows.Forms.TextBox();
            grpNetworkMode = new System.Windows.Forms.GroupBox();
            radioNetworkMode_Client = new System.Windows.Forms.RadioButton();
            radioNetworkMode_AP = new System.Windows.Forms.RadioButton();
            txtBroadcast = new System.Windows.Forms.TextBox();
            lblBroadcast = new System.Windows.Forms.Label();
            chbDhcpEnable = new System.Windows.Forms.CheckBox();
            lblDHCStart = new System.Windows.Forms.Label();
            txtDHCPRangeStart = new System.Windows.Forms.TextBox();
            lblDHCStop = new System.Windows.Forms.Label();
            txtDHCPRangeStop = new System.Windows.Forms.TextBox();
            grpNetworkMode.SuspendLayout();
            SuspendLayout();
            // 
            // btnWlanWriteConfig
            // 
            btnWlanWriteConfig.Location = new System.Drawing.Point(9, 461);
            btnWlanWriteConfig.Name = "btnWlanWriteConfig";
            btnWlanWriteConfig.Size = new System.Drawing.Size(249, 29);
            btnWlanWriteConfig.TabIndex = 0;
            btnWlanWriteConfig.Text = "Send WLAN Config";
            btnWlanWriteConfig.UseVisualStyleBackColor = true;
            btnWlanWriteConfig.Click += new System.EventHandler(this.btnWlanWriteConfig_Click);
            // 
            // lblSSID
            // 
            lblSSID.AutoSize = true;
            lblSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSSID.Location = new System.Drawing.Point(9, 103);
            lblSSID.Name = "lblSSID";
            lblSSID.Size = new System.Drawing.Size(42, 16);
            lblSSID.TabIndex = 4;
            lblSSID.Text = "SSID:";
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAddress.Location = new System.Drawing.Point(9, 198);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(77, 16);
            lblAddress.TabIndex = 6;
            lblAddress.Text = "ADDRESS:";
            // 
            // txtAddress
            // 
            txtAddress.AutoCompleteCustomSource.AddRange(new string[] { "192.168.25.1", "192.168.0.1", "192.168.1.1", "10.0.0.1" });
            txtAddress.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAddress.Location = new System.Drawing.Point(108, 191);
            txtAddress.MaxLength = 15;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(153, 31);
            txtAddress.TabIndex = 7;
            txtAddress.Text = "192.168.25.1";
            txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNetMask
            // 
            txtNetMask.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtNetMask.Location = new System.Drawing.Point(108, 265);
            txtNetMask.MaxLength = 15;
            txtNetMask.Name = "txtNetMask";
            txtNetMask.Size = new System.Drawing.Size(153, 31);
            txtNetMask.TabIndex = 8;
            txtNetMask.Text = "255.255.255.0";
            txtNetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSSID
            // 
            txtSSID.AutoCompleteCustomSource.AddRange(new string[] { "PL600", "PL700", "PLC" });
            txtSSID.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSSID.Location = new System.Drawing.Point(108, 96);
            txtSSID.MaxLength = 15;
            txtSSID.Name = "txtSSID";
            txtSSID.Size = new System.Drawing.Size(153, 31);
            txtSSID.TabIndex = 9;
            txtSSID.Text = "PL600";
            txtSSID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNetMask
            // 
            lblNetMask.AutoSize = true;
            lblNetMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNetMask.Location = new System.Drawing.Point(9, 272);
            lblNetMask.Name = "lblNetMask";
            lblNetMask.Size = new System.Drawing.Size(76, 16);
            lblNetMask.TabIndex = 10;
            lblNetMask.Text = "NETMASK:";
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPassword.Location = new System.Drawing.Point(12, 142);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(90, 16);
            lblPassword.TabIndex = 11;
            lblPassword.Text = "PASSWORD:";
            // 
            // txtPassword
            // 
            txtPassword.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPassword.Location = new System.Drawing.Point(108, 133);
            txtPassword.MaxLength = 15;
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(153, 31);
            txtPassword.TabIndex = 12;
            txtPassword.Text = "1234567890";
            txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(9, 496);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(249, 29);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(6, 66);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(87, 16);
            label1.TabIndex = 14;
            label1.Text = "INTERFACE:";
            // 
            // txtWlanInterfaceName
            // 
            txtWlanInterfaceName.AutoCompleteCustomSource.AddRange(new string[] { "PL600", "PL700", "PLC" });
            txtWlanInterfaceName.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtWlanInterfaceName.Location = new System.Drawing.Point(108, 59);
            txtWlanInterfaceName.MaxLength = 15;
            txtWlanInterfaceName.Name = "txtWlanInterfaceName";
            txtWlanInterfaceName.Size = new System.Drawing.Size(153, 31);
            txtWlanInterfaceName.TabIndex = 15;
            txtWlanInterfaceName.Text = "wlan0";
            txtWlanInterfaceName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpNetworkMode
            // 
            grpNetworkMode.Controls.Add(radioNetworkMode_Client);
            grpNetworkMode.Controls.Add(radioNetworkMode_AP);
            grpNetworkMode.Location = new System.Drawing.Point(12, 12);
            grpNetworkMode.Name = "grpNetworkMode";
            grpNetworkMode.Size = new System.Drawing.Size(151, 41);
            grpNetworkMode.TabIndex = 18;
            grpNetworkMode.TabStop = false;
            grpNetworkMode.Text = "Network Mode";
            // 
            // radioNetworkMode_Client
            // 
            radioNetworkMode_Client.AutoSize = true;
            radioNetworkMode_Client.Checked = true;
            radioNetworkMode_Client.Location = new System.Drawing.Point(96, 15);
            radioNetworkMode_Client.Name = "radioNetworkMode_Client";
            radioNetworkMode_Client.Size = new System.Drawing.Size(51, 17);
            radioNetworkMode_Client.TabIndex = 19;
            radioNetworkMode_Client.TabStop = true;
            radioNetworkMode_Client.Text = "Client";
            radioNetworkMode_Client.UseVisualStyleBackColor = true;
            radioNetworkMode_Client.CheckedChanged += new System.EventHandler(this.radioNetworkMode_Client_CheckedChanged);
            // 
            // radioNetworkMode_AP
            // 
            radioNetworkMode_AP.AutoSize = true;
            radioNetworkMode_AP.Location = new System.Drawing.Point(6, 15);
            radioNetworkMode_AP.Name = "radioNetworkMode_AP";
            radioNetworkMode_AP.Size = new System.Drawing.Size(79, 17);
            radioNetworkMode_AP.TabIndex = 18;
            radioNetworkMode_AP.Text = "AP - Server";
            radioNetworkMode_AP.UseVisualStyleBackColor = true;
            radioNetworkMode_AP.CheckedChanged += new System.EventHandler(this.radioNetworkMode_AP_CheckedChanged);
            // 
            // txtBroadcast
            // 
            txtBroadcast.AutoCompleteCustomSource.AddRange(new string[] { "192.168.25.1", "192.168.0.1", "192.168.1.1", "10.0.0.1" });
            txtBroadcast.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBroadcast.Location = new System.Drawing.Point(108, 228);
            txtBroadcast.MaxLength = 15;
            txtBroadcast.Name = "txtBroadcast";
            txtBroadcast.Size = new System.Drawing.Size(153, 31);
            txtBroadcast.TabIndex = 20;
            txtBroadcast.Text = "192.168.25.255";
            txtBroadcast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBroadcast
            // 
            lblBroadcast.AutoSize = true;
            lblBroadcast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBroadcast.Location = new System.Drawing.Point(9, 235);
            lblBroadcast.Name = "lblBroadcast";
            lblBroadcast.Size = new System.Drawing.Size(95, 16);
            lblBroadcast.TabIndex = 19;
            lblBroadcast.Text = "BROADCAST:";
            // 
            // chbDhcpEnable
            // 
            chbDhcpEnable.AutoSize = true;
            chbDhcpEnable.Location = new System.Drawing.Point(176, 27);
            chbDhcpEnable.Name = "chbDhcpEnable";
            chbDhcpEnable.Size = new System.Drawing.Size(56, 17);
            chbDhcpEnable.TabIndex = 21;
            chbDhcpEnable.Text = "DHCP";
            chbDhcpEnable.UseVisualStyleBackColor = true;
            chbDhcpEnable.CheckedChanged += new System.EventHandler(this.chbDhcpEnable_CheckedChanged);
            // 
            // lblDHCStart
            // 
            lblDHCStart.AutoSize = true;
            lblDHCStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDHCStart.Location = new System.Drawing.Point(9, 309);
            lblDHCStart.Name = "lblDHCStart";
            lblDHCStart.Size = new System.Drawing.Size(98, 16);
            lblDHCStart.TabIndex = 23;
            lblDHCStart.Text = "DHCP START:";
            // 
            // txtDHCPRangeStart
            // 
            txtDHCPRangeStart.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDHCPRangeStart.Location = new System.Drawing.Point(108, 302);
            txtDHCPRangeStart.MaxLength = 15;
            txtDHCPRangeStart.Name = "txtDHCPRangeStart";
            txtDHCPRangeStart.Size = new System.Drawing.Size(153, 31);
            txtDHCPRangeStart.TabIndex = 22;
            txtDHCPRangeStart.Text = "192.168.25.100";
            txtDHCPRangeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDHCStop
            // 
            lblDHCStop.AutoSize = true;
            lblDHCStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDHCStop.Location = new System.Drawing.Point(9, 346);
            lblDHCStop.Name = "lblDHCStop";
            lblDHCStop.Size = new System.Drawing.Size(89, 16);
            lblDHCStop.TabIndex = 25;
            lblDHCStop.Text = "DHCP STOP:";
            // 
            // txtDHCPRangeStop
            // 
            txtDHCPRangeStop.Font = new System.Drawing.Font("Monospace", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDHCPRangeStop.Location = new System.Drawing.Point(108, 339);
            txtDHCPRangeStop.MaxLength = 15;
            txtDHCPRangeStop.Name = "txtDHCPRangeStop";
            txtDHCPRangeStop.Size = new System.Drawing.Size(153, 31);
            txtDHCPRangeStop.TabIndex = 24;
            txtDHCPRangeStop.Text = "192.168.25.200";
            txtDHCPRangeStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FrmWlanConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(270, 537);
            Controls.Add(lblDHCStop);
            Controls.Add(txtDHCPRangeStop);
            Controls.Add(lblDHCStart);
            Controls.Add(txtDHCPRangeStart);
            Controls.Add(chbDhcpEnable);
            Controls.Add(txtBroadcast);
            Controls.Add(lblBroadcast);
            Controls.Add(grpNetworkMode);
            Controls.Add(txtWlanInterfaceName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(lblNetMask);
            Controls.Add(txtSSID);
            Controls.Add(txtNetMask);
            Controls.Add(txtAddress);
            Controls.Add(lblAddress);
            Controls.Add(lblSSID);
            Controls.Add(btnWlanWriteConfig);
            Name = "FrmWlanConfig";
            Text = "WlanConfig";
            Load += new System.EventHandler(this.frmWlanConfig_Load);
            grpNetworkMode.ResumeLayout(false);
            grpNetworkMode.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
