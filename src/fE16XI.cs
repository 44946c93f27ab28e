/*
 * Shows sixteen inputs, each with a unit/sensor selector in pan2 and a value label in pan, found
 * by the names cb1..cb16 and r1..r16. ReadRegisters loads the selectors from the holding registers
 * at startXC1, with canWrite off so that setting them queues no writes. RefreshInputData polls the
 * input registers at startA1 into reg, updates changed labels on the UI thread and follows
 * MainVar.isConfEnabled to enable or disable the selectors. A selector change queues a
 * holding-register write, and SaveConfig writes a header plus both register sets.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ModularSystem
{
    public partial class fE16XI : fModTemplate
    {
        /// <summary>
        /// Every loop and name lookup runs from 1 to regCount, so it must match the number of
        /// cbN/rN controls.
        /// </summary>
        private const int regCount = 16;
        private const ushort startA1 = 0x04;
        private const ushort startXC1 = 0x24;
        /// <summary>
        /// Holds the last input values read; a label is refreshed only when its value differs from
        /// this copy.
        /// </summary>
        private readonly ushort[] reg = new ushort[regCount];

        /// <summary>
        /// It starts as the opposite of the flag, so the first RefreshInputData always sees a
        /// change and sets Enabled on every selector.
        /// </summary>
        private bool cEnabled = !MainVar.isConfEnabled;

        // Konstruktor fE16XI(...)
        public fE16XI(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba)
        {
            InitializeComponent();

            ModulName = "E16XI";
            lName.Text = ModulName;
            pan2.BackColor = MainVar.ConfigColor;

            // Ostatné ComboBoxy v pan2 dostanú rovnaké položky ako cb1
            for (int i = 1; i < regCount; i++)
            {
                // After this loop, cb2..cb16 show exactly cb1's item texts, whatever the designer
                // gave them.
                ComboBox current = pan2.Controls["cb" + (i + 1)] as ComboBox;
                current.Items.Clear();
                foreach (var item in cb1.Items)
                    current.Items.Add(item.ToString());
            }
        }

        // Metóda pre prvotné čítanie konfigurácie
        public override void ReadRegisters()
        {
            try
            {
                // While loading, the SelectedIndex assignments fire cb1_SelectedIndexChanged; with
                // canWrite false they only refresh labels. The finally block turns it back on even
                // if the read throws.
                canWrite = false;

                // Aktualizujte aktuálne hodnoty registrov
                RefreshInputData();

                // Čítanie konfigurácie registrov
                byte[] buf = MainVar.mb.ReadRegisters((byte)Registers.ReadHolding, MainVar.SlaveId, startXC1, regCount, ModulBaseAddr, OfflineRegisters);
                if (buf != null && buf.Length > 0)
                {
                    // Register i is two bytes at offset i*2 of buf; Unit2Idx maps its value to a
                    // list index.
                    for (int i = 0; i < regCount; i++)
                    {
                        (pan2.Controls["cb" + (i + 1)] as ComboBox).SelectedIndex = MainVar.Unit2Idx(modbus.Arr2Short(buf, i * 2));
                    }
                }
            }
            catch { } // Chyby ignorujeme
            finally
            {
                canWrite = true;
            }
        }

        public override void RefreshInputData()
        {
            try
            {
                byte[] buf = MainVar.mb.ReadRegisters((byte)Registers.ReadInput, MainVar.SlaveId, startA1, regCount, ModulBaseAddr, OfflineRegisters);
                if (buf != null && buf.Length > 0)
                {
                    for (int i = 0; i < regCount; i++)
                    {
                        ushort val = modbus.Arr2Short(buf, i * 2);
                        if (val != reg[i])
                        {
                            reg[i] = val;
                            // Inside ReadRegisters this is false, so reg is updated but the labels
                            // are filled later by the selection handler.
                            if (canWrite)
                            {
                                // Invoke is synchronous, so the captured i still holds this
                                // iteration's value when the lambda runs.
                                Invoke(new MethodInvoker(() =>
                                {
                                    Control ctl = pan.Controls["r" + (i + 1)];
                                    if (ctl != null)
                                        ctl.Text = MainVar.GetVal(pan2.Controls["cb" + (i + 1)] as ComboBox, reg);
                                }));
                            }
                        }
                    }
                }

                if (cEnabled != MainVar.isConfEnabled)
                {
                    cEnabled = MainVar.isConfEnabled;
                    Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < regCount; i++)
                            (pan2.Controls["cb" + (i + 1)] as ComboBox).Enabled = cEnabled;
                    }));
                }
            }
            catch { }
        }

        // Event handler pre zmenu konfigurácie ComboBoxu
        private void cb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Aktualizácia zodpovedajúceho Labelu
            Control ctl = pan.Controls[((Control)sender).Name.Replace("cb", "r")];
            if (ctl != null)
                ctl.Text = MainVar.GetVal(sender as ComboBox, reg);

            // Ak je konfigurácia zapnutá, zmenu zaradíme na zápis
            if (canWrite && MainVar.isConfEnabled)
            {
                ComboBox cb = sender as ComboBox;
                if (cb != null)
                {
                    // For "cb12", Substring(2) gives "12", so num is 11; with ModulBaseAddr 1 the
                    // address is 0x24 + 11 + 100 = 147.
                    int num = int.Parse(cb.Name.Substring(2, (cb.Name.Length - 2))) - 1; // Hodnota 0-15
                    ushort val = MainVar.Idx2Unit(cb.SelectedIndex);
                    MainVar.AddRegisterToWrite(Registers.WriteHolding, (ushort)(startXC1 + num + 100 * ModulBaseAddr), val);
                }
            }
        }

        // Uloženie konfigurácie
        public override void SaveConfig(StreamWriter outStream)
        {
            try
            {
                outStream.WriteLine("");
                // BA is written as 0 in multi-slave mode; otherwise it is the base address times
                // 100.
                outStream.WriteLine("{0}e16xi: HW={1}, SW={2}, BA={3}", MainVar.GetModSlave(ModulNum), modHw, modSw, modbus.MultiSlaveMode ? 0 : ModulBaseAddr * 100);

                byte num = (byte)ModulBaseAddr;
                for (int i = 1; i <= regCount; i++)
                {
                    ComboBox cb = pan2.Controls["cb" + i] as ComboBox;
                    ushort idx = MainVar.Idx2Unit(cb.SelectedIndex);
                    // Here i is 1-based, so i + (startXC1 - 1) gives the same address the
                    // selection handler writes; for i=1 and base 2 that is 0x24 + 200.
                    MainVar.WriteRegisterLine(outStream, 'H', i + (startXC1 - 1) + 100 * num, idx, "XI{0}: XC{1} {2} input", i, idx, cb.Text);
                }
                for (int i = 0; i < regCount; i++)
                {
                    ComboBox cb = pan2.Controls["cb" + (i + 1)] as ComboBox;
                    string idxName = MainVar.Idx2UnitName(MainVar.Idx2Unit(cb.SelectedIndex));
                    // Input lines record the cached reg value, labelled with the unit name of that
                    // input's current selection.
                    MainVar.WriteRegisterLine(outStream, 'I', i + startA1 + 100 * num, reg[i], "XI{0}: {1}", i + 1, idxName);
                }
            }
            catch { }
        }
    }
}
