/*
 * Shows and edits the state of one four-channel current module over Modbus, with all currents
 * stored in microamps and shown in milliamps. ReadRegisters loads the default and output setpoints
 * into the editors with write-back suppressed. RefreshInputData polls the manual switches,
 * potentiometers and analog inputs. It then works out which current each output really carries.
 * The def and out editors queue holding-register writes when a user changes them. SaveConfig dumps
 * the cached register values to a text configuration file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ModularSystem
{
    public class fE4II4IO : fModTemplate
    {
        /// <summary>
        /// Last analog input readings, filled by RefreshInputData from input registers startA1
        /// onward.
        /// </summary>
        ushort[] reg = new ushort[4];
        /// <summary>
        /// Starts at the all-ones value so that the first manual-switch read almost always differs
        /// from it and builds the grid row.
        /// </summary>
        ushort valManual = UInt16.MaxValue;
        /// <summary>
        /// Upper limit of 20000 µA, which is 20 mA, applied to every current read back from the
        /// module.
        /// </summary>
        const ushort maxI = 20000;
        ushort valManual_on = 0;

        const int regCount = 4;
        const ushort startXC1 = 36;

        /// <summary>
        /// First input register of the four analog inputs; SaveConfig uses the same base for the
        /// 'I' lines.
        /// </summary>
        ushort startA1 = 4;

        /// <summary>
        /// Register 50 holds the manual flags and 51 the manual-on flags; RefreshInputData reads 50
        /// through 55 in one request, so the pots at 52 to 55 follow directly.
        /// </summary>
        const ushort regMan = 50;
        const ushort regManOn = 51;

        ushort startPot = 52;
        const ushort regDefault = 71;

        /// <summary>
        /// Current each output actually drives, after applying the manual switches.
        /// </summary>
        ushort[] regUOut = new ushort[4];

        ushort[] regPot = new ushort[4];
        ushort[] regOut = new ushort[4];
        ushort[] regDef = new ushort[4];

        bool cEnabled = !MainVar.isConfEnabled;
        /// <summary>
        /// Starts as the opposite of the global flag at construction, so the first refresh normally
        /// finds a difference and pushes the enabled state to the def editors.
        /// </summary>
        bool dEnabled = !MainVar.isDefEnabled;

        /// <summary>
        /// Divisor from µA to mA, e.g. 12345 µA shows as 12.345 mA.
        /// </summary>
        const double d1000 = 1000.0;

        public fE4II4IO(int pnum, ushort phw, ushort psw, ushort pba)
            : base(pnum, phw, psw, pba)
        {
            // inicializalni komponenty formu
            this.InitializeComponent();
            ModulName = "E4II4IO";
            this.lName.Text = ModulName;

            ConnectType = 4;

            OutChannelsCountLed = 0;
            OutChannelsCountSw = 0;
            OutChannelsCountPot = 4;
            pan3.BackColor = MainVar.DefaultColor;
            MainVar.SetGridAlign(gr4);
        }

        public override void ReadRegisters()
        {
            try
            {
                // Clearing canWrite keeps the ValueChanged handlers from queuing writes while the
                // editors are filled from the device.
                canWrite = false;

                RefreshInputData();

                byte[] regA;
                // Reads the four power-up default currents starting at register 71.
                regA = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regDefault, regCount, ModulBaseAddr, OfflineRegisters);

                if (regA != null && regA.Length > 0)
                {
                    for (int i = 0; i < regCount; i++)
                    {
                        regDef[i] = modbus.Arr2Short(regA, i * 2);
                        if (regDef[i] > maxI) regDef[i] = maxI;
                    }

                    def1.Value = (decimal)(regDef[0] / d1000); 
                    def2.Value = (decimal)(regDef[1] / d1000);
                    def3.Value = (decimal)(regDef[2] / d1000);
                    def4.Value = (decimal)(regDef[3] / d1000);

                }
                else if (!Config.Instance.OfflineMode)
                    return;


                // Holding registers 1 to 4 hold the output setpoints that the out editors change.
                regA = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, 1, regCount, ModulBaseAddr, OfflineRegisters);

                if (regA != null && regA.Length > 0)
                {
                    for (byte i = 0; i < regCount; i++)
                    {
                        regOut[i] = modbus.Arr2Short(regA, i * 2);
                        if (regOut[i] > maxI) regOut[i] = maxI;
                    }
                    out1.Value = (decimal)( regOut[0] / d1000);
                    out2.Value = (decimal)( regOut[1] / d1000);
                    out3.Value = (decimal)( regOut[2] / d1000);
                    out4.Value = (decimal)( regOut[3] / d1000);

                    RefreshOutColor(0, null);
                    RefreshOutColor(1, null);
                    RefreshOutColor(2, null);
                    RefreshOutColor(3, null);
                }



            }
            finally
            {
                // Runs even after an early return or an exception, so user edits are written
                // again.
                canWrite = true;
            }
        }

#region periodic action in thread

        public override void RefreshInputData()
        {
            try
            {
                // The def editors are only re-enabled or disabled when the global flag has changed
                // since the last poll.
                if (dEnabled != MainVar.isDefEnabled)
                {
                    dEnabled = MainVar.isDefEnabled;
                    // Controls are touched through Invoke because this method runs on a worker
                    // thread and WinForms controls belong to the UI thread.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        for (int i = 0; i < 4; i++)
                            pan3.Controls["def" + (i + 1).ToString()].Enabled = dEnabled;
                    }));
                }

                byte[] reg;
                //registers with manual and pot
                reg = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMan, 6, ModulBaseAddr, OfflineRegisters);
                if (reg != null && reg.Length > 0)
                {
                    ushort val = modbus.Arr2Short(reg, 0);
                    ushort val_on = modbus.Arr2Short(reg, 2);
                    // The manual grid row is rebuilt only when either switch word changes, so an
                    // unchanged row is left as it is.
                    if (val != valManual || val_on != valManual_on)
                    {
                        valManual = val;
                        valManual_on = val_on;
                        MainVar.AddBitRowManual(gr4, valManual, valManual_on, 0);
                    }

                    pot = MainVar.GetBitRow(gr4, 0);

                    for (int i = 0; i < 4; i++)
                    {
                        // Pot values start at byte offset 4, right after the two 16-bit switch
                        // words in the same reply.
                        regPot[i] = modbus.Arr2Short(reg, 4 + i * 2);
                        if (regPot[i] > maxI) regPot[i] = maxI;
                    }

                    this.Invoke(new MethodInvoker(delegate
                    {


                        pot1.Value = (decimal)( regPot[0] / d1000);
                        pot2.Value = (decimal)( regPot[1] / d1000);
                        pot3.Value = (decimal)( regPot[2] / d1000);
                        pot4.Value = (decimal)( regPot[3] / d1000);

                    }));
                }

                //registers with analog input values
                reg = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, startA1, regCount, ModulBaseAddr, OfflineRegisters);
                if (reg != null && reg.Length > 0)
                {
                    for (int i = 0; i < regCount; i++)
                    {
                        this.reg[i] = modbus.Arr2Short(reg, i * 2);
                    }
                }
                else
                    return;



                reg = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, 1, regCount, ModulBaseAddr, OfflineRegisters);
                if (reg != null && reg.Length > 0)
                {
                    for (int i = 0; i < regCount; i++)
                    {
                        regUOut[i] = modbus.Arr2Short(reg, i * 2);
                        if (regUOut[i] > maxI) regUOut[i] = maxI;
                    }
                }


                // For each channel that GetBit reports as manual, the output follows the pot if
                // its manual-on bit is set and is 0 otherwise; other channels use the setpoint in
                // regOut. For example, manual on channels 1 and 3 with only channel 1 on gives
                // pot1, 0 on channel 3, and regOut for channels 2 and 4.
                for (int i = 0; i < 4; i++)
                {
                    if (MainVar.GetBit(valManual, i) == 1)
                    {
                        if (MainVar.GetBit(valManual_on, i) == 1)
                        {
                            regUOut[i] = regPot[i];
                        }
                        else
                            regUOut[i] = 0;
                    }
                    else
                    {
                        regUOut[i] = regOut[i];

                    }
                }




                this.Invoke(new MethodInvoker(delegate
                {
                    in1.Text = string.Format("AI-I{0} = {1} mA", 1, this.reg[0] / d1000);
                    in2.Text = string.Format("AI-I{0} = {1} mA", 2, this.reg[1] / d1000);
                    in3.Text = string.Format("AI-I{0} = {1} mA", 3, this.reg[2] / d1000);
                    in4.Text = string.Format("AI-I{0} = {1} mA", 4, this.reg[3] / d1000);

                    uout1.Text = string.Format("AO-I{0} = {1} mA", 1, regUOut[0] / d1000);
                    uout2.Text = string.Format("AO-I{0} = {1} mA", 2, regUOut[1] / d1000);
                    uout3.Text = string.Format("AO-I{0} = {1} mA", 3, regUOut[2] / d1000);
                    uout4.Text = string.Format("AO-I{0} = {1} mA", 4, regUOut[3] / d1000);
                    RefreshOutColor(0, null);
                    RefreshOutColor(1, null);
                    RefreshOutColor(2, null);
                    RefreshOutColor(3, null);
                }));

            }
            catch
            { }

        }
#endregion

        private void gr4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every grid cell is drawn with the same colour as the pot editors, and the selection
            // colour equals it, so a selected cell looks the same as the others.
            e.CellStyle.BackColor = Color.BurlyWood;
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
        }

        private void gr4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void def1_ValueChanged(object sender, EventArgs e)
        {
            if (canWrite && MainVar.isDefEnabled)
            {
                NumericUpDown nud = sender as NumericUpDown;
                if (nud != null)
                {
                    // The channel comes from the control name: "def3" gives "3" after the
                    // three-letter prefix, so index 2. All four def editors share this handler.
                    int i = int.Parse(nud.Name.Substring(3, nud.Name.Length - 3)) - 1;
                    ushort val = (ushort)(nud.Value * 1000);
                    regDef[i] = val;
                    // Address is the default register plus 100 per base address, e.g. channel 2 at
                    // base address 2 gives 71 + 1 + 200 = 272.
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regDefault + i + 100 * ModulBaseAddr), val);
                    
                }
            }
        }

        /// <summary>
        /// When cb is null, the out editor is found by name in pan. It is enabled and yellow only
        /// when grid row 0, column num, holds "A"; otherwise it is disabled and grey.
        /// </summary>
        private void RefreshOutColor(int num, Control cb)
        {
            if (cb == null)
                cb = this.pan.Controls["out" + (num+1).ToString()];

            if (cb != null)
            {
                cb.Enabled = gr4.Rows[0].Cells[num].Value.ToString() == "A";

                if (!cb.Enabled)
                    cb.BackColor = Color.LightGray;
                else
                    cb.BackColor = Color.Yellow;

            }
        }
        
        private void out1_ValueChanged(object sender, EventArgs e)
        {
            if (canWrite)
            {
                NumericUpDown nud = sender as NumericUpDown;
                if (nud != null)
                {
                    int i = int.Parse(nud.Name.Substring(3, nud.Name.Length - 3)) - 1;
                    // The editor shows mA, so 12.5 becomes 12500 µA before it is queued.
                    ushort val = (ushort)(nud.Value * 1000);
                    regOut[i] = val;
                    // Output setpoint addresses start at 1, e.g. channel 1 at base address 2 gives
                    // 201.
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(1 + i + 100 * ModulBaseAddr), val);
                    RefreshOutColor(i, nud);
                }
            }

        }


        #region config file

        public override void SaveConfig(StreamWriter outStream)
        {
            outStream.WriteLine("");
            // In multi-slave mode the base address field is written as 0, otherwise as the base
            // address times 100.
            outStream.WriteLine("{0}e4ii4io: HW={1}, SW={2}, BA={3}" ,MainVar.GetModSlave(ModulNum), modHw, modSw, modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100);

            //vystup
            byte y = (byte)ModulBaseAddr;
            // With base address 1, the lines are outputs H101–104, defaults H171–174, inputs
            // I105–108, manual I150, manual_on I151 and pots I152–155.
            for (int i = 1; i <= regCount; i++)
                MainVar.WriteRegisterLine(outStream, 'H', i + 100 * y, regOut[i - 1], "0-20mA current out {0} [uA]", i);

            //default hodnota po resetu
            for (int i = 1; i <= regCount; i++)
                MainVar.WriteRegisterLine(outStream, 'H', regDefault - 1 + i + 100 * y, regDef[i - 1], "default 0-20mA current out {0} [uA]", i);


            //vstup
            for (int i = 1; i <= regCount; i++)
                MainVar.WriteRegisterLine(outStream, 'I', startA1 - 1 + i + 100 * y, reg[i - 1],"0..20mA input {0} [uA]", i);

            //manualni prepinac vstup/vystup
            MainVar.WriteRegisterLine(outStream, 'I', regMan + 100 * y, valManual, "manual {0}", MainVar.InputStatus(regMan, regCount, y));

            MainVar.WriteRegisterLine(outStream, 'I', regManOn + 100 * y, valManual_on, "manual_on {0}", MainVar.InputStatus(regManOn, regCount, y));


            for (int i = 1; i <= regCount; i++)
                MainVar.WriteRegisterLine(outStream, 'I', startPot - 1 + i + 100 * y, regPot[i - 1], "pot {0} value", i);

           
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The four def editors share def1_ValueChanged and the four out editors
        /// share out1_ValueChanged, which is why those handlers take the channel from the control
        /// name. The pot editors are read-only and disabled, so only the poll can change them.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.in4 = new System.Windows.Forms.Label();
            this.in3 = new System.Windows.Forms.Label();
            this.in2 = new System.Windows.Forms.Label();
            this.in1 = new System.Windows.Forms.Label();
            this.lDin = new System.Windows.Forms.Label();
            this.pan3 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.def4 = new System.Windows.Forms.NumericUpDown();
            this.def3 = new System.Windows.Forms.NumericUpDown();
            this.def1 = new System.Windows.Forms.NumericUpDown();
            this.def2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gr4 = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pot1 = new System.Windows.Forms.NumericUpDown();
            this.pot2 = new System.Windows.Forms.NumericUpDown();
            this.pot3 = new System.Windows.Forms.NumericUpDown();
            this.pot4 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.out4 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.out3 = new System.Windows.Forms.NumericUpDown();
            this.out2 = new System.Windows.Forms.NumericUpDown();
            this.out1 = new System.Windows.Forms.NumericUpDown();
            this.uout4 = new System.Windows.Forms.Label();
            this.uout3 = new System.Windows.Forms.Label();
            this.uout2 = new System.Windows.Forms.Label();
            this.uout1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.d1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pan3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.def4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.def3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.def1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.def2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out1)).BeginInit();
            this.SuspendLayout();
            // 
            // pan
            // 
            this.pan.BackColor = System.Drawing.SystemColors.Control;
            this.pan.Controls.Add(this.uout4);
            this.pan.Controls.Add(this.uout3);
            this.pan.Controls.Add(this.uout2);
            this.pan.Controls.Add(this.uout1);
            this.pan.Controls.Add(this.out4);
            this.pan.Controls.Add(this.out3);
            this.pan.Controls.Add(this.out2);
            this.pan.Controls.Add(this.out1);
            this.pan.Controls.Add(this.pot4);
            this.pan.Controls.Add(this.pot3);
            this.pan.Controls.Add(this.pot2);
            this.pan.Controls.Add(this.pot1);
            this.pan.Controls.Add(this.gr4);
            this.pan.Controls.Add(this.pan3);
            this.pan.Controls.Add(this.in4);
            this.pan.Controls.Add(this.in3);
            this.pan.Controls.Add(this.in2);
            this.pan.Controls.Add(this.in1);
            this.pan.Controls.Add(this.label1);
            this.pan.Controls.Add(this.label2);
            this.pan.Location = new System.Drawing.Point(81, 16);
            this.pan.Size = new System.Drawing.Size(810, 192);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.lDin);
            this.panel1.Size = new System.Drawing.Size(78, 192);
            this.panel1.Controls.SetChildIndex(this.lDin, 0);
            this.panel1.Controls.SetChildIndex(this.label20, 0);
            this.panel1.Controls.SetChildIndex(this.label21, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label7, 0);
            // 
            // in4
            // 
            this.in4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.in4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.in4.Location = new System.Drawing.Point(174, 26);
            this.in4.Name = "in4";
            this.in4.Size = new System.Drawing.Size(168, 20);
            this.in4.TabIndex = 66;
            this.in4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // in3
            // 
            this.in3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.in3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.in3.Location = new System.Drawing.Point(1, 26);
            this.in3.Name = "in3";
            this.in3.Size = new System.Drawing.Size(168, 20);
            this.in3.TabIndex = 65;
            this.in3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // in2
            // 
            this.in2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.in2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.in2.Location = new System.Drawing.Point(174, 3);
            this.in2.Name = "in2";
            this.in2.Size = new System.Drawing.Size(168, 20);
            this.in2.TabIndex = 64;
            this.in2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // in1
            // 
            this.in1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.in1.Location = new System.Drawing.Point(1, 3);
            this.in1.Name = "in1";
            this.in1.Size = new System.Drawing.Size(168, 20);
            this.in1.TabIndex = 63;
            this.in1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDin
            // 
            this.lDin.Location = new System.Drawing.Point(9, 28);
            this.lDin.Name = "lDin";
            this.lDin.Size = new System.Drawing.Size(69, 15);
            this.lDin.TabIndex = 2;
            this.lDin.Text = "I-INPUT";
            this.lDin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pan3
            // 
            this.pan3.BackColor = System.Drawing.Color.SkyBlue;
            this.pan3.Controls.Add(this.label15);
            this.pan3.Controls.Add(this.label14);
            this.pan3.Controls.Add(this.def4);
            this.pan3.Controls.Add(this.def3);
            this.pan3.Controls.Add(this.def1);
            this.pan3.Controls.Add(this.def2);
            this.pan3.Controls.Add(this.label12);
            this.pan3.Controls.Add(this.label13);
            this.pan3.Controls.Add(this.label17);
            this.pan3.Controls.Add(this.label18);
            this.pan3.Controls.Add(this.label16);
            this.pan3.Controls.Add(this.label19);
            this.pan3.Location = new System.Drawing.Point(373, 51);
            this.pan3.Name = "pan3";
            this.pan3.Size = new System.Drawing.Size(417, 51);
            this.pan3.TabIndex = 67;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(182, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 16);
            this.label15.TabIndex = 31;
            this.label15.Text = "mA";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(182, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 14);
            this.label14.TabIndex = 30;
            this.label14.Text = "mA";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // def4
            // 
            this.def4.BackColor = System.Drawing.Color.SkyBlue;
            this.def4.DecimalPlaces = 3;
            this.def4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.def4.Location = new System.Drawing.Point(316, 27);
            this.def4.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.def4.Name = "def4";
            this.def4.Size = new System.Drawing.Size(73, 20);
            this.def4.TabIndex = 29;
            this.def4.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.def4.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
            // 
            // def3
            // 
            this.def3.BackColor = System.Drawing.Color.SkyBlue;
            this.def3.DecimalPlaces = 3;
            this.def3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.def3.Location = new System.Drawing.Point(93, 27);
            this.def3.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.def3.Name = "def3";
            this.def3.Size = new System.Drawing.Size(83, 20);
            this.def3.TabIndex = 28;
            this.def3.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.def3.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
            // 
            // def1
            // 
            this.def1.BackColor = System.Drawing.Color.SkyBlue;
            this.def1.DecimalPlaces = 3;
            this.def1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.def1.Location = new System.Drawing.Point(93, 3);
            this.def1.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.def1.Name = "def1";
            this.def1.Size = new System.Drawing.Size(83, 20);
            this.def1.TabIndex = 26;
            this.def1.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.def1.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
            // 
            // def2
            // 
            this.def2.BackColor = System.Drawing.Color.SkyBlue;
            this.def2.DecimalPlaces = 3;
            this.def2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.def2.Location = new System.Drawing.Point(316, 3);
            this.def2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.def2.Name = "def2";
            this.def2.Size = new System.Drawing.Size(73, 20);
            this.def2.TabIndex = 27;
            this.def2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.def2.ValueChanged += new System.EventHandler(this.def1_ValueChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "DEFAULT 1";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "DEFAULT 3";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(218, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 14);
            this.label17.TabIndex = 19;
            this.label17.Text = "DEFAULT 2";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(218, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 25;
            this.label18.Text = "DEFAULT 4";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(383, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 16);
            this.label16.TabIndex = 32;
            this.label16.Text = "mA";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(386, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(28, 16);
            this.label19.TabIndex = 33;
            this.label19.Text = "mA";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gr4
            // 
            this.gr4.AllowUserToAddRows = false;
            this.gr4.AllowUserToDeleteRows = false;
            this.gr4.AllowUserToResizeColumns = false;
            this.gr4.AllowUserToResizeRows = false;
            this.gr4.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gr4.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gr4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gr4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.d1,
            this.d2,
            this.d3,
            this.d4});
            this.gr4.EnableHeadersVisualStyles = false;
            this.gr4.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.gr4.Location = new System.Drawing.Point(0, 105);
            this.gr4.MultiSelect = false;
            this.gr4.Name = "gr4";
            this.gr4.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gr4.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gr4.RowHeadersVisible = false;
            this.gr4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gr4.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.gr4.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.gr4.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.gr4.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Navy;
            this.gr4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gr4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gr4.ShowCellErrors = false;
            this.gr4.ShowCellToolTips = false;
            this.gr4.ShowEditingIcon = false;
            this.gr4.ShowRowErrors = false;
            this.gr4.Size = new System.Drawing.Size(342, 40);
            this.gr4.TabIndex = 68;
            this.gr4.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gr4_CellFormatting);
            this.gr4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gr4_CellClick);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(15, 129);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "MANUAL";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(46, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 15);
            this.label21.TabIndex = 24;
            this.label21.Text = "CH";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pot1
            // 
            this.pot1.BackColor = System.Drawing.Color.BurlyWood;
            this.pot1.DecimalPlaces = 3;
            this.pot1.Enabled = false;
            this.pot1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.pot1.Location = new System.Drawing.Point(0, 145);
            this.pot1.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.pot1.Name = "pot1";
            this.pot1.ReadOnly = true;
            this.pot1.Size = new System.Drawing.Size(86, 20);
            this.pot1.TabIndex = 69;
            this.pot1.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // pot2
            // 
            this.pot2.BackColor = System.Drawing.Color.BurlyWood;
            this.pot2.DecimalPlaces = 3;
            this.pot2.Enabled = false;
            this.pot2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.pot2.Location = new System.Drawing.Point(87, 145);
            this.pot2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.pot2.Name = "pot2";
            this.pot2.ReadOnly = true;
            this.pot2.Size = new System.Drawing.Size(84, 20);
            this.pot2.TabIndex = 70;
            this.pot2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // pot3
            // 
            this.pot3.BackColor = System.Drawing.Color.BurlyWood;
            this.pot3.DecimalPlaces = 3;
            this.pot3.Enabled = false;
            this.pot3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.pot3.Location = new System.Drawing.Point(172, 145);
            this.pot3.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.pot3.Name = "pot3";
            this.pot3.ReadOnly = true;
            this.pot3.Size = new System.Drawing.Size(83, 20);
            this.pot3.TabIndex = 71;
            this.pot3.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // pot4
            // 
            this.pot4.BackColor = System.Drawing.Color.BurlyWood;
            this.pot4.DecimalPlaces = 3;
            this.pot4.Enabled = false;
            this.pot4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.pot4.Location = new System.Drawing.Point(256, 145);
            this.pot4.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.pot4.Name = "pot4";
            this.pot4.ReadOnly = true;
            this.pot4.Size = new System.Drawing.Size(86, 20);
            this.pot4.TabIndex = 72;
            this.pot4.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "POT";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // out4
            // 
            this.out4.BackColor = System.Drawing.Color.Yellow;
            this.out4.DecimalPlaces = 3;
            this.out4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.out4.Location = new System.Drawing.Point(256, 166);
            this.out4.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.out4.Name = "out4";
            this.out4.Size = new System.Drawing.Size(86, 20);
            this.out4.TabIndex = 77;
            this.out4.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.out4.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 73;
            this.label5.Text = "OUT";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // out3
            // 
            this.out3.BackColor = System.Drawing.Color.Yellow;
            this.out3.DecimalPlaces = 3;
            this.out3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.out3.Location = new System.Drawing.Point(172, 166);
            this.out3.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.out3.Name = "out3";
            this.out3.Size = new System.Drawing.Size(83, 20);
            this.out3.TabIndex = 76;
            this.out3.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.out3.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
            // 
            // out2
            // 
            this.out2.BackColor = System.Drawing.Color.Yellow;
            this.out2.DecimalPlaces = 3;
            this.out2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.out2.Location = new System.Drawing.Point(87, 166);
            this.out2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.out2.Name = "out2";
            this.out2.Size = new System.Drawing.Size(84, 20);
            this.out2.TabIndex = 75;
            this.out2.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.out2.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
            // 
            // out1
            // 
            this.out1.BackColor = System.Drawing.Color.Yellow;
            this.out1.DecimalPlaces = 3;
            this.out1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.out1.Location = new System.Drawing.Point(0, 166);
            this.out1.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.out1.Name = "out1";
            this.out1.Size = new System.Drawing.Size(86, 20);
            this.out1.TabIndex = 74;
            this.out1.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.out1.ValueChanged += new System.EventHandler(this.out1_ValueChanged);
            // 
            // uout4
            // 
            this.uout4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uout4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uout4.Location = new System.Drawing.Point(174, 77);
            this.uout4.Name = "uout4";
            this.uout4.Size = new System.Drawing.Size(168, 20);
            this.uout4.TabIndex = 81;
            this.uout4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uout3
            // 
            this.uout3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uout3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uout3.Location = new System.Drawing.Point(1, 77);
            this.uout3.Name = "uout3";
            this.uout3.Size = new System.Drawing.Size(168, 20);
            this.uout3.TabIndex = 80;
            this.uout3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uout2
            // 
            this.uout2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uout2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uout2.Location = new System.Drawing.Point(174, 54);
            this.uout2.Name = "uout2";
            this.uout2.Size = new System.Drawing.Size(168, 20);
            this.uout2.TabIndex = 79;
            this.uout2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uout1
            // 
            this.uout1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uout1.Location = new System.Drawing.Point(1, 54);
            this.uout1.Name = "uout1";
            this.uout1.Size = new System.Drawing.Size(168, 20);
            this.uout1.TabIndex = 78;
            this.uout1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 15);
            this.label7.TabIndex = 74;
            this.label7.Text = "I-OUTPUT";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(341, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 82;
            this.label1.Text = "mA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(341, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 83;
            this.label2.Text = "mA";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // d1
            // 
            this.d1.DataPropertyName = "d1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.d1.DefaultCellStyle = dataGridViewCellStyle2;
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
            // fE4II4IO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 211);
            this.Name = "fE4II4IO";
            this.Text = "E4II4IO";
            this.pan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pan3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.def4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.def3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.def1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.def2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pot4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label in4;
        private System.Windows.Forms.Label in3;
        private System.Windows.Forms.Label in2;
        private System.Windows.Forms.Label in1;
        private System.Windows.Forms.Label lDin;
        private System.Windows.Forms.Panel pan3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown def4;
        private System.Windows.Forms.NumericUpDown def3;
        private System.Windows.Forms.NumericUpDown def2;
        private System.Windows.Forms.NumericUpDown def1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// One row of four columns, d1 to d4, one per channel, whose cell text RefreshOutColor
        /// compares with "A".
        /// </summary>
        private System.Windows.Forms.DataGridView gr4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown pot1;
        private System.Windows.Forms.NumericUpDown pot4;
        private System.Windows.Forms.NumericUpDown pot3;
        private System.Windows.Forms.NumericUpDown pot2;
        private System.Windows.Forms.NumericUpDown out4;
        private System.Windows.Forms.NumericUpDown out3;
        private System.Windows.Forms.NumericUpDown out2;
        private System.Windows.Forms.NumericUpDown out1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label uout4;
        private System.Windows.Forms.Label uout3;
        private System.Windows.Forms.Label uout2;
        private System.Windows.Forms.Label uout1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d1;
        private System.Windows.Forms.DataGridViewTextBoxColumn d2;
        private System.Windows.Forms.DataGridViewTextBoxColumn d3;
        private System.Windows.Forms.DataGridViewTextBoxColumn d4;
    }


}
