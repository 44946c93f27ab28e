namespace ModularSystem
{
    partial class fF16SW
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
            this.grLed = new System.Windows.Forms.DataGridView();
            this.grMap = new System.Windows.Forms.DataGridView();
            this.lLed = new System.Windows.Forms.Label();
            this.lRed = new System.Windows.Forms.Label();
            this.lGreen = new System.Windows.Forms.Label();
            this.lInv = new System.Windows.Forms.Label();
            this.lMap = new System.Windows.Forms.Label();
            this.lSwitch = new System.Windows.Forms.Label();
            this.pan.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.Controls.Add(this.grLed);
            this.pan.Controls.Add(this.grMap);
            this.pan.Size = new System.Drawing.Size(810, 168);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lLed);
            this.panel1.Controls.Add(this.lRed);
            this.panel1.Controls.Add(this.lGreen);
            this.panel1.Controls.Add(this.lInv);
            this.panel1.Controls.Add(this.lMap);
            this.panel1.Controls.Add(this.lSwitch);
            this.panel1.Size = new System.Drawing.Size(78, 168);
            // 
            // grLed
            // 
            this.grLed.AllowUserToAddRows = false;
            this.grLed.AllowUserToDeleteRows = false;
            this.grLed.AllowUserToResizeColumns = false;
            this.grLed.AllowUserToResizeRows = false;
            this.grLed.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grLed.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grLed.ColumnHeadersHeight = 20;
            this.grLed.Location = new System.Drawing.Point(0, 0);
            this.grLed.Name = "grLed";
            this.grLed.ReadOnly = true;
            this.grLed.RowHeadersVisible = false;
            this.grLed.RowTemplate.Height = 20;
            this.grLed.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grLed.Size = new System.Drawing.Size(640, 42);
            this.grLed.TabIndex = 0;
            // 
            // grMap
            // 
            this.grMap.AllowUserToAddRows = false;
            this.grMap.AllowUserToDeleteRows = false;
            this.grMap.AllowUserToResizeColumns = false;
            this.grMap.AllowUserToResizeRows = false;
            this.grMap.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grMap.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grMap.ColumnHeadersHeight = 20;
            this.grMap.Location = new System.Drawing.Point(0, 44);
            this.grMap.Name = "grMap";
            this.grMap.ReadOnly = true;
            this.grMap.RowHeadersVisible = false;
            this.grMap.RowTemplate.Height = 20;
            this.grMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grMap.Size = new System.Drawing.Size(640, 122);
            this.grMap.TabIndex = 1;
            // 
            // lLed
            // 
            this.lLed.Location = new System.Drawing.Point(3, 22);
            this.lLed.Name = "lLed";
            this.lLed.Size = new System.Drawing.Size(72, 18);
            this.lLed.Text = "LED";
            this.lLed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lRed
            // 
            this.lRed.Location = new System.Drawing.Point(3, 64);
            this.lRed.Name = "lRed";
            this.lRed.Size = new System.Drawing.Size(72, 18);
            this.lRed.Text = "red";
            this.lRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lGreen
            // 
            this.lGreen.Location = new System.Drawing.Point(3, 84);
            this.lGreen.Name = "lGreen";
            this.lGreen.Size = new System.Drawing.Size(72, 18);
            this.lGreen.Text = "green";
            this.lGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lInv
            // 
            this.lInv.Location = new System.Drawing.Point(3, 104);
            this.lInv.Name = "lInv";
            this.lInv.Size = new System.Drawing.Size(72, 18);
            this.lInv.Text = "inverted";
            this.lInv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lMap
            // 
            this.lMap.Location = new System.Drawing.Point(3, 124);
            this.lMap.Name = "lMap";
            this.lMap.Size = new System.Drawing.Size(72, 18);
            this.lMap.Text = "mapped to";
            this.lMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSwitch
            // 
            this.lSwitch.Location = new System.Drawing.Point(3, 144);
            this.lSwitch.Name = "lSwitch";
            this.lSwitch.Size = new System.Drawing.Size(72, 18);
            this.lSwitch.Text = "switch";
            this.lSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fF16SW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 186);
            this.Name = "fF16SW";
            this.Text = "F16SW";
            ((System.ComponentModel.ISupportInitialize)(this.grLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap)).EndInit();
            this.pan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grLed;
        private System.Windows.Forms.DataGridView grMap;
        private System.Windows.Forms.Label lLed;
        private System.Windows.Forms.Label lRed;
        private System.Windows.Forms.Label lGreen;
        private System.Windows.Forms.Label lInv;
        private System.Windows.Forms.Label lMap;
        private System.Windows.Forms.Label lSwitch;
    }
}
