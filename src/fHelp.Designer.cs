namespace ModularSystem
{
    partial class fHelp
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
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.Location = new System.Drawing.Point(8, 8);
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHelp.Size = new System.Drawing.Size(484, 300);
            this.tbHelp.TabIndex = 0;
            this.tbHelp.Text = "Config: opens Communication Config (Modbus RTU port and serial settings, or Modbus TCP address and port, slave address, log, offline mode).\r\n\r\n" +
                "Connect / Disconnect (F2): opens the link, reads the base module and creates one tab per extension module.\r\n\r\n" +
                "TIMEOUT, MONOFLOP, HR backread: settings of the base module, written when changed.\r\n\r\n" +
                "CONFIG / DEFAULT: lock or enable writing of the modules' configuration and default values.\r\n\r\n" +
                "Module tabs: the selected module is read continuously; green cells are configuration, blue cells default values.\r\n\r\n" +
                "Set all LED green: sets the LEDs of all modules to green.\r\n\r\n" +
                "Save Config: saves the configuration of all modules to a text file.\r\n\r\n" +
                "Offline Mode: edit a configuration without a device: choose the device, the number of extensions and each module's type; load and save config files, write the configuration to the hardware or read it from there.";
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btClose.Location = new System.Drawing.Point(412, 316);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 26);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Close";
            // 
            // fHelp
            // 
            this.AcceptButton = this.btClose;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.tbHelp);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbHelp;
        private System.Windows.Forms.Button btClose;
    }
}
