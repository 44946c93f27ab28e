namespace ModularSystem
{
    partial class fE3PWR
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
            this.r1 = new System.Windows.Forms.Label();
            this.r2 = new System.Windows.Forms.Label();
            this.r4 = new System.Windows.Forms.Label();
            this.r3 = new System.Windows.Forms.Label();
            this.r6 = new System.Windows.Forms.Label();
            this.r5 = new System.Windows.Forms.Label();
            this.r8 = new System.Windows.Forms.Label();
            this.r7 = new System.Windows.Forms.Label();
            this.r10 = new System.Windows.Forms.Label();
            this.r9 = new System.Windows.Forms.Label();
            this.r12 = new System.Windows.Forms.Label();
            this.r11 = new System.Windows.Forms.Label();
            this.r14 = new System.Windows.Forms.Label();
            this.r13 = new System.Windows.Forms.Label();
            this.r16 = new System.Windows.Forms.Label();
            this.r15 = new System.Windows.Forms.Label();
            this.r17 = new System.Windows.Forms.Label();
            this.r18 = new System.Windows.Forms.Label();
            this.btClear = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.ctrEdit = new System.Windows.Forms.NumericUpDown();
            this.pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.BackColor = System.Drawing.SystemColors.Control;
            this.pan.Controls.Add(this.label43);
            this.pan.Controls.Add(this.ctrEdit);
            this.pan.Controls.Add(this.btClear);
            this.pan.Controls.Add(this.r18);
            this.pan.Controls.Add(this.r17);
            this.pan.Controls.Add(this.r16);
            this.pan.Controls.Add(this.r15);
            this.pan.Controls.Add(this.r14);
            this.pan.Controls.Add(this.r13);
            this.pan.Controls.Add(this.r12);
            this.pan.Controls.Add(this.r11);
            this.pan.Controls.Add(this.r10);
            this.pan.Controls.Add(this.r9);
            this.pan.Controls.Add(this.r8);
            this.pan.Controls.Add(this.r7);
            this.pan.Controls.Add(this.r6);
            this.pan.Controls.Add(this.r5);
            this.pan.Controls.Add(this.r4);
            this.pan.Controls.Add(this.r3);
            this.pan.Controls.Add(this.r2);
            this.pan.Controls.Add(this.r1);
            this.pan.Location = new System.Drawing.Point(81, 16);
            this.pan.Size = new System.Drawing.Size(744, 119);
            this.pan.SizeChanged += new System.EventHandler(this.pan_SizeChanged);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(78, 119);
            // 
            // r1
            // 
            this.r1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r1.Location = new System.Drawing.Point(1, 1);
            this.r1.Name = "r1";
            this.r1.Size = new System.Drawing.Size(168, 20);
            this.r1.TabIndex = 14;
            this.r1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r2
            // 
            this.r2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r2.Location = new System.Drawing.Point(174, 1);
            this.r2.Name = "r2";
            this.r2.Size = new System.Drawing.Size(168, 20);
            this.r2.TabIndex = 15;
            this.r2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r4
            // 
            this.r4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r4.Location = new System.Drawing.Point(1, 23);
            this.r4.Name = "r4";
            this.r4.Size = new System.Drawing.Size(168, 20);
            this.r4.TabIndex = 21;
            this.r4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r3
            // 
            this.r3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r3.Location = new System.Drawing.Point(347, 1);
            this.r3.Name = "r3";
            this.r3.Size = new System.Drawing.Size(168, 20);
            this.r3.TabIndex = 20;
            this.r3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r6
            // 
            this.r6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r6.Location = new System.Drawing.Point(347, 23);
            this.r6.Name = "r6";
            this.r6.Size = new System.Drawing.Size(168, 20);
            this.r6.TabIndex = 27;
            this.r6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r5
            // 
            this.r5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r5.Location = new System.Drawing.Point(174, 23);
            this.r5.Name = "r5";
            this.r5.Size = new System.Drawing.Size(168, 20);
            this.r5.TabIndex = 26;
            this.r5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r8
            // 
            this.r8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r8.Location = new System.Drawing.Point(174, 45);
            this.r8.Name = "r8";
            this.r8.Size = new System.Drawing.Size(168, 20);
            this.r8.TabIndex = 33;
            this.r8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r7
            // 
            this.r7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r7.Location = new System.Drawing.Point(1, 45);
            this.r7.Name = "r7";
            this.r7.Size = new System.Drawing.Size(168, 20);
            this.r7.TabIndex = 32;
            this.r7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r10
            // 
            this.r10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r10.Location = new System.Drawing.Point(520, 45);
            this.r10.Name = "r10";
            this.r10.Size = new System.Drawing.Size(168, 20);
            this.r10.TabIndex = 39;
            this.r10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r9
            // 
            this.r9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r9.Location = new System.Drawing.Point(347, 45);
            this.r9.Name = "r9";
            this.r9.Size = new System.Drawing.Size(168, 20);
            this.r9.TabIndex = 38;
            this.r9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r12
            // 
            this.r12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r12.Location = new System.Drawing.Point(174, 67);
            this.r12.Name = "r12";
            this.r12.Size = new System.Drawing.Size(168, 20);
            this.r12.TabIndex = 45;
            this.r12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r11
            // 
            this.r11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r11.Location = new System.Drawing.Point(1, 67);
            this.r11.Name = "r11";
            this.r11.Size = new System.Drawing.Size(168, 20);
            this.r11.TabIndex = 44;
            this.r11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r14
            // 
            this.r14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r14.Location = new System.Drawing.Point(1, 89);
            this.r14.Name = "r14";
            this.r14.Size = new System.Drawing.Size(168, 20);
            this.r14.TabIndex = 51;
            this.r14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r13
            // 
            this.r13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r13.Location = new System.Drawing.Point(347, 67);
            this.r13.Name = "r13";
            this.r13.Size = new System.Drawing.Size(168, 20);
            this.r13.TabIndex = 50;
            this.r13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r16
            // 
            this.r16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r16.Location = new System.Drawing.Point(347, 89);
            this.r16.Name = "r16";
            this.r16.Size = new System.Drawing.Size(168, 20);
            this.r16.TabIndex = 57;
            this.r16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r15
            // 
            this.r15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r15.Location = new System.Drawing.Point(174, 89);
            this.r15.Name = "r15";
            this.r15.Size = new System.Drawing.Size(168, 20);
            this.r15.TabIndex = 56;
            this.r15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r17
            // 
            this.r17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r17.Location = new System.Drawing.Point(520, 67);
            this.r17.Name = "r17";
            this.r17.Size = new System.Drawing.Size(168, 20);
            this.r17.TabIndex = 58;
            this.r17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // r18
            // 
            this.r18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.r18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.r18.Location = new System.Drawing.Point(520, 89);
            this.r18.Name = "r18";
            this.r18.Size = new System.Drawing.Size(168, 20);
            this.r18.TabIndex = 59;
            this.r18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClear.Location = new System.Drawing.Point(688, 1);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(56, 23);
            this.btClear.TabIndex = 60;
            this.btClear.Text = "Reset";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(517, 6);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(129, 13);
            this.label43.TabIndex = 75;
            this.label43.Text = "Current Transducer Ratio ";
            // 
            // ctrEdit
            // 
            this.ctrEdit.BackColor = System.Drawing.Color.LightGreen;
            this.ctrEdit.DecimalPlaces = 2;
            this.ctrEdit.Enabled = false;
            this.ctrEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.ctrEdit.Location = new System.Drawing.Point(520, 22);
            this.ctrEdit.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            131072});
            this.ctrEdit.Name = "ctrEdit";
            this.ctrEdit.Size = new System.Drawing.Size(73, 20);
            this.ctrEdit.TabIndex = 74;
            this.ctrEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrEdit.ValueChanged += new System.EventHandler(this.ctrEdit_ValueChanged);
            // 
            // fE3PWR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 138);
            this.Name = "fE3PWR";
            this.Text = "FE3PWR";
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrEdit)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label r2;
        private System.Windows.Forms.Label r1;
        private System.Windows.Forms.Label r16;
        private System.Windows.Forms.Label r15;
        private System.Windows.Forms.Label r14;
        private System.Windows.Forms.Label r13;
        private System.Windows.Forms.Label r12;
        private System.Windows.Forms.Label r11;
        private System.Windows.Forms.Label r10;
        private System.Windows.Forms.Label r9;
        private System.Windows.Forms.Label r8;
        private System.Windows.Forms.Label r7;
        private System.Windows.Forms.Label r6;
        private System.Windows.Forms.Label r5;
        private System.Windows.Forms.Label r4;
        private System.Windows.Forms.Label r3;
        private System.Windows.Forms.Label r18;
        private System.Windows.Forms.Label r17;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown ctrEdit;
    }
}
