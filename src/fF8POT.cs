/*
 * Shows eight potentiometers. Each poll reads the manual masks and the eight pot values, keeps
 * them and redraws the grid. Grid row 0 holds the mappings, as AddMapRows is called without colour
 * rows, and row 2 holds the values. Other modules read a pot through GetPotValue and GetPOTManual,
 * which find it by its mapping word.
 */
using System.Windows.Forms;

namespace ModularSystem
{
    /// <summary>
    /// F8POT: 8 potentiometers, each mapped (HR 36..43) to an analog channel of another module;
    /// positions IR 50/51 (manual, manual on), values IR 52..59.
    /// </summary>
    public partial class fF8POT : fFrontModule
    {
        const ushort regMan = 50;
        readonly ushort[] potValues = new ushort[8];

        public fF8POT(int pnum, ushort phw, ushort psw, ushort pba) : base(pnum, phw, psw, pba, 8, 36, 2)
        {
            InitializeComponent();
            ModulName = "F8POT";
            lName.Text = ModulName;

            AddColumns(grMap, 8, 1, false);
            ShowMaps();
        }

        public override void RefreshInputData()
        {
            // Ten registers from IR 50: the two manual masks, then one value per pot, so pot x is
            // at byte offset 4 + 2x; pot 3 (x = 2) is at offset 8.
            byte[] data = MainVar.mb.ReadRegisters(MainVar.READ_INPUT_REGISTERS, MainVar.SlaveId, regMan, 10, ModulBaseAddr, OfflineRegisters);
            if ((data != null) && (data.Length > 0))
            {
                valManual = modbus.Arr2Short(data, 0);
                valManual_on = modbus.Arr2Short(data, 2);
                for (int x = 0; x < potValues.Length; x++)
                    potValues[x] = modbus.Arr2Short(data, 4 + x * 2);
            }
            ShowValues();
        }

        private void ShowValues()
        {
            MainVar.AddBitRowManual(grMap, valManual, valManual_on, 1);
            // Only adds a row when fewer than three exist, so repeated polls don't add rows.
            if (grMap.Rows.Count < 3)
                grMap.Rows.Add();
            for (int x = 0; x < potValues.Length; x++)
                grMap.Rows[2].Cells[x].Value = potValues[x];
        }

        public bool GetPotValue(byte mNum, string ch, out ushort pot)
        {
            int x = Find(mNum, ch);
            // No mapped pot gives 0 and false.
            pot = x < 0 ? (ushort)0 : potValues[x];
            return x >= 0;
        }

        public string GetPOTManual(byte mNum, string ch)
        {
            return GetManual(mNum, ch);
        }

        protected override void ShowMaps()
        {
            AddMapRows(grMap, 0, false);
            ShowValues();
        }

        protected override DataGridViewCell MapCell(int x)
        {
            return grMap.Rows[0].Cells[x];
        }
    }
}
