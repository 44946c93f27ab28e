namespace ModularSystem.Modules
{
    partial class fConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fConfig));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lstDataBits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstParity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstBaudrate = new System.Windows.Forms.ComboBox();
            this.lstPorts = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.edSlaveAdr = new System.Windows.Forms.NumericUpDown();
            this.labSlave = new System.Windows.Forms.Label();
            this.TC = new System.Windows.Forms.TabControl();
            this.tsRTU = new System.Windows.Forms.TabPage();
            this.tsTCP = new System.Windows.Forms.TabPage();
            this.edTcpSlave = new System.Windows.Forms.NumericUpDown();
            this.lTcpSlave = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edIpPort = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.edIpAddr = new System.Windows.Forms.TextBox();
            this.cbBaudIP = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pan = new System.Windows.Forms.Panel();
            this.cbOfflineMode = new System.Windows.Forms.CheckBox();
            this.cbUseLog = new System.Windows.Forms.CheckBox();
            this.rbTCP = new System.Windows.Forms.RadioButton();
            this.rbRTU = new System.Windows.Forms.RadioButton();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSlaveAdr)).BeginInit();
            this.TC.SuspendLayout();
            this.tsRTU.SuspendLayout();
            this.tsTCP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIpPort)).BeginInit();
            this.pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTcpSlave)).BeginInit();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lstDataBits);
            this.gb1.Controls.Add(this.label5);
            this.gb1.Controls.Add(this.lstParity);
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.lstBaudrate);
            this.gb1.Controls.Add(this.lstPorts);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb1.Location = new System.Drawing.Point(3, 34);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(270, 112);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "Serial Port Settings";
            // 
            // lstDataBits
            // 
            this.lstDataBits.FormattingEnabled = true;
            this.lstDataBits.Location = new System.Drawing.Point(324, 69);
            this.lstDataBits.Name = "lstDataBits";
            this.lstDataBits.Size = new System.Drawing.Size(131, 21);
            this.lstDataBits.TabIndex = 19;
            this.lstDataBits.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(240, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Data Bits:";
            this.label5.Visible = false;
            // 
            // lstParity
            // 
            this.lstParity.FormattingEnabled = true;
            this.lstParity.Location = new System.Drawing.Point(90, 77);
            this.lstParity.Name = "lstParity";
            this.lstParity.Size = new System.Drawing.Size(131, 21);
            this.lstParity.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Parity:";
            // 
            // lstBaudrate
            // 
            this.lstBaudrate.FormattingEnabled = true;
            this.lstBaudrate.Location = new System.Drawing.Point(90, 49);
            this.lstBaudrate.Name = "lstBaudrate";
            this.lstBaudrate.Size = new System.Drawing.Size(131, 21);
            this.lstBaudrate.TabIndex = 3;
            // 
            // lstPorts
            // 
            this.lstPorts.FormattingEnabled = true;
            this.lstPorts.Location = new System.Drawing.Point(90, 21);
            this.lstPorts.Name = "lstPorts";
            this.lstPorts.Size = new System.Drawing.Size(131, 21);
            this.lstPorts.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Baud Rate:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::ModularSystem.Properties.Resources.cancel;
            this.btCancel.Location = new System.Drawing.Point(151, 234);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(94, 24);
            this.btCancel.TabIndex = 28;
            this.btCancel.Text = "Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Image = global::ModularSystem.Properties.Resources.ok;
            this.btOk.Location = new System.Drawing.Point(51, 234);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(94, 24);
            this.btOk.TabIndex = 27;
            this.btOk.Text = "Apply";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // edSlaveAdr
            // 
            this.edSlaveAdr.Location = new System.Drawing.Point(166, 9);
            this.edSlaveAdr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edSlaveAdr.Name = "edSlaveAdr";
            this.edSlaveAdr.Size = new System.Drawing.Size(58, 20);
            this.edSlaveAdr.TabIndex = 26;
            this.edSlaveAdr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labSlave
            // 
            this.labSlave.AutoSize = true;
            this.labSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labSlave.Location = new System.Drawing.Point(69, 12);
            this.labSlave.Name = "labSlave";
            this.labSlave.Size = new System.Drawing.Size(92, 13);
            this.labSlave.TabIndex = 25;
            this.labSlave.Text = "Slave Address:";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tsRTU);
            this.TC.Controls.Add(this.tsTCP);
            this.TC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TC.Location = new System.Drawing.Point(0, 56);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(284, 175);
            this.TC.TabIndex = 29;
            // 
            // tsRTU
            // 
            this.tsRTU.Controls.Add(this.gb1);
            this.tsRTU.Controls.Add(this.edSlaveAdr);
            this.tsRTU.Controls.Add(this.labSlave);
            this.tsRTU.Location = new System.Drawing.Point(4, 22);
            this.tsRTU.Name = "tsRTU";
            this.tsRTU.Padding = new System.Windows.Forms.Padding(3);
            this.tsRTU.Size = new System.Drawing.Size(276, 149);
            this.tsRTU.TabIndex = 0;
            this.tsRTU.Text = "RTU";
            this.tsRTU.UseVisualStyleBackColor = true;
            // 
            // tsTCP
            // 
            this.tsTCP.Controls.Add(this.edTcpSlave);
            this.tsTCP.Controls.Add(this.lTcpSlave);
            this.tsTCP.Controls.Add(this.groupBox1);
            this.tsTCP.Location = new System.Drawing.Point(4, 22);
            this.tsTCP.Name = "tsTCP";
            this.tsTCP.Padding = new System.Windows.Forms.Padding(3);
            this.tsTCP.Size = new System.Drawing.Size(276, 149);
            this.tsTCP.TabIndex = 1;
            this.tsTCP.Text = "TCP";
            this.tsTCP.UseVisualStyleBackColor = true;
            // 
            // edTcpSlave
            // 
            this.edTcpSlave.Location = new System.Drawing.Point(166, 9);
            this.edTcpSlave.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edTcpSlave.Name = "edTcpSlave";
            this.edTcpSlave.Size = new System.Drawing.Size(58, 20);
            this.edTcpSlave.TabIndex = 28;
            this.edTcpSlave.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lTcpSlave
            // 
            this.lTcpSlave.AutoSize = true;
            this.lTcpSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lTcpSlave.Location = new System.Drawing.Point(68, 12);
            this.lTcpSlave.Name = "lTcpSlave";
            this.lTcpSlave.Size = new System.Drawing.Size(92, 13);
            this.lTcpSlave.TabIndex = 27;
            this.lTcpSlave.Text = "Slave Address:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edIpPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.edIpAddr);
            this.groupBox1.Controls.Add(this.cbBaudIP);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new System.Drawing.Point(3, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 111);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCP Settings";
            // 
            // edIpPort
            // 
            this.edIpPort.Location = new System.Drawing.Point(87, 44);
            this.edIpPort.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.edIpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edIpPort.Name = "edIpPort";
            this.edIpPort.Size = new System.Drawing.Size(131, 20);
            this.edIpPort.TabIndex = 26;
            this.edIpPort.Value = new decimal(new int[] {
            502,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "IP port:";
            // 
            // edIpAddr
            // 
            this.edIpAddr.AcceptsReturn = true;
            this.edIpAddr.Location = new System.Drawing.Point(87, 17);
            this.edIpAddr.Name = "edIpAddr";
            this.edIpAddr.Size = new System.Drawing.Size(131, 20);
            this.edIpAddr.TabIndex = 24;
            // 
            // cbBaudIP
            // 
            this.cbBaudIP.FormattingEnabled = true;
            this.cbBaudIP.Location = new System.Drawing.Point(87, 70);
            this.cbBaudIP.Name = "cbBaudIP";
            this.cbBaudIP.Size = new System.Drawing.Size(131, 21);
            this.cbBaudIP.TabIndex = 3;
            this.cbBaudIP.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Baud Rate:";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "IP address:";
            // 
            // pan
            // 
            this.pan.Controls.Add(this.cbOfflineMode);
            this.pan.Controls.Add(this.cbUseLog);
            this.pan.Controls.Add(this.rbTCP);
            this.pan.Controls.Add(this.rbRTU);
            this.pan.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan.Location = new System.Drawing.Point(0, 0);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(284, 56);
            this.pan.TabIndex = 30;
            // 
            // cbOfflineMode
            // 
            this.cbOfflineMode.AutoSize = true;
            this.cbOfflineMode.Location = new System.Drawing.Point(134, 33);
            this.cbOfflineMode.Name = "cbOfflineMode";
            this.cbOfflineMode.Size = new System.Drawing.Size(86, 17);
            this.cbOfflineMode.TabIndex = 30;
            this.cbOfflineMode.Text = "Offline Mode";
            this.cbOfflineMode.UseVisualStyleBackColor = true;
            // 
            // cbUseLog
            // 
            this.cbUseLog.AutoSize = true;
            this.cbUseLog.Location = new System.Drawing.Point(134, 14);
            this.cbUseLog.Name = "cbUseLog";
            this.cbUseLog.Size = new System.Drawing.Size(62, 17);
            this.cbUseLog.TabIndex = 29;
            this.cbUseLog.Text = "Use log";
            this.cbUseLog.UseVisualStyleBackColor = true;
            // 
            // rbTCP
            // 
            this.rbTCP.AutoSize = true;
            this.rbTCP.Location = new System.Drawing.Point(12, 33);
            this.rbTCP.Name = "rbTCP";
            this.rbTCP.Size = new System.Drawing.Size(87, 17);
            this.rbTCP.TabIndex = 28;
            this.rbTCP.Text = "Modbus TCP";
            this.rbTCP.UseVisualStyleBackColor = true;
            this.rbTCP.CheckedChanged += new System.EventHandler(this.rbRTU_CheckedChanged);
            // 
            // rbRTU
            // 
            this.rbRTU.AutoSize = true;
            this.rbRTU.Checked = true;
            this.rbRTU.Location = new System.Drawing.Point(12, 14);
            this.rbRTU.Name = "rbRTU";
            this.rbRTU.Size = new System.Drawing.Size(89, 17);
            this.rbRTU.TabIndex = 27;
            this.rbRTU.TabStop = true;
            this.rbRTU.Text = "Modbus RTU";
            this.rbRTU.UseVisualStyleBackColor = true;
            this.rbRTU.CheckedChanged += new System.EventHandler(this.rbRTU_CheckedChanged);
            // 
            // fConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 260);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.pan);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication config";
            this.Load += new System.EventHandler(this.fConfig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fConfig_FormClosed);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSlaveAdr)).EndInit();
            this.TC.ResumeLayout(false);
            this.tsRTU.ResumeLayout(false);
            this.tsRTU.PerformLayout();
            this.tsTCP.ResumeLayout(false);
            this.tsTCP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIpPort)).EndInit();
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTcpSlave)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.NumericUpDown edSlaveAdr;
        private System.Windows.Forms.Label labSlave;
        private System.Windows.Forms.ComboBox lstDataBits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox lstParity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox lstBaudrate;
        private System.Windows.Forms.ComboBox lstPorts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tsRTU;
        private System.Windows.Forms.TabPage tsTCP;
        private System.Windows.Forms.NumericUpDown edIpPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox edIpAddr;
        private System.Windows.Forms.ComboBox cbBaudIP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pan;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbTCP;
        private System.Windows.Forms.RadioButton rbRTU;
        private System.Windows.Forms.CheckBox cbUseLog;
        private System.Windows.Forms.CheckBox cbOfflineMode;
        private System.Windows.Forms.NumericUpDown edTcpSlave;
        private System.Windows.Forms.Label lTcpSlave;
    }
}
