/*
 * Drives a sixteen-channel module panel. Each channel has a combo box that picks its sensor type,
 * stored in holding registers from startXC1, and a label that shows its measured value, read from
 * input registers from startA1. ReadRegisters loads the stored types into the combo boxes and then
 * calls RefreshInputData, which polls the inputs and updates the labels on the UI thread. Picking
 * a type queues a holding-register write through MainVar, and SaveConfig writes both register
 * ranges out as text. Controls are found by name, so cbN and rN are tied to channel N.
 */
using System;
using System.Windows.Forms;

namespace ModularSystem
{
  public class fE16NTC : fModTemplate
  {
    private const ushort startA1 = 4;
    private const ushort startXC1 = 36;
    private const int regCount = 16;

    /// <summary>
    /// Cached input value per channel, with index 0 for channel 1. RefreshInputData redraws a label
    /// only when its entry changes, and GetVal is handed the whole array.
    /// </summary>
    private readonly ushort[] reg = new ushort[regCount];
    /// <summary>
    /// Starts as the opposite of the current config flag, so the first RefreshInputData always
    /// applies the enabled state to every combo box.
    /// </summary>
    private Boolean cEnabled = !MainVar.isConfEnabled;

    private System.Windows.Forms.Label r2;
    private System.Windows.Forms.Label r1;
    private ComboBox cb1;
    private Label lLed;
    private Label label2;
    private ComboBox cb2;
    private Label label26;
    private ComboBox cb16;
    private Label label27;
    private ComboBox cb15;
    private System.Windows.Forms.Label r16;
    private System.Windows.Forms.Label r15;
    private Label label22;
    private ComboBox cb14;
    private Label label23;
    private ComboBox cb13;
    private System.Windows.Forms.Label r14;
    private System.Windows.Forms.Label r13;
    private Label label18;
    private ComboBox cb12;
    private Label label19;
    private ComboBox cb11;
    private System.Windows.Forms.Label r12;
    private System.Windows.Forms.Label r11;
    private Label label14;
    private ComboBox cb10;
    private Label label15;
    private ComboBox cb9;
    private System.Windows.Forms.Label r10;
    private System.Windows.Forms.Label r9;
    private Label label10;
    private ComboBox cb8;
    private Label label11;
    private ComboBox cb7;
    private System.Windows.Forms.Label r8;
    private System.Windows.Forms.Label r7;
    private Label label6;
    private ComboBox cb6;
    private Label label7;
    private ComboBox cb5;
    private System.Windows.Forms.Label r6;
    private System.Windows.Forms.Label r5;
    private Label label1;
    private ComboBox cb4;
    private Label label3;
    private ComboBox cb3;
    private System.Windows.Forms.Label r4;
    private System.Windows.Forms.Label r3;
    private System.Windows.Forms.Panel pan2;
    private System.ComponentModel.IContainer components = null;

    public fE16NTC(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
    {
      InitializeComponent();
      ModulName = "E16NTC";
      lName.Text = ModulName;

      pan2.BackColor = MainVar.ConfigColor;

      // Replaces the designer item lists of cb2 to cb16 with cb1's list, so every channel's
      // SelectedIndex maps the same way through Idx2UnitNtc and Unit2IdxNtc.
      for (int x = 1; x < 16; x++)
      {
        ComboBox cb = pan2.Controls["cb" + (x + 1).ToString()] as ComboBox;
        cb.Items.Clear();
        foreach (var item in cb1.Items)
        {
          cb.Items.Add(item.ToString());
        }
      }
    }

    public override void ReadRegisters()
    {
      try
      {
        // Turned off while the combo boxes are set from the device, so the change handler updates
        // labels but queues no writes back. The finally block turns it on again even if the read
        // throws.
        canWrite = false;
        try
        {
          RefreshInputData();

          byte[] rb;
          rb = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, startXC1, regCount, ModulBaseAddr, OfflineRegisters);
          if (rb != null && rb.Length > 0)
          {
            for (int x = 0; x < regCount; x++)
            {
              ComboBox cb = pan2.Controls["cb" + (x + 1).ToString()] as ComboBox;
              // Each channel is a two-byte word at offset x*2, so channel 3 uses bytes 4 and 5.
              cb.SelectedIndex = MainVar.Unit2IdxNtc(modbus.Arr2Short(rb, x * 2));
            }
          }
        }
        catch { }
      }
      finally
      {
        canWrite = true;
      }
    }

