namespace ModularSystem
{
    partial class fF8POT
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
            this.grMap = new System.Windows.Forms.DataGridView();
            this.lMap = new System.Windows.Forms.Label();
            this.lManual = new System.Windows.Forms.Label();
            this.lPot = new System.Windows.Forms.Label();
            this.pan.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grMap)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.Controls.Add(this.grMap);
            this.pan.Size = new System.Drawing.Size(810, 84);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lMap);
            this.panel1.Controls.Add(this.lManual);
            this.panel1.Controls.Add(this.lPot);
            this.panel1.Size = new System.Drawing.Size(78, 84);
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
            this.grMap.Location = new System.Drawing.Point(0, 0);
            this.grMap.Name = "grMap";
            this.grMap.ReadOnly = true;
            this.grMap.RowHeadersVisible = false;
            this.grMap.RowTemplate.Height = 20;
            this.grMap.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grMap.Size = new System.Drawing.Size(400, 82);
            this.grMap.TabIndex = 0;
            // 
            // lMap
            // 
            this.lMap.Location = new System.Drawing.Point(3, 22);
            this.lMap.Name = "lMap";
            this.lMap.Size = new System.Drawing.Size(72, 18);
            this.lMap.Text = "mapped to";
            this.lMap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lManual
            // 
            this.lManual.Location = new System.Drawing.Point(3, 42);
            this.lManual.Name = "lManual";
            this.lManual.Size = new System.Drawing.Size(72, 18);
            this.lManual.Text = "manual";
            this.lManual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lPot
            // 
            this.lPot.Location = new System.Drawing.Point(3, 62);
            this.lPot.Name = "lPot";
            this.lPot.Size = new System.Drawing.Size(72, 18);
            this.lPot.Text = "value";
            this.lPot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fF8POT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 102);
            this.Name = "fF8POT";
            this.Text = "F8POT";
            ((System.ComponentModel.ISupportInitialize)(this.grMap)).EndInit();
            this.pan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grMap;
        private System.Windows.Forms.Label lMap;
        private System.Windows.Forms.Label lManual;
        private System.Windows.Forms.Label lPot;
    }
}
