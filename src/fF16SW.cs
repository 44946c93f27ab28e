using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// F16SW: 16 switches, each mapped (HR 36..51) to an output of another module, with an LED
    /// showing that output in the mapping word's colours.
    /// </summary>
    public partial class fF16SW : fFrontModule
    {
        // LEDs set over the bus: HR 0 active, 1 red, 2 green.
        const ushort regCtrl = 0;
        ushort extLedsActive, extLedCtrlRed, extLedCtrlGreen;

        public fF16SW(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba, 16, 36, 1)
        {
            InitializeComponent();
            ModulName = "F16SW";
            lName.Text = ModulName;

            AddColumns(grLed, 16, 1, true);
            AddColumns(grMap, 16, 1, false);
            grLed.Rows.Add();
            ShowMaps();
        }

        public override void RefreshInputData()
        {
            byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regCtrl, 3, ModulBaseAddr, OfflineRegisters);
            if ((data != null) && (data.Length > 0))
            {
                extLedsActive = modbus.Arr2Short(data, 0);
                extLedCtrlRed = modbus.Arr2Short(data, 2);
                extLedCtrlGreen = modbus.Arr2Short(data, 4);
            }
            ReadManual();
            MainVar.AddBitRowManual(grMap, valManual, valManual_on, 4);
            RefreshLEDs();
        }

        /// <summary>
        /// Redraws each switch's LED from the mapped output and the bus masks.
        /// </summary>
        public void RefreshLEDs()
        {
            MainVar.ResetLed32(grLed, grMap, 0, maps, 0, 0, MappedStates(0, 16, (m, ch) => MainVar.mainF.GetExtSW(m, ch)),
                extLedsActive, extLedCtrlRed, extLedCtrlGreen);
        }

        public string GetSWManual(byte mNum, string ch)
        {
            return GetManual(mNum, ch);
        }

        protected override void ShowMaps()
        {
            AddMapRows(grMap, 0, true);
            MainVar.AddBitRowManual(grMap, valManual, valManual_on, 4);
        }

        protected override DataGridViewCell MapCell(int x)
        {
            return grMap.Rows[3].Cells[x];
        }
    }
}