    public override void RefreshInputData()
    {
      try
      {
        byte[] rb;
        ushort v;
        rb = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, startA1, regCount, ModulBaseAddr, OfflineRegisters);
        if (rb != null && rb.Length > 0)
        {
          for (int x = 0; x < 16; x++)
          {
            v = modbus.Arr2Short(rb, x * 2);
            if (v != reg[x])
            {
              reg[x] = v;
              if (canWrite)
              {
                // Copies the loop variable so the closure passed to Invoke keeps this channel's
                // index.
                int x2 = x;
                this.Invoke((MethodInvoker)(() =>
                {
                  ComboBox cb = pan2.Controls["cb" + (x2 + 1).ToString()] as ComboBox;
                  Label l = pan.Controls["r" + (x2 + 1).ToString()] as Label;
                  if (l != null) l.Text = MainVar.GetVal(cb, reg);
                }));
              }
            }
          }
        }

        if (cEnabled != MainVar.isConfEnabled)
        {
          cEnabled = MainVar.isConfEnabled;

          // Control properties are changed through Invoke because this method may run off the UI
          // thread.
          this.Invoke((MethodInvoker)(() =>
          {
            for (int x = 0; x < 16; x++) (pan2.Controls["cb" + (x + 1).ToString()] as ComboBox).Enabled = cEnabled;
          }));
        }
      }
      catch { }
    }

