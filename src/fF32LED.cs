using System;
using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// F32LED: 32 LEDs, each showing the input its mapping word (HR 30..61) names, in the word's
    /// colours, unless it is set directly over the bus.
    /// </summary>
    public partial class fF32LED : fFrontModule
    {
        // LEDs set over the bus: HR 0/1 active, 2/3 red, 4/5 green (32-bit, low word first).
        const ushort regCtrl = 0;
        UInt32 extLedsActive, extLedCtrlRed, extLedCtrlGreen;

        public fF32LED(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba, 32, 30, 0)
        {
            InitializeComponent();
            ModulName = "F32LED";
            lName.Text = ModulName;

            AddColumns(grLed1, 16, 1, true);
            AddColumns(grMap1, 16, 1, false);
            AddColumns(grLed2, 16, 17, true);
            AddColumns(grMap2, 16, 17, false);
            grLed1.Rows.Add();
            grLed2.Rows.Add();
            ShowMaps();
        }

        public override void RefreshInputData()
        {
            byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_HOLDING_REGISTERS, MainVar.SlaveId, regCtrl, 6, ModulBaseAddr, OfflineRegisters);
            if ((data != null) && (data.Length > 0))
            {
                extLedsActive = (UInt32)(modbus.Arr2Short(data, 0) + (modbus.Arr2Short(data, 2) << 16));
                extLedCtrlRed = (UInt32)(modbus.Arr2Short(data, 4) + (modbus.Arr2Short(data, 6) << 16));
                extLedCtrlGreen = (UInt32)(modbus.Arr2Short(data, 8) + (modbus.Arr2Short(data, 10) << 16));
            }
            RefreshLEDs();
        }

        /// <summary>
        /// Redraws the LEDs from the live states of the mapped inputs and the bus masks.
        /// </summary>
        public void RefreshLEDs()
        {
            Func<byte, int, bool> input = (m, ch) => m == 0 ? MainVar.mainF.GetBaseIn(ch) : MainVar.mainF.GetExtIn(m, ch);
            MainVar.ResetLed32(grLed1, grMap1, 0, maps, 0, 0, MappedStates(0, 16, input), extLedsActive, extLedCtrlRed, extLedCtrlGreen);
            MainVar.ResetLed32(grLed2, grMap2, 0, maps, 0, 16, MappedStates(16, 16, input), extLedsActive, extLedCtrlRed, extLedCtrlGreen);
        }

        protected override void ShowMaps()
        {
            AddMapRows(grMap1, 0, true);
            AddMapRows(grMap2, 16, true);
        }

        protected override DataGridViewCell MapCell(int x)
        {
            return (x < 16 ? grMap1 : grMap2).Rows[3].Cells[x % 16];
        }
    }
}
