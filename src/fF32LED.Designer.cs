namespace ModularSystem
{
    partial class fF32LED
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
            this.grLed1 = new System.Windows.Forms.DataGridView();
            this.grMap1 = new System.Windows.Forms.DataGridView();
            this.grLed2 = new System.Windows.Forms.DataGridView();
            this.grMap2 = new System.Windows.Forms.DataGridView();
            this.lLed1 = new System.Windows.Forms.Label();
            this.lRed1 = new System.Windows.Forms.Label();
            this.lGreen1 = new System.Windows.Forms.Label();
            this.lInv1 = new System.Windows.Forms.Label();
            this.lMap1 = new System.Windows.Forms.Label();
            this.lLed2 = new System.Windows.Forms.Label();
            this.lRed2 = new System.Windows.Forms.Label();
            this.lGreen2 = new System.Windows.Forms.Label();
            this.lInv2 = new System.Windows.Forms.Label();
            this.lMap2 = new System.Windows.Forms.Label();
            this.pan.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLed1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap2)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.Controls.Add(this.grLed1);
            this.pan.Controls.Add(this.grMap1);
            this.pan.Controls.Add(this.grLed2);
            this.pan.Controls.Add(this.grMap2);
            this.pan.Size = new System.Drawing.Size(810, 244);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lLed1);
            this.panel1.Controls.Add(this.lRed1);
            this.panel1.Controls.Add(this.lGreen1);
            this.panel1.Controls.Add(this.lInv1);
            this.panel1.Controls.Add(this.lMap1);
            this.panel1.Controls.Add(this.lLed2);
            this.panel1.Controls.Add(this.lRed2);
            this.panel1.Controls.Add(this.lGreen2);
            this.panel1.Controls.Add(this.lInv2);
            this.panel1.Controls.Add(this.lMap2);
            this.panel1.Size = new System.Drawing.Size(78, 244);
            // 
            // grLed1
            // 
            this.grLed1.AllowUserToAddRows = false;
            this.grLed1.AllowUserToDeleteRows = false;
            this.grLed1.AllowUserToResizeColumns = false;
            this.grLed1.AllowUserToResizeRows = false;
            this.grLed1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grLed1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grLed1.ColumnHeadersHeight = 16;
            this.grLed1.Location = new System.Drawing.Point(0, 0);
            this.grLed1.Name = "grLed1";
            this.grLed1.ReadOnly = true;
            this.grLed1.RowHeadersVisible = false;
            this.grLed1.RowTemplate.Height = 16;
            this.grLed1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grLed1.Size = new System.Drawing.Size(640, 34);
            this.grLed1.TabIndex = 0;
            // 
            // grMap1
            // 
            this.grMap1.AllowUserToAddRows = false;
            this.grMap1.AllowUserToDeleteRows = false;
            this.grMap1.AllowUserToResizeColumns = false;
            this.grMap1.AllowUserToResizeRows = false;
            this.grMap1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grMap1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grMap1.ColumnHeadersHeight = 16;
            this.grMap1.Location = new System.Drawing.Point(0, 35);
            this.grMap1.Name = "grMap1";
            this.grMap1.ReadOnly = true;
            this.grMap1.RowHeadersVisible = false;
            this.grMap1.RowTemplate.Height = 17;
            this.grMap1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grMap1.Size = new System.Drawing.Size(640, 86);
            this.grMap1.TabIndex = 1;
            // 
            // grLed2
            // 
            this.grLed2.AllowUserToAddRows = false;
            this.grLed2.AllowUserToDeleteRows = false;
            this.grLed2.AllowUserToResizeColumns = false;
            this.grLed2.AllowUserToResizeRows = false;
            this.grLed2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grLed2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grLed2.ColumnHeadersHeight = 16;
            this.grLed2.Location = new System.Drawing.Point(0, 123);
            this.grLed2.Name = "grLed2";
            this.grLed2.ReadOnly = true;
            this.grLed2.RowHeadersVisible = false;
            this.grLed2.RowTemplate.Height = 16;
            this.grLed2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grLed2.Size = new System.Drawing.Size(640, 34);
            this.grLed2.TabIndex = 2;
            // 
            // grMap2
            // 
            this.grMap2.AllowUserToAddRows = false;
            this.grMap2.AllowUserToDeleteRows = false;
            this.grMap2.AllowUserToResizeColumns = false;
            this.grMap2.AllowUserToResizeRows = false;
            this.grMap2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grMap2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grMap2.ColumnHeadersHeight = 16;
            this.grMap2.Location = new System.Drawing.Point(0, 158);
            this.grMap2.Name = "grMap2";
            this.grMap2.ReadOnly = true;
            this.grMap2.RowHeadersVisible = false;
            this.grMap2.RowTemplate.Height = 17;
            this.grMap2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grMap2.Size = new System.Drawing.Size(640, 86);
            this.grMap2.TabIndex = 3;
            // 
            // lLed1
            // 
            this.lLed1.Location = new System.Drawing.Point(3, 17);
            this.lLed1.Name = "lLed1";
            this.lLed1.Size = new System.Drawing.Size(72, 16);
            this.lLed1.Text = "LED 1..16";
            this.lLed1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lRed1
            // 
            this.lRed1.Location = new System.Drawing.Point(3, 52);
            this.lRed1.Name = "lRed1";
            this.lRed1.Size = new System.Drawing.Size(72, 16);
            this.lRed1.Text = "red";
            this.lRed1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lGreen1
            // 
            this.lGreen1.Location = new System.Drawing.Point(3, 69);
            this.lGreen1.Name = "lGreen1";
            this.lGreen1.Size = new System.Drawing.Size(72, 16);
            this.lGreen1.Text = "green";
            this.lGreen1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lInv1
            // 
            this.lInv1.Location = new System.Drawing.Point(3, 86);
            this.lInv1.Name = "lInv1";
            this.lInv1.Size = new System.Drawing.Size(72, 16);
            this.lInv1.Text = "inverted";
            this.lInv1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lMap1
            // 
            this.lMap1.Location = new System.Drawing.Point(3, 103);
            this.lMap1.Name = "lMap1";
            this.lMap1.Size = new System.Drawing.Size(72, 16);
            this.lMap1.Text = "mapped to";
            this.lMap1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lLed2
            // 
            this.lLed2.Location = new System.Drawing.Point(3, 140);
            this.lLed2.Name = "lLed2";
            this.lLed2.Size = new System.Drawing.Size(72, 16);
            this.lLed2.Text = "LED 17..32";
            this.lLed2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lRed2
            // 
            this.lRed2.Location = new System.Drawing.Point(3, 175);
            this.lRed2.Name = "lRed2";
            this.lRed2.Size = new System.Drawing.Size(72, 16);
            this.lRed2.Text = "red";
            this.lRed2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lGreen2
            // 
            this.lGreen2.Location = new System.Drawing.Point(3, 192);
            this.lGreen2.Name = "lGreen2";
            this.lGreen2.Size = new System.Drawing.Size(72, 16);
            this.lGreen2.Text = "green";
            this.lGreen2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lInv2
            // 
            this.lInv2.Location = new System.Drawing.Point(3, 209);
            this.lInv2.Name = "lInv2";
            this.lInv2.Size = new System.Drawing.Size(72, 16);
            this.lInv2.Text = "inverted";
            this.lInv2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lMap2
            // 
            this.lMap2.Location = new System.Drawing.Point(3, 226);
            this.lMap2.Name = "lMap2";
            this.lMap2.Size = new System.Drawing.Size(72, 16);
            this.lMap2.Text = "mapped to";
            this.lMap2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fF32LED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 260);
            this.Name = "fF32LED";
            this.Text = "F32LED";
            ((System.ComponentModel.ISupportInitialize)(this.grLed1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grLed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMap2)).EndInit();
            this.pan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView grLed1;
        private System.Windows.Forms.DataGridView grMap1;
        private System.Windows.Forms.DataGridView grLed2;
        private System.Windows.Forms.DataGridView grMap2;
        private System.Windows.Forms.Label lLed1;
        private System.Windows.Forms.Label lRed1;
        private System.Windows.Forms.Label lGreen1;
        private System.Windows.Forms.Label lInv1;
        private System.Windows.Forms.Label lMap1;
        private System.Windows.Forms.Label lLed2;
        private System.Windows.Forms.Label lRed2;
        private System.Windows.Forms.Label lGreen2;
        private System.Windows.Forms.Label lInv2;
        private System.Windows.Forms.Label lMap2;
    }
}