    private void cb1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // One handler serves all sixteen combo boxes; the matching label is found by renaming cbN to
      // rN.
      Label l = pan.Controls[(sender as Control).Name.Replace("cb", "r")] as Label;
      if (l != null) l.Text = MainVar.GetVal(sender as ComboBox, reg);
      if (canWrite && MainVar.isConfEnabled)
      {
        ComboBox s = sender as ComboBox;
        if (s != null)
        {
          // Takes the channel from the control name: cb12 gives 11, so with base address 2 the
          // write goes to 36 + 11 + 200 = 247.
          int c = int.Parse(s.Name.Substring(2, s.Name.Length - 2)) - 1;
          ushort v = MainVar.Idx2UnitNtc(s.SelectedIndex);
          MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(startXC1 + c + 100 * this.ModulBaseAddr), v);
        }
      }
    }

    public override void SaveConfig(System.IO.StreamWriter outStream)
    {
      try
      {
        outStream.WriteLine("");
        // The base address field is written as 0 in multi-slave mode, otherwise as the base
        // address times 100.
        outStream.WriteLine("{0}e16ntc: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, modbus.MultiSlaveMode ? 0 : (ModulBaseAddr * 100));

        byte b = (byte)ModulBaseAddr;

        for (int x = 1; x <= regCount; x++)
        {
          ComboBox cb = pan2.Controls["cb" + x.ToString()] as ComboBox;
          ushort v = MainVar.Idx2UnitNtc(cb.SelectedIndex);
          // Channel 1 is saved to register startXC1, matching the read range.
          MainVar.WriteRegisterLine(outStream, 'H', startXC1 + x - 1 + 100 * b, v, "XC{0}: {1} {2}", v, cb.Text, MainVar.Coils(startXC1 + x - 1, 16, b));
        }

        // Input lines come after the holding lines and use the cached values in reg rather than a
        // fresh read.
        for (int x = 0; x < 16; x++)
        {
          ComboBox cb = pan2.Controls["cb" + (x + 1).ToString()] as ComboBox;
          string s = MainVar.Idx2UnitName(MainVar.Idx2UnitNtc(cb.SelectedIndex));
          MainVar.WriteRegisterLine(outStream, 'I', startA1 + x + 100 * b, reg[x], "In {0}: {1}", x + 1, s);
        }
      }
      catch { }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Puts the sixteen rN result labels in pan and the combo boxes with their channel numbers in
    /// pan2. Every combo box's SelectedIndexChanged goes to cb1_SelectedIndexChanged, which depends
    /// on the cbN and rN naming.
    /// </summary>
    private void InitializeComponent()
    {
      this.r1 = new System.Windows.Forms.Label();
      this.r2 = new System.Windows.Forms.Label();
      this.cb1 = new System.Windows.Forms.ComboBox();
      this.lLed = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cb2 = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cb4 = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.cb3 = new System.Windows.Forms.ComboBox();
      this.r4 = new System.Windows.Forms.Label();
      this.r3 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.cb6 = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.cb5 = new System.Windows.Forms.ComboBox();
      this.r6 = new System.Windows.Forms.Label();
      this.r5 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.cb8 = new System.Windows.Forms.ComboBox();
      this.label11 = new System.Windows.Forms.Label();
      this.cb7 = new System.Windows.Forms.ComboBox();
      this.r8 = new System.Windows.Forms.Label();
      this.r7 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.cb10 = new System.Windows.Forms.ComboBox();
      this.label15 = new System.Windows.Forms.Label();
      this.cb9 = new System.Windows.Forms.ComboBox();
      this.r10 = new System.Windows.Forms.Label();
      this.r9 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.cb12 = new System.Windows.Forms.ComboBox();
      this.label19 = new System.Windows.Forms.Label();
      this.cb11 = new System.Windows.Forms.ComboBox();
      this.r12 = new System.Windows.Forms.Label();
      this.r11 = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.cb14 = new System.Windows.Forms.ComboBox();
      this.label23 = new System.Windows.Forms.Label();
      this.cb13 = new System.Windows.Forms.ComboBox();
      this.r14 = new System.Windows.Forms.Label();
      this.r13 = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.cb16 = new System.Windows.Forms.ComboBox();
      this.label27 = new System.Windows.Forms.Label();
      this.cb15 = new System.Windows.Forms.ComboBox();
      this.r16 = new System.Windows.Forms.Label();
      this.r15 = new System.Windows.Forms.Label();
      this.pan2 = new System.Windows.Forms.Panel();
      this.pan.SuspendLayout();
      this.pan2.SuspendLayout();
      this.SuspendLayout();
      // 
      // pan
      // 
      this.pan.BackColor = System.Drawing.SystemColors.Control;
      this.pan.Controls.Add(this.pan2);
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
      this.pan.Size = new System.Drawing.Size(810, 193);
      // 
      // panel1
      // 
      this.panel1.Size = new System.Drawing.Size(78, 193);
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
      // cb1
      // 
      this.cb1.BackColor = System.Drawing.Color.SkyBlue;
      this.cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb1.Items.AddRange(new object[] {
            "RESISTANCE [0,1Ω]",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210",
            "RESISTANCE [1Ω]",
            "RESISTANCE [10Ω]",
            "RESISTANCE [100Ω]",
            "NTC 5K",
            "NTC 10K",
            "NTC 20K",
            "NTC 1k8"});
      this.cb1.Location = new System.Drawing.Point(38, 1);
      this.cb1.Name = "cb1";
      this.cb1.Size = new System.Drawing.Size(168, 21);
      this.cb1.TabIndex = 16;
      this.cb1.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // lLed
      // 
      this.lLed.Location = new System.Drawing.Point(3, 6);
      this.lLed.Name = "lLed";
      this.lLed.Size = new System.Drawing.Size(26, 13);
      this.lLed.TabIndex = 17;
      this.lLed.Text = "1";
      this.lLed.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(218, 5);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(26, 13);
      this.label2.TabIndex = 19;
      this.label2.Text = "2";
      this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(218, 28);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(26, 13);
      this.label1.TabIndex = 25;
      this.label1.Text = "4";
      this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(3, 27);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(26, 13);
      this.label3.TabIndex = 23;
      this.label3.Text = "3";
      this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
      // r4
      // 
      this.r4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r4.Location = new System.Drawing.Point(174, 24);
      this.r4.Name = "r4";
      this.r4.Size = new System.Drawing.Size(168, 20);
      this.r4.TabIndex = 21;
      this.r4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r3
      // 
      this.r3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r3.Location = new System.Drawing.Point(1, 24);
      this.r3.Name = "r3";
      this.r3.Size = new System.Drawing.Size(168, 20);
      this.r3.TabIndex = 20;
      this.r3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(218, 51);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(26, 13);
      this.label6.TabIndex = 31;
      this.label6.Text = "6";
      this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb6
      // 
      this.cb6.BackColor = System.Drawing.Color.SkyBlue;
      this.cb6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb6.FormattingEnabled = true;
      this.cb6.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb6.Location = new System.Drawing.Point(247, 47);
      this.cb6.Name = "cb6";
      this.cb6.Size = new System.Drawing.Size(168, 21);
      this.cb6.TabIndex = 30;
      this.cb6.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(3, 50);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(26, 13);
      this.label7.TabIndex = 29;
      this.label7.Text = "5";
      this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb5
      // 
      this.cb5.BackColor = System.Drawing.Color.SkyBlue;
      this.cb5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb5.FormattingEnabled = true;
      this.cb5.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb5.Location = new System.Drawing.Point(38, 47);
      this.cb5.Name = "cb5";
      this.cb5.Size = new System.Drawing.Size(168, 21);
      this.cb5.TabIndex = 28;
      this.cb5.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r6
      // 
      this.r6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r6.Location = new System.Drawing.Point(174, 47);
      this.r6.Name = "r6";
      this.r6.Size = new System.Drawing.Size(168, 20);
      this.r6.TabIndex = 27;
      this.r6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r5
      // 
      this.r5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r5.Location = new System.Drawing.Point(1, 47);
      this.r5.Name = "r5";
      this.r5.Size = new System.Drawing.Size(168, 20);
      this.r5.TabIndex = 26;
      this.r5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(218, 74);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(26, 13);
      this.label10.TabIndex = 37;
      this.label10.Text = "8";
      this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb8
      // 
      this.cb8.BackColor = System.Drawing.Color.SkyBlue;
      this.cb8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb8.FormattingEnabled = true;
      this.cb8.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb8.Location = new System.Drawing.Point(247, 70);
      this.cb8.Name = "cb8";
      this.cb8.Size = new System.Drawing.Size(168, 21);
      this.cb8.TabIndex = 36;
      this.cb8.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(3, 73);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(26, 13);
      this.label11.TabIndex = 35;
      this.label11.Text = "7";
      this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb7
      // 
      this.cb7.BackColor = System.Drawing.Color.SkyBlue;
      this.cb7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb7.FormattingEnabled = true;
      this.cb7.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb7.Location = new System.Drawing.Point(38, 70);
      this.cb7.Name = "cb7";
      this.cb7.Size = new System.Drawing.Size(168, 21);
      this.cb7.TabIndex = 34;
      this.cb7.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r8
      // 
      this.r8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r8.Location = new System.Drawing.Point(174, 70);
      this.r8.Name = "r8";
      this.r8.Size = new System.Drawing.Size(168, 20);
      this.r8.TabIndex = 33;
      this.r8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r7
      // 
      this.r7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r7.Location = new System.Drawing.Point(1, 70);
      this.r7.Name = "r7";
      this.r7.Size = new System.Drawing.Size(168, 20);
      this.r7.TabIndex = 32;
      this.r7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point(218, 97);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(26, 13);
      this.label14.TabIndex = 43;
      this.label14.Text = "10";
      this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb10
      // 
      this.cb10.BackColor = System.Drawing.Color.SkyBlue;
      this.cb10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb10.FormattingEnabled = true;
      this.cb10.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb10.Location = new System.Drawing.Point(247, 93);
      this.cb10.Name = "cb10";
      this.cb10.Size = new System.Drawing.Size(168, 21);
      this.cb10.TabIndex = 42;
      this.cb10.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point(3, 96);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(26, 13);
      this.label15.TabIndex = 41;
      this.label15.Text = "9";
      this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb9
      // 
      this.cb9.BackColor = System.Drawing.Color.SkyBlue;
      this.cb9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb9.FormattingEnabled = true;
      this.cb9.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb9.Location = new System.Drawing.Point(38, 93);
      this.cb9.Name = "cb9";
      this.cb9.Size = new System.Drawing.Size(168, 21);
      this.cb9.TabIndex = 40;
      this.cb9.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r10
      // 
      this.r10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r10.Location = new System.Drawing.Point(174, 93);
      this.r10.Name = "r10";
      this.r10.Size = new System.Drawing.Size(168, 20);
      this.r10.TabIndex = 39;
      this.r10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r9
      // 
      this.r9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r9.Location = new System.Drawing.Point(1, 93);
      this.r9.Name = "r9";
      this.r9.Size = new System.Drawing.Size(168, 20);
      this.r9.TabIndex = 38;
      this.r9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(218, 120);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(26, 13);
      this.label18.TabIndex = 49;
      this.label18.Text = "12";
      this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb12
      // 
      this.cb12.BackColor = System.Drawing.Color.SkyBlue;
      this.cb12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb12.FormattingEnabled = true;
      this.cb12.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb12.Location = new System.Drawing.Point(247, 116);
      this.cb12.Name = "cb12";
      this.cb12.Size = new System.Drawing.Size(168, 21);
      this.cb12.TabIndex = 48;
      this.cb12.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label19
      // 
      this.label19.Location = new System.Drawing.Point(3, 119);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(26, 13);
      this.label19.TabIndex = 47;
      this.label19.Text = "11";
      this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb11
      // 
      this.cb11.BackColor = System.Drawing.Color.SkyBlue;
      this.cb11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb11.FormattingEnabled = true;
      this.cb11.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb11.Location = new System.Drawing.Point(38, 116);
      this.cb11.Name = "cb11";
      this.cb11.Size = new System.Drawing.Size(168, 21);
      this.cb11.TabIndex = 46;
      this.cb11.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r12
      // 
      this.r12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r12.Location = new System.Drawing.Point(174, 116);
      this.r12.Name = "r12";
      this.r12.Size = new System.Drawing.Size(168, 20);
      this.r12.TabIndex = 45;
      this.r12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r11
      // 
      this.r11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r11.Location = new System.Drawing.Point(1, 116);
      this.r11.Name = "r11";
      this.r11.Size = new System.Drawing.Size(168, 20);
      this.r11.TabIndex = 44;
      this.r11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label22
      // 
      this.label22.Location = new System.Drawing.Point(218, 143);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(26, 13);
      this.label22.TabIndex = 55;
      this.label22.Text = "14";
      this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb14
      // 
      this.cb14.BackColor = System.Drawing.Color.SkyBlue;
      this.cb14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb14.FormattingEnabled = true;
      this.cb14.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb14.Location = new System.Drawing.Point(247, 139);
      this.cb14.Name = "cb14";
      this.cb14.Size = new System.Drawing.Size(168, 21);
      this.cb14.TabIndex = 54;
      this.cb14.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label23
      // 
      this.label23.Location = new System.Drawing.Point(3, 142);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(26, 13);
      this.label23.TabIndex = 53;
      this.label23.Text = "13";
      this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb13
      // 
      this.cb13.BackColor = System.Drawing.Color.SkyBlue;
      this.cb13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb13.FormattingEnabled = true;
      this.cb13.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb13.Location = new System.Drawing.Point(38, 139);
      this.cb13.Name = "cb13";
      this.cb13.Size = new System.Drawing.Size(168, 21);
      this.cb13.TabIndex = 52;
      this.cb13.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r14
      // 
      this.r14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r14.Location = new System.Drawing.Point(174, 139);
      this.r14.Name = "r14";
      this.r14.Size = new System.Drawing.Size(168, 20);
      this.r14.TabIndex = 51;
      this.r14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r13
      // 
      this.r13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r13.Location = new System.Drawing.Point(1, 139);
      this.r13.Name = "r13";
      this.r13.Size = new System.Drawing.Size(168, 20);
      this.r13.TabIndex = 50;
      this.r13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label26
      // 
      this.label26.Location = new System.Drawing.Point(218, 166);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(26, 13);
      this.label26.TabIndex = 61;
      this.label26.Text = "16";
      this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb16
      // 
      this.cb16.BackColor = System.Drawing.Color.SkyBlue;
      this.cb16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb16.FormattingEnabled = true;
      this.cb16.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb16.Location = new System.Drawing.Point(247, 162);
      this.cb16.Name = "cb16";
      this.cb16.Size = new System.Drawing.Size(168, 21);
      this.cb16.TabIndex = 60;
      this.cb16.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // label27
      // 
      this.label27.Location = new System.Drawing.Point(3, 165);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(26, 13);
      this.label27.TabIndex = 59;
      this.label27.Text = "15";
      this.label27.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cb15
      // 
      this.cb15.BackColor = System.Drawing.Color.SkyBlue;
      this.cb15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb15.FormattingEnabled = true;
      this.cb15.Items.AddRange(new object[] {
            "0-10V",
            "RESISTANCE",
            "PT1000",
            "Ni1000",
            "Ni1000TK5000",
            "T1S",
            "PT100",
            "KTY81/110",
            "KTY81/210"});
      this.cb15.Location = new System.Drawing.Point(38, 162);
      this.cb15.Name = "cb15";
      this.cb15.Size = new System.Drawing.Size(168, 21);
      this.cb15.TabIndex = 58;
      this.cb15.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
      // 
      // r16
      // 
      this.r16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r16.Location = new System.Drawing.Point(174, 162);
      this.r16.Name = "r16";
      this.r16.Size = new System.Drawing.Size(168, 20);
      this.r16.TabIndex = 57;
      this.r16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // r15
      // 
      this.r15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.r15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.r15.Location = new System.Drawing.Point(1, 162);
      this.r15.Name = "r15";
      this.r15.Size = new System.Drawing.Size(168, 20);
      this.r15.TabIndex = 56;
      this.r15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pan2
      // 
      this.pan2.BackColor = System.Drawing.Color.LightGreen;
      this.pan2.Controls.Add(this.cb1);
      this.pan2.Controls.Add(this.label26);
      this.pan2.Controls.Add(this.cb3);
      this.pan2.Controls.Add(this.cb16);
      this.pan2.Controls.Add(this.cb5);
      this.pan2.Controls.Add(this.label27);
      this.pan2.Controls.Add(this.cb7);
      this.pan2.Controls.Add(this.label22);
      this.pan2.Controls.Add(this.cb15);
      this.pan2.Controls.Add(this.cb14);
      this.pan2.Controls.Add(this.cb9);
      this.pan2.Controls.Add(this.cb11);
      this.pan2.Controls.Add(this.cb13);
      this.pan2.Controls.Add(this.label18);
      this.pan2.Controls.Add(this.label23);
      this.pan2.Controls.Add(this.cb12);
      this.pan2.Controls.Add(this.lLed);
      this.pan2.Controls.Add(this.label3);
      this.pan2.Controls.Add(this.label7);
      this.pan2.Controls.Add(this.label14);
      this.pan2.Controls.Add(this.label11);
      this.pan2.Controls.Add(this.cb10);
      this.pan2.Controls.Add(this.label15);
      this.pan2.Controls.Add(this.label19);
      this.pan2.Controls.Add(this.cb2);
      this.pan2.Controls.Add(this.label10);
      this.pan2.Controls.Add(this.label2);
      this.pan2.Controls.Add(this.cb8);
      this.pan2.Controls.Add(this.cb4);
      this.pan2.Controls.Add(this.label1);
      this.pan2.Controls.Add(this.cb6);
      this.pan2.Controls.Add(this.label6);
      this.pan2.Location = new System.Drawing.Point(372, 1);
      this.pan2.Name = "pan2";
      this.pan2.Size = new System.Drawing.Size(417, 184);
      this.pan2.TabIndex = 62;
      // 
      // fE16NTC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(894, 212);
      this.Name = "fE16NTC";
      this.Text = "FE16NTC";
      this.pan.ResumeLayout(false);
      this.pan2.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
