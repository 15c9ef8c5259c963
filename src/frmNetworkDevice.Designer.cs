namespace DeviceFinder
{
    partial class frmNetworkDevice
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

        private void InitializeComponent()
        {
            this.dataGridNetwork = new System.Windows.Forms.DataGridView();
            this.lblMessages = new System.Windows.Forms.Label();
            this.btnInterfaceSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridNetwork)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridNetwork
            // 
            this.dataGridNetwork.AllowUserToAddRows = false;
            this.dataGridNetwork.AllowUserToDeleteRows = false;
            this.dataGridNetwork.AllowUserToOrderColumns = true;
            this.dataGridNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridNetwork.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridNetwork.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridNetwork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridNetwork.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridNetwork.Location = new System.Drawing.Point(12, 12);
            this.dataGridNetwork.MultiSelect = false;
            this.dataGridNetwork.Name = "dataGridNetwork";
            this.dataGridNetwork.ReadOnly = true;
            this.dataGridNetwork.Size = new System.Drawing.Size(941, 380);
            this.dataGridNetwork.TabIndex = 56;
            this.dataGridNetwork.Visible = false;
            this.dataGridNetwork.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridNetwork_CellContentClick);
            // 
            // lblMessages
            // 
            this.lblMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessages.Location = new System.Drawing.Point(12, 399);
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(669, 28);
            this.lblMessages.TabIndex = 57;
            this.lblMessages.Text = "Scanning...";
            this.lblMessages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnInterfaceSelect
            // 
            this.btnInterfaceSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInterfaceSelect.Location = new System.Drawing.Point(687, 399);
            this.btnInterfaceSelect.Name = "btnInterfaceSelect";
            this.btnInterfaceSelect.Size = new System.Drawing.Size(266, 28);
            this.btnInterfaceSelect.TabIndex = 58;
            this.btnInterfaceSelect.Text = "Select Interface";
            this.btnInterfaceSelect.UseVisualStyleBackColor = true;
            this.btnInterfaceSelect.Click += new System.EventHandler(this.btnInterfaceSelect_Click);
            // 
            // frmNetworkDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 436);
            this.Controls.Add(this.btnInterfaceSelect);
            this.Controls.Add(this.lblMessages);
            this.Controls.Add(this.dataGridNetwork);
            this.Name = "frmNetworkDevice";
            this.Text = "NetworkDevice";
            this.Load += new System.EventHandler(this.frmNetworkDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridNetwork)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridNetwork;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.Button btnInterfaceSelect;
    }
}
