namespace ModularSystem
{
    partial class LoadToHWDialog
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
            this.lText = new System.Windows.Forms.Label();
            this.cbForced = new System.Windows.Forms.CheckBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lText
            // 
            this.lText.Location = new System.Drawing.Point(12, 12);
            this.lText.Name = "lText";
            this.lText.Size = new System.Drawing.Size(316, 36);
            this.lText.TabIndex = 0;
            this.lText.Text = "Write the offline configuration to the hardware?";
            // 
            // cbForced
            // 
            this.cbForced.Location = new System.Drawing.Point(12, 52);
            this.cbForced.Name = "cbForced";
            this.cbForced.Size = new System.Drawing.Size(316, 20);
            this.cbForced.TabIndex = 1;
            this.cbForced.Text = "Forced write (don't check the hardware configuration)";
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(162, 82);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(80, 26);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(248, 82);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 26);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            // 
            // LoadToHWDialog
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(340, 118);
            this.Controls.Add(this.lText);
            this.Controls.Add(this.cbForced);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadToHWDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Write to Hardware";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lText;
        private System.Windows.Forms.CheckBox cbForced;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
