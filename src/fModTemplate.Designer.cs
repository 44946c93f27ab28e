namespace ModularSystem
{
    partial class fModTemplate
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
            this.lName = new System.Windows.Forms.Label();
            this.cbModType = new System.Windows.Forms.ComboBox();
            this.pan = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lName.Location = new System.Drawing.Point(1, 1);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(150, 15);
            this.lName.TabIndex = 0;
            this.lName.Text = "Module";
            // 
            // cbModType
            // 
            this.cbModType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModType.FormattingEnabled = true;
            this.cbModType.Items.AddRange(new object[] {
            "E16DI",
            "E8R",
            "E16XI",
            "E8XI4UO",
            "E6RW",
            "E8OCPWM",
            "E4II4IO",
            "E16OCPWM",
            "E4DI4XI2UO2R",
            "E8UO",
            "F32LED",
            "F16SW",
            "F8POT",
            "E16NTC",
            "E8OCP",
            "E8TR",
            "E8DI4R",
            "E4R",
            "E3PWR",
            "E8HL"});
            this.cbModType.Location = new System.Drawing.Point(160, 0);
            this.cbModType.Name = "cbModType";
            this.cbModType.Size = new System.Drawing.Size(150, 21);
            this.cbModType.TabIndex = 1;
            this.cbModType.Visible = false;
            this.cbModType.SelectedIndexChanged += new System.EventHandler(this.cbModType_SelectedIndexChanged);
            // 
            // pan
            // 
            this.pan.Location = new System.Drawing.Point(81, 16);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(810, 193);
            this.pan.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(1, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(78, 193);
            this.panel1.TabIndex = 3;
            // 
            // fModTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 212);
            this.Controls.Add(this.cbModType);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.pan);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fModTemplate";
            this.Text = "fModTemplate";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fModTemplate_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lName;
        public System.Windows.Forms.ComboBox cbModType;
        public System.Windows.Forms.Panel pan;
        protected System.Windows.Forms.Panel panel1;
    }
}
