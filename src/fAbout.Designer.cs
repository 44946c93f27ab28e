namespace ModularSystem
{
    partial class fAbout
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
            this.lName = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lName.Location = new System.Drawing.Point(12, 12);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(296, 24);
            this.lName.TabIndex = 0;
            // 
            // lVersion
            // 
            this.lVersion.Location = new System.Drawing.Point(12, 44);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(296, 18);
            this.lVersion.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(228, 72);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(80, 26);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            // 
            // fAbout
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(320, 108);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Button btOk;
    }
}
