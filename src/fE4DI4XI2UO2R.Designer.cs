namespace ModularSystem {
	partial class fE4DI4XI2UO2R {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grDi = new System.Windows.Forms.DataGridView();
			this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grManual = new System.Windows.Forms.DataGridView();
			this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.c3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.c4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lLed = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.r4 = new System.Windows.Forms.Label();
			this.r3 = new System.Windows.Forms.Label();
			this.r2 = new System.Windows.Forms.Label();
			this.r1 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.cb4 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cb2 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cb3 = new System.Windows.Forms.ComboBox();
			this.cb1 = new System.Windows.Forms.ComboBox();
			this.pan2 = new System.Windows.Forms.Panel();
			this.pan3 = new System.Windows.Forms.Panel();
			this.def1 = new System.Windows.Forms.NumericUpDown();
			this.def2 = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.out2 = new System.Windows.Forms.NumericUpDown();
			this.out1 = new System.Windows.Forms.NumericUpDown();
			this.pot2 = new System.Windows.Forms.NumericUpDown();
			this.pot1 = new System.Windows.Forms.NumericUpDown();
			this.grUO = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lOut2 = new System.Windows.Forms.Label();
			this.lOut1 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.labPOT = new System.Windows.Forms.Label();
			this.labOUT = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.labManual = new System.Windows.Forms.Label();
			this.lDin = new System.Windows.Forms.Label();
			this.grRelay = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.labRelay = new System.Windows.Forms.Label();
			this.labRED2 = new System.Windows.Forms.Label();
			this.labCH2 = new System.Windows.Forms.Label();
			this.labManual2 = new System.Windows.Forms.Label();
			this.labOUT2 = new System.Windows.Forms.Label();
			this.labDEF = new System.Windows.Forms.Label();
			this.lm1 = new System.Windows.Forms.Label();
			this.lm4 = new System.Windows.Forms.Label();
			this.lm3 = new System.Windows.Forms.Label();
			this.lm2 = new System.Windows.Forms.Label();
			this.grManual2 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lm5 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.pan.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grManual)).BeginInit();
			this.pan2.SuspendLayout();
			this.pan3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.def1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.def2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.out2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.out1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pot2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pot1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grUO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grRelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grManual2)).BeginInit();
			this.SuspendLayout();
			// 
			// pan
			// 
			this.pan.Controls.Add(this.label18);
			this.pan.Controls.Add(this.lm5);
			this.pan.Controls.Add(this.lm1);
			this.pan.Controls.Add(this.lm4);
			this.pan.Controls.Add(this.lm3);
			this.pan.Controls.Add(this.lm2);
			this.pan.Controls.Add(this.grManual2);
			this.pan.Controls.Add(this.labRelay);
			this.pan.Controls.Add(this.labRED2);
			this.pan.Controls.Add(this.labCH2);
			this.pan.Controls.Add(this.labManual2);
			this.pan.Controls.Add(this.labOUT2);
			this.pan.Controls.Add(this.grRelay);
			this.pan.Controls.Add(this.out2);
			this.pan.Controls.Add(this.out1);
			this.pan.Controls.Add(this.pot2);
			this.pan.Controls.Add(this.pot1);
			this.pan.Controls.Add(this.grUO);
			this.pan.Controls.Add(this.lOut2);
			this.pan.Controls.Add(this.lOut1);
			this.pan.Controls.Add(this.label20);
			this.pan.Controls.Add(this.label21);
			this.pan.Controls.Add(this.pan3);
			this.pan.Controls.Add(this.r4);
			this.pan.Controls.Add(this.r3);
			this.pan.Controls.Add(this.r2);
			this.pan.Controls.Add(this.r1);
			this.pan.Controls.Add(this.pan2);
			this.pan.Controls.Add(this.lLed);
			this.pan.Controls.Add(this.label6);
			this.pan.Controls.Add(this.label2);
			this.pan.Controls.Add(this.label3);
			this.pan.Controls.Add(this.grManual);
			this.pan.Controls.Add(this.grDi);
			this.pan.Controls.Add(this.label10);
			this.pan.Location = new System.Drawing.Point(81, 16);
			this.pan.Size = new System.Drawing.Size(772, 243);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labDEF);
			this.panel1.Controls.Add(this.labPOT);
			this.panel1.Controls.Add(this.labOUT);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.labManual);
			this.panel1.Controls.Add(this.lDin);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Size = new System.Drawing.Size(78, 243);
			this.panel1.Controls.SetChildIndex(this.label7, 0);
			this.panel1.Controls.SetChildIndex(this.label8, 0);
			this.panel1.Controls.SetChildIndex(this.label4, 0);
			this.panel1.Controls.SetChildIndex(this.label1, 0);
			this.panel1.Controls.SetChildIndex(this.lDin, 0);
			this.panel1.Controls.SetChildIndex(this.labManual, 0);
			this.panel1.Controls.SetChildIndex(this.label24, 0);
			this.panel1.Controls.SetChildIndex(this.labOUT, 0);
			this.panel1.Controls.SetChildIndex(this.labPOT, 0);
			this.panel1.Controls.SetChildIndex(this.labDEF, 0);
			// 
			// grDi
			// 
			this.grDi.AllowUserToAddRows = false;
			this.grDi.AllowUserToDeleteRows = false;
			this.grDi.AllowUserToResizeColumns = false;
			this.grDi.AllowUserToResizeRows = false;
			this.grDi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grDi.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.grDi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grDi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.d1,
			this.d2,
			this.d3,
			this.d4});
			this.grDi.Enabled = false;
			this.grDi.EnableHeadersVisualStyles = false;
			this.grDi.GridColor = System.Drawing.SystemColors.ButtonFace;
			this.grDi.Location = new System.Drawing.Point(8, 1);
			this.grDi.MultiSelect = false;
			this.grDi.Name = "grDi";
			this.grDi.ReadOnly = true;
			this.grDi.RowHeadersVisible = false;
			this.grDi.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grDi.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.grDi.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
			this.grDi.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.grDi.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grDi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grDi.ShowCellErrors = false;
			this.grDi.ShowCellToolTips = false;
			this.grDi.ShowEditingIcon = false;
			this.grDi.ShowRowErrors = false;
			this.grDi.Size = new System.Drawing.Size(90, 84);
			this.grDi.StandardTab = true;
			this.grDi.TabIndex = 0;
			this.grDi.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grDi_DataError);
			// 
			// d1
			// 
			this.d1.HeaderText = "1";
			this.d1.Name = "d1";
			this.d1.ReadOnly = true;
			// 
			// d2
			// 
			this.d2.HeaderText = "2";
			this.d2.Name = "d2";
			this.d2.ReadOnly = true;
			// 
			// d3
			// 
			this.d3.HeaderText = "3";
			this.d3.Name = "d3";
			this.d3.ReadOnly = true;
			// 
			// d4
			// 
			this.d4.HeaderText = "4";
			this.d4.Name = "d4";
			this.d4.ReadOnly = true;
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
			this.c1,
			this.c2,
			this.c3,
			this.c4});
			this.grManual.EnableHeadersVisualStyles = false;
			this.grManual.GridColor = System.Drawing.SystemColors.ButtonFace;
			this.grManual.Location = new System.Drawing.Point(180, 1);
			this.grManual.MultiSelect = false;
			this.grManual.Name = "grManual";
			this.grManual.RowHeadersVisible = false;
			this.grManual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grManual.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.SkyBlue;
			this.grManual.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.SkyBlue;
			this.grManual.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.grManual.RowTemplate.ReadOnly = true;
			this.grManual.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grManual.ShowCellErrors = false;
			this.grManual.ShowCellToolTips = false;
			this.grManual.ShowEditingIcon = false;
			this.grManual.ShowRowErrors = false;
			this.grManual.Size = new System.Drawing.Size(90, 84);
			this.grManual.StandardTab = true;
			this.grManual.TabIndex = 7;
			this.grManual.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grManual_CellFormatting);
			this.grManual.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grManual_CellClick);
			// 
			// c1
			// 
			this.c1.HeaderText = "1";
			this.c1.Name = "c1";
			// 
			// c2
			// 
			this.c2.HeaderText = "2";
			this.c2.Name = "c2";
			// 
			// c3
			// 
			this.c3.HeaderText = "3";
			this.c3.Name = "c3";
			// 
			// c4
			// 
			this.c4.HeaderText = "4";
			this.c4.Name = "c4";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(134, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 13);
			this.label6.TabIndex = 13;
			this.label6.Text = "ILED";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 19);
			this.label2.TabIndex = 12;
			this.label2.Text = "GREEN";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(129, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "RED";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lLed
			// 
			this.lLed.Location = new System.Drawing.Point(132, 4);
			this.lLed.Name = "lLed";
			this.lLed.Size = new System.Drawing.Size(42, 18);
			this.lLed.TabIndex = 21;
			this.lLed.Text = "CH";
			this.lLed.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(46, 4);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(26, 15);
			this.label7.TabIndex = 23;
			this.label7.Text = "CH";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label7.Visible = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(42, 67);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 15);
			this.label8.TabIndex = 24;
			this.label8.Text = "LED";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(25, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 13);
			this.label4.TabIndex = 25;
			this.label4.Text = "DIGIN";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 26;
			this.label1.Text = "MONOFLOP";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// r4
			// 
			this.r4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.r4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.r4.Location = new System.Drawing.Point(597, 27);
			this.r4.Name = "r4";
			this.r4.Size = new System.Drawing.Size(168, 20);
			this.r4.TabIndex = 67;
			this.r4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// r3
			// 
			this.r3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.r3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.r3.Location = new System.Drawing.Point(389, 27);
			this.r3.Name = "r3";
			this.r3.Size = new System.Drawing.Size(168, 20);
			this.r3.TabIndex = 66;
			this.r3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// r2
			// 
			this.r2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.r2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.r2.Location = new System.Drawing.Point(597, 4);
			this.r2.Name = "r2";
			this.r2.Size = new System.Drawing.Size(168, 20);
			this.r2.TabIndex = 65;
			this.r2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// r1
			// 
			this.r1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.r1.Location = new System.Drawing.Point(389, 4);
			this.r1.Name = "r1";
			this.r1.Size = new System.Drawing.Size(168, 20);
			this.r1.TabIndex = 64;
			this.r1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(218, 28);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(26, 13);
			this.label16.TabIndex = 25;
			this.label16.Text = "4";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cb4
			// 
			this.cb4.BackColor = System.Drawing.Color.SkyBlue;
			this.cb4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb4.FormattingEnabled = true;
			this.cb4.Items.AddRange(new object[] {
			"0-10V",
			"RESISTANCE",
			"PT1000",
			"Ni1000",
			"Ni1000TK5000",
			"T1S",
			"PT100",
			"KTY81/110",
			"KTY81/210"});
			this.cb4.Location = new System.Drawing.Point(247, 24);
			this.cb4.Name = "cb4";
			this.cb4.Size = new System.Drawing.Size(168, 21);
			this.cb4.TabIndex = 24;
			this.cb4.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(218, 5);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(26, 13);
			this.label13.TabIndex = 19;
			this.label13.Text = "2";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cb2
			// 
			this.cb2.BackColor = System.Drawing.Color.SkyBlue;
			this.cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb2.FormattingEnabled = true;
			this.cb2.Items.AddRange(new object[] {
			"0-10V",
			"RESISTANCE",
			"PT1000",
			"Ni1000",
			"Ni1000TK5000",
			"T1S",
			"PT100",
			"KTY81/110",
			"KTY81/210"});
			this.cb2.Location = new System.Drawing.Point(247, 1);
			this.cb2.Name = "cb2";
			this.cb2.Size = new System.Drawing.Size(168, 21);
			this.cb2.TabIndex = 18;
			this.cb2.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 27);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "3";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "1";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cb3
			// 
			this.cb3.BackColor = System.Drawing.Color.SkyBlue;
			this.cb3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb3.FormattingEnabled = true;
			this.cb3.Items.AddRange(new object[] {
			"0-10V",
			"RESISTANCE",
			"PT1000",
			"Ni1000",
			"Ni1000TK5000",
			"T1S",
			"PT100",
			"KTY81/110",
			"KTY81/210"});
			this.cb3.Location = new System.Drawing.Point(38, 24);
			this.cb3.Name = "cb3";
			this.cb3.Size = new System.Drawing.Size(168, 21);
			this.cb3.TabIndex = 22;
			this.cb3.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
			// 
			// cb1
			// 
			this.cb1.BackColor = System.Drawing.Color.SkyBlue;
			this.cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb1.Items.AddRange(new object[] {
			"0-10V",
			"RESISTANCE [0,1Ω]",
			"PT1000",
			"Ni1000",
			"Ni1000TK5000",
			"T1S",
			"PT100",
			"KTY81/110",
			"KTY81/210"});
			this.cb1.Location = new System.Drawing.Point(38, 1);
			this.cb1.Name = "cb1";
			this.cb1.Size = new System.Drawing.Size(168, 21);
			this.cb1.TabIndex = 16;
			this.cb1.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
			// 
			// pan2
			// 
			this.pan2.BackColor = System.Drawing.Color.LightGreen;
			this.pan2.Controls.Add(this.cb1);
			this.pan2.Controls.Add(this.cb3);
			this.pan2.Controls.Add(this.label5);
			this.pan2.Controls.Add(this.label9);
			this.pan2.Controls.Add(this.cb2);
			this.pan2.Controls.Add(this.label13);
			this.pan2.Controls.Add(this.cb4);
			this.pan2.Controls.Add(this.label16);
			this.pan2.Location = new System.Drawing.Point(350, 50);
			this.pan2.Name = "pan2";
			this.pan2.Size = new System.Drawing.Size(417, 47);
			this.pan2.TabIndex = 63;
			// 
			// pan3
			// 
			this.pan3.Controls.Add(this.def1);
			this.pan3.Controls.Add(this.def2);
			this.pan3.Location = new System.Drawing.Point(3, 211);
			this.pan3.Name = "pan3";
			this.pan3.Size = new System.Drawing.Size(174, 25);
			this.pan3.TabIndex = 68;
			// 
			// def1
			// 
			this.def1.BackColor = System.Drawing.Color.SkyBlue;
			this.def1.DecimalPlaces = 3;
			this.def1.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.def1.Location = new System.Drawing.Point(4, 2);
			this.def1.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.def1.Name = "def1";
			this.def1.Size = new System.Drawing.Size(85, 20);
			this.def1.TabIndex = 26;
			this.def1.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.def1.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
			// 
			// def2
			// 
			this.def2.BackColor = System.Drawing.Color.SkyBlue;
			this.def2.DecimalPlaces = 3;
			this.def2.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.def2.Location = new System.Drawing.Point(90, 2);
			this.def2.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.def2.Name = "def2";
			this.def2.Size = new System.Drawing.Size(84, 20);
			this.def2.TabIndex = 27;
			this.def2.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.def2.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(175, 218);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(20, 14);
			this.label10.TabIndex = 32;
			this.label10.Text = "V";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// out2
			// 
			this.out2.BackColor = System.Drawing.Color.Yellow;
			this.out2.DecimalPlaces = 3;
			this.out2.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.out2.Location = new System.Drawing.Point(93, 191);
			this.out2.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.out2.Name = "out2";
			this.out2.Size = new System.Drawing.Size(84, 20);
			this.out2.TabIndex = 90;
			this.out2.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.out2.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
			// 
			// out1
			// 
			this.out1.BackColor = System.Drawing.Color.Yellow;
			this.out1.DecimalPlaces = 3;
			this.out1.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.out1.Location = new System.Drawing.Point(6, 191);
			this.out1.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.out1.Name = "out1";
			this.out1.Size = new System.Drawing.Size(86, 20);
			this.out1.TabIndex = 89;
			this.out1.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.out1.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
			// 
			// pot2
			// 
			this.pot2.BackColor = System.Drawing.Color.BurlyWood;
			this.pot2.DecimalPlaces = 3;
			this.pot2.Enabled = false;
			this.pot2.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.pot2.Location = new System.Drawing.Point(93, 170);
			this.pot2.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.pot2.Name = "pot2";
			this.pot2.ReadOnly = true;
			this.pot2.Size = new System.Drawing.Size(84, 20);
			this.pot2.TabIndex = 86;
			this.pot2.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// pot1
			// 
			this.pot1.BackColor = System.Drawing.Color.BurlyWood;
			this.pot1.DecimalPlaces = 3;
			this.pot1.Enabled = false;
			this.pot1.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.pot1.Location = new System.Drawing.Point(6, 170);
			this.pot1.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.pot1.Name = "pot1";
			this.pot1.ReadOnly = true;
			this.pot1.Size = new System.Drawing.Size(86, 20);
			this.pot1.TabIndex = 85;
			this.pot1.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// grUO
			// 
			this.grUO.AllowUserToAddRows = false;
			this.grUO.AllowUserToDeleteRows = false;
			this.grUO.AllowUserToResizeColumns = false;
			this.grUO.AllowUserToResizeRows = false;
			this.grUO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grUO.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.grUO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grUO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2});
			this.grUO.EnableHeadersVisualStyles = false;
			this.grUO.GridColor = System.Drawing.SystemColors.ButtonFace;
			this.grUO.Location = new System.Drawing.Point(6, 130);
			this.grUO.MultiSelect = false;
			this.grUO.Name = "grUO";
			this.grUO.ReadOnly = true;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grUO.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grUO.RowHeadersVisible = false;
			this.grUO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grUO.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.grUO.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.grUO.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
			this.grUO.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
			this.grUO.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grUO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grUO.ShowCellErrors = false;
			this.grUO.ShowCellToolTips = false;
			this.grUO.ShowEditingIcon = false;
			this.grUO.ShowRowErrors = false;
			this.grUO.Size = new System.Drawing.Size(171, 40);
			this.grUO.TabIndex = 84;
			this.grUO.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grUO_CellFormatting);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "d1";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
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
			// lOut2
			// 
			this.lOut2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lOut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lOut2.Location = new System.Drawing.Point(93, 104);
			this.lOut2.Name = "lOut2";
			this.lOut2.Size = new System.Drawing.Size(84, 20);
			this.lOut2.TabIndex = 81;
			this.lOut2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lOut1
			// 
			this.lOut1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lOut1.Location = new System.Drawing.Point(7, 104);
			this.lOut1.Name = "lOut1";
			this.lOut1.Size = new System.Drawing.Size(85, 20);
			this.lOut1.TabIndex = 80;
			this.lOut1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(171, 174);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(24, 14);
			this.label20.TabIndex = 93;
			this.label20.Text = "V";
			this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(171, 195);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(24, 14);
			this.label21.TabIndex = 94;
			this.label21.Text = "V";
			this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labPOT
			// 
			this.labPOT.Location = new System.Drawing.Point(15, 173);
			this.labPOT.Name = "labPOT";
			this.labPOT.Size = new System.Drawing.Size(57, 13);
			this.labPOT.TabIndex = 77;
			this.labPOT.Text = "POT";
			this.labPOT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labOUT
			// 
			this.labOUT.Location = new System.Drawing.Point(15, 195);
			this.labOUT.Name = "labOUT";
			this.labOUT.Size = new System.Drawing.Size(57, 13);
			this.labOUT.TabIndex = 78;
			this.labOUT.Text = "OUT";
			this.labOUT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(46, 132);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(26, 15);
			this.label24.TabIndex = 76;
			this.label24.Text = "CH";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labManual
			// 
			this.labManual.Location = new System.Drawing.Point(15, 153);
			this.labManual.Name = "labManual";
			this.labManual.Size = new System.Drawing.Size(57, 13);
			this.labManual.TabIndex = 75;
			this.labManual.Text = "MANUAL";
			this.labManual.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lDin
			// 
			this.lDin.Location = new System.Drawing.Point(3, 107);
			this.lDin.Name = "lDin";
			this.lDin.Size = new System.Drawing.Size(69, 15);
			this.lDin.TabIndex = 74;
			this.lDin.Text = "U-OUTPUT";
			this.lDin.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// grRelay
			// 
			this.grRelay.AllowUserToAddRows = false;
			this.grRelay.AllowUserToDeleteRows = false;
			this.grRelay.AllowUserToResizeColumns = false;
			this.grRelay.AllowUserToResizeRows = false;
			this.grRelay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grRelay.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.grRelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grRelay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn3,
			this.dataGridViewTextBoxColumn4});
			this.grRelay.EnableHeadersVisualStyles = false;
			this.grRelay.GridColor = System.Drawing.SystemColors.ButtonFace;
			this.grRelay.Location = new System.Drawing.Point(440, 132);
			this.grRelay.MultiSelect = false;
			this.grRelay.Name = "grRelay";
			this.grRelay.ReadOnly = true;
			this.grRelay.RowHeadersVisible = false;
			this.grRelay.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grRelay.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
			this.grRelay.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
			this.grRelay.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
			this.grRelay.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grRelay.ShowCellErrors = false;
			this.grRelay.ShowCellToolTips = false;
			this.grRelay.ShowEditingIcon = false;
			this.grRelay.ShowRowErrors = false;
			this.grRelay.Size = new System.Drawing.Size(56, 106);
			this.grRelay.TabIndex = 95;
			this.grRelay.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grRelay_CellFormatting);
			this.grRelay.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grRelay_CellClick);
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "d1";
			this.dataGridViewTextBoxColumn3.HeaderText = "1";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "d2";
			this.dataGridViewTextBoxColumn4.HeaderText = "2";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			// 
			// labRelay
			// 
			this.labRelay.Location = new System.Drawing.Point(377, 154);
			this.labRelay.Name = "labRelay";
			this.labRelay.Size = new System.Drawing.Size(57, 13);
			this.labRelay.TabIndex = 100;
			this.labRelay.Text = "RELAY";
			this.labRelay.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labRED2
			// 
			this.labRED2.Location = new System.Drawing.Point(404, 175);
			this.labRED2.Name = "labRED2";
			this.labRED2.Size = new System.Drawing.Size(30, 15);
			this.labRED2.TabIndex = 99;
			this.labRED2.Text = "LED";
			this.labRED2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labCH2
			// 
			this.labCH2.Location = new System.Drawing.Point(408, 133);
			this.labCH2.Name = "labCH2";
			this.labCH2.Size = new System.Drawing.Size(26, 15);
			this.labCH2.TabIndex = 98;
			this.labCH2.Text = "CH";
			this.labCH2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labManual2
			// 
			this.labManual2.Location = new System.Drawing.Point(378, 197);
			this.labManual2.Name = "labManual2";
			this.labManual2.Size = new System.Drawing.Size(57, 13);
			this.labManual2.TabIndex = 96;
			this.labManual2.Text = "MANUAL";
			this.labManual2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labOUT2
			// 
			this.labOUT2.Location = new System.Drawing.Point(394, 218);
			this.labOUT2.Name = "labOUT2";
			this.labOUT2.Size = new System.Drawing.Size(40, 13);
			this.labOUT2.TabIndex = 97;
			this.labOUT2.Text = "OUT";
			this.labOUT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labDEF
			// 
			this.labDEF.Location = new System.Drawing.Point(15, 218);
			this.labDEF.Name = "labDEF";
			this.labDEF.Size = new System.Drawing.Size(57, 13);
			this.labDEF.TabIndex = 79;
			this.labDEF.Text = "DEFAULT";
			this.labDEF.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lm1
			// 
			this.lm1.Location = new System.Drawing.Point(549, 133);
			this.lm1.Name = "lm1";
			this.lm1.Size = new System.Drawing.Size(42, 18);
			this.lm1.TabIndex = 105;
			this.lm1.Text = "CH";
			this.lm1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lm4
			// 
			this.lm4.Location = new System.Drawing.Point(551, 196);
			this.lm4.Name = "lm4";
			this.lm4.Size = new System.Drawing.Size(40, 13);
			this.lm4.TabIndex = 104;
			this.lm4.Text = "ILED";
			this.lm4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lm3
			// 
			this.lm3.Location = new System.Drawing.Point(545, 174);
			this.lm3.Name = "lm3";
			this.lm3.Size = new System.Drawing.Size(46, 19);
			this.lm3.TabIndex = 103;
			this.lm3.Text = "GREEN";
			this.lm3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lm2
			// 
			this.lm2.Location = new System.Drawing.Point(546, 152);
			this.lm2.Name = "lm2";
			this.lm2.Size = new System.Drawing.Size(45, 13);
			this.lm2.TabIndex = 102;
			this.lm2.Text = "RED";
			this.lm2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// grManual2
			// 
			this.grManual2.AllowUserToAddRows = false;
			this.grManual2.AllowUserToDeleteRows = false;
			this.grManual2.AllowUserToResizeColumns = false;
			this.grManual2.AllowUserToResizeRows = false;
			this.grManual2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grManual2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.grManual2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grManual2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn5,
			this.dataGridViewTextBoxColumn6});
			this.grManual2.EnableHeadersVisualStyles = false;
			this.grManual2.GridColor = System.Drawing.SystemColors.ButtonFace;
			this.grManual2.Location = new System.Drawing.Point(597, 130);
			this.grManual2.MultiSelect = false;
			this.grManual2.Name = "grManual2";
			this.grManual2.RowHeadersVisible = false;
			this.grManual2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grManual2.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.SkyBlue;
			this.grManual2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.SkyBlue;
			this.grManual2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.grManual2.RowTemplate.ReadOnly = true;
			this.grManual2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grManual2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grManual2.ShowCellErrors = false;
			this.grManual2.ShowCellToolTips = false;
			this.grManual2.ShowEditingIcon = false;
			this.grManual2.ShowRowErrors = false;
			this.grManual2.Size = new System.Drawing.Size(56, 108);
			this.grManual2.StandardTab = true;
			this.grManual2.TabIndex = 101;
			this.grManual2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grManual2_CellFormatting);
			this.grManual2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grManual2_CellClick);
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.HeaderText = "1";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.HeaderText = "2";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			// 
			// lm5
			// 
			this.lm5.Location = new System.Drawing.Point(534, 218);
			this.lm5.Name = "lm5";
			this.lm5.Size = new System.Drawing.Size(57, 13);
			this.lm5.TabIndex = 106;
			this.lm5.Text = "DEFAULT";
			this.lm5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(171, 107);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 14);
			this.label18.TabIndex = 107;
			this.label18.Text = "V";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fE4DI4XI2UO2R
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(856, 262);
			this.Name = "fE4DI4XI2UO2R";
			this.Text = "FE4DI4XI2UO2R";
			this.pan.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grManual)).EndInit();
			this.pan2.ResumeLayout(false);
			this.pan3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.def1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.def2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.out2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.out1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pot2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pot1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grUO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grRelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grManual2)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView grDi;
		private System.Windows.Forms.DataGridView grManual;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lLed;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label r4;
		private System.Windows.Forms.Label r3;
		private System.Windows.Forms.Label r2;
		private System.Windows.Forms.Label r1;
		private System.Windows.Forms.Panel pan2;
		private System.Windows.Forms.ComboBox cb1;
		private System.Windows.Forms.ComboBox cb3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cb2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cb4;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DataGridViewTextBoxColumn d1;
		private System.Windows.Forms.DataGridViewTextBoxColumn d2;
		private System.Windows.Forms.DataGridViewTextBoxColumn d3;
		private System.Windows.Forms.DataGridViewTextBoxColumn d4;
		private System.Windows.Forms.DataGridViewTextBoxColumn c1;
		private System.Windows.Forms.DataGridViewTextBoxColumn c2;
		private System.Windows.Forms.DataGridViewTextBoxColumn c3;
		private System.Windows.Forms.DataGridViewTextBoxColumn c4;
		private System.Windows.Forms.Panel pan3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown def1;
		private System.Windows.Forms.NumericUpDown def2;
		private System.Windows.Forms.NumericUpDown out2;
		private System.Windows.Forms.NumericUpDown out1;
		private System.Windows.Forms.NumericUpDown pot2;
		private System.Windows.Forms.NumericUpDown pot1;
		private System.Windows.Forms.DataGridView grUO;
		private System.Windows.Forms.Label lOut2;
		private System.Windows.Forms.Label lOut1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label labPOT;
		private System.Windows.Forms.Label labOUT;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label labManual;
		private System.Windows.Forms.Label lDin;
		private System.Windows.Forms.DataGridView grRelay;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.Label labRelay;
		private System.Windows.Forms.Label labRED2;
		private System.Windows.Forms.Label labCH2;
		private System.Windows.Forms.Label labManual2;
		private System.Windows.Forms.Label labOUT2;
		private System.Windows.Forms.Label labDEF;
		private System.Windows.Forms.Label lm1;
		private System.Windows.Forms.Label lm4;
		private System.Windows.Forms.Label lm3;
		private System.Windows.Forms.Label lm2;
		private System.Windows.Forms.DataGridView grManual2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.Label lm5;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
	}
}
