namespace ModularSystem
{
    partial class MainF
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF));
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.lbExtRemapActive = new System.Windows.Forms.Label();
            this.cbHRbackread = new System.Windows.Forms.CheckBox();
            this.cbDevice = new System.Windows.Forms.ComboBox();
            this.edExtCount = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.monoflop = new System.Windows.Forms.NumericUpDown();
            this.btLockDef = new System.Windows.Forms.Button();
            this.btLockConfig = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.v1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grCh = new System.Windows.Forms.DataGridView();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errLab = new System.Windows.Forms.Label();
            this.lsw = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lhw = new System.Windows.Forms.Label();
            this.lExt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbModules = new System.Windows.Forms.GroupBox();
            this.tcModules = new System.Windows.Forms.TabControl();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.mnConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOfflineMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSaveOfflineConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnLoadOfflineConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWriteToHardware = new System.Windows.Forms.ToolStripMenuItem();
            this.mnReadFromHardware = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnConnectionConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnLang = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.panBut = new System.Windows.Forms.Panel();
            this.cbOffline = new System.Windows.Forms.CheckBox();
            this.btLoadHWOffline = new System.Windows.Forms.Button();
            this.btWriteHWOffline = new System.Windows.Forms.Button();
            this.btLoadOfflineConfig = new System.Windows.Forms.Button();
            this.btSetAllGreen = new System.Windows.Forms.Button();
            this.btSaveConfig = new System.Windows.Forms.Button();
            this.btConnect = new System.Windows.Forms.Button();
            this.btConfig = new System.Windows.Forms.Button();
            this.timerRW = new System.Windows.Forms.Timer(this.components);
            this.rereadTimer = new System.Windows.Forms.Timer(this.components);
            this.cbMultiSlave = new System.Windows.Forms.CheckBox();
            this.gbTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edExtCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monoflop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grCh)).BeginInit();
            this.gbModules.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.panBut.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTop
            // 
            this.gbTop.Controls.Add(this.cbMultiSlave);
            this.gbTop.Controls.Add(this.lbExtRemapActive);
            this.gbTop.Controls.Add(this.cbHRbackread);
            this.gbTop.Controls.Add(this.cbDevice);
            this.gbTop.Controls.Add(this.edExtCount);
            this.gbTop.Controls.Add(this.label11);
            this.gbTop.Controls.Add(this.label6);
            this.gbTop.Controls.Add(this.label10);
            this.gbTop.Controls.Add(this.monoflop);
            this.gbTop.Controls.Add(this.btLockDef);
            this.gbTop.Controls.Add(this.btLockConfig);
            this.gbTop.Controls.Add(this.label9);
            this.gbTop.Controls.Add(this.label5);
            this.gbTop.Controls.Add(this.v1);
            this.gbTop.Controls.Add(this.label2);
            this.gbTop.Controls.Add(this.label8);
            this.gbTop.Controls.Add(this.grCh);
            this.gbTop.Controls.Add(this.errLab);
            this.gbTop.Controls.Add(this.lsw);
            this.gbTop.Controls.Add(this.label7);
            this.gbTop.Controls.Add(this.lhw);
            this.gbTop.Controls.Add(this.lExt);
            this.gbTop.Controls.Add(this.label4);
            this.gbTop.Controls.Add(this.label3);
            this.gbTop.Controls.Add(this.label1);
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTop.Location = new System.Drawing.Point(0, 67);
            this.gbTop.Margin = new System.Windows.Forms.Padding(4);
            this.gbTop.Name = "gbTop";
            this.gbTop.Padding = new System.Windows.Forms.Padding(4);
            this.gbTop.Size = new System.Drawing.Size(1361, 142);
            this.gbTop.TabIndex = 0;
            this.gbTop.TabStop = false;
            this.gbTop.Text = "States and Config";
            // 
            // lbExtRemapActive
            // 
            this.lbExtRemapActive.Image = global::ModularSystem.Properties.Resources.gray;
            this.lbExtRemapActive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbExtRemapActive.Location = new System.Drawing.Point(977, 99);
            this.lbExtRemapActive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbExtRemapActive.Name = "lbExtRemapActive";
            this.lbExtRemapActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbExtRemapActive.Size = new System.Drawing.Size(123, 29);
            this.lbExtRemapActive.TabIndex = 37;
            this.lbExtRemapActive.Text = "Remap active";
            this.lbExtRemapActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHRbackread
            // 
            this.cbHRbackread.Location = new System.Drawing.Point(362, 104);
            this.cbHRbackread.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbHRbackread.Name = "cbHRbackread";
            this.cbHRbackread.Size = new System.Drawing.Size(120, 32);
            this.cbHRbackread.TabIndex = 36;
            this.cbHRbackread.Text = "HR backread";
            this.cbHRbackread.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbHRbackread.UseVisualStyleBackColor = true;
            this.cbHRbackread.CheckedChanged += new System.EventHandler(this.cbHRbackread_CheckedChanged);
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.Items.AddRange(new object[] {
            "b01",
            "b02",
            "b03",
            "r01"});
            this.cbDevice.Location = new System.Drawing.Point(72, 20);
            this.cbDevice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.Size = new System.Drawing.Size(59, 24);
            this.cbDevice.TabIndex = 35;
            this.cbDevice.Visible = false;
            this.cbDevice.SelectedIndexChanged += new System.EventHandler(this.cbDevice_SelectedIndexChanged);
            // 
            // edExtCount
            // 
            this.edExtCount.BackColor = System.Drawing.SystemColors.Control;
            this.edExtCount.Location = new System.Drawing.Point(431, 50);
            this.edExtCount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edExtCount.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.edExtCount.Name = "edExtCount";
            this.edExtCount.Size = new System.Drawing.Size(55, 22);
            this.edExtCount.TabIndex = 34;
            this.edExtCount.Visible = false;
            this.edExtCount.ValueChanged += new System.EventHandler(this.edExtCount_ValueChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 107);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 21);
            this.label11.TabIndex = 30;
            this.label11.Text = "MONOFLOP";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(928, 105);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 16);
            this.label6.TabIndex = 29;
            this.label6.Text = "ms";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(715, 105);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 16);
            this.label10.TabIndex = 28;
            this.label10.Text = "MONOFLOP time";
            // 
            // monoflop
            // 
            this.monoflop.BackColor = System.Drawing.SystemColors.Control;
            this.monoflop.Enabled = false;
            this.monoflop.Location = new System.Drawing.Point(838, 101);
            this.monoflop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.monoflop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.monoflop.Name = "monoflop";
            this.monoflop.Size = new System.Drawing.Size(80, 22);
            this.monoflop.TabIndex = 27;
            this.monoflop.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.monoflop.ValueChanged += new System.EventHandler(this.monoflop_ValueChanged);
            // 
            // btLockDef
            // 
            this.btLockDef.BackColor = System.Drawing.SystemColors.Control;
            this.btLockDef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLockDef.Enabled = false;
            this.btLockDef.Location = new System.Drawing.Point(1185, 98);
            this.btLockDef.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLockDef.Name = "btLockDef";
            this.btLockDef.Size = new System.Drawing.Size(160, 30);
            this.btLockDef.TabIndex = 26;
            this.btLockDef.Tag = "E";
            this.btLockDef.Text = "DEFAULT ENABLED";
            this.btLockDef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLockDef.UseVisualStyleBackColor = false;
            this.btLockDef.Visible = false;
            this.btLockDef.Click += new System.EventHandler(this.btLockDef_Click);
            // 
            // btLockConfig
            // 
            this.btLockConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btLockConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLockConfig.Enabled = false;
            this.btLockConfig.Location = new System.Drawing.Point(1020, 98);
            this.btLockConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLockConfig.Name = "btLockConfig";
            this.btLockConfig.Size = new System.Drawing.Size(160, 30);
            this.btLockConfig.TabIndex = 25;
            this.btLockConfig.Tag = "E";
            this.btLockConfig.Text = "CONFIG ENABLED";
            this.btLockConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLockConfig.UseVisualStyleBackColor = false;
            this.btLockConfig.Visible = false;
            this.btLockConfig.Click += new System.EventHandler(this.btLockConfig_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(664, 105);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 16);
            this.label9.TabIndex = 24;
            this.label9.Text = "sec";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(490, 105);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = "TIMEOUT";
            // 
            // v1
            // 
            this.v1.BackColor = System.Drawing.SystemColors.Control;
            this.v1.DecimalPlaces = 1;
            this.v1.Enabled = false;
            this.v1.Location = new System.Drawing.Point(576, 101);
            this.v1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.v1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.v1.Name = "v1";
            this.v1.Size = new System.Drawing.Size(80, 22);
            this.v1.TabIndex = 22;
            this.v1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.v1.ValueChanged += new System.EventHandler(this.v1_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(25, 82);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 18);
            this.label2.TabIndex = 21;
            this.label2.Text = "DIGIN";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(28, 57);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 18);
            this.label8.TabIndex = 20;
            this.label8.Text = "CH";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grCh
            // 
            this.grCh.AllowUserToAddRows = false;
            this.grCh.AllowUserToDeleteRows = false;
            this.grCh.AllowUserToResizeColumns = false;
            this.grCh.AllowUserToResizeRows = false;
            this.grCh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grCh.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.grCh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grCh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.d1,
            this.d2,
            this.d3,
            this.d4,
            this.d5,
            this.d6,
            this.d7,
            this.d8});
            this.grCh.EnableHeadersVisualStyles = false;
            this.grCh.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.grCh.Location = new System.Drawing.Point(116, 53);
            this.grCh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grCh.MultiSelect = false;
            this.grCh.Name = "grCh";
            this.grCh.ReadOnly = true;
            this.grCh.RowHeadersVisible = false;
            this.grCh.RowHeadersWidth = 51;
            this.grCh.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grCh.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.grCh.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.grCh.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            this.grCh.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grCh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grCh.ShowCellErrors = false;
            this.grCh.ShowCellToolTips = false;
            this.grCh.ShowEditingIcon = false;
            this.grCh.ShowRowErrors = false;
            this.grCh.Size = new System.Drawing.Size(235, 78);
            this.grCh.TabIndex = 19;
            this.grCh.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grCh_CellContentClick);
            this.grCh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grCh_CellFormatting);
            // 
            // d1
            // 
            this.d1.DataPropertyName = "d1";
            this.d1.HeaderText = "1";
            this.d1.MinimumWidth = 6;
            this.d1.Name = "d1";
            this.d1.ReadOnly = true;
            // 
            // d2
            // 
            this.d2.DataPropertyName = "d2";
            this.d2.HeaderText = "2";
            this.d2.MinimumWidth = 6;
            this.d2.Name = "d2";
            this.d2.ReadOnly = true;
            // 
            // d3
            // 
            this.d3.DataPropertyName = "d3";
            this.d3.HeaderText = "3";
            this.d3.MinimumWidth = 6;
            this.d3.Name = "d3";
            this.d3.ReadOnly = true;
            // 
            // d4
            // 
            this.d4.DataPropertyName = "d4";
            this.d4.HeaderText = "4";
            this.d4.MinimumWidth = 6;
            this.d4.Name = "d4";
            this.d4.ReadOnly = true;
            // 
            // d5
            // 
            this.d5.DataPropertyName = "d5";
            this.d5.HeaderText = "5";
            this.d5.MinimumWidth = 6;
            this.d5.Name = "d5";
            this.d5.ReadOnly = true;
            // 
            // d6
            // 
            this.d6.DataPropertyName = "d6";
            this.d6.HeaderText = "6";
            this.d6.MinimumWidth = 6;
            this.d6.Name = "d6";
            this.d6.ReadOnly = true;
            // 
            // d7
            // 
            this.d7.DataPropertyName = "d7";
            this.d7.HeaderText = "7";
            this.d7.MinimumWidth = 6;
            this.d7.Name = "d7";
            this.d7.ReadOnly = true;
            // 
            // d8
            // 
            this.d8.DataPropertyName = "d8";
            this.d8.HeaderText = "8";
            this.d8.MinimumWidth = 6;
            this.d8.Name = "d8";
            this.d8.ReadOnly = true;
            // 
            // errLab
            // 
            this.errLab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errLab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.errLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.errLab.ForeColor = System.Drawing.Color.Maroon;
            this.errLab.Location = new System.Drawing.Point(493, 16);
            this.errLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.errLab.Name = "errLab";
            this.errLab.Size = new System.Drawing.Size(852, 71);
            this.errLab.TabIndex = 18;
            this.errLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lsw
            // 
            this.lsw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lsw.Location = new System.Drawing.Point(296, 21);
            this.lsw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lsw.Name = "lsw";
            this.lsw.Size = new System.Drawing.Size(44, 25);
            this.lsw.TabIndex = 15;
            this.lsw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lsw.TextChanged += new System.EventHandler(this.lhw_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(249, 26);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 16);
            this.label7.TabIndex = 14;
            this.label7.Text = "SW:";
            // 
            // lhw
            // 
            this.lhw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lhw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lhw.Location = new System.Drawing.Point(187, 21);
            this.lhw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lhw.Name = "lhw";
            this.lhw.Size = new System.Drawing.Size(55, 25);
            this.lhw.TabIndex = 12;
            this.lhw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lhw.TextChanged += new System.EventHandler(this.lhw_TextChanged);
            // 
            // lExt
            // 
            this.lExt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lExt.Location = new System.Drawing.Point(431, 21);
            this.lExt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lExt.Name = "lExt";
            this.lExt.Size = new System.Drawing.Size(43, 25);
            this.lExt.TabIndex = 10;
            this.lExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lExt.TextChanged += new System.EventHandler(this.lExt_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(140, 26);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "HW:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Modul 2020:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(348, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Extension:";
            // 
            // gbModules
            // 
            this.gbModules.AutoSize = true;
            this.gbModules.Controls.Add(this.tcModules);
            this.gbModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbModules.Location = new System.Drawing.Point(0, 209);
            this.gbModules.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbModules.Name = "gbModules";
            this.gbModules.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbModules.Size = new System.Drawing.Size(1361, 390);
            this.gbModules.TabIndex = 1;
            this.gbModules.TabStop = false;
            this.gbModules.Text = "Connected modules";
            // 
            // tcModules
            // 
            this.tcModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcModules.Location = new System.Drawing.Point(4, 19);
            this.tcModules.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tcModules.Name = "tcModules";
            this.tcModules.SelectedIndex = 0;
            this.tcModules.Size = new System.Drawing.Size(1353, 367);
            this.tcModules.TabIndex = 1;
            this.tcModules.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcModules_Selected);
            this.tcModules.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcModules_Deselected);
            // 
            // MainMenu
            // 
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnConnection,
            this.mnOfflineMode,
            this.mnSetup,
            this.mnAbout});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1361, 28);
            this.MainMenu.TabIndex = 2;
            // 
            // mnConnection
            // 
            this.mnConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnConnect,
            this.toolStripMenuItem1,
            this.mnExit});
            this.mnConnection.Name = "mnConnection";
            this.mnConnection.Size = new System.Drawing.Size(98, 24);
            this.mnConnection.Text = "&Connection";
            // 
            // mnConnect
            // 
            this.mnConnect.Name = "mnConnect";
            this.mnConnect.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnConnect.Size = new System.Drawing.Size(170, 26);
            this.mnConnect.Text = "Connect";
            this.mnConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnExit
            // 
            this.mnExit.Image = global::ModularSystem.Properties.Resources.cancel;
            this.mnExit.Name = "mnExit";
            this.mnExit.Size = new System.Drawing.Size(170, 26);
            this.mnExit.Text = "Exit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnOfflineMode
            // 
            this.mnOfflineMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSaveOfflineConfig,
            this.mnLoadOfflineConfig,
            this.mnWriteToHardware,
            this.mnReadFromHardware});
            this.mnOfflineMode.Name = "mnOfflineMode";
            this.mnOfflineMode.Size = new System.Drawing.Size(111, 24);
            this.mnOfflineMode.Text = "Offline Mode";
            this.mnOfflineMode.Visible = false;
            // 
            // mnSaveOfflineConfig
            // 
            this.mnSaveOfflineConfig.Name = "mnSaveOfflineConfig";
            this.mnSaveOfflineConfig.Size = new System.Drawing.Size(231, 26);
            this.mnSaveOfflineConfig.Text = "Save Offline Config";
            this.mnSaveOfflineConfig.Click += new System.EventHandler(this.btSaveConfig_Click);
            // 
            // mnLoadOfflineConfig
            // 
            this.mnLoadOfflineConfig.Name = "mnLoadOfflineConfig";
            this.mnLoadOfflineConfig.Size = new System.Drawing.Size(231, 26);
            this.mnLoadOfflineConfig.Text = "Load Offline Config";
            this.mnLoadOfflineConfig.Click += new System.EventHandler(this.btLoadOfflineConfig_Click);
            // 
            // mnWriteToHardware
            // 
            this.mnWriteToHardware.Name = "mnWriteToHardware";
            this.mnWriteToHardware.Size = new System.Drawing.Size(231, 26);
            this.mnWriteToHardware.Text = "Write to Hardware";
            this.mnWriteToHardware.Click += new System.EventHandler(this.btWriteHWOffline_Click);
            // 
            // mnReadFromHardware
            // 
            this.mnReadFromHardware.Name = "mnReadFromHardware";
            this.mnReadFromHardware.Size = new System.Drawing.Size(231, 26);
            this.mnReadFromHardware.Text = "Read from Hardware";
            this.mnReadFromHardware.Click += new System.EventHandler(this.btLoadHWOffline_Click);
            // 
            // mnSetup
            // 
            this.mnSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnConnectionConfig,
            this.mnOptions,
            this.mnLang});
            this.mnSetup.Name = "mnSetup";
            this.mnSetup.Size = new System.Drawing.Size(61, 24);
            this.mnSetup.Text = "&Setup";
            // 
            // mnConnectionConfig
            // 
            this.mnConnectionConfig.Image = global::ModularSystem.Properties.Resources.setting;
            this.mnConnectionConfig.Name = "mnConnectionConfig";
            this.mnConnectionConfig.Size = new System.Drawing.Size(245, 26);
            this.mnConnectionConfig.Text = "Communication Config";
            this.mnConnectionConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // mnOptions
            // 
            this.mnOptions.Name = "mnOptions";
            this.mnOptions.Size = new System.Drawing.Size(245, 26);
            this.mnOptions.Text = "Options";
            this.mnOptions.Visible = false;
            // 
            // mnLang
            // 
            this.mnLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnEnglish,
            this.mnGerman});
            this.mnLang.Name = "mnLang";
            this.mnLang.Size = new System.Drawing.Size(245, 26);
            this.mnLang.Text = "Language";
            // 
            // mnEnglish
            // 
            this.mnEnglish.Checked = true;
            this.mnEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnEnglish.Name = "mnEnglish";
            this.mnEnglish.Size = new System.Drawing.Size(145, 26);
            this.mnEnglish.Text = "English";
            // 
            // mnGerman
            // 
            this.mnGerman.Name = "mnGerman";
            this.mnGerman.Size = new System.Drawing.Size(145, 26);
            this.mnGerman.Text = "Deutsch";
            // 
            // mnAbout
            // 
            this.mnAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAbout2,
            this.mnHelp});
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Size = new System.Drawing.Size(64, 24);
            this.mnAbout.Text = "&About";
            // 
            // mnAbout2
            // 
            this.mnAbout2.Name = "mnAbout2";
            this.mnAbout2.Size = new System.Drawing.Size(195, 26);
            this.mnAbout2.Text = "About program";
            this.mnAbout2.Click += new System.EventHandler(this.mnAbout2_Click);
            // 
            // mnHelp
            // 
            this.mnHelp.Image = global::ModularSystem.Properties.Resources.help;
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnHelp.Size = new System.Drawing.Size(195, 26);
            this.mnHelp.Text = "Help";
            this.mnHelp.Click += new System.EventHandler(this.mnHelp_Click);
            // 
            // panBut
            // 
            this.panBut.Controls.Add(this.cbOffline);
            this.panBut.Controls.Add(this.btLoadHWOffline);
            this.panBut.Controls.Add(this.btWriteHWOffline);
            this.panBut.Controls.Add(this.btLoadOfflineConfig);
            this.panBut.Controls.Add(this.btSetAllGreen);
            this.panBut.Controls.Add(this.btSaveConfig);
            this.panBut.Controls.Add(this.btConnect);
            this.panBut.Controls.Add(this.btConfig);
            this.panBut.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBut.Location = new System.Drawing.Point(0, 28);
            this.panBut.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panBut.Name = "panBut";
            this.panBut.Size = new System.Drawing.Size(1361, 39);
            this.panBut.TabIndex = 3;
            // 
            // cbOffline
            // 
            this.cbOffline.AutoSize = true;
            this.cbOffline.Location = new System.Drawing.Point(137, 4);
            this.cbOffline.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbOffline.Name = "cbOffline";
            this.cbOffline.Size = new System.Drawing.Size(66, 36);
            this.cbOffline.TabIndex = 20;
            this.cbOffline.Text = "Offline\r\nMode";
            this.cbOffline.UseVisualStyleBackColor = true;
            this.cbOffline.CheckedChanged += new System.EventHandler(this.cbOffline_CheckedChanged);
            // 
            // btLoadHWOffline
            // 
            this.btLoadHWOffline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLoadHWOffline.Location = new System.Drawing.Point(741, 6);
            this.btLoadHWOffline.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLoadHWOffline.Name = "btLoadHWOffline";
            this.btLoadHWOffline.Size = new System.Drawing.Size(116, 30);
            this.btLoadHWOffline.TabIndex = 23;
            this.btLoadHWOffline.Tag = "";
            this.btLoadHWOffline.Text = "Load from HW";
            this.btLoadHWOffline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLoadHWOffline.UseVisualStyleBackColor = true;
            this.btLoadHWOffline.Visible = false;
            this.btLoadHWOffline.Click += new System.EventHandler(this.btLoadHWOffline_Click);
            // 
            // btWriteHWOffline
            // 
            this.btWriteHWOffline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btWriteHWOffline.Enabled = false;
            this.btWriteHWOffline.Location = new System.Drawing.Point(617, 6);
            this.btWriteHWOffline.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btWriteHWOffline.Name = "btWriteHWOffline";
            this.btWriteHWOffline.Size = new System.Drawing.Size(116, 30);
            this.btWriteHWOffline.TabIndex = 22;
            this.btWriteHWOffline.Tag = "";
            this.btWriteHWOffline.Text = "Write to HW";
            this.btWriteHWOffline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btWriteHWOffline.UseVisualStyleBackColor = true;
            this.btWriteHWOffline.Visible = false;
            this.btWriteHWOffline.Click += new System.EventHandler(this.btWriteHWOffline_Click);
            // 
            // btLoadOfflineConfig
            // 
            this.btLoadOfflineConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLoadOfflineConfig.Location = new System.Drawing.Point(493, 6);
            this.btLoadOfflineConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLoadOfflineConfig.Name = "btLoadOfflineConfig";
            this.btLoadOfflineConfig.Size = new System.Drawing.Size(116, 30);
            this.btLoadOfflineConfig.TabIndex = 21;
            this.btLoadOfflineConfig.Tag = "";
            this.btLoadOfflineConfig.Text = "Load Config";
            this.btLoadOfflineConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLoadOfflineConfig.UseVisualStyleBackColor = true;
            this.btLoadOfflineConfig.Visible = false;
            this.btLoadOfflineConfig.Click += new System.EventHandler(this.btLoadOfflineConfig_Click);
            // 
            // btSetAllGreen
            // 
            this.btSetAllGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSetAllGreen.Enabled = false;
            this.btSetAllGreen.Location = new System.Drawing.Point(221, 6);
            this.btSetAllGreen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btSetAllGreen.Name = "btSetAllGreen";
            this.btSetAllGreen.Size = new System.Drawing.Size(137, 30);
            this.btSetAllGreen.TabIndex = 19;
            this.btSetAllGreen.Tag = "";
            this.btSetAllGreen.Text = "Set all LED green";
            this.btSetAllGreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetAllGreen.UseVisualStyleBackColor = true;
            this.btSetAllGreen.Click += new System.EventHandler(this.btSetAllGreen_Click);
            // 
            // btSaveConfig
            // 
            this.btSaveConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveConfig.Location = new System.Drawing.Point(365, 6);
            this.btSaveConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btSaveConfig.Name = "btSaveConfig";
            this.btSaveConfig.Size = new System.Drawing.Size(116, 30);
            this.btSaveConfig.TabIndex = 18;
            this.btSaveConfig.Tag = "";
            this.btSaveConfig.Text = "Save Config";
            this.btSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSaveConfig.UseVisualStyleBackColor = true;
            this.btSaveConfig.Click += new System.EventHandler(this.btSaveConfig_Click);
            // 
            // btConnect
            // 
            this.btConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConnect.Image = global::ModularSystem.Properties.Resources.disconnect;
            this.btConnect.Location = new System.Drawing.Point(11, 6);
            this.btConnect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(116, 30);
            this.btConnect.TabIndex = 17;
            this.btConnect.Tag = "C";
            this.btConnect.Text = "Connect";
            this.btConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConnect.UseVisualStyleBackColor = true;
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // btConfig
            // 
            this.btConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConfig.Image = global::ModularSystem.Properties.Resources.setting;
            this.btConfig.Location = new System.Drawing.Point(493, 6);
            this.btConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(852, 30);
            this.btConfig.TabIndex = 16;
            this.btConfig.Text = "Config: COM1,38000, N,8,1 Addr=33";
            this.btConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConfig.UseVisualStyleBackColor = true;
            this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // timerRW
            // 
            this.timerRW.Interval = 200;
            this.timerRW.Tick += new System.EventHandler(this.timerRW_Tick);
            // 
            // rereadTimer
            // 
            this.rereadTimer.Interval = 200;
            this.rereadTimer.Tick += new System.EventHandler(this.rereadTimer_Tick);
            // 
            // cbMultiSlave
            // 
            this.cbMultiSlave.Location = new System.Drawing.Point(362, 65);
            this.cbMultiSlave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbMultiSlave.Name = "cbMultiSlave";
            this.cbMultiSlave.Size = new System.Drawing.Size(102, 32);
            this.cbMultiSlave.TabIndex = 38;
            this.cbMultiSlave.Text = "MultiSlave";
            this.cbMultiSlave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbMultiSlave.UseVisualStyleBackColor = true;
            this.cbMultiSlave.Visible = false;
            this.cbMultiSlave.CheckedChanged += new System.EventHandler(this.cbMultiSlave_CheckedChanged);
            // 
            // MainF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1361, 599);
            this.Controls.Add(this.gbModules);
            this.Controls.Add(this.gbTop);
            this.Controls.Add(this.panBut);
            this.Controls.Add(this.MainMenu);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(1154, 297);
            this.Name = "MainF";
            this.Text = "Modular System 2020";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainF_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainF_FormClosed);
            this.Load += new System.EventHandler(this.MainF_Load);
            this.gbTop.ResumeLayout(false);
            this.gbTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edExtCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monoflop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grCh)).EndInit();
            this.gbModules.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panBut.ResumeLayout(false);
            this.panBut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox gbTop;
        private System.Windows.Forms.GroupBox gbModules;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lExt;
        private System.Windows.Forms.Label lhw;
        private System.Windows.Forms.Label lsw;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btConfig;
        private System.Windows.Forms.Button btConnect;

        private System.Windows.Forms.DataGridView grCh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown v1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label errLab;


        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnConnection;
        private System.Windows.Forms.ToolStripMenuItem mnConnect;
        private System.Windows.Forms.ToolStripMenuItem mnSetup;
        private System.Windows.Forms.ToolStripMenuItem mnConnectionConfig;
        private System.Windows.Forms.ToolStripMenuItem mnOptions;
        private System.Windows.Forms.ToolStripMenuItem mnLang;
        private System.Windows.Forms.ToolStripMenuItem mnEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnGerman;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.ToolStripMenuItem mnAbout2;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;

        private System.Windows.Forms.Panel panBut;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnExit;
        private System.Windows.Forms.Button btLockConfig;
        private System.Windows.Forms.Button btLockDef;
        
        private System.Windows.Forms.Timer timerRW;
        private System.Windows.Forms.Timer rereadTimer;

        private System.Windows.Forms.Button btSaveConfig;
        private System.Windows.Forms.Button btSetAllGreen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown monoflop;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d4;
        private System.Windows.Forms.DataGridViewTextBoxColumn d5;
        private System.Windows.Forms.DataGridViewTextBoxColumn d6;
        private System.Windows.Forms.DataGridViewTextBoxColumn d7;
        private System.Windows.Forms.DataGridViewTextBoxColumn d8;
        private System.Windows.Forms.ToolStripMenuItem mnOfflineMode;
        private System.Windows.Forms.ToolStripMenuItem mnSaveOfflineConfig;
        private System.Windows.Forms.ToolStripMenuItem mnLoadOfflineConfig;
        private System.Windows.Forms.ToolStripMenuItem mnWriteToHardware;
        private System.Windows.Forms.ToolStripMenuItem mnReadFromHardware;
        private System.Windows.Forms.Button btLoadHWOffline;
        private System.Windows.Forms.Button btWriteHWOffline;
        private System.Windows.Forms.Button btLoadOfflineConfig;
        private System.Windows.Forms.CheckBox cbOffline;
        private System.Windows.Forms.NumericUpDown edExtCount;
        private System.Windows.Forms.TabControl tcModules;
        private System.Windows.Forms.ComboBox cbDevice;
        private System.Windows.Forms.CheckBox cbHRbackread;
        private System.Windows.Forms.Label lbExtRemapActive;
        private System.Windows.Forms.CheckBox cbMultiSlave;


    }
}
