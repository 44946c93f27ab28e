namespace ModularSystem
{
    partial class fE8HL
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gr8 = new System.Windows.Forms.DataGridView();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lDin = new System.Windows.Forms.Label();
            this.grManual = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lLed = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lCh = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pan.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grManual)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.Controls.Add(this.label4);
            this.pan.Controls.Add(this.label5);
            this.pan.Controls.Add(this.label6);
            this.pan.Controls.Add(this.label2);
            this.pan.Controls.Add(this.label3);
            this.pan.Controls.Add(this.grManual);
            this.pan.Controls.Add(this.gr8);
            this.pan.Size = new System.Drawing.Size(719, 115);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lCh);
            this.panel1.Controls.Add(this.lDin);
            this.panel1.Controls.Add(this.lLed);
            this.panel1.Size = new System.Drawing.Size(78, 115);
            this.panel1.Controls.SetChildIndex(this.lLed, 0);
            this.panel1.Controls.SetChildIndex(this.lDin, 0);
            this.panel1.Controls.SetChildIndex(this.lCh, 0);
            this.panel1.Controls.SetChildIndex(this.label8, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            // 
            // gr8
            // 
            this.gr8.AllowUserToAddRows = false;
            this.gr8.AllowUserToDeleteRows = false;
            this.gr8.AllowUserToResizeColumns = false;
            this.gr8.AllowUserToResizeRows = false;
            this.gr8.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gr8.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gr8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gr8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.d1,
            this.d2,
            this.d3,
            this.d4,
            this.d5,
            this.d6,
            this.d7,
            this.d8});
            this.gr8.EnableHeadersVisualStyles = false;
            this.gr8.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.gr8.Location = new System.Drawing.Point(0, 0);
            this.gr8.MultiSelect = false;
            this.gr8.Name = "gr8";
            this.gr8.ReadOnly = true;
            this.gr8.RowHeadersVisible = false;
            this.gr8.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gr8.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.gr8.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.gr8.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            this.gr8.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gr8.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gr8.ShowCellErrors = false;
            this.gr8.ShowCellToolTips = false;
            this.gr8.ShowEditingIcon = false;
            this.gr8.ShowRowErrors = false;
            this.gr8.Size = new System.Drawing.Size(176, 108);
            this.gr8.TabIndex = 0;
            this.gr8.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gr8_CellFormatting);
            this.gr8.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gr8_CellClick);
            // 
            // d1
            // 
            this.d1.DataPropertyName = "d1";
            this.d1.HeaderText = "1";
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // d2
            // 
            this.d2.DataPropertyName = "d2";
            this.d2.HeaderText = "2";
            this.d2.Name = "d2";
            this.d2.ReadOnly = true;
            // 
            // d3
            // 
            this.d3.DataPropertyName = "d3";
            this.d3.HeaderText = "3";
            this.d3.Name = "d3";
            this.d3.ReadOnly = true;
            // 
            // d4
            // 
            this.d4.DataPropertyName = "d4";
            this.d4.HeaderText = "4";
            this.d4.Name = "d4";
            this.d4.ReadOnly = true;
            // 
            // d5
            // 
            this.d5.DataPropertyName = "d5";
            this.d5.HeaderText = "5";
            this.d5.Name = "d5";
            this.d5.ReadOnly = true;
            // 
            // d6
            // 
            this.d6.DataPropertyName = "d6";
            this.d6.HeaderText = "6";
            this.d6.Name = "d6";
            this.d6.ReadOnly = true;
            // 
            // d7
            // 
            this.d7.DataPropertyName = "d7";
            this.d7.HeaderText = "7";
            this.d7.Name = "d7";
            this.d7.ReadOnly = true;
            // 
            // d8
            // 
            this.d8.DataPropertyName = "d8";
            this.d8.HeaderText = "8";
            this.d8.Name = "d8";
            this.d8.ReadOnly = true;
            // 
            // lDin
            // 
            this.lDin.Location = new System.Drawing.Point(16, 68);
            this.lDin.Name = "lDin";
            this.lDin.Size = new System.Drawing.Size(57, 13);
            this.lDin.TabIndex = 1;
            this.lDin.Text = "MANUAL";
            this.lDin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grManual
            // 
            this.grManual.AllowUserToAddRows = false;
            this.grManual.AllowUserToDeleteRows = false;
            this.grManual.AllowUserToResizeColumns = false;
            this.grManual.AllowUserToResizeRows = false;
            this.grManual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grManual.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            this.grManual.EnableHeadersVisualStyles = false;
            this.grManual.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.grManual.Location = new System.Drawing.Point(414, 0);
            this.grManual.MultiSelect = false;
            this.grManual.Name = "grManual";
            this.grManual.ReadOnly = true;
            this.grManual.RowHeadersVisible = false;
            this.grManual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grManual.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.grManual.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.grManual.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            this.grManual.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grManual.ShowCellErrors = false;
            this.grManual.ShowCellToolTips = false;
            this.grManual.ShowEditingIcon = false;
            this.grManual.ShowRowErrors = false;
            this.grManual.Size = new System.Drawing.Size(176, 108);
            this.grManual.TabIndex = 3;
            this.grManual.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grManual_CellFormatting);
            this.grManual.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grManual_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "d1";
            this.dataGridViewTextBoxColumn1.HeaderText = "1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "d2";
            this.dataGridViewTextBoxColumn2.HeaderText = "2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "d3";
            this.dataGridViewTextBoxColumn3.HeaderText = "3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "d4";
            this.dataGridViewTextBoxColumn4.HeaderText = "4";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "d5";
            this.dataGridViewTextBoxColumn5.HeaderText = "5";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "d6";
            this.dataGridViewTextBoxColumn6.HeaderText = "6";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "d7";
            this.dataGridViewTextBoxColumn7.HeaderText = "7";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "d8";
            this.dataGridViewTextBoxColumn8.HeaderText = "8";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(350, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "GREEN";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(360, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "RED";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lLed
            // 
            this.lLed.Location = new System.Drawing.Point(32, 89);
            this.lLed.Name = "lLed";
            this.lLed.Size = new System.Drawing.Size(40, 13);
            this.lLed.TabIndex = 7;
            this.lLed.Text = "OUT";
            this.lLed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(343, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "DEFAULT";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(365, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "ILED";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(345, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.TabIndex = 21;
            this.label4.Text = "CH";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lCh
            // 
            this.lCh.Location = new System.Drawing.Point(46, 4);
            this.lCh.Name = "lCh";
            this.lCh.Size = new System.Drawing.Size(26, 15);
            this.lCh.TabIndex = 22;
            this.lCh.Text = "CH";
            this.lCh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(42, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "LED";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "RELAY";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fE8HL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 134);
            this.Name = "fE8R";
            this.Text = "E8R";
            this.pan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gr8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grManual)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gr8;
        private System.Windows.Forms.Label lDin;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d4;
        private System.Windows.Forms.DataGridViewTextBoxColumn d5;
        private System.Windows.Forms.DataGridViewTextBoxColumn d6;
        private System.Windows.Forms.DataGridViewTextBoxColumn d7;
        private System.Windows.Forms.DataGridViewTextBoxColumn d8;
        private System.Windows.Forms.DataGridView grManual;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lLed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lCh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
    }
}
