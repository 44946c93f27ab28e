/*
 * Polls one power-meter module over Modbus and shows 18 values in labels r1..r18: ten floats from
 * input registers, then eight 48-bit energy counters from holding registers. ReadRegisters loads
 * the current transducer ratio into ctrEdit with canWrite off, then calls RefreshInputData. That
 * method queues any pending ratio write, syncs the editor's Enabled state, reads both blocks,
 * caches values in _regs and updates labels on the UI thread. SaveConfig writes the cached values
 * and the ratio back out as register lines. Every register address is offset by 100 times the
 * module base address.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ModularSystem
{
    public partial class fE3PWR : fModTemplate
    {
        //Register offset per module
        private const ushort RegOut = 0;//power, energy out registers
        private const ushort StartA = 4;//current,voltage in registers
        private const ushort StartHRREg = 30;//energy holding registers

        private const int RegCount = 20;
        private const int RegEnergyCount = 24;

        /// <summary>
        /// Slot cache indexed by label number minus one: slots 0-9 hold the input-register floats,
        /// slots 10-17 the energy values.
        /// </summary>
        private object[] _regs = new object[18];
       
        /// <summary>
        /// Starts as the opposite of the global flags, so the first RefreshInputData sees a change
        /// and applies ctrEdit.Enabled.
        /// </summary>
        bool cEnabled = !MainVar.isConfEnabled;
        bool dEnabled = !MainVar.isDefEnabled;

        const ushort regCtr = 54; //residence of current transducer ratio
        /// <summary>
        /// Ratio in hundredths, so 250 stands for 2.50.
        /// </summary>
        ushort valCtrEdit = 0;       
        
        /// <summary>
        /// Set by the editor and cleared by the next RefreshInputData, which queues the actual
        /// write.
        /// </summary>
        bool valCtr_Changed = false;

        // constructor
        public fE3PWR(int pnum, ushort phw, ushort psw, ushort pba)
            : base(pnum, phw, psw, pba)
        {
            InitializeComponent();
            ModulName = "E3PWR";
            lName.Text = ModulName;

            btClear.FlatAppearance.BorderSize = 0;
            ToolTip ttClear = new ToolTip();
            ttClear.SetToolTip(this.btClear, "Set the all meter values to zero");
        }

        public override void ReadRegisters()
        {
            try
            {
                // Setting ctrEdit.Value below raises ValueChanged; with canWrite false that
                // handler does not queue the value just read as a new write.
                canWrite = false;

                try
                {
                    byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regCtr, 1, ModulBaseAddr, OfflineRegisters); //read CT ratio

                    if ((data != null) && (data.Length > 0))
                    {
                        valCtrEdit = modbus.Arr2Short(data, 0);
                    }

                    // An unset register of 0 is shown as 1.00.
                    if (valCtrEdit == 0) valCtrEdit = 100;

                    if (valCtrEdit > (ctrEdit.Maximum * 100)) ctrEdit.Value = ctrEdit.Maximum;
                    else ctrEdit.Value = (decimal)valCtrEdit / 100;

                    RefreshInputData();
                }
                catch { }
            }
            finally { canWrite = true; }
        }

        private string GetVal(object data, int regPosition)
        {
            string res = "-";
            switch (regPosition)
            {
                case 1:
                    res = "U1 = {0:0.##} V"; break;
                case 2:
                    res = "U2 = {0:0.##} V"; break;
                case 3:
                    res = "U3 = {0:0.##} V"; break;
                case 4:
                    res = "I1 = {0:0.#####} A"; break;
                case 5:
                    res = "I2 = {0:0.#####} A"; break;
                case 6:
                    res = "I3 = {0:0.#####} A"; break;
                case 7:
                    res = "P1 = {0:0.#####} W"; break;
                case 8:
                    res = "P2 = {0:0.#####} W"; break;
                case 9:
                    res = "P3 = {0:0.#####} W"; break;
                case 10:
                    res = "Ptotal = {0:0.##### }W"; break;
                case 11:
                    res = "pEnergy1 = {0:0.#####} kW*h"; break;
                case 12:
                    res = "pEnergy2 = {0:0.#####} kW*h"; break;
                case 13:
                    res = "pEnergy3 = {0:0.#####} kW*h"; break;
                case 14:
                    res = "nEnergy1 = {0:0.#####} kW*h"; break;
                case 15:
                    res = "nEnergy2 = {0:0.#####} kW*h"; break;
                case 16:
                    res = "nEnergy3 = {0:0.#####} kW*h"; break;
                case 17:
                    res = "pEnergyT = {0:0.#####} kW*h"; break;
                case 18:
                    res = "nEnergyT = {0:0.#####} kW*h"; break;
            }

            if (data is float)
                return string.Format(res, float.Parse(data.ToString()));
            else if (data is double)
                return string.Format(res, double.Parse(data.ToString()));
            else
                return string.Format(res, data);
        }

        public override void  RefreshInputData()
        {
            try
            {
                if(valCtr_Changed)
                {
                    valCtr_Changed = false;
                    // Queued before the reads, so the latest edit is sent even if the reads below
                    // fail.
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(regCtr + (100 * ModulBaseAddr)), valCtrEdit);//last valid change
                }

                if (cEnabled != MainVar.isConfEnabled)
                {
                    cEnabled = MainVar.isConfEnabled;
                    Invoke((MethodInvoker)(() =>
                    {
                        ctrEdit.Enabled = cEnabled;//changes indication
                    }));
                }

                if (dEnabled != MainVar.isDefEnabled)
                {
                    dEnabled = MainVar.isDefEnabled;
                }

                // 20 input registers are 40 bytes, read below as ten 4-byte floats for slots 1-10.
                byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, StartA, RegCount, ModulBaseAddr, OfflineRegisters);

                // 24 holding registers are 48 bytes, read below as eight 6-byte counters for slots
                // 11-18.
                byte[] dataE = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, StartHRREg, RegEnergyCount, ModulBaseAddr, OfflineRegisters);//24

                // Both blocks must be present; if either read fails, no label changes this cycle.
                if ((data != null) && (data.Length > 0) && (dataE != null) && (dataE.Length > 0))
                {
                    int j = 0;
                    int i = 0;

                    while (j < data.Length)
                    {
                        object val1 = modbus.Arr2Float(data, j);

                        j = j + 4;
                        i++;

                        if (val1 != _regs[i-1])
                        {
                            _regs[i -1] = val1;

                            object regval = val1;
                            int regnum = i;
                            // Invoke runs synchronously on the UI thread; regval and regnum are
                            // copied so the delegate sees this iteration's values.
                            this.Invoke((MethodInvoker)delegate
                            {
                                Control ctrl = pan.Controls["r" + regnum.ToString()];
                                if (ctrl != null) ctrl.Text = GetVal(regval, regnum);
                            }
                            );
                        }
                        // Stops after slot 10 and leaves i at 10, so the energy loop goes on from
                        // slot 11.
                        if (i >= 10) break;

                    }

                    // i is not reset, only the byte offset.
                    j = 0;


                    while (j < dataE.Length)
                    {
                        // The counter is in millionths of a kW*h: a raw 2,500,000 gives 2.5 kW*h.
                        object val1 = (float)(modbus.Arr2Int48(dataE, j) / 1000d / 1000d);//Int48 -> float

                        j = j + 6;
                        i++;

                        if (val1 != _regs[i - 1])
                        {
                            _regs[i - 1] = val1;

                            object regval = val1;
                            int regnum = i;
                            this.Invoke((MethodInvoker)delegate
                            {
                                Control ctrl = pan.Controls["r" + regnum.ToString()];
                                if (ctrl != null) ctrl.Text = GetVal(regval, regnum);
                            }
                            );
                        }
                        // Slot 18 is the last label, so any extra bytes are ignored.
                        if (i >= 18) break;
                    }
                }
            }
            catch
            {}
        }

        public override void SaveConfig(StreamWriter outStream)
        {            
            try
            {                
                outStream.WriteLine("");
                // The header base address is 0 in multi-slave mode, while the register lines below
                // still add 100 times the base address.
                outStream.WriteLine("{0}e3pwr: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, (modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100));

                byte ba = (byte)ModulBaseAddr;
                int n=0;
                // Characters of the label text used as a short name: 2 for "U1" or "P3", raised to
                // 8 for energy labels such as "pEnergy1".
                int m = 2;
                for (int i = 1; i <= 18; i++)
                {
                    var lab = pan.Controls["r" + i.ToString()] as Label;
                    // Slots never filled by a read are skipped, so only values seen on the device
                    // are saved.
                    if (_regs[i - 1] is float)
                    {
                        
                        float val = (float)_regs[i - 1];

                        if (i>10)
                        {
                            m = 8;
                            // An energy slot goes back to its three holding registers at
                            // StartHRREg + 3*(i-11), as the 48-bit count in 1/1,000,000 kW*h
                            // that RefreshInputData reads, high word first.
                            ulong e48 = (ulong)Math.Round(val * 1000000d);
                            for (int k = 0; k < 3; k++)
                                MainVar.WriteRegisterLine(outStream, 'H', StartHRREg + 3 * (i - 11) + k + (100 * ba), (ushort)(e48 >> (32 - 16 * k)), "{0} int48 word {1} ({2})", lab.Text.Substring(0, m), k + 1, lab.Text);
                            // Energy slots have no input-register copy, so the float lines below
                            // are only for slots 1-10.
                            continue;
                        }

                        byte[] bval = BitConverter.GetBytes(val);
                        ushort s1 = BitConverter.ToUInt16(bval, 0);
                        ushort s2 = BitConverter.ToUInt16(bval, 2);

                        // Each meter slot writes two consecutive input registers at StartA +
                        // 2*(i-1) + 100*base address. The low word s2 is written first, then s1
                        // in the next register.
                        MainVar.WriteRegisterLine(outStream, 'I', StartA + n + (100 * ba), s2, "{0}", lab.Text.Substring(0,m)+ " float low (" + lab.Text + ")");
                        MainVar.WriteRegisterLine(outStream, 'I', StartA + n + 1 + (100 * ba), s1, "{0}", lab.Text.Substring(0,m) + " float high");
                    }
                    // Advances for every slot, skipped or not, so each slot keeps its fixed
                    // register offset.
                    n = n + 2;
                }
                // Written even if no meter value has been read yet.
                MainVar.WriteRegisterLine(outStream, 'H', regCtr + (100 * ba), valCtrEdit, "current transducer ratio");
                
            }
            catch { }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // No is the default button, so the write is queued only after an explicit Yes.
            if (MessageBox.Show(this, "Attention, all permanent energy counters will be cleared\r\nDo you really want to clear it?",
                "Clear energy counters", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)

            MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(100 * ModulBaseAddr), 0xDEAD);
        }

        private void ctrEdit_ValueChanged(object sender, EventArgs e)
        {
            if(canWrite && MainVar.isConfEnabled)
            {
                // 2.50 in the editor becomes 250, the scale that ReadRegisters divides back out.
                valCtrEdit = (ushort)(ctrEdit.Value * 100);
                valCtr_Changed = true;
            }
        }


        private void pan_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the button flush with the panel's right edge after a resize.
            btClear.Left = pan.Width - btClear.Width;
        }
    }
}
